using System;

namespace WELVIVO
{
    #region Entités
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_joueur_forme")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public partial class DYN_joueur_forme : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Méthodes de fabrique
        /// <summary>
        /// Créer un objet DYN_joueur_forme avec les propriétés de valeur requises
        /// </summary>
        public static DYN_joueur_forme CreateDYN_joueur_forme(global::System.Int32 idj)
        {
            DYN_joueur_forme dYN_joueur_forme = new DYN_joueur_forme();
            dYN_joueur_forme.idj = idj;
            return dYN_joueur_forme;
        }
        #endregion
        #region Propriétés primitives
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 idj
        {
            get
            {
                return _idj;
            }
            set
            {
                if (_idj != value)
                {
                    OnidjChanging(value);
                    ReportPropertyChanging("idj");
                    _idj = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("idj");
                    OnidjChanged();
                }
            }
        }
        private global::System.Int32 _idj;
        partial void OnidjChanging(global::System.Int32 value);
        partial void OnidjChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> forme
        {
            get
            {
                return _forme;
            }
            set
            {
                OnformeChanging(value);
                ReportPropertyChanging("forme");
                _forme = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("forme");
                OnformeChanged();
            }
        }
        private Nullable<global::System.Int32> _forme;
        partial void OnformeChanging(Nullable<global::System.Int32> value);
        partial void OnformeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.DateTime> dernier_physique
        {
            get
            {
                return _dernier_physique;
            }
            set
            {
                Ondernier_physiqueChanging(value);
                ReportPropertyChanging("dernier_physique");
                _dernier_physique = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("dernier_physique");
                Ondernier_physiqueChanged();
            }
        }
        private Nullable<global::System.DateTime> _dernier_physique;
        partial void Ondernier_physiqueChanging(Nullable<global::System.DateTime> value);
        partial void Ondernier_physiqueChanged();
        #endregion
        #region Propriétés de navigation
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_joueur_forme_DYN_joueur", "DYN_joueur")]
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMember()]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public WELVIVO.DYN_joueur DYN_joueur
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WELVIVO.DYN_joueur>("BM_databaseModel.DYN_joueur_forme_DYN_joueur", "DYN_joueur").Value;
            }
            set
            {
                ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WELVIVO.DYN_joueur>("BM_databaseModel.DYN_joueur_forme_DYN_joueur", "DYN_joueur").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [global::System.ComponentModel.BrowsableAttribute(false)]
        [global::System.Runtime.Serialization.DataMember()]
        public global::System.Data.Objects.DataClasses.EntityReference<WELVIVO.DYN_joueur> DYN_joueurReference
        {
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<WELVIVO.DYN_joueur>("BM_databaseModel.DYN_joueur_forme_DYN_joueur", "DYN_joueur");
            }
            set
            {
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<WELVIVO.DYN_joueur>("BM_databaseModel.DYN_joueur_forme_DYN_joueur", "DYN_joueur", value);
                }
            }
        }
        #endregion
    }
    #endregion
    
}
