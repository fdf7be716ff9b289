/*
 * Maps one row of the BM_databaseModel entity DYN_classement_final onto an Entity Framework
 * EntityObject. Each row is keyed by three non-null Int32 values, id_champ, id_equipe and
 * annee_debut_championnat, and carries one nullable Int32, position. The three key setters act
 * only on a real change, while the position setter runs its hooks and tracker reports on every
 * assignment. The factory fills the key and leaves position null.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;

namespace WELVIVO {
    #region Entities
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_classement_final")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_classement_final : EntityObject {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_classement_final object.
        /// </summary>
        /// <param name="id_champ">Initial value of the id_champ property.</param>
        /// <param name="id_equipe">Initial value of the id_equipe property.</param>
        /// <param name="annee_debut_championnat">Initial value of the annee_debut_championnat property.</param>
        public static DYN_classement_final CreateDYN_classement_final(global::System.Int32 id_champ, global::System.Int32 id_equipe, global::System.Int32 annee_debut_championnat) {
            // Creates a detached entity whose key fields are 0 and whose position is null.
            DYN_classement_final dYN_classement_final = new DYN_classement_final();
            // Assigned through the guarded setter, so a 0 argument leaves the default in place
            // without notifications; 8 would store 8 after a full change sequence.
            dYN_classement_final.id_champ = id_champ;
            dYN_classement_final.id_equipe = id_equipe;
            // The third key part is an Int32, set the same guarded way as the other two.
            dYN_classement_final.annee_debut_championnat = annee_debut_championnat;
            // Returned with all three key parts set and position still null.
            return dYN_classement_final;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_champ {
            get {
                return _id_champ;
            }
            set {
                // Skips hooks and reports when id_champ is unchanged.
                if (_id_champ != value) {
                    Onid_champChanging(value);
                    ReportPropertyChanging("id_champ");
                    // Plain Int32 is stored exactly as given.
                    _id_champ = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_champ");
                    Onid_champChanged();
                }
            }
        }
        /// <summary>
        /// First key part; 0 until set by the factory or by the context.
        /// </summary>
        private global::System.Int32 _id_champ;
        partial void Onid_champChanging(global::System.Int32 value);
        partial void Onid_champChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_equipe {
            get {
                return _id_equipe;
            }
            set {
                // id_equipe is guarded separately, so only a change to this part is reported.
                if (_id_equipe != value) {
                    Onid_equipeChanging(value);
                    ReportPropertyChanging("id_equipe");
                    _id_equipe = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_equipe");
                    Onid_equipeChanged();
                }
            }
        }
        private global::System.Int32 _id_equipe;
        partial void Onid_equipeChanging(global::System.Int32 value);
        partial void Onid_equipeChanged();
    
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
                // position is the only non-key column; without a guard, even re-assigning the same
                // value raises both hooks and both reports.
                OnpositionChanging(value);
                ReportPropertyChanging("position");
                // Null and any int are stored unchanged; no ordering or range among rows is
                // enforced here.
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 annee_debut_championnat {
            get {
                return _annee_debut_championnat;
            }
            set {
                // Guard on the third key part: writing the stored value back is a no-op.
                if (_annee_debut_championnat != value) {
                    Onannee_debut_championnatChanging(value);
                    // The property name literal must match the property for the tracker to resolve
                    // it.
                    ReportPropertyChanging("annee_debut_championnat");
                    _annee_debut_championnat = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("annee_debut_championnat");
                    Onannee_debut_championnatChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0 until assigned.
        /// </summary>
        private global::System.Int32 _annee_debut_championnat;
        partial void Onannee_debut_championnatChanging(global::System.Int32 value);
        partial void Onannee_debut_championnatChanged();

        #endregion

    
    }
    
    #endregion

}
