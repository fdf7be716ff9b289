/*
 * Holds one STA_tactiques row from the BM_databaseModel entity model as an Entity Framework
 * EntityObject, with an integer key, a nullable name, nullable x/y integer pairs for the prefixes
 * meneur, arriere, ailier, interieur and pivot, one nullable aptitude string per prefix, and
 * nullable x/y pairs for defenseur1 through defenseur5. Each property's setter brackets the field
 * write between ReportPropertyChanging and ReportPropertyChanged, so a context tracking the object
 * learns of the change. Only the key setter skips that report when the value is unchanged. The
 * static factory gives an object whose only set value is the key.
 */
namespace WELVIVO {
    using System;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;

    /// <summary>
    /// The object is mapped to the STA_tactiques entity type by name, and IsReference=true makes a
    /// DataContractSerializer keep object identity, so one instance reached twice in a graph is
    /// written once and referenced after that.
    /// </summary>
    [Serializable]
    [EdmEntityType(NamespaceName="BM_databaseModel", Name="STA_tactiques")]
    [DataContract(IsReference=true)]
    public class STA_tactiques: EntityObject {
        /// <summary>
        /// Only the key is set here. Every other property stays null until it is assigned. For
        /// example, CreateSTA_tactiques(7) goes through the id setter: 7 differs from the default
        /// 0, so the change is reported and 7 is stored.
        /// </summary>
        public static STA_tactiques CreateSTA_tactiques(int id) {
            STA_tactiques sTA_tactiques1 = new STA_tactiques();
            sTA_tactiques1.id = id;
            return sTA_tactiques1;
        }
        /// <summary>
        /// This backing field holds the entity key. It is the only non-nullable column here, so it
        /// starts at 0 until it is assigned.
        /// </summary>
        private int _id;
        [EdmScalarProperty(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public int id {
            get {
                return this._id;
            }
            set {
                // This guard lets an assignment of the same key pass without any change report.
                // CreateSTA_tactiques(0) stores nothing and reports nothing, because the field
                // already holds 0.
                if ((this._id != value))
                {
                    // The changing report must come before the write and the changed report after
                    // it, so a tracker sees the old value first and the new value last.
                    this.ReportPropertyChanging("id");
                    // For a plain int, SetValidValue returns the value as given. No range check is
                    // made.
                    this._id = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("id");
                }
            }
        }
        /// <summary>
        /// The name has no guard against an equal value, so each assignment is reported as a
        /// change, even an assignment of the current name.
        /// </summary>
        private string _nom;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string nom {
            get {
                return this._nom;
            }
            set {
                this.ReportPropertyChanging("nom");
                // Passing true as the isNullable argument lets null through. With false, a null
                // would be refused with an exception instead of being stored.
                this._nom = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("nom");
            }
        }
        /// <summary>
        /// The meneur_x/meneur_y pair is one point. Either half can be null on its own, and nothing
        /// here requires both halves to be set together.
        /// </summary>
        private Nullable<int> _meneur_x;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> meneur_x {
            get {
                return this._meneur_x;
            }
            set {
                // Reporting happens whether or not the value differs. Setting meneur_x to 12 twice
                // sends both notifications both times.
                this.ReportPropertyChanging("meneur_x");
                // For Nullable<int>, SetValidValue passes null and every integer through as given,
                // so negative or very large coordinates are stored without a bounds check.
                this._meneur_x = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("meneur_x");
            }
        }
        private Nullable<int> _meneur_y;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> meneur_y {
            get {
                return this._meneur_y;
            }
            set {
                this.ReportPropertyChanging("meneur_y");
                this._meneur_y = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("meneur_y");
            }
        }
        /// <summary>
        /// The arriere pair follows the same pattern: two independent nullable integers, each
        /// reported on every assignment.
        /// </summary>
        private Nullable<int> _arriere_x;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> arriere_x {
            get {
                return this._arriere_x;
            }
            set {
                this.ReportPropertyChanging("arriere_x");
                this._arriere_x = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("arriere_x");
            }
        }
        private Nullable<int> _arriere_y;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> arriere_y {
            get {
                return this._arriere_y;
            }
            set {
                this.ReportPropertyChanging("arriere_y");
                this._arriere_y = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("arriere_y");
            }
        }
        /// <summary>
        /// The ailier pair has the same rules: no equality guard, no range check, and null allowed.
        /// </summary>
        private Nullable<int> _ailier_x;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> ailier_x {
            get {
                return this._ailier_x;
            }
            set {
                this.ReportPropertyChanging("ailier_x");
                this._ailier_x = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ailier_x");
            }
        }
        private Nullable<int> _ailier_y;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> ailier_y {
            get {
                return this._ailier_y;
            }
            set {
                this.ReportPropertyChanging("ailier_y");
                this._ailier_y = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ailier_y");
            }
        }
        /// <summary>
        /// The interieur pair is stored the same way as the other position pairs.
        /// </summary>
        private Nullable<int> _interieur_x;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> interieur_x {
            get {
                return this._interieur_x;
            }
            set {
                this.ReportPropertyChanging("interieur_x");
                this._interieur_x = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("interieur_x");
            }
        }
        private Nullable<int> _interieur_y;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> interieur_y {
            get {
                return this._interieur_y;
            }
            set {
                this.ReportPropertyChanging("interieur_y");
                this._interieur_y = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("interieur_y");
            }
        }
        /// <summary>
        /// The pivot pair is the last of the five prefixed position pairs. Each prefix also has an
        /// aptitude string further down.
        /// </summary>
        private Nullable<int> _pivot_x;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> pivot_x {
            get {
                return this._pivot_x;
            }
            set {
                this.ReportPropertyChanging("pivot_x");
                this._pivot_x = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("pivot_x");
            }
        }
        /// <summary>
        /// The y half is a separate column from pivot_x, so updating only one half leaves the other
        /// value as it was.
        /// </summary>
        private Nullable<int> _pivot_y;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> pivot_y {
            get {
                return this._pivot_y;
            }
            set {
                this.ReportPropertyChanging("pivot_y");
                this._pivot_y = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("pivot_y");
            }
        }
        /// <summary>
        /// There is one aptitude string per position prefix. The text is stored as given, with no
        /// length or content check in this class, and null is allowed.
        /// </summary>
        private string _aptitude_meneur;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string aptitude_meneur {
            get {
                return this._aptitude_meneur;
            }
            set {
                this.ReportPropertyChanging("aptitude_meneur");
                // Assigning "x" and then null gives two reported changes, and the field ends as
                // null, because isNullable is true.
                this._aptitude_meneur = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("aptitude_meneur");
            }
        }
        private string _aptitude_arriere;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string aptitude_arriere {
            get {
                return this._aptitude_arriere;
            }
            set {
                this.ReportPropertyChanging("aptitude_arriere");
                this._aptitude_arriere = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("aptitude_arriere");
            }
        }
        private string _aptitude_ailier;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string aptitude_ailier {
            get {
                return this._aptitude_ailier;
            }
            set {
                this.ReportPropertyChanging("aptitude_ailier");
                this._aptitude_ailier = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("aptitude_ailier");
            }
        }
        /// <summary>
        /// The interieur aptitude follows the same nullable string rule as the other four aptitude
        /// strings.
        /// </summary>
        private string _aptitude_interieur;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string aptitude_interieur {
            get {
                return this._aptitude_interieur;
            }
            set {
                this.ReportPropertyChanging("aptitude_interieur");
                this._aptitude_interieur = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("aptitude_interieur");
            }
        }
        private string _aptitude_pivot;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public string aptitude_pivot {
            get {
                return this._aptitude_pivot;
            }
            set {
                this.ReportPropertyChanging("aptitude_pivot");
                this._aptitude_pivot = StructuralObject.SetValidValue(value, true);
                this.ReportPropertyChanged("aptitude_pivot");
            }
        }
        /// <summary>
        /// The defenseur1 to defenseur5 pairs are five more nullable points. They are separate
        /// columns, and nothing in this class links them to the five prefixed positions above.
        /// </summary>
        private Nullable<int> _defenseur1_x;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> defenseur1_x {
            get {
                return this._defenseur1_x;
            }
            set {
                this.ReportPropertyChanging("defenseur1_x");
                this._defenseur1_x = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("defenseur1_x");
            }
        }
        private Nullable<int> _defenseur1_y;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> defenseur1_y {
            get {
                return this._defenseur1_y;
            }
            set {
                this.ReportPropertyChanging("defenseur1_y");
                this._defenseur1_y = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("defenseur1_y");
            }
        }
        /// <summary>
        /// The second defender point has the same setter pattern as the first.
        /// </summary>
        private Nullable<int> _defenseur2_x;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> defenseur2_x {
            get {
                return this._defenseur2_x;
            }
            set {
                this.ReportPropertyChanging("defenseur2_x");
                this._defenseur2_x = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("defenseur2_x");
            }
        }
        private Nullable<int> _defenseur2_y;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> defenseur2_y {
            get {
                return this._defenseur2_y;
            }
            set {
                this.ReportPropertyChanging("defenseur2_y");
                this._defenseur2_y = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("defenseur2_y");
            }
        }
        /// <summary>
        /// The third defender pair is stored with the same unconditional reporting and null
        /// handling.
        /// </summary>
        private Nullable<int> _defenseur3_x;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> defenseur3_x {
            get {
                return this._defenseur3_x;
            }
            set {
                this.ReportPropertyChanging("defenseur3_x");
                this._defenseur3_x = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("defenseur3_x");
            }
        }
        private Nullable<int> _defenseur3_y;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> defenseur3_y {
            get {
                return this._defenseur3_y;
            }
            set {
                this.ReportPropertyChanging("defenseur3_y");
                this._defenseur3_y = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("defenseur3_y");
            }
        }
        /// <summary>
        /// The fourth defender pair also has no equality guard, so re-assigning the same value
        /// still raises both notifications.
        /// </summary>
        private Nullable<int> _defenseur4_x;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> defenseur4_x {
            get {
                return this._defenseur4_x;
            }
            set {
                this.ReportPropertyChanging("defenseur4_x");
                this._defenseur4_x = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("defenseur4_x");
            }
        }
        private Nullable<int> _defenseur4_y;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> defenseur4_y {
            get {
                return this._defenseur4_y;
            }
            set {
                this.ReportPropertyChanging("defenseur4_y");
                this._defenseur4_y = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("defenseur4_y");
            }
        }
        /// <summary>
        /// The fifth defender pair is stored the same way as the other four.
        /// </summary>
        private Nullable<int> _defenseur5_x;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> defenseur5_x {
            get {
                return this._defenseur5_x;
            }
            set {
                this.ReportPropertyChanging("defenseur5_x");
                this._defenseur5_x = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("defenseur5_x");
            }
        }
        /// <summary>
        /// The string passed to both reports must match the property name exactly, as in every
        /// setter above. A mistyped name would report a change on another member, or on a member
        /// that does not exist, instead of this one.
        /// </summary>
        private Nullable<int> _defenseur5_y;
        [EdmScalarProperty(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<int> defenseur5_y {
            get {
                return this._defenseur5_y;
            }
            set {
                this.ReportPropertyChanging("defenseur5_y");
                this._defenseur5_y = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("defenseur5_y");
            }
        }
    }
}
