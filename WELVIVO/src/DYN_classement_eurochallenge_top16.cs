/*
 * Maps one row of the BM_databaseModel entity DYN_classement_eurochallenge_top16 onto an Entity
 * Framework EntityObject. Identity is the composite of three non-null integers: idl, idt and
 * annee. position, victoire, defaite, points and groupe are nullable integers. Key setters change
 * state only when the value differs, while non-key setters always run the full hook and
 * change-report sequence. The factory supplies the three key parts and leaves every other column
 * null.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace WELVIVO {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_classement_eurochallenge_top16")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_classement_eurochallenge_top16 : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_classement_eurochallenge_top16 object.
        /// </summary>
        /// <param name="idl">Initial value of the idl property.</param>
        /// <param name="idt">Initial value of the idt property.</param>
        /// <param name="annee">Initial value of the annee property.</param>
        public static DYN_classement_eurochallenge_top16 CreateDYN_classement_eurochallenge_top16(global::System.Int32 idl, global::System.Int32 idt, global::System.Int32 annee) {
            // Creates a detached entity; the three assignments that follow fill the composite key
            // in the order idl, idt, annee.
            DYN_classement_eurochallenge_top16 dYN_classement_eurochallenge_top16 = new DYN_classement_eurochallenge_top16();
            // Each key setter compares against the default 0. For example,
            // CreateDYN_classement_eurochallenge_top16(0, 5, 2010) skips every notification for
            // idl, stores 5 and 2010 with full change sequences, and leaves idl at 0.
            dYN_classement_eurochallenge_top16.idl = idl;
            dYN_classement_eurochallenge_top16.idt = idt;
            dYN_classement_eurochallenge_top16.annee = annee;
            // The returned object has all three key parts set; position, victoire, defaite, points
            // and groupe are still null.
            return dYN_classement_eurochallenge_top16;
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
                // Equality guard: setting the same idl again does nothing, so no hooks and no
                // tracker reports fire for a no-op key write.
                if (_idl != value) {
                    // Receives the proposed key value before the tracker is told anything, while
                    // _idl still holds the old value.
                    OnidlChanging(value);
                    ReportPropertyChanging("idl");
                    // For a plain Int32, SetValidValue passes the value through; the non-null rule
                    // of the key is already guaranteed by the type.
                    _idl = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("idl");
                    OnidlChanged();
                }
            }
        }
        /// <summary>
        /// Holds the first key part; it is 0 on a new instance until the factory or the context
        /// sets it.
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
                // Same guard as idl. The three key parts are checked and reported independently,
                // so changing idt alone reports only idt.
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
                // No guard on this non-key column: assigning the same position twice raises the
                // change reports both times.
                OnpositionChanging(value);
                ReportPropertyChanging("position");
                // Any int or null is stored unchanged; SetValidValue applies no range check to
                // this nullable Int32.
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
                // victoire accepts null as well as any int; no relation to defaite or points is
                // enforced here.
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
                // points is set independently of victoire and defaite; nothing in this entity
                // derives it from them.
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
        public global::System.Nullable<global::System.Int32> groupe {
            get {
                return _groupe;
            }
            set {
                // groupe is a nullable Int32 here, matching the eurochallenge regular-season
                // entity and differing from the Int16 used by the eurocup and euroleague entities.
                OngroupeChanging(value);
                ReportPropertyChanging("groupe");
                _groupe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("groupe");
                OngroupeChanged();
            }
        }
        private Nullable<global::System.Int32> _groupe;
        partial void OngroupeChanging(Nullable<global::System.Int32> value);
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
                // annee is the third key part and an Int32 here, so the guard is a numeric
                // comparison; the eurocup regular-season entity uses a string annee instead.
                if (_annee != value) {
                    OnanneeChanging(value);
                    // The property name literal must stay in step with the property; the tracker
                    // resolves the member from it.
                    ReportPropertyChanging("annee");
                    _annee = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("annee");
                    OnanneeChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0, which the guard treats as the current value when the factory assigns
        /// annee.
        /// </summary>
        private global::System.Int32 _annee;
        partial void OnanneeChanging(global::System.Int32 value);
        /// <summary>
        /// Called after the tracker has recorded the new annee, so an implementation sees the final
        /// key value.
        /// </summary>
        partial void OnanneeChanged();

        #endregion

    
    }
    
    #endregion

}
