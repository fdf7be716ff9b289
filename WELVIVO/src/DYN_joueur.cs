/*
 * Defines DYN_joueur, an Entity Framework entity mapped to the DYN_joueur type of the
 * BM_databaseModel conceptual model. It holds int, double, long and string scalars plus links to
 * related entities. CreateDYN_joueur builds a detached instance by pushing one argument per
 * non-nullable scalar through the public setters, and it leaves every nullable scalar null. Each
 * scalar setter runs the same sequence: a partial Changing hook, then ReportPropertyChanging so
 * the EntityObject base can capture the old value, then the field write through
 * StructuralObject.SetValidValue, then ReportPropertyChanged, then a partial Changed hook.
 * Navigation properties keep no fields of their own; they read and write through the
 * RelationshipManager under fixed association and role names.
 */
namespace WELVIVO
{
    using System;
    using System.ComponentModel;
    using System.Data.Objects.DataClasses;
    using System.Runtime.Serialization;
    using System.Xml.Serialization;
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable]
    [DataContract(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_joueur")]
    public partial class DYN_joueur : EntityObject
    {
        #region Factory Method
    
        /// <summary>
        /// Create a new DYN_joueur object.
        /// </summary>
        /// <param name="joueur_id">Initial value of the joueur_id property.</param>
        /// <param name="jour_naissance">Initial value of the jour_naissance property.</param>
        /// <param name="mois_naissance">Initial value of the mois_naissance property.</param>
        /// <param name="annee_naissance">Initial value of the annee_naissance property.</param>
        /// <param name="age">Initial value of the age property.</param>
        /// <param name="nationalite">Initial value of the nationalite property.</param>
        /// <param name="aptitude_meneur">Initial value of the aptitude_meneur property.</param>
        /// <param name="aptitude_arriere">Initial value of the aptitude_arriere property.</param>
        /// <param name="aptitude_ailier">Initial value of the aptitude_ailier property.</param>
        /// <param name="aptitude_interieur">Initial value of the aptitude_interieur property.</param>
        /// <param name="aptitude_pivot">Initial value of the aptitude_pivot property.</param>
        /// <param name="taille">Initial value of the taille property.</param>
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
        /// <param name="cache_potentiel">Initial value of the cache_potentiel property.</param>
        /// <param name="cache_frequence_blessure">Initial value of the cache_frequence_blessure property.</param>
        /// <param name="cache_motivation">Initial value of the cache_motivation property.</param>
        /// <param name="team_id">Initial value of the team_id property.</param>
        /// <param name="attribut_experience">Initial value of the attribut_experience property.</param>
        /// <param name="attribut_creation_shoot">Initial value of the attribut_creation_shoot property.</param>
        /// <param name="attribut_cache_prise_decision">Initial value of the attribut_cache_prise_decision property.</param>
        /// <param name="attribut_cache_regularite">Initial value of the attribut_cache_regularite property.</param>
        /// <param name="attribut_explosivite">Initial value of the attribut_explosivite property.</param>
        /// <param name="attribut_acc">Initial value of the attribut_acc property.</param>
        /// <param name="sexe">Initial value of the sexe property.</param>
        /// <param name="statut">Initial value of the statut property.</param>
        public static DYN_joueur CreateDYN_joueur(global::System.Int32 joueur_id, global::System.Int32 jour_naissance, global::System.Int32 mois_naissance, global::System.Int32 annee_naissance, global::System.Int32 age, global::System.Int32 nationalite, global::System.Int32 aptitude_meneur, global::System.Int32 aptitude_arriere, global::System.Int32 aptitude_ailier, global::System.Int32 aptitude_interieur, global::System.Int32 aptitude_pivot, global::System.Int32 taille, global::System.Double attribut_3_points, global::System.Double attribut_2_ponts, global::System.Double attribut_lancer_franc, global::System.Double attribut_defense_int, global::System.Double attribut_defense_ext, global::System.Double attribut_interception, global::System.Double attribut_rebond_def, global::System.Double attribut_rebond_off, global::System.Double attribut_dribble, global::System.Double attribut_passe, global::System.Double attribut_penetration, global::System.Double attribut_contre, global::System.Double attribut_tir_interieur, global::System.Double attribut_collectif, global::System.Double attribut_sang_froid, global::System.Double attribut_placement, global::System.Double attribut_influence, global::System.Double attribut_vitesse, global::System.Double attribut_endurance, global::System.Double attribut_detente, global::System.Double attribut_puissance, global::System.Double cache_potentiel, global::System.Double cache_frequence_blessure, global::System.Double cache_motivation, global::System.Int32 team_id, global::System.Double attribut_experience, global::System.Double attribut_creation_shoot, global::System.Double attribut_cache_prise_decision, global::System.Double attribut_cache_regularite, global::System.Double attribut_explosivite, global::System.Double attribut_acc, global::System.Int32 sexe, global::System.Int32 statut)
        {
            // The class declares no constructor, so the implicit parameterless one runs. Every
            // backing field starts at its default (0, 0.0 or null), and no change hooks fire for
            // those defaults.
            DYN_joueur dYN_joueur = new DYN_joueur();
            // This goes through the guarded key setter. With joueur_id 0 the field already holds
            // 0, so the guard skips the hooks and notifications entirely. With joueur_id 42 the
            // full Changing/Changed sequence runs once and the field becomes 42.
            dYN_joueur.joueur_id = joueur_id;
            // The int scalars from here through taille (parameters 2 to 12) have no equality
            // guard, so each assignment reports a change even when the argument equals the default
            // 0. Arguments are stored exactly as given, with no range check and no cross-check
            // between them.
            dYN_joueur.jour_naissance = jour_naissance;
            dYN_joueur.mois_naissance = mois_naissance;
            dYN_joueur.annee_naissance = annee_naissance;
            dYN_joueur.age = age;
            dYN_joueur.nationalite = nationalite;
            dYN_joueur.aptitude_meneur = aptitude_meneur;
            dYN_joueur.aptitude_arriere = aptitude_arriere;
            dYN_joueur.aptitude_ailier = aptitude_ailier;
            dYN_joueur.aptitude_interieur = aptitude_interieur;
            dYN_joueur.aptitude_pivot = aptitude_pivot;
            dYN_joueur.taille = taille;
            // From here the double scalars are written in parameter order, starting with parameter
            // 13. SetValidValue neither clamps nor rounds a double, so negative values, NaN or
            // infinities are stored exactly as passed.
            dYN_joueur.attribut_3_points = attribut_3_points;
            dYN_joueur.attribut_2_ponts = attribut_2_ponts;
            dYN_joueur.attribut_lancer_franc = attribut_lancer_franc;
            dYN_joueur.attribut_defense_int = attribut_defense_int;
            dYN_joueur.attribut_defense_ext = attribut_defense_ext;
            dYN_joueur.attribut_interception = attribut_interception;
            dYN_joueur.attribut_rebond_def = attribut_rebond_def;
            dYN_joueur.attribut_rebond_off = attribut_rebond_off;
            dYN_joueur.attribut_dribble = attribut_dribble;
            dYN_joueur.attribut_passe = attribut_passe;
            dYN_joueur.attribut_penetration = attribut_penetration;
            dYN_joueur.attribut_contre = attribut_contre;
            dYN_joueur.attribut_tir_interieur = attribut_tir_interieur;
            dYN_joueur.attribut_collectif = attribut_collectif;
            dYN_joueur.attribut_sang_froid = attribut_sang_froid;
            dYN_joueur.attribut_placement = attribut_placement;
            dYN_joueur.attribut_influence = attribut_influence;
            dYN_joueur.attribut_vitesse = attribut_vitesse;
            dYN_joueur.attribut_endurance = attribut_endurance;
            dYN_joueur.attribut_detente = attribut_detente;
            dYN_joueur.attribut_puissance = attribut_puissance;
            // Parameters 34 to 36 are three adjacent doubles. If a call site swaps two of them, it
            // still compiles and each value silently lands under the wrong property, so positional
            // calls need care throughout this long signature.
            dYN_joueur.cache_potentiel = cache_potentiel;
            dYN_joueur.cache_frequence_blessure = cache_frequence_blessure;
            dYN_joueur.cache_motivation = cache_motivation;
            // team_id is parameter 37 and a plain int scalar, not a navigation reference. The
            // factory stores the number without checking that any related row exists; a wrong id
            // only shows up when the store applies its own constraints, if it has any.
            dYN_joueur.team_id = team_id;
            // The six doubles at parameters 38 to 43 come after the int team_id, so a double
            // argument slipped one place earlier or later can still compile through implicit
            // int-to-double conversion at the call site.
            dYN_joueur.attribut_experience = attribut_experience;
            dYN_joueur.attribut_creation_shoot = attribut_creation_shoot;
            dYN_joueur.attribut_cache_prise_decision = attribut_cache_prise_decision;
            dYN_joueur.attribut_cache_regularite = attribut_cache_regularite;
            dYN_joueur.attribut_explosivite = attribut_explosivite;
            dYN_joueur.attribut_acc = attribut_acc;
            // sexe and statut are the last two parameters (44 and 45), required ints stored
            // without validation like the rest.
            dYN_joueur.sexe = sexe;
            dYN_joueur.statut = statut;
            // The returned entity is detached: it belongs to no context, so nothing persists it
            // until a caller adds it to one. At this point all nullable scalars and all navigation
            // properties are still empty.
            return dYN_joueur;
        }

        #endregion
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 joueur_id
        {
            // Reads the backing field only. Reading never triggers change tracking.
            get
            {
                return _joueur_id;
            }
            set
            {
                // This is the only scalar setter that compares before writing, which makes
                // re-assigning the current key a no-op. For an entity attached to a context, the
                // framework does not allow a tracked entity's key to change, so a different value
                // there raises an error instead of being stored.
                if (_joueur_id != value)
                {
                    // Runs before any notification. A partial implementation of
                    // Onjoueur_idChanging can throw to veto the new key while the entity is still
                    // unchanged.
                    Onjoueur_idChanging(value);
                    // Must come before the field write so the base class records the current value
                    // as the original. The string must match the property name exactly, or
                    // tracking cannot find the member.
                    ReportPropertyChanging("joueur_id");
                    // For a non-nullable Int32, SetValidValue hands the value back unchanged; the
                    // call keeps this write in the same form as every other setter.
                    _joueur_id = StructuralObject.SetValidValue(value);
                    // Marks the member changed and raises PropertyChanged, now that the new key is
                    // in the field.
                    ReportPropertyChanged("joueur_id");
                    // The after-hook sees the new value already stored and both notifications
                    // already sent.
                    Onjoueur_idChanged();
                }
            }
        }
        /// <summary>
        /// Backing field for the entity key (EntityKeyProperty=true). It is 0 until a value is
        /// assigned.
        /// </summary>
        private global::System.Int32 _joueur_id;
        /// <summary>
        /// These are partial declarations with no body in this class. If no other part of the
        /// partial class implements one, the language drops its call sites, including evaluation of
        /// the argument.
        /// </summary>
        partial void Onjoueur_idChanging(global::System.Int32 value);
        partial void Onjoueur_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String joueur_nom
        {
            get
            {
                return _joueur_nom;
            }
            // Unlike the key setter, this has no equality check. Writing the same string again
            // still fires both hooks and both notifications, and on an attached entity it marks
            // the member modified.
            set
            {
                Onjoueur_nomChanging(value);
                ReportPropertyChanging("joueur_nom");
                // The true argument tells SetValidValue the column accepts null, so null is stored
                // as is. With false, a null would be rejected with an exception.
                _joueur_nom = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("joueur_nom");
                Onjoueur_nomChanged();
            }
        }
        /// <summary>
        /// Stays null after CreateDYN_joueur, which has no parameter for it.
        /// </summary>
        private global::System.String _joueur_nom;
        partial void Onjoueur_nomChanging(global::System.String value);
        partial void Onjoueur_nomChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String joueur_prenom
        {
            get
            {
                return _joueur_prenom;
            }
            set
            {
                Onjoueur_prenomChanging(value);
                ReportPropertyChanging("joueur_prenom");
                // Handled the same way as joueur_nom: null and empty strings are both kept as
                // given, with no trimming or length check here.
                _joueur_prenom = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("joueur_prenom");
                Onjoueur_prenomChanged();
            }
        }
        /// <summary>
        /// Null until assigned; the factory does not set it.
        /// </summary>
        private global::System.String _joueur_prenom;
        partial void Onjoueur_prenomChanging(global::System.String value);
        partial void Onjoueur_prenomChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 jour_naissance
        {
            get
            {
                return _jour_naissance;
            }
            set
            {
                // The hook receives the incoming value while _jour_naissance still holds the old
                // one, so an implementation can compare the two. Nothing here cross-checks
                // jour_naissance against mois_naissance or annee_naissance; each is stored on its
                // own.
                Onjour_naissanceChanging(value);
                ReportPropertyChanging("jour_naissance");
                _jour_naissance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("jour_naissance");
                Onjour_naissanceChanged();
            }
        }
        /// <summary>
        /// Required int, factory parameter 2.
        /// </summary>
        private global::System.Int32 _jour_naissance;
        partial void Onjour_naissanceChanging(global::System.Int32 value);
        partial void Onjour_naissanceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 mois_naissance
        {
            get
            {
                return _mois_naissance;
            }
            set
            {
                Onmois_naissanceChanging(value);
                ReportPropertyChanging("mois_naissance");
                // Stored independently of the neighbouring fields. For example, 13 or 0 is
                // accepted and kept as is, because SetValidValue does no range check on an Int32.
                _mois_naissance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("mois_naissance");
                Onmois_naissanceChanged();
            }
        }
        /// <summary>
        /// Required int, factory parameter 3.
        /// </summary>
        private global::System.Int32 _mois_naissance;
        partial void Onmois_naissanceChanging(global::System.Int32 value);
        partial void Onmois_naissanceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 annee_naissance
        {
            get
            {
                return _annee_naissance;
            }
            set
            {
                Onannee_naissanceChanging(value);
                ReportPropertyChanging("annee_naissance");
                // Required int, factory parameter 4. Changing it does not touch age.
                _annee_naissance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("annee_naissance");
                Onannee_naissanceChanged();
            }
        }
        private global::System.Int32 _annee_naissance;
        partial void Onannee_naissanceChanging(global::System.Int32 value);
        partial void Onannee_naissanceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 age
        {
            get
            {
                return _age;
            }
            set
            {
                OnageChanging(value);
                ReportPropertyChanging("age");
                // age is a separate stored int, not computed from annee_naissance. Updating one
                // leaves the other unchanged, so callers must keep the two consistent themselves.
                _age = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("age");
                OnageChanged();
            }
        }
        /// <summary>
        /// Required int, factory parameter 5.
        /// </summary>
        private global::System.Int32 _age;
        partial void OnageChanging(global::System.Int32 value);
        partial void OnageChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 nationalite
        {
            get
            {
                return _nationalite;
            }
            set
            {
                OnnationaliteChanging(value);
                ReportPropertyChanging("nationalite");
                // nationalite is a required int (parameter 6), while nationalite_bis further down
                // is Nullable<int> and is left null by the factory.
                _nationalite = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nationalite");
                OnnationaliteChanged();
            }
        }
        private global::System.Int32 _nationalite;
        partial void OnnationaliteChanging(global::System.Int32 value);
        partial void OnnationaliteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 aptitude_meneur
        {
            get
            {
                return _aptitude_meneur;
            }
            set
            {
                Onaptitude_meneurChanging(value);
                ReportPropertyChanging("aptitude_meneur");
                // First of five aptitude_ ints (parameters 7 to 11). This class never sums,
                // compares or normalises them against each other.
                _aptitude_meneur = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("aptitude_meneur");
                Onaptitude_meneurChanged();
            }
        }
        /// <summary>
        /// Backing field; 0 until set by the factory or a later assignment.
        /// </summary>
        private global::System.Int32 _aptitude_meneur;
        partial void Onaptitude_meneurChanging(global::System.Int32 value);
        partial void Onaptitude_meneurChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 aptitude_arriere
        {
            get
            {
                return _aptitude_arriere;
            }
            set
            {
                Onaptitude_arriereChanging(value);
                ReportPropertyChanging("aptitude_arriere");
                // Stored independently of the other aptitude_ values; changing one reports only
                // this member as modified.
                _aptitude_arriere = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("aptitude_arriere");
                Onaptitude_arriereChanged();
            }
        }
        private global::System.Int32 _aptitude_arriere;
        partial void Onaptitude_arriereChanging(global::System.Int32 value);
        partial void Onaptitude_arriereChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 aptitude_ailier
        {
            get
            {
                return _aptitude_ailier;
            }
            set
            {
                Onaptitude_ailierChanging(value);
                ReportPropertyChanging("aptitude_ailier");
                // Same unguarded write as the other aptitude_ setters; the
                // ReportPropertyChanging/ReportPropertyChanged pair must wrap the field write for
                // tracking to see the change.
                _aptitude_ailier = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("aptitude_ailier");
                Onaptitude_ailierChanged();
            }
        }
        private global::System.Int32 _aptitude_ailier;
        partial void Onaptitude_ailierChanging(global::System.Int32 value);
        partial void Onaptitude_ailierChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 aptitude_interieur
        {
            get
            {
                return _aptitude_interieur;
            }
            set
            {
                Onaptitude_interieurChanging(value);
                ReportPropertyChanging("aptitude_interieur");
                // Factory parameter 10; stored unvalidated.
                _aptitude_interieur = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("aptitude_interieur");
                Onaptitude_interieurChanged();
            }
        }
        private global::System.Int32 _aptitude_interieur;
        partial void Onaptitude_interieurChanging(global::System.Int32 value);
        partial void Onaptitude_interieurChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 aptitude_pivot
        {
            get
            {
                return _aptitude_pivot;
            }
            set
            {
                Onaptitude_pivotChanging(value);
                ReportPropertyChanging("aptitude_pivot");
                // Last aptitude_ int, factory parameter 11.
                _aptitude_pivot = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("aptitude_pivot");
                Onaptitude_pivotChanged();
            }
        }
        private global::System.Int32 _aptitude_pivot;
        partial void Onaptitude_pivotChanging(global::System.Int32 value);
        partial void Onaptitude_pivotChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> main_droite
        {
            get
            {
                return _main_droite;
            }
            set
            {
                // For a Nullable<int> scalar the hook receives a nullable value, so an
                // implementation must handle null.
                Onmain_droiteChanging(value);
                ReportPropertyChanging("main_droite");
                // The nullable overload of SetValidValue passes null through. Assigning null
                // clears the value, and HasValue is false right after CreateDYN_joueur.
                _main_droite = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("main_droite");
                Onmain_droiteChanged();
            }
        }
        /// <summary>
        /// Backing field; it starts null, and reading .Value while it is null throws
        /// InvalidOperationException.
        /// </summary>
        private Nullable<global::System.Int32> _main_droite;
        partial void Onmain_droiteChanging(Nullable<global::System.Int32> value);
        partial void Onmain_droiteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> main_gauche
        {
            get
            {
                return _main_gauche;
            }
            set
            {
                Onmain_gaucheChanging(value);
                ReportPropertyChanging("main_gauche");
                // Handled like main_droite: a nullable int with no link between the two; both may
                // hold values, or neither.
                _main_gauche = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("main_gauche");
                Onmain_gaucheChanged();
            }
        }
        private Nullable<global::System.Int32> _main_gauche;
        partial void Onmain_gaucheChanging(Nullable<global::System.Int32> value);
        partial void Onmain_gaucheChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 taille
        {
            get
            {
                return _taille;
            }
            set
            {
                OntailleChanging(value);
                ReportPropertyChanging("taille");
                // Required int, factory parameter 12, stored without any range check.
                _taille = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("taille");
                OntailleChanged();
            }
        }
        private global::System.Int32 _taille;
        partial void OntailleChanging(global::System.Int32 value);
        partial void OntailleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_3_points
        {
            get
            {
                return _attribut_3_points;
            }
            set
            {
                Onattribut_3_pointsChanging(value);
                ReportPropertyChanging("attribut_3_points");
                // Required double, factory parameter 13. Assigning the same double again still
                // reports a change, because no equality test is made.
                _attribut_3_points = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_3_points");
                Onattribut_3_pointsChanged();
            }
        }
        private global::System.Double _attribut_3_points;
        partial void Onattribut_3_pointsChanging(global::System.Double value);
        partial void Onattribut_3_pointsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_2_ponts
        {
            get
            {
                return _attribut_2_ponts;
            }
            set
            {
                Onattribut_2_pontsChanging(value);
                ReportPropertyChanging("attribut_2_ponts");
                // Required double, factory parameter 14. The property name string passed to
                // ReportPropertyChanging must stay exactly attribut_2_ponts to match the model
                // member.
                _attribut_2_ponts = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_2_ponts");
                Onattribut_2_pontsChanged();
            }
        }
        private global::System.Double _attribut_2_ponts;
        partial void Onattribut_2_pontsChanging(global::System.Double value);
        partial void Onattribut_2_pontsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_lancer_franc
        {
            get
            {
                return _attribut_lancer_franc;
            }
            set
            {
                Onattribut_lancer_francChanging(value);
                ReportPropertyChanging("attribut_lancer_franc");
                // Required double, factory parameter 15.
                _attribut_lancer_franc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_lancer_franc");
                Onattribut_lancer_francChanged();
            }
        }
        private global::System.Double _attribut_lancer_franc;
        partial void Onattribut_lancer_francChanging(global::System.Double value);
        partial void Onattribut_lancer_francChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_defense_int
        {
            get
            {
                return _attribut_defense_int;
            }
            set
            {
                Onattribut_defense_intChanging(value);
                ReportPropertyChanging("attribut_defense_int");
                // Required double, factory parameter 16. It is independent of
                // attribut_defense_ext, which follows it.
                _attribut_defense_int = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_defense_int");
                Onattribut_defense_intChanged();
            }
        }
        private global::System.Double _attribut_defense_int;
        partial void Onattribut_defense_intChanging(global::System.Double value);
        partial void Onattribut_defense_intChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_defense_ext
        {
            get
            {
                return _attribut_defense_ext;
            }
            set
            {
                Onattribut_defense_extChanging(value);
                ReportPropertyChanging("attribut_defense_ext");
                // Required double, factory parameter 17.
                _attribut_defense_ext = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_defense_ext");
                Onattribut_defense_extChanged();
            }
        }
        private global::System.Double _attribut_defense_ext;
        partial void Onattribut_defense_extChanging(global::System.Double value);
        partial void Onattribut_defense_extChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_interception
        {
            get
            {
                return _attribut_interception;
            }
            set
            {
                Onattribut_interceptionChanging(value);
                ReportPropertyChanging("attribut_interception");
                // Required double, factory parameter 18.
                _attribut_interception = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_interception");
                Onattribut_interceptionChanged();
            }
        }
        private global::System.Double _attribut_interception;
        partial void Onattribut_interceptionChanging(global::System.Double value);
        partial void Onattribut_interceptionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_rebond_def
        {
            get
            {
                return _attribut_rebond_def;
            }
            set
            {
                Onattribut_rebond_defChanging(value);
                ReportPropertyChanging("attribut_rebond_def");
                // Required double, factory parameter 19. It is tracked separately from
                // attribut_rebond_off, so changing one marks only that member modified.
                _attribut_rebond_def = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_rebond_def");
                Onattribut_rebond_defChanged();
            }
        }
        private global::System.Double _attribut_rebond_def;
        partial void Onattribut_rebond_defChanging(global::System.Double value);
        partial void Onattribut_rebond_defChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_rebond_off
        {
            get
            {
                return _attribut_rebond_off;
            }
            set
            {
                Onattribut_rebond_offChanging(value);
                ReportPropertyChanging("attribut_rebond_off");
                // Required double, factory parameter 20.
                _attribut_rebond_off = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_rebond_off");
                Onattribut_rebond_offChanged();
            }
        }
        private global::System.Double _attribut_rebond_off;
        partial void Onattribut_rebond_offChanging(global::System.Double value);
        partial void Onattribut_rebond_offChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_dribble
        {
            get
            {
                return _attribut_dribble;
            }
            set
            {
                Onattribut_dribbleChanging(value);
                ReportPropertyChanging("attribut_dribble");
                // Required double, factory parameter 21.
                _attribut_dribble = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_dribble");
                Onattribut_dribbleChanged();
            }
        }
        private global::System.Double _attribut_dribble;
        partial void Onattribut_dribbleChanging(global::System.Double value);
        partial void Onattribut_dribbleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_passe
        {
            get
            {
                return _attribut_passe;
            }
            set
            {
                Onattribut_passeChanging(value);
                ReportPropertyChanging("attribut_passe");
                // Required double, factory parameter 22.
                _attribut_passe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_passe");
                Onattribut_passeChanged();
            }
        }
        private global::System.Double _attribut_passe;
        partial void Onattribut_passeChanging(global::System.Double value);
        partial void Onattribut_passeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_penetration
        {
            get
            {
                return _attribut_penetration;
            }
            set
            {
                Onattribut_penetrationChanging(value);
                ReportPropertyChanging("attribut_penetration");
                // Required double, factory parameter 23.
                _attribut_penetration = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_penetration");
                Onattribut_penetrationChanged();
            }
        }
        private global::System.Double _attribut_penetration;
        partial void Onattribut_penetrationChanging(global::System.Double value);
        partial void Onattribut_penetrationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_contre
        {
            get
            {
                return _attribut_contre;
            }
            set
            {
                Onattribut_contreChanging(value);
                ReportPropertyChanging("attribut_contre");
                // Required double, factory parameter 24.
                _attribut_contre = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_contre");
                Onattribut_contreChanged();
            }
        }
        private global::System.Double _attribut_contre;
        partial void Onattribut_contreChanging(global::System.Double value);
        partial void Onattribut_contreChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_tir_interieur
        {
            get
            {
                return _attribut_tir_interieur;
            }
            set
            {
                Onattribut_tir_interieurChanging(value);
                ReportPropertyChanging("attribut_tir_interieur");
                // Required double, factory parameter 25.
                _attribut_tir_interieur = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_tir_interieur");
                Onattribut_tir_interieurChanged();
            }
        }
        private global::System.Double _attribut_tir_interieur;
        partial void Onattribut_tir_interieurChanging(global::System.Double value);
        partial void Onattribut_tir_interieurChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_collectif
        {
            get
            {
                return _attribut_collectif;
            }
            set
            {
                Onattribut_collectifChanging(value);
                ReportPropertyChanging("attribut_collectif");
                // Required double, factory parameter 26.
                _attribut_collectif = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_collectif");
                Onattribut_collectifChanged();
            }
        }
        private global::System.Double _attribut_collectif;
        partial void Onattribut_collectifChanging(global::System.Double value);
        partial void Onattribut_collectifChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_sang_froid
        {
            get
            {
                return _attribut_sang_froid;
            }
            set
            {
                Onattribut_sang_froidChanging(value);
                ReportPropertyChanging("attribut_sang_froid");
                // Required double, factory parameter 27.
                _attribut_sang_froid = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_sang_froid");
                Onattribut_sang_froidChanged();
            }
        }
        private global::System.Double _attribut_sang_froid;
        partial void Onattribut_sang_froidChanging(global::System.Double value);
        partial void Onattribut_sang_froidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_placement
        {
            get
            {
                return _attribut_placement;
            }
            set
            {
                Onattribut_placementChanging(value);
                ReportPropertyChanging("attribut_placement");
                // Required double, factory parameter 28.
                _attribut_placement = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_placement");
                Onattribut_placementChanged();
            }
        }
        private global::System.Double _attribut_placement;
        partial void Onattribut_placementChanging(global::System.Double value);
        partial void Onattribut_placementChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_influence
        {
            get
            {
                return _attribut_influence;
            }
            set
            {
                Onattribut_influenceChanging(value);
                ReportPropertyChanging("attribut_influence");
                // Required double, factory parameter 29.
                _attribut_influence = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_influence");
                Onattribut_influenceChanged();
            }
        }
        private global::System.Double _attribut_influence;
        partial void Onattribut_influenceChanging(global::System.Double value);
        partial void Onattribut_influenceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_vitesse
        {
            get
            {
                return _attribut_vitesse;
            }
            set
            {
                Onattribut_vitesseChanging(value);
                ReportPropertyChanging("attribut_vitesse");
                // Required double, factory parameter 30.
                _attribut_vitesse = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_vitesse");
                Onattribut_vitesseChanged();
            }
        }
        private global::System.Double _attribut_vitesse;
        partial void Onattribut_vitesseChanging(global::System.Double value);
        partial void Onattribut_vitesseChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_endurance
        {
            get
            {
                return _attribut_endurance;
            }
            set
            {
                Onattribut_enduranceChanging(value);
                ReportPropertyChanging("attribut_endurance");
                // Required double, factory parameter 31.
                _attribut_endurance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_endurance");
                Onattribut_enduranceChanged();
            }
        }
        private global::System.Double _attribut_endurance;
        partial void Onattribut_enduranceChanging(global::System.Double value);
        partial void Onattribut_enduranceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_detente
        {
            get
            {
                return _attribut_detente;
            }
            set
            {
                Onattribut_detenteChanging(value);
                ReportPropertyChanging("attribut_detente");
                // Required double, factory parameter 32.
                _attribut_detente = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_detente");
                Onattribut_detenteChanged();
            }
        }
        private global::System.Double _attribut_detente;
        partial void Onattribut_detenteChanging(global::System.Double value);
        partial void Onattribut_detenteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_puissance
        {
            get
            {
                return _attribut_puissance;
            }
            set
            {
                Onattribut_puissanceChanging(value);
                ReportPropertyChanging("attribut_puissance");
                // Required double, factory parameter 33, the last of the run of attribut_ doubles
                // that started at parameter 13.
                _attribut_puissance = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_puissance");
                Onattribut_puissanceChanged();
            }
        }
        private global::System.Double _attribut_puissance;
        partial void Onattribut_puissanceChanging(global::System.Double value);
        partial void Onattribut_puissanceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double cache_potentiel
        {
            get
            {
                return _cache_potentiel;
            }
            set
            {
                Oncache_potentielChanging(value);
                ReportPropertyChanging("cache_potentiel");
                // Required double, factory parameter 34. Apart from its name prefix and position,
                // nothing in this class treats it differently from the attribut_ doubles.
                _cache_potentiel = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("cache_potentiel");
                Oncache_potentielChanged();
            }
        }
        private global::System.Double _cache_potentiel;
        partial void Oncache_potentielChanging(global::System.Double value);
        partial void Oncache_potentielChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double cache_frequence_blessure
        {
            get
            {
                return _cache_frequence_blessure;
            }
            set
            {
                Oncache_frequence_blessureChanging(value);
                ReportPropertyChanging("cache_frequence_blessure");
                // Required double, factory parameter 35.
                _cache_frequence_blessure = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("cache_frequence_blessure");
                Oncache_frequence_blessureChanged();
            }
        }
        private global::System.Double _cache_frequence_blessure;
        partial void Oncache_frequence_blessureChanging(global::System.Double value);
        partial void Oncache_frequence_blessureChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double cache_motivation
        {
            get
            {
                return _cache_motivation;
            }
            set
            {
                Oncache_motivationChanging(value);
                ReportPropertyChanging("cache_motivation");
                // Required double, factory parameter 36.
                _cache_motivation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("cache_motivation");
                Oncache_motivationChanged();
            }
        }
        private global::System.Double _cache_motivation;
        partial void Oncache_motivationChanging(global::System.Double value);
        partial void Oncache_motivationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> mental
        {
            get
            {
                return _mental;
            }
            set
            {
                OnmentalChanging(value);
                ReportPropertyChanging("mental");
                // Nullable<int>, left null by the factory. It is a separate member from
                // caractere_mental further down; neither one is derived from the other.
                _mental = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("mental");
                OnmentalChanged();
            }
        }
        private Nullable<global::System.Int32> _mental;
        partial void OnmentalChanging(Nullable<global::System.Int32> value);
        partial void OnmentalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 team_id
        {
            get
            {
                return _team_id;
            }
            set
            {
                Onteam_idChanging(value);
                ReportPropertyChanging("team_id");
                // Required int, factory parameter 37. Changing it only rewrites the number; it
                // does not move this entity between any related collections.
                _team_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("team_id");
                Onteam_idChanged();
            }
        }
        private global::System.Int32 _team_id;
        partial void Onteam_idChanging(global::System.Int32 value);
        partial void Onteam_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_experience
        {
            get
            {
                return _attribut_experience;
            }
            set
            {
                Onattribut_experienceChanging(value);
                ReportPropertyChanging("attribut_experience");
                // Required double, factory parameter 38.
                _attribut_experience = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_experience");
                Onattribut_experienceChanged();
            }
        }
        private global::System.Double _attribut_experience;
        partial void Onattribut_experienceChanging(global::System.Double value);
        partial void Onattribut_experienceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_creation_shoot
        {
            get
            {
                return _attribut_creation_shoot;
            }
            set
            {
                Onattribut_creation_shootChanging(value);
                ReportPropertyChanging("attribut_creation_shoot");
                // Required double, factory parameter 39.
                _attribut_creation_shoot = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_creation_shoot");
                Onattribut_creation_shootChanged();
            }
        }
        private global::System.Double _attribut_creation_shoot;
        partial void Onattribut_creation_shootChanging(global::System.Double value);
        partial void Onattribut_creation_shootChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_cache_prise_decision
        {
            get
            {
                return _attribut_cache_prise_decision;
            }
            set
            {
                Onattribut_cache_prise_decisionChanging(value);
                ReportPropertyChanging("attribut_cache_prise_decision");
                // Required double, factory parameter 40.
                _attribut_cache_prise_decision = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_cache_prise_decision");
                Onattribut_cache_prise_decisionChanged();
            }
        }
        private global::System.Double _attribut_cache_prise_decision;
        partial void Onattribut_cache_prise_decisionChanging(global::System.Double value);
        partial void Onattribut_cache_prise_decisionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_cache_regularite
        {
            get
            {
                return _attribut_cache_regularite;
            }
            set
            {
                Onattribut_cache_regulariteChanging(value);
                ReportPropertyChanging("attribut_cache_regularite");
                // Required double, factory parameter 41.
                _attribut_cache_regularite = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_cache_regularite");
                Onattribut_cache_regulariteChanged();
            }
        }
        private global::System.Double _attribut_cache_regularite;
        partial void Onattribut_cache_regulariteChanging(global::System.Double value);
        partial void Onattribut_cache_regulariteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_explosivite
        {
            get
            {
                return _attribut_explosivite;
            }
            set
            {
                Onattribut_explosiviteChanging(value);
                ReportPropertyChanging("attribut_explosivite");
                // Required double, factory parameter 42.
                _attribut_explosivite = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_explosivite");
                Onattribut_explosiviteChanged();
            }
        }
        private global::System.Double _attribut_explosivite;
        partial void Onattribut_explosiviteChanging(global::System.Double value);
        partial void Onattribut_explosiviteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Double attribut_acc
        {
            get
            {
                return _attribut_acc;
            }
            set
            {
                Onattribut_accChanging(value);
                ReportPropertyChanging("attribut_acc");
                // Required double, factory parameter 43, the last double the factory takes.
                _attribut_acc = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("attribut_acc");
                Onattribut_accChanged();
            }
        }
        private global::System.Double _attribut_acc;
        partial void Onattribut_accChanging(global::System.Double value);
        partial void Onattribut_accChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> caractere_comportement
        {
            get
            {
                return _caractere_comportement;
            }
            set
            {
                Oncaractere_comportementChanging(value);
                ReportPropertyChanging("caractere_comportement");
                // The nullable int scalars from here on have no factory parameter; callers set
                // them after CreateDYN_joueur, or leave them null.
                _caractere_comportement = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("caractere_comportement");
                Oncaractere_comportementChanged();
            }
        }
        private Nullable<global::System.Int32> _caractere_comportement;
        partial void Oncaractere_comportementChanging(Nullable<global::System.Int32> value);
        partial void Oncaractere_comportementChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> caractere_mental
        {
            get
            {
                return _caractere_mental;
            }
            set
            {
                Oncaractere_mentalChanging(value);
                ReportPropertyChanging("caractere_mental");
                // Nullable int, stored through the same Changing/Changed sequence as the required
                // members.
                _caractere_mental = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("caractere_mental");
                Oncaractere_mentalChanged();
            }
        }
        private Nullable<global::System.Int32> _caractere_mental;
        partial void Oncaractere_mentalChanging(Nullable<global::System.Int32> value);
        partial void Oncaractere_mentalChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> type_joueur
        {
            get
            {
                return _type_joueur;
            }
            set
            {
                Ontype_joueurChanging(value);
                ReportPropertyChanging("type_joueur");
                // Nullable int; assigning null is a real change and is reported like any other
                // value.
                _type_joueur = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("type_joueur");
                Ontype_joueurChanged();
            }
        }
        private Nullable<global::System.Int32> _type_joueur;
        partial void Ontype_joueurChanging(Nullable<global::System.Int32> value);
        partial void Ontype_joueurChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> caractere_jeu
        {
            get
            {
                return _caractere_jeu;
            }
            set
            {
                Oncaractere_jeuChanging(value);
                ReportPropertyChanging("caractere_jeu");
                // Nullable int, null until assigned.
                _caractere_jeu = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("caractere_jeu");
                Oncaractere_jeuChanged();
            }
        }
        private Nullable<global::System.Int32> _caractere_jeu;
        partial void Oncaractere_jeuChanging(Nullable<global::System.Int32> value);
        partial void Oncaractere_jeuChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Double> moyenne
        {
            get
            {
                return _moyenne;
            }
            set
            {
                OnmoyenneChanging(value);
                ReportPropertyChanging("moyenne");
                // Nullable double. SetValidValue stores null or any double unchanged; this class
                // does not recompute it from other members.
                _moyenne = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("moyenne");
                OnmoyenneChanged();
            }
        }
        private Nullable<global::System.Double> _moyenne;
        partial void OnmoyenneChanging(Nullable<global::System.Double> value);
        partial void OnmoyenneChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int64> joueur_valeur
        {
            get
            {
                return _joueur_valeur;
            }
            set
            {
                Onjoueur_valeurChanging(value);
                ReportPropertyChanging("joueur_valeur");
                // Nullable Int64, so values above Int32.MaxValue (2147483647), for example
                // 3000000000, fit without overflow. Reading .Value while it is null throws.
                _joueur_valeur = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("joueur_valeur");
                Onjoueur_valeurChanged();
            }
        }
        private Nullable<global::System.Int64> _joueur_valeur;
        partial void Onjoueur_valeurChanging(Nullable<global::System.Int64> value);
        partial void Onjoueur_valeurChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> retraite
        {
            get
            {
                return _retraite;
            }
            set
            {
                OnretraiteChanging(value);
                ReportPropertyChanging("retraite");
                // Nullable int; HasValue is false until a caller assigns it.
                _retraite = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("retraite");
                OnretraiteChanged();
            }
        }
        private Nullable<global::System.Int32> _retraite;
        partial void OnretraiteChanging(Nullable<global::System.Int32> value);
        partial void OnretraiteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> blesse
        {
            get
            {
                return _blesse;
            }
            set
            {
                OnblesseChanging(value);
                ReportPropertyChanging("blesse");
                // Nullable int. Its value has no effect on any navigation collection here, such as
                // DYN_historique_blessure.
                _blesse = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("blesse");
                OnblesseChanged();
            }
        }
        private Nullable<global::System.Int32> _blesse;
        partial void OnblesseChanging(Nullable<global::System.Int32> value);
        partial void OnblesseChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> nationalite_bis
        {
            get
            {
                return _nationalite_bis;
            }
            set
            {
                Onnationalite_bisChanging(value);
                ReportPropertyChanging("nationalite_bis");
                // Nullable int, independent of the required nationalite. Both can hold the same
                // number, because no rule here forbids it.
                _nationalite_bis = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nationalite_bis");
                Onnationalite_bisChanged();
            }
        }
        private Nullable<global::System.Int32> _nationalite_bis;
        partial void Onnationalite_bisChanging(Nullable<global::System.Int32> value);
        partial void Onnationalite_bisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public global::System.String lieu_naissance
        {
            get
            {
                return _lieu_naissance;
            }
            set
            {
                Onlieu_naissanceChanging(value);
                ReportPropertyChanging("lieu_naissance");
                // Nullable string, stored via SetValidValue with true, so null is allowed, the
                // same as joueur_nom and joueur_prenom.
                _lieu_naissance = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("lieu_naissance");
                Onlieu_naissanceChanged();
            }
        }
        private global::System.String _lieu_naissance;
        partial void Onlieu_naissanceChanging(global::System.String value);
        partial void Onlieu_naissanceChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> poids
        {
            get
            {
                return _poids;
            }
            set
            {
                OnpoidsChanging(value);
                ReportPropertyChanging("poids");
                // Nullable int, null after the factory.
                _poids = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("poids");
                OnpoidsChanged();
            }
        }
        private Nullable<global::System.Int32> _poids;
        partial void OnpoidsChanging(Nullable<global::System.Int32> value);
        partial void OnpoidsChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> renomee_nationale
        {
            get
            {
                return _renomee_nationale;
            }
            set
            {
                Onrenomee_nationaleChanging(value);
                ReportPropertyChanging("renomee_nationale");
                // Nullable int. It is separate from renomee_monde; neither is derived from the
                // other.
                _renomee_nationale = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("renomee_nationale");
                Onrenomee_nationaleChanged();
            }
        }
        private Nullable<global::System.Int32> _renomee_nationale;
        partial void Onrenomee_nationaleChanging(Nullable<global::System.Int32> value);
        partial void Onrenomee_nationaleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> renomee_monde
        {
            get
            {
                return _renomee_monde;
            }
            set
            {
                Onrenomee_mondeChanging(value);
                ReportPropertyChanging("renomee_monde");
                // Nullable int, null until assigned.
                _renomee_monde = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("renomee_monde");
                Onrenomee_mondeChanged();
            }
        }
        private Nullable<global::System.Int32> _renomee_monde;
        partial void Onrenomee_mondeChanging(Nullable<global::System.Int32> value);
        partial void Onrenomee_mondeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> loyaute
        {
            get
            {
                return _loyaute;
            }
            set
            {
                OnloyauteChanging(value);
                ReportPropertyChanging("loyaute");
                // Nullable int, null until assigned.
                _loyaute = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("loyaute");
                OnloyauteChanged();
            }
        }
        private Nullable<global::System.Int32> _loyaute;
        partial void OnloyauteChanging(Nullable<global::System.Int32> value);
        partial void OnloyauteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Double> moral_poste
        {
            get
            {
                return _moral_poste;
            }
            set
            {
                Onmoral_posteChanging(value);
                ReportPropertyChanging("moral_poste");
                // First of three nullable doubles with the moral_ prefix. Each one is stored and
                // reported on its own, and no combined value is kept here.
                _moral_poste = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("moral_poste");
                Onmoral_posteChanged();
            }
        }
        private Nullable<global::System.Double> _moral_poste;
        partial void Onmoral_posteChanging(Nullable<global::System.Double> value);
        partial void Onmoral_posteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Double> moral_entrainement
        {
            get
            {
                return _moral_entrainement;
            }
            set
            {
                Onmoral_entrainementChanging(value);
                ReportPropertyChanging("moral_entrainement");
                // Nullable double, null until assigned.
                _moral_entrainement = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("moral_entrainement");
                Onmoral_entrainementChanged();
            }
        }
        private Nullable<global::System.Double> _moral_entrainement;
        partial void Onmoral_entrainementChanging(Nullable<global::System.Double> value);
        partial void Onmoral_entrainementChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Double> moral_tempsjeu
        {
            get
            {
                return _moral_tempsjeu;
            }
            set
            {
                Onmoral_tempsjeuChanging(value);
                ReportPropertyChanging("moral_tempsjeu");
                // Nullable double, null until assigned.
                _moral_tempsjeu = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("moral_tempsjeu");
                Onmoral_tempsjeuChanged();
            }
        }
        private Nullable<global::System.Double> _moral_tempsjeu;
        partial void Onmoral_tempsjeuChanging(Nullable<global::System.Double> value);
        partial void Onmoral_tempsjeuChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> nb_annee_nba
        {
            get
            {
                return _nb_annee_nba;
            }
            set
            {
                Onnb_annee_nbaChanging(value);
                ReportPropertyChanging("nb_annee_nba");
                // Nullable int, null after the factory and stored unvalidated.
                _nb_annee_nba = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("nb_annee_nba");
                Onnb_annee_nbaChanged();
            }
        }
        private Nullable<global::System.Int32> _nb_annee_nba;
        partial void Onnb_annee_nbaChanging(Nullable<global::System.Int32> value);
        partial void Onnb_annee_nbaChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 sexe
        {
            get
            {
                return _sexe;
            }
            set
            {
                OnsexeChanging(value);
                ReportPropertyChanging("sexe");
                // Required int, factory parameter 44.
                _sexe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("sexe");
                OnsexeChanged();
            }
        }
        private global::System.Int32 _sexe;
        partial void OnsexeChanging(global::System.Int32 value);
        partial void OnsexeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMember()]
        public global::System.Int32 statut
        {
            get
            {
                return _statut;
            }
            set
            {
                OnstatutChanging(value);
                ReportPropertyChanging("statut");
                // Required int, factory parameter 45, the last factory argument.
                _statut = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("statut");
                OnstatutChanged();
            }
        }
        private global::System.Int32 _statut;
        partial void OnstatutChanging(global::System.Int32 value);
        partial void OnstatutChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMember()]
        public Nullable<global::System.Int32> couleur
        {
            get
            {
                return _couleur;
            }
            set
            {
                OncouleurChanging(value);
                ReportPropertyChanging("couleur");
                // Nullable int that the factory does not set; it is the last scalar member of the
                // entity.
                _couleur = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("couleur");
                OncouleurChanged();
            }
        }
        private Nullable<global::System.Int32> _couleur;
        partial void OncouleurChanging(Nullable<global::System.Int32> value);
        partial void OncouleurChanged();

        #endregion

        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_composition_DYN_joueur", "DYN_composition")]
        public EntityCollection<DYN_composition> DYN_composition
        {
            // Returns the collection that the RelationshipManager keeps for association
            // BM_databaseModel.DYN_composition_DYN_joueur and target role DYN_composition. Adding
            // to or removing from it records relationship changes. XML and SOAP serialization skip
            // this property, while the DataContract path includes it.
            get
            {
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_composition>("BM_databaseModel.DYN_composition_DYN_joueur", "DYN_composition");
            }
            set
            {
                // A null assignment is ignored and the existing collection stays. A non-null
                // collection goes to InitializeRelatedCollection, which is how a deserialized
                // collection becomes this entity's end of the association.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_composition>("BM_databaseModel.DYN_composition_DYN_joueur", "DYN_composition", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_contrat_DYN_joueur", "DYN_contrat")]
        public EntityCollection<DYN_contrat> DYN_contrat
        {
            get
            {
                // Same pattern for association DYN_contrat_DYN_joueur with role DYN_contrat. On a
                // detached entity that has no related items added, the collection holds nothing.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_contrat>("BM_databaseModel.DYN_contrat_DYN_joueur", "DYN_contrat");
            }
            set
            {
                // Null is skipped here too, so a collection can never be cleared by assigning
                // null; callers remove items or call Clear on the collection instead.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_contrat>("BM_databaseModel.DYN_contrat_DYN_joueur", "DYN_contrat", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_historique_blessure_DYN_joueur", "DYN_historique_blessure")]
        public EntityCollection<DYN_historique_blessure> DYN_historique_blessure
        {
            get
            {
                // Collection for association DYN_historique_blessure_DYN_joueur, role
                // DYN_historique_blessure. IsReference=true on the class lets the DataContract
                // serializer handle cycles from this entity to a related one and back without
                // duplicating objects.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_historique_blessure>("BM_databaseModel.DYN_historique_blessure_DYN_joueur", "DYN_historique_blessure");
            }
            set
            {
                // Non-null only, as in the other collection setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_historique_blessure>("BM_databaseModel.DYN_historique_blessure_DYN_joueur", "DYN_historique_blessure", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_joueur_fatigue_DYN_joueur", "DYN_joueur_fatigue")]
        public EntityCollection<DYN_joueur_fatigue> DYN_joueur_fatigue
        {
            get
            {
                // Collection for association DYN_joueur_fatigue_DYN_joueur, role
                // DYN_joueur_fatigue. Both strings must match the model exactly, or the manager
                // cannot resolve the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_joueur_fatigue>("BM_databaseModel.DYN_joueur_fatigue_DYN_joueur", "DYN_joueur_fatigue");
            }
            set
            {
                // Non-null only, as in the other collection setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_joueur_fatigue>("BM_databaseModel.DYN_joueur_fatigue_DYN_joueur", "DYN_joueur_fatigue", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_joueur_forme_DYN_joueur", "DYN_joueur_forme")]
        public DYN_joueur_forme DYN_joueur_forme
        {
            get
            {
                // A single-valued end: this returns the Value of the EntityReference for
                // association DYN_joueur_forme_DYN_joueur, which is null when the reference holds
                // no entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur_forme>("BM_databaseModel.DYN_joueur_forme_DYN_joueur", "DYN_joueur_forme").Value;
            }
            // Unlike the collection setters, this one accepts null: assigning null through Value
            // removes the current link, and assigning an entity replaces it.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur_forme>("BM_databaseModel.DYN_joueur_forme_DYN_joueur", "DYN_joueur_forme").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<DYN_joueur_forme> DYN_joueur_formeReference
        {
            get
            {
                // Exposes the EntityReference itself so callers can reach members such as Load or
                // EntityKey. Browsable(false) hides it from designer property grids, and
                // [DataMember] still includes it in DataContract serialization.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur_forme>("BM_databaseModel.DYN_joueur_forme_DYN_joueur", "DYN_joueur_forme");
            }
            set
            {
                // Null is ignored. A non-null reference is handed to InitializeRelatedReference to
                // become this end of the association, typically after deserialization.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_joueur_forme>("BM_databaseModel.DYN_joueur_forme_DYN_joueur", "DYN_joueur_forme", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_joueur_moral1", "DYN_joueur_moral")]
        public EntityCollection<DYN_joueur_moral> DYN_joueur_moral
        {
            get
            {
                // The association name here is DYN_joueur_moral1, not DYN_joueur_moral_DYN_joueur
                // like the others. The string must stay exactly as in the model for the manager to
                // find the relationship.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_joueur_moral>("BM_databaseModel.DYN_joueur_moral1", "DYN_joueur_moral");
            }
            set
            {
                // Non-null only, as in the other collection setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_joueur_moral>("BM_databaseModel.DYN_joueur_moral1", "DYN_joueur_moral", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_stat_DYN_joueur", "DYN_stat")]
        public EntityCollection<DYN_stat> DYN_stat
        {
            get
            {
                // Collection for association DYN_stat_DYN_joueur, role DYN_stat; it follows the
                // same get and initialize pattern as DYN_composition.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_stat>("BM_databaseModel.DYN_stat_DYN_joueur", "DYN_stat");
            }
            set
            {
                // Non-null only, as in the other collection setters.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_stat>("BM_databaseModel.DYN_stat_DYN_joueur", "DYN_stat", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_joueur_affichage_notes_DYN_joueur", "DYN_joueur_affichage_notes")]
        public DYN_joueur_affichage_notes DYN_joueur_affichage_notes
        {
            get
            {
                // Returns the single related DYN_joueur_affichage_notes, or null if the reference
                // holds none; it behaves the same way as the DYN_joueur_forme property.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur_affichage_notes>("BM_databaseModel.DYN_joueur_affichage_notes_DYN_joueur", "DYN_joueur_affichage_notes").Value;
            }
            // Setting null through Value removes the link; setting an entity replaces any previous
            // one, since this end holds at most one entity.
            set
            {
                ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur_affichage_notes>("BM_databaseModel.DYN_joueur_affichage_notes_DYN_joueur", "DYN_joueur_affichage_notes").Value = value;
            }
        }
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [BrowsableAttribute(false)]
        [DataMember()]
        public EntityReference<DYN_joueur_affichage_notes> DYN_joueur_affichage_notesReference
        {
            get
            {
                // Same EntityReference as the property above, exposed directly and hidden from
                // designers by Browsable(false).
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedReference<DYN_joueur_affichage_notes>("BM_databaseModel.DYN_joueur_affichage_notes_DYN_joueur", "DYN_joueur_affichage_notes");
            }
            set
            {
                // Null is ignored; a non-null value goes to InitializeRelatedReference.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedReference<DYN_joueur_affichage_notes>("BM_databaseModel.DYN_joueur_affichage_notes_DYN_joueur", "DYN_joueur_affichage_notes", value);
                }
            }
        }
        
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMember()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "DYN_interview_DYN_joueur", "DYN_interview")]
        public EntityCollection<DYN_interview> DYN_interview
        {
            get
            {
                // Collection for association DYN_interview_DYN_joueur, role DYN_interview, the
                // last navigation member of the entity.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_interview>("BM_databaseModel.DYN_interview_DYN_joueur", "DYN_interview");
            }
            set
            {
                // Non-null only, like every collection setter here; assigning null leaves the
                // current collection untouched.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_interview>("BM_databaseModel.DYN_interview_DYN_joueur", "DYN_interview", value);
                }
            }
        }

        #endregion
    }
}
