/*
 * Maps one row of the BM_databaseModel entity DYN_classement_euroleague_saison_reguliere onto an
 * Entity Framework EntityObject. Like the eurocup and euroleague top16 entities, it uses the
 * composite key idl, idt and annee, all non-null Int32, with nullable Int32 position, victoire,
 * defaite and points and a nullable Int16 groupe. Each setter calls the OnXChanging hook,
 * ReportPropertyChanging, StructuralObject.SetValidValue, ReportPropertyChanged and the OnXChanged
 * hook in that order. Key setters run this only when the value differs. The factory fills the key
 * only.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace WELVIVO {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_classement_euroleague_saison_reguliere")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_classement_euroleague_saison_reguliere : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_classement_euroleague_saison_reguliere object.
        /// </summary>
        /// <param name="idl">Initial value of the idl property.</param>
        /// <param name="idt">Initial value of the idt property.</param>
        /// <param name="annee">Initial value of the annee property.</param>
        public static DYN_classement_euroleague_saison_reguliere CreateDYN_classement_euroleague_saison_reguliere(global::System.Int32 idl, global::System.Int32 idt, global::System.Int32 annee) {
            // Creates a detached entity with key fields at 0 and nullable columns at null.
            DYN_classement_euroleague_saison_reguliere dYN_classement_euroleague_saison_reguliere = new DYN_classement_euroleague_saison_reguliere();
            // Because the setter skips equal values, a 0 argument leaves idl at its default
            // without any notification; 4 would store 4 after a full change sequence.
            dYN_classement_euroleague_saison_reguliere.idl = idl;
            dYN_classement_euroleague_saison_reguliere.idt = idt;
            // annee is passed as Int32 and becomes the third key part.
            dYN_classement_euroleague_saison_reguliere.annee = annee;
            // Returned with the key set; position, victoire, defaite, points and groupe remain
            // null.
            return dYN_classement_euroleague_saison_reguliere;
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
                // Guard ensures key notifications fire only for a different idl.
                if (_idl != value) {
                    OnidlChanging(value);
                    ReportPropertyChanging("idl");
                    // The Int32 overload stores the value exactly as given.
                    _idl = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("idl");
                    OnidlChanged();
                }
            }
        }
        /// <summary>
        /// Backing store for the first key part, 0 on a new instance.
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
                // idt is guarded and reported separately from idl and annee.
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
                // Non-key setter: the hooks and reports run on every assignment, including one
                // that writes the current value.
                OnpositionChanging(value);
                ReportPropertyChanging("position");
                // Any int or null is kept unchanged.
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
                // defaite is stored without checks against the other counts in this entity.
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
                // points is not derived from victoire or defaite anywhere in this class.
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
                // groupe is an Int16 here, the same as in the euroleague top16 and eurocup
                // entities.
                OngroupeChanging(value);
                ReportPropertyChanging("groupe");
                // SetValidValue for nullable Int16 keeps null and any short value as given.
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
                // annee key guard: re-assigning the stored year value is a no-op.
                if (_annee != value) {
                    OnanneeChanging(value);
                    // The name string must keep matching the property so the tracker can resolve
                    // it.
                    ReportPropertyChanging("annee");
                    _annee = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("annee");
                    OnanneeChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0 until the factory or the context assigns it.
        /// </summary>
        private global::System.Int32 _annee;
        partial void OnanneeChanging(global::System.Int32 value);
        /// <summary>
        /// Runs after annee has been stored and reported as changed.
        /// </summary>
        partial void OnanneeChanged();

        #endregion

    
    }
    
    #endregion

}
