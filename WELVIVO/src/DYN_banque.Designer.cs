using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace WELVIVO
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_banque")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_banque : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_banque object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_banque CreateDYN_banque(global::System.Int32 id)
        {
            DYN_banque dYN_banque = new DYN_banque();
            dYN_banque.id = id;
            return dYN_banque;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> id_equipe
        {
            get
            {
                return _id_equipe;
            }
            set
            {
                id_equipeChanging(value);
                ReportPropertyChanging("id_equipe");
                _id_equipe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_equipe");
                id_equipeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _id_equipe;
        partial void id_equipeChanging(global::System.Nullable<global::System.Int32> value);
        partial void id_equipeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> type
        {
            get
            {
                return _type;
            }
            set
            {
                typeChanging(value);
                ReportPropertyChanging("type");
                _type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("type");
                typeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _type;
        partial void typeChanging(global::System.Nullable<global::System.Int32> value);
        partial void typeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int64> prix
        {
            get
            {
                return _prix;
            }
            set
            {
                prixChanging(value);
                ReportPropertyChanging("prix");
                _prix = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("prix");
                prixChanged();
            }
        }
        private global::System.Nullable<global::System.Int64> _prix;
        partial void prixChanging(global::System.Nullable<global::System.Int64> value);
        partial void prixChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> jour
        {
            get
            {
                return _jour;
            }
            set
            {
                jourChanging(value);
                ReportPropertyChanging("jour");
                _jour = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("jour");
                jourChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _jour;
        partial void jourChanging(global::System.Nullable<global::System.Int32> value);
        partial void jourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> mois
        {
            get
            {
                return _mois;
            }
            set
            {
                moisChanging(value);
                ReportPropertyChanging("mois");
                _mois = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("mois");
                moisChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _mois;
        partial void moisChanging(global::System.Nullable<global::System.Int32> value);
        partial void moisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> annee
        {
            get
            {
                return _annee;
            }
            set
            {
                anneeChanging(value);
                ReportPropertyChanging("annee");
                _annee = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee");
                anneeChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _annee;
        partial void anneeChanging(global::System.Nullable<global::System.Int32> value);
        partial void anneeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> fait
        {
            get
            {
                return _fait;
            }
            set
            {
                faitChanging(value);
                ReportPropertyChanging("fait");
                _fait = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("fait");
                faitChanged();
            }
        }
        private global::System.Nullable<global::System.Int32> _fait;
        partial void faitChanging(global::System.Nullable<global::System.Int32> value);
        partial void faitChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id
        {
            get
            {
                return _id;
            }
            set
            {
                if (_id != value)
                {
                    idChanging(value);
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    idChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void idChanging(global::System.Int32 value);
        partial void idChanged();

        #endregion
    
    }

    #endregion
    
}
