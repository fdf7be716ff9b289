namespace WELVIVO
{
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_date")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DYN_date : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new DYN_date object.
        /// </summary>
        /// <param name="date_jour">Initial value of the date_jour property.</param>
        /// <param name="date_mois">Initial value of the date_mois property.</param>
        /// <param name="date_annee">Initial value of the date_annee property.</param>
        public static DYN_date CreateDYN_date(global::System.Int32 date_jour, global::System.Int32 date_mois, global::System.Int32 date_annee)
        {
            DYN_date dYN_date = new DYN_date();
            dYN_date.date_jour = date_jour;
            dYN_date.date_mois = date_mois;
            dYN_date.date_annee = date_annee;
            return dYN_date;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 date_jour
        {
            get
            {
                return _date_jour;
            }
            set
            {
                if (_date_jour != value)
                {
                    ReportPropertyChanging("date_jour");
                    _date_jour = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("date_jour");
                }
            }
        }
        private global::System.Int32 _date_jour;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 date_mois
        {
            get
            {
                return _date_mois;
            }
            set
            {
                if (_date_mois != value)
                {
                    ReportPropertyChanging("date_mois");
                    _date_mois = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("date_mois");
                }
            }
        }
        private global::System.Int32 _date_mois;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 date_annee
        {
            get
            {
                return _date_annee;
            }
            set
            {
                if (_date_annee != value)
                {
                    ReportPropertyChanging("date_annee");
                    _date_annee = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("date_annee");
                }
            }
        }
        private global::System.Int32 _date_annee;

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_draft_joueurs_inscrits")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class DYN_draft_joueurs_inscrits : EntityObject
    {
        #region Factory Method
        
        /// <summary>
        /// Create a new DYN_draft_joueurs_inscrits object.
        /// </summary>
        /// <param name="id_joueur">Initial value of the id_joueur property.</param>
        /// <param name="annee">Initial value of the annee property.</param>
        /// <param name="id_championnat">Initial value of the id_championnat property.</param>
        public static DYN_draft_joueurs_inscrits CreateDYN_draft_joueurs_inscrits(global::System.Int32 id_joueur, global::System.Int32 annee, global::System.Int32 id_championnat)
        {
            DYN_draft_joueurs_inscrits dYN_draft_joueurs_inscrits = new DYN_draft_joueurs_inscrits();
            dYN_draft_joueurs_inscrits.id_joueur = id_joueur;
            dYN_draft_joueurs_inscrits.annee = annee;
            dYN_draft_joueurs_inscrits.id_championnat = id_championnat;
            return dYN_draft_joueurs_inscrits;
        }
        #endregion
        #region Primitive Properties
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_joueur
        {
            get
            {
                return _id_joueur;
            }
            set
            {
                if (_id_joueur != value)
                {
                    ReportPropertyChanging("id_joueur");
                    _id_joueur = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_joueur");
                }
            }
        }
        private global::System.Int32 _id_joueur;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 annee
        {
            get
            {
                return _annee;
            }
            set
            {
                if (_annee != value)
                {
                    ReportPropertyChanging("annee");
                    _annee = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("annee");
                }
            }
        }
        private global::System.Int32 _annee;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_championnat
        {
            get
            {
                return _id_championnat;
            }
            set
            {
                if (_id_championnat != value)
                {
                    ReportPropertyChanging("id_championnat");
                    _id_championnat = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_championnat");
                }
            }
        }
        private global::System.Int32 _id_championnat;

        #endregion

    }

    #endregion

    
}
