/*
 * Maps one row of the BM_databaseModel entity DYN_classement_eurocup_top16 onto an Entity
 * Framework EntityObject. Identity is the composite of idl, idt and annee, all non-null Int32.
 * position, victoire, defaite and points are nullable Int32, and groupe is a nullable Int16. Every
 * write goes through the same setter pattern: partial hook, tracker report before and after the
 * field write via SetValidValue, then a second hook; only the key setters skip values equal to the
 * stored ones. The factory takes the three key parts and leaves every other column null.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace WELVIVO {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_classement_eurocup_top16")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_classement_eurocup_top16 : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_classement_eurocup_top16 object.
        /// </summary>
        /// <param name="idl">Initial value of the idl property.</param>
        /// <param name="idt">Initial value of the idt property.</param>
        /// <param name="annee">Initial value of the annee property.</param>
        public static DYN_classement_eurocup_top16 CreateDYN_classement_eurocup_top16(global::System.Int32 idl, global::System.Int32 idt, global::System.Int32 annee) {
            // Creates a detached entity; the integer key fields hold 0 until the following
            // assignments run.
            DYN_classement_eurocup_top16 dYN_classement_eurocup_top16 = new DYN_classement_eurocup_top16();
            // Assigned through the guarded setter, so a 0 argument causes no notification and
            // leaves the default, while any other value runs the full sequence once.
            dYN_classement_eurocup_top16.idl = idl;
            dYN_classement_eurocup_top16.idt = idt;
            // annee is an Int32 here, unlike the string annee of the eurocup regular-season
            // entity.
            dYN_classement_eurocup_top16.annee = annee;
            return dYN_classement_eurocup_top16;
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
                // Equality guard on the key: writing the same idl again changes nothing and
                // reports nothing.
                if (_idl != value) {
                    OnidlChanging(value);
                    ReportPropertyChanging("idl");
                    // Plain Int32 passes through SetValidValue unchanged.
                    _idl = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("idl");
                    OnidlChanged();
                }
            }
        }
        /// <summary>
        /// First key part; 0 until set by the factory or by the context when a row is loaded.
        /// </summary>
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
                // idt has its own guard, so each key part is reported only when that part itself
                // changes.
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
                // No guard here; the OnpositionChanging hook and both tracker reports run on every
                // assignment, even an unchanged one.
                OnpositionChanging(value);
                ReportPropertyChanging("position");
                // Any int or null is accepted; no range is enforced for position.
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
                // victoire is stored as given; nothing here ties it to defaite or points.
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
                // points is independent of victoire and defaite inside this class; nothing
                // recomputes it when they change.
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
                // groupe is a nullable Int16, so an int value must be cast before assignment.
                OngroupeChanging(value);
                ReportPropertyChanging("groupe");
                // The nullable Int16 overload returns the value unchanged, null included.
                _groupe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("groupe");
                OngroupeChanged();
            }
        }
        private Nullable<global::System.Int16> _groupe;
        partial void OngroupeChanging(Nullable<global::System.Int16> value);
        partial void OngroupeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 annee {
            get {
                return _annee;
            }
            set {
                // annee is the third key part; the numeric guard skips writes of the current year
                // value.
                if (_annee != value) {
                    OnanneeChanging(value);
                    // The literal must match the property name for the tracker to locate the
                    // member.
                    ReportPropertyChanging("annee");
                    _annee = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("annee");
                    OnanneeChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0; a factory call with annee 0 therefore leaves it untouched and unreported.
        /// </summary>
        private global::System.Int32 _annee;
        partial void OnanneeChanging(global::System.Int32 value);
        /// <summary>
        /// Runs after the new annee has been stored and reported.
        /// </summary>
        partial void OnanneeChanged();

        #endregion

    
    }
    
    #endregion

}
