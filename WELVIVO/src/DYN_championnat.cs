/*
 * Maps one row of the DYN_championnat entity type of the BM_databaseModel model onto an Entity
 * Framework EntityObject. Each column is a property whose setter calls ReportPropertyChanging,
 * stores the value through StructuralObject.SetValidValue and then calls ReportPropertyChanged, so
 * the object's change tracker sees the update. CreateDYN_championnat builds a new, unattached
 * instance holding the six required columns, and the optional ones stay null until assigned. id is
 * the only key member and the only setter that skips this work when the value is unchanged. The
 * single navigation property has no field of its own: it reads and installs the related
 * DYN_presse_journal collection through the relationship manager.
 */
using System;

namespace WELVIVO
{
    #region Entités
    /// <summary>
    /// Il n'y a pas de documentation pour cet objet.
    /// </summary>
    [global::System.Data.Objects.DataClasses.EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_championnat")]
    [global::System.Runtime.Serialization.DataContractAttribute(IsReference=true)]
    [global::System.Serializable()]
    public class DYN_championnat : global::System.Data.Objects.DataClasses.EntityObject
    {
        #region Méthode de fabrique
    
        /// <summary>
        /// Créer un nouvel objet DYN_championnat.
        /// </summary>
        /// <param name="id">Valeur initiale de la propriété id.</param>
        /// <param name="championnat_pays">Valeur initiale de la propriété championnat_pays.</param>
        /// <param name="nom_ligue">Valeur initiale de la propriété nom_ligue.</param>
        /// <param name="abreviation_championnat">Valeur initiale de la propriété abreviation_championnat.</param>
        /// <param name="nom_championnat">Valeur initiale de la propriété nom_championnat.</param>
        /// <param name="division">Valeur initiale de la propriété division.</param>
        public static DYN_championnat CreateDYN_championnat(global::System.Int32 id, global::System.Int32 championnat_pays, global::System.String nom_ligue, global::System.String abreviation_championnat, global::System.String nom_championnat, global::System.Int32 division)
        {
            // new gives an instance that no context tracks yet. Every assignment below runs
            // through the public setters, so the factory gets the same null checks and change
            // notifications as any later assignment.
            DYN_championnat dYN_championnat = new DYN_championnat();
            dYN_championnat.id = id;
            dYN_championnat.championnat_pays = championnat_pays;
            // nom_ligue, abreviation_championnat and nom_championnat are required strings. If any
            // of these arguments is null, that setter's SetValidValue call throws a
            // ConstraintException and the factory returns nothing.
            dYN_championnat.nom_ligue = nom_ligue;
            dYN_championnat.abreviation_championnat = abreviation_championnat;
            dYN_championnat.nom_championnat = nom_championnat;
            dYN_championnat.division = division;
            // Only the six required columns are filled here. creation, president,
            // abreviation_logo, sous_ligue, joue, reputation, sexe, type and fake_name remain null
            // on the returned object.
            return dYN_championnat;
        }

        #endregion
        #region Propriétés simples
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 id
        {
            get
            {
                // Reads the backing field only; getters never notify the tracker.
                return _id;
            }
            set
            {
                // The equality check turns an assignment of the current key value into a no-op, so
                // no change notification is raised for an id that has not moved. Entity Framework
                // refuses a reported change to a key member of an entity it tracks as unchanged or
                // modified.
                if (_id != value)
                {
                    // Changing is raised while the field still holds the old value, and Changed
                    // after the new one is stored, so the tracker is told about the change on both
                    // sides of the write.
                    ReportPropertyChanging("id");
                    // For Int32, SetValidValue has no constraint to test and returns the value as
                    // given, so zero and negative ids are stored without complaint.
                    _id = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                }
            }
        }
        /// <summary>
        /// Starts at 0, so an instance made with new and never given an id carries key 0.
        /// </summary>
        private global::System.Int32 _id;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 championnat_pays
        {
            get
            {
                return _championnat_pays;
            }
            set
            {
                // There is no equality guard here: every assignment, even of the number already
                // stored, is reported to the tracker.
                ReportPropertyChanging("championnat_pays");
                _championnat_pays = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("championnat_pays");
            }
        }
        /// <summary>
        /// Backing field; it holds 0 until the factory or a caller sets it.
        /// </summary>
        private global::System.Int32 _championnat_pays;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nom_ligue
        {
            get
            {
                return _nom_ligue;
            }
            set
            {
                // isNullable is false, so a null value makes SetValidValue throw a
                // ConstraintException and the field keeps its previous content.
                ReportPropertyChanging("nom_ligue");
                _nom_ligue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("nom_ligue");
            }
        }
        /// <summary>
        /// Null on a fresh instance, so nom_ligue reads as null until assigned even though the
        /// column is required; only an assignment of null is rejected.
        /// </summary>
        private global::System.String _nom_ligue;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String abreviation_championnat
        {
            get
            {
                return _abreviation_championnat;
            }
            set
            {
                // Same rule as nom_ligue: SetValidValue with isNullable false throws on null, and
                // any non-null string is stored.
                ReportPropertyChanging("abreviation_championnat");
                _abreviation_championnat = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("abreviation_championnat");
            }
        }
        private global::System.String _abreviation_championnat;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String nom_championnat
        {
            get
            {
                return _nom_championnat;
            }
            set
            {
                ReportPropertyChanging("nom_championnat");
                // A null nom_championnat is rejected by this call, so the required-column rule is
                // enforced in memory at the moment of assignment.
                _nom_championnat = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, false);
                ReportPropertyChanged("nom_championnat");
            }
        }
        private global::System.String _nom_championnat;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.Int32 division
        {
            get
            {
                return _division;
            }
            set
            {
                // division is required, yet an Int32 cannot hold null, so the non-nullable flag
                // adds no check in code and any integer is accepted.
                ReportPropertyChanging("division");
                _division = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("division");
            }
        }
        private global::System.Int32 _division;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> creation
        {
            get
            {
                return _creation;
            }
            set
            {
                // creation is a Nullable<Int32> marked IsNullable true, so an assigned null is
                // stored as is and leaves the column without a value.
                ReportPropertyChanging("creation");
                _creation = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("creation");
            }
        }
        /// <summary>
        /// Null on a new instance because the factory does not set creation.
        /// </summary>
        private Nullable<global::System.Int32> _creation;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String president
        {
            get
            {
                return _president;
            }
            set
            {
                ReportPropertyChanging("president");
                // Passing isNullable true is what lets president accept null, unlike the three
                // required string columns, whose setters pass false.
                _president = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("president");
            }
        }
        private global::System.String _president;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String abreviation_logo
        {
            get
            {
                return _abreviation_logo;
            }
            set
            {
                ReportPropertyChanging("abreviation_logo");
                // abreviation_logo follows the same optional-string rule as president: null and
                // any string are stored.
                _abreviation_logo = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("abreviation_logo");
            }
        }
        private global::System.String _abreviation_logo;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> sous_ligue
        {
            get
            {
                return _sous_ligue;
            }
            set
            {
                ReportPropertyChanging("sous_ligue");
                // sous_ligue, like the other Nullable<Int32> columns below, accepts null and any
                // integer; SetValidValue returns the value unchanged.
                _sous_ligue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("sous_ligue");
            }
        }
        private Nullable<global::System.Int32> _sous_ligue;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> joue
        {
            get
            {
                return _joue;
            }
            set
            {
                ReportPropertyChanging("joue");
                // joue accepts null or any integer. Like every non-key setter here, it notifies
                // even when the value does not change.
                _joue = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("joue");
            }
        }
        private Nullable<global::System.Int32> _joue;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> reputation
        {
            get
            {
                return _reputation;
            }
            set
            {
                ReportPropertyChanging("reputation");
                // This setter puts no range check on reputation; any integer or null is stored.
                _reputation = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("reputation");
            }
        }
        private Nullable<global::System.Int32> _reputation;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> sexe
        {
            get
            {
                return _sexe;
            }
            set
            {
                ReportPropertyChanging("sexe");
                // sexe is stored exactly as given, null included.
                _sexe = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("sexe");
            }
        }
        private Nullable<global::System.Int32> _sexe;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public Nullable<global::System.Int32> type
        {
            get
            {
                return _type;
            }
            set
            {
                ReportPropertyChanging("type");
                // The property named type is an ordinary Int32? column like the ones above; its
                // setter applies no checks beyond the notifications.
                _type = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value);
                ReportPropertyChanged("type");
            }
        }
        private Nullable<global::System.Int32> _type;
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Data.Objects.DataClasses.EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        public global::System.String fake_name
        {
            get
            {
                return _fake_name;
            }
            set
            {
                ReportPropertyChanging("fake_name");
                // fake_name is the last optional string; SetValidValue with isNullable true lets
                // null through.
                _fake_name = global::System.Data.Objects.DataClasses.StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("fake_name");
            }
        }
        /// <summary>
        /// Backing field for fake_name; null until assigned.
        /// </summary>
        private global::System.String _fake_name;

        #endregion
        #region Propriétés de navigation
    
        /// <summary>
        /// Il n'y a pas de documentation pour cette propriété.
        /// </summary>
        [global::System.Xml.Serialization.XmlIgnoreAttribute()]
        [global::System.Runtime.Serialization.DataMemberAttribute()]
        [global::System.Data.Objects.DataClasses.EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_presse_journal_DYN_championnat", "DYN_presse_journal")]
        [global::System.Xml.Serialization.SoapIgnoreAttribute()]
        public global::System.Data.Objects.DataClasses.EntityCollection<DYN_presse_journal> DYN_presse_journal
        {
            // No field backs this property. Each read asks the relationship manager for the
            // collection at the DYN_presse_journal end of
            // BM_databaseModel.DYN_presse_journal_DYN_championnat, so repeated reads see the
            // collection the manager holds for this entity. The attributes above leave it out of
            // XML and SOAP serialization, while data-contract serialization still includes it.
            get
            {
                return ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_presse_journal>("BM_databaseModel.DYN_presse_journal_DYN_championnat", "DYN_presse_journal");
            }
            set
            {
                // Assigning null does nothing and the current collection stays. A non-null
                // collection is passed to InitializeRelatedCollection, which installs it as this
                // entity's collection for that relationship end.
                if ((value != null))
                {
                    ((global::System.Data.Objects.DataClasses.IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_presse_journal>("BM_databaseModel.DYN_presse_journal_DYN_championnat", "DYN_presse_journal", value);
                }
            }
        }

        #endregion

    }

    #endregion

    
}
