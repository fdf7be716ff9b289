/*
 * Maps the DYN_historique_blessure entity of BM_databaseModel onto an Entity Framework
 * EntityObject. At assembly level it also declares the entity's link to DYN_joueur: each
 * DYN_historique_blessure points to zero or one DYN_joueur, and a DYN_joueur can have many of
 * them. The scalar columns id (the key), idj, date, duree and type use the same hook-and-notify
 * setter sequence as the other entities. The DYN_joueur and DYN_joueurReference navigation
 * properties read and write the link through the RelationshipManager, using the same relationship
 * and role strings as the assembly attribute. CreateDYN_historique_blessure sets only the key.
 */
#pragma warning disable 1591

using System;
using System.ComponentModel;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

#region EDM RELATIONSHIP METADATA

[assembly: EdmRelationshipAttribute("BM_databaseModel", "DYN_historique_blessure_DYN_joueur", "DYN_joueur", System.Data.Metadata.Edm.RelationshipMultiplicity.ZeroOrOne, typeof(WELVIVO.DYN_joueur), "DYN_historique_blessure", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(WELVIVO.DYN_historique_blessure))]

#endregion

namespace WELVIVO
{
    #region Entities

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_historique_blessure")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_historique_blessure : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_historique_blessure object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_historique_blessure CreateDYN_historique_blessure(global::System.Int32 id)
        {
            // The relationship is left empty, so DYN_joueur stays null until it is set or loaded.
            DYN_historique_blessure dYN_historique_blessure = new DYN_historique_blessure();
            dYN_historique_blessure.id = id;
            return dYN_historique_blessure;
        }

        #endregion

        #region Primitive Properties
    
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
                // Only a different key value passes this test, so reassigning the current id
                // raises nothing.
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

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_historique_blessure_DYN_joueur", "DYN_joueur")]
        public DYN_joueur DYN_joueur
        {
            get
            {
                // Returns the target of the EntityReference. That is null when no DYN_joueur is
                // linked, and also, unless the context loads it on access, when the link has not
                // been loaded yet. A null here therefore does not prove the row has no player.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_historique_blessure_DYN_joueur", "DYN_joueur").Value;
            }
            // Assigning sets the reference's Value, so the change goes through the relationship
            // manager. Nothing in this class copies the player's key into idj or back.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_historique_blessure_DYN_joueur", "DYN_joueur").Value = value;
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
                // Returns the EntityReference itself, so callers can call Load on it or read its
                // EntityKey without fetching the player.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_historique_blessure_DYN_joueur", "DYN_joueur");
            }
            set
            {
                // A null assignment is silently ignored and the existing reference stays as it
                // was. Because this property is a DataMember, a DataContractSerializer assigns it
                // while reading, and only a non-null reference is handed to
                // InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_joueur>("BM_databaseModel.DYN_historique_blessure_DYN_joueur", "DYN_joueur", value);
                }
            }
        }
        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> idj
        {
            get
            {
                return _idj;
            }
            set
            {
                // idj is an ordinary nullable column, and this setter does not touch the
                // DYN_joueur navigation property.
                OnidjChanging(value);
                ReportPropertyChanging("idj");
                _idj = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("idj");
                OnidjChanged();
            }
        }
        /// <summary>
        /// Starts as null on a new instance, whether or not a DYN_joueur is linked.
        /// </summary>
        private Nullable<global::System.Int32> _idj;
        partial void OnidjChanging(Nullable<global::System.Int32> value);
        partial void OnidjChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> date
        {
            get
            {
                return _date;
            }
            set
            {
                // date holds a full nullable DateTime, unlike the split integer date parts of
                // DYN_evenement.
                OndateChanging(value);
                ReportPropertyChanging("date");
                _date = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date");
                OndateChanged();
            }
        }
        private Nullable<global::System.DateTime> _date;
        partial void OndateChanging(Nullable<global::System.DateTime> value);
        partial void OndateChanged();
    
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
            set
            {
                // No unit is given for duree in this class. The integer is stored as given, and
                // negative values pass.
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
        public Nullable<global::System.Int32> type
        {
            get
            {
                return _type;
            }
            set
            {
                // type is a nullable integer code, and no list of allowed values is enforced here.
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

        #endregion

    }

    #endregion

    
}
