/*
 * Maps one row of the BM_databaseModel entity DYN_classement_eurocup_saison_reguliere onto an
 * Entity Framework EntityObject. The composite key is idl and idt, both Int32, plus annee, which
 * in this entity is a non-null string. position, victoire, defaite and points are nullable Int32
 * and groupe is a nullable Int16. Setters share one order: partial hook, ReportPropertyChanging,
 * SetValidValue, ReportPropertyChanged, second hook; key setters first skip unchanged values. The
 * string key passes through the non-nullable SetValidValue overload, which refuses null once the
 * guard lets a change through.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace WELVIVO {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_classement_eurocup_saison_reguliere")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_classement_eurocup_saison_reguliere : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_classement_eurocup_saison_reguliere object.
        /// </summary>
        /// <param name="idl">Initial value of the idl property.</param>
        /// <param name="idt">Initial value of the idt property.</param>
        /// <param name="annee">Initial value of the annee property.</param>
        public static DYN_classement_eurocup_saison_reguliere CreateDYN_classement_eurocup_saison_reguliere(global::System.Int32 idl, global::System.Int32 idt, global::System.String annee) {
            // Creates a detached entity whose _annee is null and whose integer keys are 0 until
            // the assignments below run.
            DYN_classement_eurocup_saison_reguliere dYN_classement_eurocup_saison_reguliere = new DYN_classement_eurocup_saison_reguliere();
            dYN_classement_eurocup_saison_reguliere.idl = idl;
            dYN_classement_eurocup_saison_reguliere.idt = idt;
            // annee goes through its guarded setter starting from null. Passing "2010" runs the
            // full sequence; passing null makes the guard compare null with null, so the setter
            // body is skipped and annee stays null.
            dYN_classement_eurocup_saison_reguliere.annee = annee;
            // Returned with the three key parts set as supplied; the five non-key columns are
            // null.
            return dYN_classement_eurocup_saison_reguliere;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 idl {
            get {
                return _idl;
            }
            set {
                // Skips the whole sequence when idl is unchanged, so the hooks see only real key
                // changes.
                if (_idl != value) {
                    OnidlChanging(value);
                    ReportPropertyChanging("idl");
                    // The Int32 overload returns the value as given.
                    _idl = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("idl");
                    OnidlChanged();
                }
            }
        }
        private global::System.Int32 _idl;
        partial void OnidlChanging(global::System.Int32 value);
        partial void OnidlChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 idt {
            get {
                return _idt;
            }
            set {
                // Same guard as idl; idt is reported separately from the other two key parts.
                if (_idt != value) {
                    OnidtChanging(value);
                    ReportPropertyChanging("idt");
                    _idt = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("idt");
                    OnidtChanged();
                }
            }
        }
        private global::System.Int32 _idt;
        partial void OnidtChanging(global::System.Int32 value);
        partial void OnidtChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> position {
            get {
                return _position;
            }
            set {
                // The OnpositionChanging hook gets the proposed value before the tracker or field
                // changes, and runs even when the value equals the current one.
                OnpositionChanging(value);
                ReportPropertyChanging("position");
                // Null and any int are stored unchanged.
                _position = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("position");
                OnpositionChanged();
            }
        }
        private Nullable<global::System.Int32> _position;
        partial void OnpositionChanging(Nullable<global::System.Int32> value);
        partial void OnpositionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> victoire {
            get {
                return _victoire;
            }
            set {
                OnvictoireChanging(value);
                ReportPropertyChanging("victoire");
                _victoire = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("victoire");
                OnvictoireChanged();
            }
        }
        private Nullable<global::System.Int32> _victoire;
        partial void OnvictoireChanging(Nullable<global::System.Int32> value);
        partial void OnvictoireChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> defaite {
            get {
                return _defaite;
            }
            set {
                OndefaiteChanging(value);
                ReportPropertyChanging("defaite");
                // defaite is stored as given; nothing here checks it against victoire or points.
                _defaite = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("defaite");
                OndefaiteChanged();
            }
        }
        private Nullable<global::System.Int32> _defaite;
        partial void OndefaiteChanging(Nullable<global::System.Int32> value);
        partial void OndefaiteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> points {
            get {
                return _points;
            }
            set {
                OnpointsChanging(value);
                ReportPropertyChanging("points");
                _points = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("points");
                OnpointsChanged();
            }
        }
        private Nullable<global::System.Int32> _points;
        partial void OnpointsChanging(Nullable<global::System.Int32> value);
        partial void OnpointsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int16> groupe {
            get {
                return _groupe;
            }
            set {
                // groupe is declared Int16 in this entity, so callers holding an int must convert
                // explicitly before assigning.
                OngroupeChanging(value);
                ReportPropertyChanging("groupe");
                // SetValidValue for a nullable Int16 returns the value unchanged, null included.
                _groupe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("groupe");
                OngroupeChanged();
            }
        }
        /// <summary>
        /// Nullable Int16 backing field, distinct from the Int32 groupe of the eurochallenge
        /// entities.
        /// </summary>
        private Nullable<global::System.Int16> _groupe;
        partial void OngroupeChanging(Nullable<global::System.Int16> value);
        partial void OngroupeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.String annee {
            get {
                return _annee;
            }
            set {
                // String != compares contents, so assigning an equal string held in another
                // instance counts as no change and skips the sequence.
                if (_annee != value) {
                    // Runs before validation, so this hook and ReportPropertyChanging see the
                    // proposed value even if SetValidValue then rejects it.
                    OnanneeChanging(value);
                    ReportPropertyChanging("annee");
                    // The false argument marks the string as non-nullable, so a null that got past
                    // the guard is rejected here and _annee keeps its previous value. For example,
                    // going from "2010" to null passes the guard, then fails at this line, after
                    // ReportPropertyChanging has already been raised.
                    _annee = StructuralObject.SetValidValue(value, false);
                    ReportPropertyChanged("annee");
                    OnanneeChanged();
                }
            }
        }
        /// <summary>
        /// Starts null, so a new instance holds a null key part until annee is given a non-null
        /// string.
        /// </summary>
        private global::System.String _annee;
        partial void OnanneeChanging(global::System.String value);
        partial void OnanneeChanged();

        #endregion

    
    }
    
    #endregion

}
