/*
 * Maps one DYN_joueur_affichage_notes row to an Entity Framework EntityObject keyed by the integer
 * idj, with 26 further columns that are required Boolean flags. A static factory builds a detached
 * instance by passing every required value through the public setters, so the same hooks and
 * notifications run as for any later edit. Every setter runs its Changing hook, reports the
 * pending change to the EntityObject base, stores the value, reports completion and runs its
 * Changed hook, in that order; the key setter does so only when the value differs. One related
 * DYN_joueur is reached through the relationship manager, either as the entity or as its
 * EntityReference, both naming the same relationship end.
 */
namespace WELVIVO
{
    using System;
    using System.ComponentModel;
    using System.Data.EntityClient;
    using System.Data.Objects;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_joueur_affichage_notes")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public partial class DYN_joueur_affichage_notes : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_joueur_affichage_notes object.
        /// </summary>
        /// <param name="idj">Initial value of the idj property.</param>
        /// <param name="attribut_3_points">Initial value of the attribut_3_points property.</param>
        /// <param name="attribut_2_ponts">Initial value of the attribut_2_ponts property.</param>
        /// <param name="attribut_lancer_franc">Initial value of the attribut_lancer_franc property.</param>
        /// <param name="attribut_defense_int">Initial value of the attribut_defense_int property.</param>
        /// <param name="attribut_defense_ext">Initial value of the attribut_defense_ext property.</param>
        /// <param name="attribut_interception">Initial value of the attribut_interception property.</param>
        /// <param name="attribut_rebond_def">Initial value of the attribut_rebond_def property.</param>
        /// <param name="attribut_rebond_off">Initial value of the attribut_rebond_off property.</param>
        /// <param name="attribut_dribble">Initial value of the attribut_dribble property.</param>
        /// <param name="attribut_passe">Initial value of the attribut_passe property.</param>
        /// <param name="attribut_penetration">Initial value of the attribut_penetration property.</param>
        /// <param name="attribut_contre">Initial value of the attribut_contre property.</param>
        /// <param name="attribut_tir_interieur">Initial value of the attribut_tir_interieur property.</param>
        /// <param name="attribut_collectif">Initial value of the attribut_collectif property.</param>
        /// <param name="attribut_sang_froid">Initial value of the attribut_sang_froid property.</param>
        /// <param name="attribut_placement">Initial value of the attribut_placement property.</param>
        /// <param name="attribut_influence">Initial value of the attribut_influence property.</param>
        /// <param name="attribut_vitesse">Initial value of the attribut_vitesse property.</param>
        /// <param name="attribut_endurance">Initial value of the attribut_endurance property.</param>
        /// <param name="attribut_detente">Initial value of the attribut_detente property.</param>
        /// <param name="attribut_puissance">Initial value of the attribut_puissance property.</param>
        /// <param name="attribut_experience">Initial value of the attribut_experience property.</param>
        /// <param name="attribut_creation_shoot">Initial value of the attribut_creation_shoot property.</param>
        /// <param name="attribut_cache_regularite">Initial value of the attribut_cache_regularite property.</param>
        /// <param name="attribut_explosivite">Initial value of the attribut_explosivite property.</param>
        /// <param name="attribut_acc">Initial value of the attribut_acc property.</param>
        public static DYN_joueur_affichage_notes CreateDYN_joueur_affichage_notes(global::System.Int32 idj, global::System.Boolean attribut_3_points, global::System.Boolean attribut_2_ponts, global::System.Boolean attribut_lancer_franc, global::System.Boolean attribut_defense_int, global::System.Boolean attribut_defense_ext, global::System.Boolean attribut_interception, global::System.Boolean attribut_rebond_def, global::System.Boolean attribut_rebond_off, global::System.Boolean attribut_dribble, global::System.Boolean attribut_passe, global::System.Boolean attribut_penetration, global::System.Boolean attribut_contre, global::System.Boolean attribut_tir_interieur, global::System.Boolean attribut_collectif, global::System.Boolean attribut_sang_froid, global::System.Boolean attribut_placement, global::System.Boolean attribut_influence, global::System.Boolean attribut_vitesse, global::System.Boolean attribut_endurance, global::System.Boolean attribut_detente, global::System.Boolean attribut_puissance, global::System.Boolean attribut_experience, global::System.Boolean attribut_creation_shoot, global::System.Boolean attribut_cache_regularite, global::System.Boolean attribut_explosivite, global::System.Boolean attribut_acc)
        {
            // The parameterless constructor leaves every field at its type default, idj 0 and each
            // flag false, until the assignments below overwrite them; all 27 arguments are
            // assigned, so none of those defaults survive into the result.
            DYN_joueur_affichage_notes dYN_joueur_affichage_notes = new DYN_joueur_affichage_notes();
            // The key goes through its guarded setter while the object is still detached. Example:
            // with idj 0 the setter compares 0 with the field's default 0 and does nothing, so no
            // hook or notification runs for the key; with idj 7 all five steps run.
            dYN_joueur_affichage_notes.idj = idj;
            // Flags are assigned through their setters, not their fields, so each one raises its
            // hooks and notifications even when the value is false, because the Boolean setters
            // have no equality check.
            dYN_joueur_affichage_notes.attribut_3_points = attribut_3_points;
            // All 26 flag parameters are Boolean and bound by position, so two swapped arguments
            // at a call site compile and silently store each value in the other column; naming the
            // arguments at the call keeps them aligned.
            dYN_joueur_affichage_notes.attribut_2_ponts = attribut_2_ponts;
            dYN_joueur_affichage_notes.attribut_lancer_franc = attribut_lancer_franc;
            dYN_joueur_affichage_notes.attribut_defense_int = attribut_defense_int;
            dYN_joueur_affichage_notes.attribut_defense_ext = attribut_defense_ext;
            dYN_joueur_affichage_notes.attribut_interception = attribut_interception;
            dYN_joueur_affichage_notes.attribut_rebond_def = attribut_rebond_def;
            dYN_joueur_affichage_notes.attribut_rebond_off = attribut_rebond_off;
            dYN_joueur_affichage_notes.attribut_dribble = attribut_dribble;
            dYN_joueur_affichage_notes.attribut_passe = attribut_passe;
            dYN_joueur_affichage_notes.attribut_penetration = attribut_penetration;
            dYN_joueur_affichage_notes.attribut_contre = attribut_contre;
            dYN_joueur_affichage_notes.attribut_tir_interieur = attribut_tir_interieur;
            dYN_joueur_affichage_notes.attribut_collectif = attribut_collectif;
            dYN_joueur_affichage_notes.attribut_sang_froid = attribut_sang_froid;
            dYN_joueur_affichage_notes.attribut_placement = attribut_placement;
            // attribut_influence is the 18th of the 27 factory arguments, counting idj as the
            // first, which helps match a long positional call to the right flag.
            dYN_joueur_affichage_notes.attribut_influence = attribut_influence;
            dYN_joueur_affichage_notes.attribut_vitesse = attribut_vitesse;
            dYN_joueur_affichage_notes.attribut_endurance = attribut_endurance;
            dYN_joueur_affichage_notes.attribut_detente = attribut_detente;
            dYN_joueur_affichage_notes.attribut_puissance = attribut_puissance;
            dYN_joueur_affichage_notes.attribut_experience = attribut_experience;
            dYN_joueur_affichage_notes.attribut_creation_shoot = attribut_creation_shoot;
            dYN_joueur_affichage_notes.attribut_cache_regularite = attribut_cache_regularite;
            dYN_joueur_affichage_notes.attribut_explosivite = attribut_explosivite;
            // attribut_acc is the last argument; after it every scalar property of the class has
            // been assigned.
            dYN_joueur_affichage_notes.attribut_acc = attribut_acc;
            // The instance is returned without being added to or attached to any ObjectContext, so
            // nothing tracks or saves it until a context does.
            return dYN_joueur_affichage_notes;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 idj
        {
            get
            {
                return _idj;
            }
            set
            {
                // Unlike the flag setters, the key setter compares first and skips everything when
                // the value is unchanged. Entity Framework refuses a change reported on the key of
                // an entity that the context tracks as unchanged or modified, so assigning 42 when
                // idj already holds 42 does nothing, while assigning 42 when it holds 43 fails in
                // ReportPropertyChanging for such an entity.
                if (_idj != value)
                {
                    // The Changing hook sees the incoming value while _idj still holds the old
                    // one; if an implementation of it throws, the setter stops before anything is
                    // reported or stored.
                    OnidjChanging(value);
                    ReportPropertyChanging("idj");
                    // For a plain Int32, SetValidValue hands back the value unchanged; there is no
                    // range check, so zero and negative keys are stored as given.
                    _idj = StructuralObject.SetValidValue(value);
                    // Reported only after the store, so the base class and PropertyChanged
                    // subscribers read the new key; OnidjChanged runs last, once notification is
                    // done.
                    ReportPropertyChanged("idj");
                    OnidjChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the key; writing it directly would skip the hooks and the change
        /// reports, leaving the change tracker unaware of the new value.
        /// </summary>
        private global::System.Int32 _idj;
        /// <summary>
        /// Declared without a body: if no other part of this partial class implements it, the
        /// language drops every call to it together with the evaluation of its argument, so the
        /// setter costs nothing extra.
        /// </summary>
        partial void OnidjChanging(global::System.Int32 value);
        partial void OnidjChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_3_points
        {
            // Getters only read the backing field; they raise no notification and do no
            // validation.
            get
            {
                return _attribut_3_points;
            }
            // No equality guard here: assigning false over false still runs both hooks and reports
            // a change to the base class, as each flag setter below does.
            set
            {
                Onattribut_3_pointsChanging(value);
                // The string must match the property name exactly, because the base class uses it
                // to find the column and subscribers compare it with PropertyName; renaming the
                // property means updating both Report calls.
                ReportPropertyChanging("attribut_3_points");
                _attribut_3_points = StructuralObject.SetValidValue(value);
                // ReportPropertyChanging and ReportPropertyChanged bracket the write, so observers
                // get one notice while the old value is still in place and one after the new value
                // is stored.
                ReportPropertyChanged("attribut_3_points");
                Onattribut_3_pointsChanged();
            }
        }
        /// <summary>
        /// Defaults to false, so a flag that was never assigned reads the same as one set to false;
        /// the required column offers no third state.
        /// </summary>
        private global::System.Boolean _attribut_3_points;
        partial void Onattribut_3_pointsChanging(global::System.Boolean value);
        partial void Onattribut_3_pointsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_2_ponts
        {
            get
            {
                return _attribut_2_ponts;
            }
            // Same fixed order as every setter of the class: hook, report, store, report, hook.
            // Moving the store before ReportPropertyChanging would let the base class see the new
            // value where it expects the old one.
            set
            {
                Onattribut_2_pontsChanging(value);
                ReportPropertyChanging("attribut_2_ponts");
                // SetValidValue has no null case to reject for a Boolean; IsNullable=false on the
                // property matches a column that always holds true or false.
                _attribut_2_ponts = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_2_ponts");
                Onattribut_2_pontsChanged();
            }
        }
        private global::System.Boolean _attribut_2_ponts;
        partial void Onattribut_2_pontsChanging(global::System.Boolean value);
        partial void Onattribut_2_pontsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_lancer_franc
        {
            get
            {
                return _attribut_lancer_franc;
            }
            set
            {
                // Each flag has its own pair of hooks, so code reacting to attribut_lancer_franc
                // runs only when that flag is assigned, not when any other one changes.
                Onattribut_lancer_francChanging(value);
                ReportPropertyChanging("attribut_lancer_franc");
                _attribut_lancer_franc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_lancer_franc");
                Onattribut_lancer_francChanged();
            }
        }
        private global::System.Boolean _attribut_lancer_franc;
        partial void Onattribut_lancer_francChanging(global::System.Boolean value);
        partial void Onattribut_lancer_francChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_defense_int
        {
            get
            {
                return _attribut_defense_int;
            }
            // attribut_defense_int and attribut_defense_ext are separate columns; a setter for one
            // never reads or writes the other.
            set
            {
                Onattribut_defense_intChanging(value);
                ReportPropertyChanging("attribut_defense_int");
                _attribut_defense_int = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_defense_int");
                Onattribut_defense_intChanged();
            }
        }
        private global::System.Boolean _attribut_defense_int;
        partial void Onattribut_defense_intChanging(global::System.Boolean value);
        partial void Onattribut_defense_intChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_defense_ext
        {
            get
            {
                return _attribut_defense_ext;
            }
            // Because the property carries DataMember, a DataContract deserializer assigns it
            // through this setter, so the hooks and change reports also run while an instance is
            // rebuilt from serialized data.
            set
            {
                Onattribut_defense_extChanging(value);
                ReportPropertyChanging("attribut_defense_ext");
                _attribut_defense_ext = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_defense_ext");
                Onattribut_defense_extChanged();
            }
        }
        private global::System.Boolean _attribut_defense_ext;
        partial void Onattribut_defense_extChanging(global::System.Boolean value);
        partial void Onattribut_defense_extChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_interception
        {
            get
            {
                return _attribut_interception;
            }
            set
            {
                Onattribut_interceptionChanging(value);
                ReportPropertyChanging("attribut_interception");
                _attribut_interception = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_interception");
                Onattribut_interceptionChanged();
            }
        }
        /// <summary>
        /// The class is marked Serializable, so binary serialization copies this private field
        /// directly, bypassing the setter and its hooks on both write and read.
        /// </summary>
        private global::System.Boolean _attribut_interception;
        partial void Onattribut_interceptionChanging(global::System.Boolean value);
        partial void Onattribut_interceptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_rebond_def
        {
            get
            {
                return _attribut_rebond_def;
            }
            set
            {
                Onattribut_rebond_defChanging(value);
                ReportPropertyChanging("attribut_rebond_def");
                _attribut_rebond_def = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_rebond_def");
                // The Changed hook runs after notification, so it observes the final stored value;
                // an exception from it does not undo the write already reported.
                Onattribut_rebond_defChanged();
            }
        }
        private global::System.Boolean _attribut_rebond_def;
        partial void Onattribut_rebond_defChanging(global::System.Boolean value);
        partial void Onattribut_rebond_defChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_rebond_off
        {
            get
            {
                return _attribut_rebond_off;
            }
            // On a tracked entity, ReportPropertyChanged lets the change tracker mark this column
            // modified, so the next SaveChanges writes it.
            set
            {
                Onattribut_rebond_offChanging(value);
                ReportPropertyChanging("attribut_rebond_off");
                _attribut_rebond_off = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_rebond_off");
                Onattribut_rebond_offChanged();
            }
        }
        private global::System.Boolean _attribut_rebond_off;
        partial void Onattribut_rebond_offChanging(global::System.Boolean value);
        partial void Onattribut_rebond_offChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_dribble
        {
            get
            {
                return _attribut_dribble;
            }
            set
            {
                Onattribut_dribbleChanging(value);
                ReportPropertyChanging("attribut_dribble");
                _attribut_dribble = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_dribble");
                Onattribut_dribbleChanged();
            }
        }
        private global::System.Boolean _attribut_dribble;
        partial void Onattribut_dribbleChanging(global::System.Boolean value);
        partial void Onattribut_dribbleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_passe
        {
            get
            {
                return _attribut_passe;
            }
            set
            {
                // A hook implemented in another part of the partial class can read _attribut_passe
                // to compare old and new values, since private members are shared across all parts
                // of a partial class.
                Onattribut_passeChanging(value);
                ReportPropertyChanging("attribut_passe");
                _attribut_passe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_passe");
                Onattribut_passeChanged();
            }
        }
        private global::System.Boolean _attribut_passe;
        partial void Onattribut_passeChanging(global::System.Boolean value);
        partial void Onattribut_passeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_penetration
        {
            get
            {
                return _attribut_penetration;
            }
            set
            {
                Onattribut_penetrationChanging(value);
                ReportPropertyChanging("attribut_penetration");
                _attribut_penetration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_penetration");
                Onattribut_penetrationChanged();
            }
        }
        private global::System.Boolean _attribut_penetration;
        partial void Onattribut_penetrationChanging(global::System.Boolean value);
        partial void Onattribut_penetrationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_contre
        {
            get
            {
                return _attribut_contre;
            }
            // PropertyChanging subscribers are raised from ReportPropertyChanging; if one throws,
            // the field keeps its old value and Onattribut_contreChanged never runs.
            set
            {
                Onattribut_contreChanging(value);
                ReportPropertyChanging("attribut_contre");
                _attribut_contre = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_contre");
                Onattribut_contreChanged();
            }
        }
        private global::System.Boolean _attribut_contre;
        partial void Onattribut_contreChanging(global::System.Boolean value);
        partial void Onattribut_contreChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_tir_interieur
        {
            get
            {
                return _attribut_tir_interieur;
            }
            set
            {
                Onattribut_tir_interieurChanging(value);
                ReportPropertyChanging("attribut_tir_interieur");
                _attribut_tir_interieur = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_tir_interieur");
                Onattribut_tir_interieurChanged();
            }
        }
        private global::System.Boolean _attribut_tir_interieur;
        partial void Onattribut_tir_interieurChanging(global::System.Boolean value);
        partial void Onattribut_tir_interieurChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_collectif
        {
            get
            {
                return _attribut_collectif;
            }
            set
            {
                // PropertyChanged subscribers, such as data-bound controls, receive the name
                // attribut_collectif and can refresh only that value.
                Onattribut_collectifChanging(value);
                ReportPropertyChanging("attribut_collectif");
                _attribut_collectif = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_collectif");
                Onattribut_collectifChanged();
            }
        }
        private global::System.Boolean _attribut_collectif;
        partial void Onattribut_collectifChanging(global::System.Boolean value);
        partial void Onattribut_collectifChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_sang_froid
        {
            get
            {
                return _attribut_sang_froid;
            }
            set
            {
                // The hook pair is declared right after the field and called only from this
                // setter; the factory reaches them through this setter too.
                Onattribut_sang_froidChanging(value);
                ReportPropertyChanging("attribut_sang_froid");
                _attribut_sang_froid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_sang_froid");
                Onattribut_sang_froidChanged();
            }
        }
        private global::System.Boolean _attribut_sang_froid;
        partial void Onattribut_sang_froidChanging(global::System.Boolean value);
        partial void Onattribut_sang_froidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_placement
        {
            get
            {
                return _attribut_placement;
            }
            set
            {
                Onattribut_placementChanging(value);
                ReportPropertyChanging("attribut_placement");
                _attribut_placement = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_placement");
                Onattribut_placementChanged();
            }
        }
        private global::System.Boolean _attribut_placement;
        partial void Onattribut_placementChanging(global::System.Boolean value);
        partial void Onattribut_placementChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_influence
        {
            get
            {
                return _attribut_influence;
            }
            set
            {
                Onattribut_influenceChanging(value);
                ReportPropertyChanging("attribut_influence");
                _attribut_influence = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_influence");
                Onattribut_influenceChanged();
            }
        }
        private global::System.Boolean _attribut_influence;
        partial void Onattribut_influenceChanging(global::System.Boolean value);
        partial void Onattribut_influenceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_vitesse
        {
            get
            {
                return _attribut_vitesse;
            }
            set
            {
                // The hook receives value by copy and returns nothing, so it can veto the
                // assignment by throwing but cannot alter what gets stored.
                Onattribut_vitesseChanging(value);
                ReportPropertyChanging("attribut_vitesse");
                _attribut_vitesse = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_vitesse");
                Onattribut_vitesseChanged();
            }
        }
        private global::System.Boolean _attribut_vitesse;
        partial void Onattribut_vitesseChanging(global::System.Boolean value);
        partial void Onattribut_vitesseChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_endurance
        {
            get
            {
                return _attribut_endurance;
            }
            set
            {
                Onattribut_enduranceChanging(value);
                ReportPropertyChanging("attribut_endurance");
                _attribut_endurance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_endurance");
                Onattribut_enduranceChanged();
            }
        }
        private global::System.Boolean _attribut_endurance;
        partial void Onattribut_enduranceChanging(global::System.Boolean value);
        partial void Onattribut_enduranceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_detente
        {
            get
            {
                return _attribut_detente;
            }
            set
            {
                Onattribut_detenteChanging(value);
                ReportPropertyChanging("attribut_detente");
                _attribut_detente = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_detente");
                Onattribut_detenteChanged();
            }
        }
        private global::System.Boolean _attribut_detente;
        partial void Onattribut_detenteChanging(global::System.Boolean value);
        partial void Onattribut_detenteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_puissance
        {
            get
            {
                return _attribut_puissance;
            }
            set
            {
                // On a detached instance, such as one fresh from the factory, the reports only
                // raise PropertyChanging and PropertyChanged; no state entry exists to record the
                // change.
                Onattribut_puissanceChanging(value);
                ReportPropertyChanging("attribut_puissance");
                _attribut_puissance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_puissance");
                Onattribut_puissanceChanged();
            }
        }
        private global::System.Boolean _attribut_puissance;
        partial void Onattribut_puissanceChanging(global::System.Boolean value);
        partial void Onattribut_puissanceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_experience
        {
            get
            {
                return _attribut_experience;
            }
            set
            {
                // Onattribut_experienceChanged takes no argument; an implementation reads the
                // property to get the value just stored.
                Onattribut_experienceChanging(value);
                ReportPropertyChanging("attribut_experience");
                _attribut_experience = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_experience");
                Onattribut_experienceChanged();
            }
        }
        private global::System.Boolean _attribut_experience;
        partial void Onattribut_experienceChanging(global::System.Boolean value);
        partial void Onattribut_experienceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_creation_shoot
        {
            get
            {
                return _attribut_creation_shoot;
            }
            set
            {
                Onattribut_creation_shootChanging(value);
                ReportPropertyChanging("attribut_creation_shoot");
                _attribut_creation_shoot = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_creation_shoot");
                Onattribut_creation_shootChanged();
            }
        }
        private global::System.Boolean _attribut_creation_shoot;
        partial void Onattribut_creation_shootChanging(global::System.Boolean value);
        partial void Onattribut_creation_shootChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_cache_regularite
        {
            get
            {
                return _attribut_cache_regularite;
            }
            set
            {
                Onattribut_cache_regulariteChanging(value);
                ReportPropertyChanging("attribut_cache_regularite");
                _attribut_cache_regularite = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_cache_regularite");
                Onattribut_cache_regulariteChanged();
            }
        }
        private global::System.Boolean _attribut_cache_regularite;
        partial void Onattribut_cache_regulariteChanging(global::System.Boolean value);
        partial void Onattribut_cache_regulariteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_explosivite
        {
            get
            {
                return _attribut_explosivite;
            }
            set
            {
                Onattribut_explosiviteChanging(value);
                ReportPropertyChanging("attribut_explosivite");
                _attribut_explosivite = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_explosivite");
                Onattribut_explosiviteChanged();
            }
        }
        private global::System.Boolean _attribut_explosivite;
        partial void Onattribut_explosiviteChanging(global::System.Boolean value);
        partial void Onattribut_explosiviteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Boolean attribut_acc
        {
            get
            {
                return _attribut_acc;
            }
            set
            {
                Onattribut_accChanging(value);
                ReportPropertyChanging("attribut_acc");
                _attribut_acc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_acc");
                Onattribut_accChanged();
            }
        }
        /// <summary>
        /// Last backing field; unlike the scalar columns, the DYN_joueur relationship below has no
        /// field of its own and is held by the relationship manager.
        /// </summary>
        private global::System.Boolean _attribut_acc;
        partial void Onattribut_accChanging(global::System.Boolean value);
        partial void Onattribut_accChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_joueur_affichage_notes_DYN_joueur", "DYN_joueur")]
        public DYN_joueur DYN_joueur
        {
            // XmlSerializer and SOAP formatting skip this property while DataContract
            // serialization includes it; IsReference=true on the class makes that serializer write
            // each object once and point back to it, so links between entities do not recurse. The
            // getter returns the Value of the reference end named
            // BM_databaseModel.DYN_joueur_affichage_notes_DYN_joueur with role DYN_joueur, which
            // is null when no DYN_joueur is currently related.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_joueur_affichage_notes_DYN_joueur", "DYN_joueur").Value;
            }
            // Assigning a player sets the Value of that same reference end, replacing any earlier
            // one; assigning null removes the relationship from this entity without deleting
            // either row.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_joueur_affichage_notes_DYN_joueur", "DYN_joueur").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMemberAttribute()]
        public EntityReference<DYN_joueur> DYN_joueurReference
        {
            // Exposes the EntityReference itself, for members such as Load, IsLoaded and EntityKey
            // that the plain DYN_joueur property cannot offer; Browsable(false) keeps it out of
            // designer property grids.
            get
            {
                // Uses exactly the relationship and role names of DYN_joueur, so both properties
                // work on one reference end and a change through either shows in the other; the
                // names must stay identical.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur>("BM_databaseModel.DYN_joueur_affichage_notes_DYN_joueur", "DYN_joueur");
            }
            set
            {
                // A null assignment is ignored, keeping the current reference; a non-null
                // EntityReference, as a DataContract deserializer supplies for this DataMember, is
                // handed to InitializeRelatedReference so it becomes this entity's end of the
                // relationship.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_joueur>("BM_databaseModel.DYN_joueur_affichage_notes_DYN_joueur", "DYN_joueur", value);
                }
            }
        }

        #endregion
    }
}
