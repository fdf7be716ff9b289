/*
 * Maps one DYN_joueur_fatigue row to an Entity Framework EntityObject keyed by the integer id,
 * with a required integer id_joueur, seven nullable integer columns and a link to one DYN_joueur.
 * The factory fills only the two required integers, so every nullable column starts as null until
 * assigned. Setters run the Changing hook, report, store, report and Changed hook in that order,
 * the key setter only when the value differs. The DYN_joueur link lives in the relationship
 * manager rather than in a field, reached either as the entity or as its EntityReference.
 */
using System;
using System.ComponentModel;
using System.Data.EntityClient;
using System.Data.Objects;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WELVIVO
{
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_joueur_fatigue")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_joueur_fatigue : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_joueur_fatigue object.
        /// </summary>
        /// <param name="id_joueur">Initial value of the id_joueur property.</param>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_joueur_fatigue CreateDYN_joueur_fatigue(global::System.Int32 id_joueur, global::System.Int32 id)
        {
            // A fresh instance holds id 0, id_joueur 0 and null in all seven nullable columns.
            DYN_joueur_fatigue dYN_joueur_fatigue = new DYN_joueur_fatigue();
            // Both parameters are Int32 and bound by position with id_joueur first, so a call that
            // swaps them compiles and stores the key in id_joueur and the other number in id.
            dYN_joueur_fatigue.id_joueur = id_joueur;
            // The key goes through its guarded setter: passing 0 matches the default field value
            // and skips the hooks and reports, while any other value, say 5, runs all of them on
            // the still detached object.
            dYN_joueur_fatigue.id = id;
            // Returned unattached; no ObjectContext tracks or saves it until one adds or attaches
            // it.
            return dYN_joueur_fatigue;
        }

        #endregion
        #region Primitive Properties

        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_joueur
        {
            get
            {
                return _id_joueur;
            }
            // id_joueur is not part of the key, so it has no equality guard and may change on a
            // tracked entity. Nothing in this class copies it to or from the DYN_joueur
            // relationship; the two are set separately.
            set
            {
                Onid_joueurChanging(value);
                ReportPropertyChanging("id_joueur");
                _id_joueur = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_joueur");
                Onid_joueurChanged();
            }
        }
        private global::System.Int32 _id_joueur;
        partial void Onid_joueurChanging(global::System.Int32 value);
        partial void Onid_joueurChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> type
        {
            get
            {
                return _type;
            }
            // SetValidValue on a Nullable<int> passes null through, and IsNullable=true on the
            // property allows it, so assigning null stores null.
            set
            {
                OntypeChanging(value);
                ReportPropertyChanging("type");
                _type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("type");
                OntypeChanged();
            }
        }
        private Nullable<global::System.Int32> _type;
        partial void OntypeChanging(Nullable<global::System.Int32> value);
        partial void OntypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> duree
        {
            get
            {
                return _duree;
            }
            // No bounds are applied to duree: zero and negative numbers are stored as given.
            set
            {
                OndureeChanging(value);
                ReportPropertyChanging("duree");
                _duree = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("duree");
                OndureeChanged();
            }
        }
        private Nullable<global::System.Int32> _duree;
        partial void OndureeChanging(Nullable<global::System.Int32> value);
        partial void OndureeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> debut_jour
        {
            get
            {
                return _debut_jour;
            }
            // debut_jour, debut_mois and debut_annee are three independent columns; nothing here
            // checks that they form a real date, so debut_jour 31 with debut_mois 2 is stored
            // unchanged.
            set
            {
                Ondebut_jourChanging(value);
                ReportPropertyChanging("debut_jour");
                _debut_jour = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("debut_jour");
                Ondebut_jourChanged();
            }
        }
        private Nullable<global::System.Int32> _debut_jour;
        partial void Ondebut_jourChanging(Nullable<global::System.Int32> value);
        partial void Ondebut_jourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> debut_mois
        {
            get
            {
                return _debut_mois;
            }
            set
            {
                Ondebut_moisChanging(value);
                ReportPropertyChanging("debut_mois");
                _debut_mois = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("debut_mois");
                Ondebut_moisChanged();
            }
        }
        private Nullable<global::System.Int32> _debut_mois;
        partial void Ondebut_moisChanging(Nullable<global::System.Int32> value);
        partial void Ondebut_moisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> debut_annee
        {
            get
            {
                return _debut_annee;
            }
            set
            {
                Ondebut_anneeChanging(value);
                ReportPropertyChanging("debut_annee");
                _debut_annee = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("debut_annee");
                Ondebut_anneeChanged();
            }
        }
        private Nullable<global::System.Int32> _debut_annee;
        partial void Ondebut_anneeChanging(Nullable<global::System.Int32> value);
        partial void Ondebut_anneeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> combien
        {
            get
            {
                return _combien;
            }
            // Like every nullable column here it starts null, so readers must check HasValue
            // before using Value, which throws when the value is null.
            set
            {
                OncombienChanging(value);
                ReportPropertyChanging("combien");
                _combien = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("combien");
                OncombienChanged();
            }
        }
        private Nullable<global::System.Int32> _combien;
        partial void OncombienChanging(Nullable<global::System.Int32> value);
        partial void OncombienChanged();
    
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
                // Only the key setter compares first; assigning the id already held does nothing,
                // which keeps a repeated assignment from reaching ReportPropertyChanging, where
                // Entity Framework rejects key changes on entities it tracks as unchanged or
                // modified.
                if (_id != value)
                {
                    OnidChanging(value);
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> type_blessure
        {
            get
            {
                return _type_blessure;
            }
            // type_blessure is stored apart from type; setting one leaves the other untouched,
            // including when either is null.
            set
            {
                Ontype_blessureChanging(value);
                ReportPropertyChanging("type_blessure");
                _type_blessure = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("type_blessure");
                Ontype_blessureChanged();
            }
        }
        private Nullable<global::System.Int32> _type_blessure;
        partial void Ontype_blessureChanging(Nullable<global::System.Int32> value);
        partial void Ontype_blessureChanged();

        #endregion
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_joueur_fatigue_DYN_joueur", "DYN_joueur")]
        public DYN_joueur DYN_joueur
        {
            // XmlSerializer and SOAP formatting skip this property while DataContract
            // serialization includes it. The getter returns the Value of the reference end named
            // BM_databaseModel.DYN_joueur_fatigue_DYN_joueur, role DYN_joueur; null means no
            // player is related.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_joueur_fatigue_DYN_joueur", "DYN_joueur").Value;
            }
            // Setting a player replaces the related one; setting null removes the link without
            // deleting either row.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_joueur_fatigue_DYN_joueur", "DYN_joueur").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_joueur> DYN_joueurReference
        {
            get
            {
                // Returns the EntityReference that the DYN_joueur property reads and writes,
                // giving access to Load, IsLoaded and EntityKey; its relationship and role names
                // must stay identical to those above.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_joueur_fatigue_DYN_joueur", "DYN_joueur");
            }
            set
            {
                // Null is ignored and the current reference kept; a non-null reference, as a
                // DataContract deserializer supplies, goes to InitializeRelatedReference and
                // becomes this entity's end of the relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_joueur>("BM_databaseModel.DYN_joueur_fatigue_DYN_joueur", "DYN_joueur", value);
                }
            }
        }

        #endregion
    }
}
