/*
 * Maps one row of the BM_databaseModel entity DYN_classement_euroleague_top16 onto an Entity
 * Framework EntityObject. The composite key is idl, idt and annee, all non-null Int32. position,
 * victoire, defaite and points are nullable Int32, and groupe is a nullable Int16. Setters share a
 * fixed order, in which the tracker is warned before the field changes and notified after it, with
 * partial hooks at both ends. Key setters skip values equal to the stored ones, while non-key
 * setters do not. The factory fills only the key.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace WELVIVO {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_classement_euroleague_top16")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_classement_euroleague_top16 : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_classement_euroleague_top16 object.
        /// </summary>
        /// <param name="idl">Initial value of the idl property.</param>
        /// <param name="idt">Initial value of the idt property.</param>
        /// <param name="annee">Initial value of the annee property.</param>
        public static DYN_classement_euroleague_top16 CreateDYN_classement_euroleague_top16(global::System.Int32 idl, global::System.Int32 idt, global::System.Int32 annee) {
            // Creates a detached entity; the assignments below move the three key fields off their
            // default of 0.
            DYN_classement_euroleague_top16 dYN_classement_euroleague_top16 = new DYN_classement_euroleague_top16();
            // A 0 argument matches the default and skips the setter body; for example, arguments
            // (3, 0, 2011) report changes for idl and annee but not for idt.
            dYN_classement_euroleague_top16.idl = idl;
            dYN_classement_euroleague_top16.idt = idt;
            dYN_classement_euroleague_top16.annee = annee;
            // Returned with its key set and its five non-key columns still null.
            return dYN_classement_euroleague_top16;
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
                // Equality guard: the idl setter acts only when the key part really changes.
                if (_idl != value) {
                    OnidlChanging(value);
                    ReportPropertyChanging("idl");
                    // Int32 values pass through SetValidValue unchanged.
                    _idl = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("idl");
                    OnidlChanged();
                }
            }
        }
        /// <summary>
        /// First key part, 0 until assigned.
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
                // idt is guarded on its own, so a change to idt alone reports only idt.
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
                // No guard; an unchanged position still triggers both hooks and both reports.
                OnpositionChanging(value);
                ReportPropertyChanging("position");
                // Null or any int is stored; no range is applied.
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
                // victoire is kept as given; no cross-check with defaite or points exists in this
                // class.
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
                // points is set independently; nothing here recomputes it from victoire or
                // defaite.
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
                // groupe takes a nullable Int16, so int values need an explicit cast before
                // assignment.
                OngroupeChanging(value);
                ReportPropertyChanging("groupe");
                // The nullable Int16 overload keeps null and any short value unchanged.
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
                // annee key guard: writing the current value again causes no notifications.
                if (_annee != value) {
                    OnanneeChanging(value);
                    // The literal must stay equal to the property name, since the tracker resolves
                    // the member by it.
                    ReportPropertyChanging("annee");
                    _annee = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("annee");
                    OnanneeChanged();
                }
            }
        }
        /// <summary>
        /// Third key part, 0 on a new instance.
        /// </summary>
        private global::System.Int32 _annee;
        partial void OnanneeChanging(global::System.Int32 value);
        /// <summary>
        /// Called once annee is stored and the change has been reported.
        /// </summary>
        partial void OnanneeChanged();

        #endregion

    
    }
    
    #endregion

}
