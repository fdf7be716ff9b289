/*
 * Maps one row of the BM_databaseModel entity DYN_classement_eurochallenge_saison_reguliere onto
 * an Entity Framework EntityObject. The row is identified by a single integer key, id, and carries
 * eight nullable integer columns. Unlike the sibling ranking entities in this namespace, idl, idt
 * and annee here are plain nullable columns rather than key parts. Every setter follows the same
 * sequence: the OnXChanging partial hook receives the incoming value, ReportPropertyChanging
 * alerts the change tracker, StructuralObject.SetValidValue stores the value, then
 * ReportPropertyChanged and the OnXChanged hook run. The static factory sets only the key, so the
 * other columns start null.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace WELVIVO {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_classement_eurochallenge_saison_reguliere")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_classement_eurochallenge_saison_reguliere : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_classement_eurochallenge_saison_reguliere object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_classement_eurochallenge_saison_reguliere CreateDYN_classement_eurochallenge_saison_reguliere(global::System.Int32 id) {
            // Creates the entity outside any object context. Only id is assigned afterwards, so
            // idl, idt, position, victoire, defaite, points, groupe and annee stay null until set
            // or loaded.
            DYN_classement_eurochallenge_saison_reguliere dYN_classement_eurochallenge_saison_reguliere = new DYN_classement_eurochallenge_saison_reguliere();
            // Goes through the id setter, whose inequality guard compares against the field's
            // default of 0. Calling the factory with 0 skips the hooks and both change reports and
            // leaves _id at 0. Calling it with 12 runs the full change sequence once and stores
            // 12.
            dYN_classement_eurochallenge_saison_reguliere.id = id;
            return dYN_classement_eurochallenge_saison_reguliere;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> idl {
            get {
                // Returns the stored value as is; null means nothing was assigned or the loaded
                // column held no value.
                return _idl;
            }
            set {
                // Non-key setters have no equality guard. Assigning the value a property already
                // holds still runs both partial hooks and both tracker reports.
                OnidlChanging(value);
                // Must come before the field write so the change tracker can record the original
                // value while it is still in the field.
                ReportPropertyChanging("idl");
                // For a nullable Int32, SetValidValue returns the value unchanged, null included,
                // so any int or null is accepted.
                _idl = StructuralObject.SetValidValue(value);
                // Raised only after the write, so anything reacting to this report reads the new
                // value of idl.
                ReportPropertyChanged("idl");
                // Runs last, when both the field and the tracker already reflect the new value.
                OnidlChanged();
            }
        }
        /// <summary>
        /// Starts null. In this entity idl is not part of the key, whereas the eurochallenge top16
        /// entity uses idl as a key part.
        /// </summary>
        private Nullable<global::System.Int32> _idl;
        /// <summary>
        /// Partial hook declarations. If no other part of this partial class supplies a body, the
        /// calls in the setter have no effect.
        /// </summary>
        partial void OnidlChanging(Nullable<global::System.Int32> value);
        partial void OnidlChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> idt {
            get {
                return _idt;
            }
            set {
                OnidtChanging(value);
                ReportPropertyChanging("idt");
                _idt = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("idt");
                OnidtChanged();
            }
        }
        private Nullable<global::System.Int32> _idt;
        partial void OnidtChanging(Nullable<global::System.Int32> value);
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
                OnpositionChanging(value);
                ReportPropertyChanging("position");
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
        public global::System.Nullable<global::System.Int32> groupe {
            get {
                return _groupe;
            }
            set {
                OngroupeChanging(value);
                ReportPropertyChanging("groupe");
                // groupe is a nullable Int32 in this entity, whereas the eurocup and euroleague
                // ranking entities declare groupe as a nullable Int16.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.Nullable<global::System.Int32> annee {
            get {
                return _annee;
            }
            set {
                OnanneeChanging(value);
                ReportPropertyChanging("annee");
                // annee is only a nullable column here; identity comes from id alone, so annee can
                // be changed without touching the entity key.
                _annee = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee");
                OnanneeChanged();
            }
        }
        private Nullable<global::System.Int32> _annee;
        partial void OnanneeChanging(Nullable<global::System.Int32> value);
        partial void OnanneeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id {
            get {
                return _id;
            }
            set {
                // The key setter acts only on a real change. Writing back the id already stored
                // raises no hooks and no tracker reports, unlike the unguarded non-key setters
                // above.
                if (_id != value) {
                    OnidChanging(value);
                    // The literal must keep naming this mapped property, because the tracker looks
                    // up the property by this string. Renaming id requires updating both report
                    // calls.
                    ReportPropertyChanging("id");
                    _id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id");
                    OnidChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0 until the factory or a row loaded by the context sets it.
        /// </summary>
        private global::System.Int32 _id;
        partial void OnidChanging(global::System.Int32 value);
        /// <summary>
        /// Runs only after _id holds the new key and ReportPropertyChanged has been raised.
        /// </summary>
        partial void OnidChanged();

        #endregion

    
    }
    
    #endregion

}
