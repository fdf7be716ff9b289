/*
 * Defines four Entity Framework entity classes mapped to the BM_databaseModel conceptual model, so
 * an ObjectContext can materialize, track and save their rows. Each scalar property writes through
 * one fixed sequence: an optional partial Changing hook, ReportPropertyChanging,
 * StructuralObject.SetValidValue, ReportPropertyChanged and an optional partial Changed hook. That
 * sequence keeps the backing field, the context's change tracker and any PropertyChanged listeners
 * in step. Entity-key properties skip the sequence when the new value equals the stored one, while
 * every other scalar property runs it on each assignment. Static Create methods fill only the
 * non-nullable key properties, and DYN_equipe reaches its two related collections through the
 * RelationshipManager rather than through stored fields.
 */
using System;
using System.Data.Objects.DataClasses;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace WELVIVO
{
    #region Entities

    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_draft_pick")]
    public partial class DYN_draft_pick : EntityObject
    {
        #region Static Methods
    
        /// <summary>
        /// Create a new DYN_draft_pick object.
        /// </summary>
        /// <param name="id">Initial value of the id property.</param>
        public static DYN_draft_pick CreateDYN_draft_pick(global::System.Int32 id)
        {
            // Builds a detached entity with only its key set, so every other property stays null
            // until assigned and nothing is tracked until the object is added or attached to a
            // context. Worked case: CreateDYN_draft_pick(0) calls the id setter, but _id already
            // defaults to 0, so the inequality guard is false and no hook or notification fires;
            // CreateDYN_draft_pick(7) runs the full sequence once.
            DYN_draft_pick dYN_draft_pick = new DYN_draft_pick();
            // Assigning through the property rather than the field means OnidChanging and
            // OnidChanged also see the value set at creation, provided it is not 0.
            dYN_draft_pick.id = id;
            return dYN_draft_pick;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id
        {
            // Reads return the backing field directly and never touch the change tracker, so
            // reading id is cheap and has no side effects.
            get
            {
                return _id;
            }
            set
            {
                // The guard matters because id is an entity key. On an entity the context has
                // attached and not merely added, reporting a change to a key member makes the
                // state manager throw. Re-assigning the same id therefore has to stop here, before
                // ReportPropertyChanging runs, while a real change on such an entity still fails
                // further down.
                if (_id != value)
                {
                    // Runs before any notification, while _id still holds the old value, so a
                    // partial implementation can compare old and new or throw to veto the change.
                    // If no other part of the class implements it, the call and the evaluation of
                    // its argument are omitted.
                    OnidChanging(value);
                    // The string must match the property name exactly, because the tracker uses it
                    // to find the mapped member; a misspelt name is rejected instead of being
                    // recorded.
                    ReportPropertyChanging("id");
                    // For an Int32 this hands the value back unchanged, so no range check happens
                    // here; any limit on id has to come from OnidChanging or from the database.
                    _id = StructuralObject.SetValidValue(value);
                    // Closes the pair that ReportPropertyChanging opened. The tracker expects the
                    // two calls in this order for the same member, so removing or reordering
                    // either half makes the notification fail instead of recording the change.
                    ReportPropertyChanged("id");
                    // Called last, when both the field and the tracker already hold the new id, so
                    // partial code here sees a consistent entity.
                    OnidChanged();
                }
            }
        }
        /// <summary>
        /// Defaults to 0, which is why a new pick compares equal to a zero id and the setter's
        /// guard skips that assignment.
        /// </summary>
        private global::System.Int32 _id;
        /// <summary>
        /// Bodiless partial declaration; another part of this partial class may implement it,
        /// keeping this exact signature and a void return.
        /// </summary>
        partial void OnidChanging(global::System.Int32 value);
        partial void OnidChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> idt
        {
            get
            {
                // Yields null until something assigns idt, because the Create method sets only the
                // key.
                return _idt;
            }
            set
            {
                // Unlike the key setter, there is no equality check here: assigning the current
                // value, even null to null, still runs both hooks and reports a change for idt to
                // the tracker.
                OnidtChanging(value);
                ReportPropertyChanging("idt");
                // For Nullable<Int32> the value passes through as is, null included;
                // IsNullable=true on the attribute is what allows the mapped column to hold null.
                _idt = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("idt");
                OnidtChanged();
            }
        }
        /// <summary>
        /// Starts as null, not 0, so an unassigned idt is distinguishable from an explicit zero.
        /// </summary>
        private Nullable<global::System.Int32> _idt;
        partial void OnidtChanging(Nullable<global::System.Int32> value);
        partial void OnidtChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> tour
        {
            get
            {
                return _tour;
            }
            set
            {
                // Follows the same unguarded sequence as idt. Code that copies values wholesale
                // into a tracked pick will therefore report tour as changed even when the copied
                // value equals the stored one.
                OntourChanging(value);
                ReportPropertyChanging("tour");
                // Any Int32 is accepted, negatives included; nothing in this class limits what
                // tour may hold.
                _tour = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("tour");
                OntourChanged();
            }
        }
        private Nullable<global::System.Int32> _tour;
        partial void OntourChanging(Nullable<global::System.Int32> value);
        partial void OntourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> annee
        {
            get
            {
                return _annee;
            }
            set
            {
                // No bounds apply, so any Int32 from -2,147,483,648 to 2,147,483,647 is stored;
                // range rules for annee would have to live in OnanneeChanging.
                OnanneeChanging(value);
                ReportPropertyChanging("annee");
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
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> position
        {
            get
            {
                return _position;
            }
            set
            {
                // OnpositionChanging receives a Nullable<Int32>. An implementation must check
                // HasValue before reading Value, or it throws InvalidOperationException when null
                // is assigned.
                OnpositionChanging(value);
                ReportPropertyChanging("position");
                // The field changes only between the two reports, so a PropertyChanged listener
                // always reads the new position.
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
        public Nullable<global::System.Int32> idt_initiale
        {
            get
            {
                return _idt_initiale;
            }
            set
            {
                // Stored independently of idt: nothing in this class copies one into the other or
                // compares them, so keeping the two consistent is up to callers.
                Onidt_initialeChanging(value);
                ReportPropertyChanging("idt_initiale");
                _idt_initiale = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("idt_initiale");
                Onidt_initialeChanged();
            }
        }
        private Nullable<global::System.Int32> _idt_initiale;
        partial void Onidt_initialeChanging(Nullable<global::System.Int32> value);
        partial void Onidt_initialeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> joueur_choisi
        {
            get
            {
                return _joueur_choisi;
            }
            set
            {
                // Held as a plain nullable integer, not a navigation property, so assigning it
                // neither loads nor links any related entity; the context simply persists the
                // number.
                Onjoueur_choisiChanging(value);
                ReportPropertyChanging("joueur_choisi");
                _joueur_choisi = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("joueur_choisi");
                Onjoueur_choisiChanged();
            }
        }
        private Nullable<global::System.Int32> _joueur_choisi;
        partial void Onjoueur_choisiChanging(Nullable<global::System.Int32> value);
        partial void Onjoueur_choisiChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> id_championnat
        {
            get
            {
                return _id_championnat;
            }
            set
            {
                // Like DYN_equipe.championnat_id, this is only an integer column here. No
                // association in these classes ties the two, so the context does no relationship
                // fix-up when it changes.
                Onid_championnatChanging(value);
                ReportPropertyChanging("id_championnat");
                // Null is a valid value, so an assignment of null clears id_championnat instead of
                // being rejected.
                _id_championnat = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("id_championnat");
                Onid_championnatChanged();
            }
        }
        private Nullable<global::System.Int32> _id_championnat;
        partial void Onid_championnatChanging(Nullable<global::System.Int32> value);
        partial void Onid_championnatChanged();

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_equipe")]
    public partial class DYN_equipe : EntityObject
    {
        #region Static Methods
    
        /// <summary>
        /// Create a new DYN_equipe object.
        /// </summary>
        /// <param name="id_equipe">Initial value of the id_equipe property.</param>
        public static DYN_equipe CreateDYN_equipe(global::System.Int32 id_equipe)
        {
            // Sets only id_equipe. All string properties start null, and so do all numeric ones,
            // including the Int64 budget and masse_salariale, until they are assigned.
            DYN_equipe dYN_equipe = new DYN_equipe();
            dYN_equipe.id_equipe = id_equipe;
            return dYN_equipe;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> championnat_id
        {
            get
            {
                return _championnat_id;
            }
            set
            {
                // Declared before the key but not part of it, so assigning it never reaches the
                // key-change check that the id_equipe setter has to avoid.
                Onchampionnat_idChanging(value);
                ReportPropertyChanging("championnat_id");
                _championnat_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("championnat_id");
                Onchampionnat_idChanged();
            }
        }
        private Nullable<global::System.Int32> _championnat_id;
        partial void Onchampionnat_idChanging(Nullable<global::System.Int32> value);
        partial void Onchampionnat_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 id_equipe
        {
            get
            {
                return _id_equipe;
            }
            set
            {
                // Equal values return early here as with the pick's id. CreateDYN_equipe(0)
                // therefore leaves the entity untouched, while CreateDYN_equipe(12) runs the hooks
                // once on a detached object, where no key-change check applies.
                if (_id_equipe != value)
                {
                    Onid_equipeChanging(value);
                    ReportPropertyChanging("id_equipe");
                    // The Int32 key passes through unchanged; uniqueness of id_equipe is enforced
                    // by the context's identity tracking and the database, not here.
                    _id_equipe = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("id_equipe");
                    Onid_equipeChanged();
                }
            }
        }
        /// <summary>
        /// Zero until set; a team created with key 0 and one never given a key look the same to
        /// this class.
        /// </summary>
        private global::System.Int32 _id_equipe;
        partial void Onid_equipeChanging(global::System.Int32 value);
        partial void Onid_equipeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nom_equipe
        {
            get
            {
                return _nom_equipe;
            }
            set
            {
                Onnom_equipeChanging(value);
                ReportPropertyChanging("nom_equipe");
                // The true argument marks the string as nullable, so SetValidValue accepts null
                // instead of throwing ConstraintException as it would with false. Empty strings
                // and any length also pass, with length limits left to the database.
                _nom_equipe = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nom_equipe");
                Onnom_equipeChanged();
            }
        }
        private global::System.String _nom_equipe;
        partial void Onnom_equipeChanging(global::System.String value);
        partial void Onnom_equipeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String nom_court_equipe
        {
            get
            {
                return _nom_court_equipe;
            }
            set
            {
                Onnom_court_equipeChanging(value);
                ReportPropertyChanging("nom_court_equipe");
                // Validated and tracked on its own; nothing enforces any relation between this
                // string and nom_equipe.
                _nom_court_equipe = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("nom_court_equipe");
                Onnom_court_equipeChanged();
            }
        }
        private global::System.String _nom_court_equipe;
        partial void Onnom_court_equipeChanging(global::System.String value);
        partial void Onnom_court_equipeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> creation
        {
            get
            {
                return _creation;
            }
            set
            {
                OncreationChanging(value);
                ReportPropertyChanging("creation");
                // Stored as a nullable Int32 with no checks, so any integer, or null, is kept as
                // given.
                _creation = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("creation");
                OncreationChanged();
            }
        }
        private Nullable<global::System.Int32> _creation;
        partial void OncreationChanging(Nullable<global::System.Int32> value);
        partial void OncreationChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> budget
        {
            get
            {
                return _budget;
            }
            set
            {
                OnbudgetChanging(value);
                ReportPropertyChanging("budget");
                // Int64 rather than Int32, so values above 2,147,483,647 fit: 3,000,000,000 is
                // stored as is, while the same number in an Int32 property such as DYN_valeur
                // would need an explicit cast that overflows.
                _budget = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("budget");
                OnbudgetChanged();
            }
        }
        /// <summary>
        /// Nullable, so a team with no budget assigned reads as null rather than 0.
        /// </summary>
        private Nullable<global::System.Int64> _budget;
        partial void OnbudgetChanging(Nullable<global::System.Int64> value);
        partial void OnbudgetChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String president
        {
            get
            {
                return _president;
            }
            set
            {
                OnpresidentChanging(value);
                ReportPropertyChanging("president");
                // Accepts null through the true flag, and an assignment of the same string still
                // reports a change, since string properties get no equality guard either.
                _president = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("president");
                OnpresidentChanged();
            }
        }
        private global::System.String _president;
        partial void OnpresidentChanging(global::System.String value);
        partial void OnpresidentChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int64> masse_salariale
        {
            get
            {
                return _masse_salariale;
            }
            set
            {
                Onmasse_salarialeChanging(value);
                ReportPropertyChanging("masse_salariale");
                // Also Int64, but nothing ties it to budget: the class computes no sums or limits
                // between the two, so any balance rule belongs to callers or to the partial
                // Changing hooks.
                _masse_salariale = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("masse_salariale");
                Onmasse_salarialeChanged();
            }
        }
        private Nullable<global::System.Int64> _masse_salariale;
        partial void Onmasse_salarialeChanging(Nullable<global::System.Int64> value);
        partial void Onmasse_salarialeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String abrev_logo
        {
            get
            {
                return _abrev_logo;
            }
            set
            {
                Onabrev_logoChanging(value);
                ReportPropertyChanging("abrev_logo");
                // Free text like the other strings; no format or length is checked before the
                // tracker records it.
                _abrev_logo = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("abrev_logo");
                Onabrev_logoChanged();
            }
        }
        private global::System.String _abrev_logo;
        partial void Onabrev_logoChanging(global::System.String value);
        partial void Onabrev_logoChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String abrev_nom
        {
            get
            {
                return _abrev_nom;
            }
            set
            {
                Onabrev_nomChanging(value);
                ReportPropertyChanging("abrev_nom");
                // Another nullable string, tracked separately from abrev_logo even though both
                // names share a prefix.
                _abrev_nom = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("abrev_nom");
                Onabrev_nomChanged();
            }
        }
        private global::System.String _abrev_nom;
        partial void Onabrev_nomChanging(global::System.String value);
        partial void Onabrev_nomChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> DYN_valeur
        {
            get
            {
                return _DYN_valeur;
            }
            set
            {
                // The notification name passed below is the full DYN_valeur, prefix included;
                // shortening it would break the tracker lookup.
                OnDYN_valeurChanging(value);
                ReportPropertyChanging("DYN_valeur");
                _DYN_valeur = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("DYN_valeur");
                OnDYN_valeurChanged();
            }
        }
        private Nullable<global::System.Int32> _DYN_valeur;
        partial void OnDYN_valeurChanging(Nullable<global::System.Int32> value);
        partial void OnDYN_valeurChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> pays_id
        {
            get
            {
                return _pays_id;
            }
            set
            {
                Onpays_idChanging(value);
                ReportPropertyChanging("pays_id");
                // A plain nullable integer with no navigation property behind it, so changing it
                // links to nothing.
                _pays_id = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("pays_id");
                Onpays_idChanged();
            }
        }
        private Nullable<global::System.Int32> _pays_id;
        partial void Onpays_idChanging(Nullable<global::System.Int32> value);
        partial void Onpays_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String ville
        {
            get
            {
                return _ville;
            }
            set
            {
                OnvilleChanging(value);
                ReportPropertyChanging("ville");
                // Nullable string; an empty string and null are stored as different values.
                _ville = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("ville");
                OnvilleChanged();
            }
        }
        private global::System.String _ville;
        partial void OnvilleChanging(global::System.String value);
        partial void OnvilleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> type_jeu
        {
            get
            {
                return _type_jeu;
            }
            set
            {
                Ontype_jeuChanging(value);
                ReportPropertyChanging("type_jeu");
                // Stored as an Int32 with no list of allowed values; any integer round-trips
                // through the database.
                _type_jeu = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("type_jeu");
                Ontype_jeuChanged();
            }
        }
        private Nullable<global::System.Int32> _type_jeu;
        partial void Ontype_jeuChanging(Nullable<global::System.Int32> value);
        partial void Ontype_jeuChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> joue
        {
            get
            {
                return _joue;
            }
            set
            {
                OnjoueChanging(value);
                ReportPropertyChanging("joue");
                // Any Int32 or null is accepted, and each assignment reaches the tracker whether
                // or not the value differs.
                _joue = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("joue");
                OnjoueChanged();
            }
        }
        private Nullable<global::System.Int32> _joue;
        partial void OnjoueChanging(Nullable<global::System.Int32> value);
        partial void OnjoueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> couleur_home
        {
            get
            {
                return _couleur_home;
            }
            set
            {
                Oncouleur_homeChanging(value);
                ReportPropertyChanging("couleur_home");
                // Int32 storage with no format enforced, so any integer value round-trips
                // unchanged.
                _couleur_home = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("couleur_home");
                Oncouleur_homeChanged();
            }
        }
        private Nullable<global::System.Int32> _couleur_home;
        partial void Oncouleur_homeChanging(Nullable<global::System.Int32> value);
        partial void Oncouleur_homeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> couleur_away
        {
            get
            {
                return _couleur_away;
            }
            set
            {
                Oncouleur_awayChanging(value);
                ReportPropertyChanging("couleur_away");
                // Independent of couleur_home; the two may hold the same value, since nothing here
                // compares them.
                _couleur_away = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("couleur_away");
                Oncouleur_awayChanged();
            }
        }
        private Nullable<global::System.Int32> _couleur_away;
        partial void Oncouleur_awayChanging(Nullable<global::System.Int32> value);
        partial void Oncouleur_awayChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ennemie_1
        {
            get
            {
                return _ennemie_1;
            }
            set
            {
                Onennemie_1Changing(value);
                ReportPropertyChanging("ennemie_1");
                // A nullable integer reference with no link behind it; the class does not stop it
                // from equalling id_equipe.
                _ennemie_1 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ennemie_1");
                Onennemie_1Changed();
            }
        }
        private Nullable<global::System.Int32> _ennemie_1;
        partial void Onennemie_1Changing(Nullable<global::System.Int32> value);
        partial void Onennemie_1Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> ennemie_2
        {
            get
            {
                return _ennemie_2;
            }
            set
            {
                Onennemie_2Changing(value);
                ReportPropertyChanging("ennemie_2");
                // Independent of ennemie_1: both may hold the same value, and either may be null
                // while the other is set.
                _ennemie_2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("ennemie_2");
                Onennemie_2Changed();
            }
        }
        private Nullable<global::System.Int32> _ennemie_2;
        partial void Onennemie_2Changing(Nullable<global::System.Int32> value);
        partial void Onennemie_2Changed();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public global::System.String historique
        {
            get
            {
                return _historique;
            }
            set
            {
                OnhistoriqueChanging(value);
                ReportPropertyChanging("historique");
                // Nullable string with no length limit checked here, so any size reaches the
                // database, which may reject or truncate it.
                _historique = StructuralObject.SetValidValue(value, true);
                ReportPropertyChanged("historique");
                OnhistoriqueChanged();
            }
        }
        private global::System.String _historique;
        partial void OnhistoriqueChanging(global::System.String value);
        partial void OnhistoriqueChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> supporter
        {
            get
            {
                return _supporter;
            }
            set
            {
                OnsupporterChanging(value);
                ReportPropertyChanging("supporter");
                // Nullable Int32 with no bounds, so negative values are stored as readily as
                // positive ones.
                _supporter = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("supporter");
                OnsupporterChanged();
            }
        }
        private Nullable<global::System.Int32> _supporter;
        partial void OnsupporterChanging(Nullable<global::System.Int32> value);
        partial void OnsupporterChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> renomee
        {
            get
            {
                return _renomee;
            }
            set
            {
                OnrenomeeChanging(value);
                ReportPropertyChanging("renomee");
                // Tracked independently of renomee_mondiale; the class keeps no relation between
                // the two.
                _renomee = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("renomee");
                OnrenomeeChanged();
            }
        }
        private Nullable<global::System.Int32> _renomee;
        partial void OnrenomeeChanging(Nullable<global::System.Int32> value);
        partial void OnrenomeeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> cohesion
        {
            get
            {
                return _cohesion;
            }
            set
            {
                OncohesionChanging(value);
                ReportPropertyChanging("cohesion");
                // Any Int32 or null is stored; no clamping to a range happens in this setter.
                _cohesion = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("cohesion");
                OncohesionChanged();
            }
        }
        private Nullable<global::System.Int32> _cohesion;
        partial void OncohesionChanging(Nullable<global::System.Int32> value);
        partial void OncohesionChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> renomee_mondiale
        {
            get
            {
                return _renomee_mondiale;
            }
            set
            {
                Onrenomee_mondialeChanging(value);
                ReportPropertyChanging("renomee_mondiale");
                // Separate column from renomee, with its own hooks and its own tracker entry.
                _renomee_mondiale = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("renomee_mondiale");
                Onrenomee_mondialeChanged();
            }
        }
        private Nullable<global::System.Int32> _renomee_mondiale;
        partial void Onrenomee_mondialeChanging(Nullable<global::System.Int32> value);
        partial void Onrenomee_mondialeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> capacite_salle
        {
            get
            {
                return _capacite_salle;
            }
            set
            {
                Oncapacite_salleChanging(value);
                ReportPropertyChanging("capacite_salle");
                // Nullable Int32, so capacities are limited to 2,147,483,647, and null means no
                // value was assigned.
                _capacite_salle = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("capacite_salle");
                Oncapacite_salleChanged();
            }
        }
        private Nullable<global::System.Int32> _capacite_salle;
        partial void Oncapacite_salleChanging(Nullable<global::System.Int32> value);
        partial void Oncapacite_salleChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> type
        {
            get
            {
                return _type;
            }
            set
            {
                OntypeChanging(value);
                ReportPropertyChanging("type");
                // Nullable and not a key here, unlike the type properties of DYN_equipe_session
                // and DYN_equipe_train, so it has no equality guard.
                _type = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("type");
                OntypeChanged();
            }
        }
        private Nullable<global::System.Int32> _type;
        partial void OntypeChanging(Nullable<global::System.Int32> value);
        partial void OntypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> sexe
        {
            get
            {
                return _sexe;
            }
            set
            {
                OnsexeChanging(value);
                ReportPropertyChanging("sexe");
                // Stored as a nullable Int32 with no allowed set; interpretation of the values is
                // left to callers.
                _sexe = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("sexe");
                OnsexeChanged();
            }
        }
        private Nullable<global::System.Int32> _sexe;
        partial void OnsexeChanging(Nullable<global::System.Int32> value);
        partial void OnsexeChanged();

        #endregion

    
        #region Navigation Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "clé_étrangère_equipe_NCAA", "STA_NCAA_Universites")]
        public EntityCollection<STA_NCAA_Universites> STA_NCAA_Universites
        {
            get
            {
                // No collection is stored on the entity: each read asks the RelationshipManager
                // for the collection bound to association
                // BM_databaseModel.clé_étrangère_equipe_NCAA and target role STA_NCAA_Universites,
                // creating it on first access. Both strings must match the model exactly, accents
                // included, or the lookup fails.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<STA_NCAA_Universites>("BM_databaseModel.clé_étrangère_equipe_NCAA", "STA_NCAA_Universites");
            }
            set
            {
                // Null is ignored, so assigning null neither clears nor detaches the related rows.
                // A non-null collection goes to InitializeRelatedCollection, which is how
                // deserialization restores the relationship on a new entity.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<STA_NCAA_Universites>("BM_databaseModel.clé_étrangère_equipe_NCAA", "STA_NCAA_Universites", value);
                }
            }
        }
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [XmlIgnoreAttribute()]
        [SoapIgnoreAttribute()]
        [DataMemberAttribute()]
        [EdmRelationshipNavigationPropertyAttribute("BM_databaseModel", "Equipe", "DYN_composition")]
        public EntityCollection<DYN_composition> DYN_composition
        {
            // XmlIgnore and SoapIgnore keep this collection out of XML and SOAP serialization,
            // while DataMember includes it in data contract serialization; IsReference=true on the
            // class lets the cycles between related entities serialize as references.
            get
            {
                // Uses the association BM_databaseModel.Equipe with role DYN_composition. The
                // collection reflects what the context has loaded or attached, so on a fresh query
                // it can be empty until it is loaded.
                return ((IEntityWithRelationships)this).RelationshipManager.GetRelatedCollection<DYN_composition>("BM_databaseModel.Equipe", "DYN_composition");
            }
            set
            {
                // Same null rule as the other navigation setter: null is dropped, and only a real
                // collection replaces the relationship wiring.
                if ((value != null))
                {
                    ((IEntityWithRelationships)this).RelationshipManager.InitializeRelatedCollection<DYN_composition>("BM_databaseModel.Equipe", "DYN_composition", value);
                }
            }
        }

        #endregion

    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_equipe_session")]
    public partial class DYN_equipe_session : EntityObject
    {
        #region Static Methods
    
        /// <summary>
        /// Create a new DYN_equipe_session object.
        /// </summary>
        /// <param name="session_id">Initial value of the session_id property.</param>
        /// <param name="joueur_id">Initial value of the joueur_id property.</param>
        /// <param name="type">Initial value of the type property.</param>
        /// <param name="intensite">Initial value of the intensite property.</param>
        public static DYN_equipe_session CreateDYN_equipe_session(global::System.Int32 session_id, global::System.Int32 joueur_id, global::System.Int32 type, global::System.Int32 intensite)
        {
            // All four parameters are key parts, so only the combination of session_id, joueur_id,
            // type and intensite identifies a row; the remaining columns stay null. Passing 0 for
            // any part skips that setter, as in CreateDYN_equipe_session(5, 9, 0, 2), where type
            // keeps its default without firing hooks.
            DYN_equipe_session dYN_equipe_session = new DYN_equipe_session();
            dYN_equipe_session.session_id = session_id;
            dYN_equipe_session.joueur_id = joueur_id;
            dYN_equipe_session.type = type;
            dYN_equipe_session.intensite = intensite;
            return dYN_equipe_session;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 session_id
        {
            get
            {
                return _session_id;
            }
            set
            {
                // First of four guarded key parts; rows that differ in this value alone count as
                // distinct entities, so changing it on an attached entity is a key change the
                // state manager rejects.
                if (_session_id != value)
                {
                    Onsession_idChanging(value);
                    ReportPropertyChanging("session_id");
                    _session_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("session_id");
                    Onsession_idChanged();
                }
            }
        }
        private global::System.Int32 _session_id;
        partial void Onsession_idChanging(global::System.Int32 value);
        partial void Onsession_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 joueur_id
        {
            get
            {
                return _joueur_id;
            }
            set
            {
                // Same guard pattern as session_id: equal values return at once, which keeps a
                // same-value assignment from reaching the key-change check.
                if (_joueur_id != value)
                {
                    Onjoueur_idChanging(value);
                    ReportPropertyChanging("joueur_id");
                    _joueur_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("joueur_id");
                    Onjoueur_idChanged();
                }
            }
        }
        private global::System.Int32 _joueur_id;
        partial void Onjoueur_idChanging(global::System.Int32 value);
        partial void Onjoueur_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 type
        {
            get
            {
                return _type;
            }
            set
            {
                // Non-nullable key part here, unlike DYN_equipe.type; the guard is present only
                // because it belongs to the key.
                if (_type != value)
                {
                    OntypeChanging(value);
                    ReportPropertyChanging("type");
                    _type = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("type");
                    OntypeChanged();
                }
            }
        }
        private global::System.Int32 _type;
        partial void OntypeChanging(global::System.Int32 value);
        partial void OntypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 intensite
        {
            get
            {
                return _intensite;
            }
            set
            {
                // Part of the identity, so two sessions differing only in intensite, say 2 and 3,
                // are tracked and saved as separate rows.
                if (_intensite != value)
                {
                    OnintensiteChanging(value);
                    ReportPropertyChanging("intensite");
                    _intensite = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("intensite");
                    OnintensiteChanged();
                }
            }
        }
        private global::System.Int32 _intensite;
        partial void OnintensiteChanging(global::System.Int32 value);
        partial void OnintensiteChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> date_annee
        {
            get
            {
                return _date_annee;
            }
            set
            {
                // The three date_ columns are validated separately; nothing checks them as a
                // combination, so any triple of integers, such as 31 and 2, is stored as given.
                Ondate_anneeChanging(value);
                ReportPropertyChanging("date_annee");
                _date_annee = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date_annee");
                Ondate_anneeChanged();
            }
        }
        private Nullable<global::System.Int32> _date_annee;
        partial void Ondate_anneeChanging(Nullable<global::System.Int32> value);
        partial void Ondate_anneeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> date_mois
        {
            get
            {
                return _date_mois;
            }
            set
            {
                // Nullable and outside the key, so it can change on an attached session without
                // any key-change error.
                Ondate_moisChanging(value);
                ReportPropertyChanging("date_mois");
                _date_mois = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date_mois");
                Ondate_moisChanged();
            }
        }
        private Nullable<global::System.Int32> _date_mois;
        partial void Ondate_moisChanging(Nullable<global::System.Int32> value);
        partial void Ondate_moisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> date_jour
        {
            get
            {
                return _date_jour;
            }
            set
            {
                // Any Int32 or null passes; no relation to date_mois or date_annee is enforced
                // here.
                Ondate_jourChanging(value);
                ReportPropertyChanging("date_jour");
                _date_jour = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("date_jour");
                Ondate_jourChanged();
            }
        }
        private Nullable<global::System.Int32> _date_jour;
        partial void Ondate_jourChanging(Nullable<global::System.Int32> value);
        partial void Ondate_jourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> heure
        {
            get
            {
                return _heure;
            }
            set
            {
                // Nullable and outside the key here, unlike DYN_equipe_train.heure, which is a
                // required key part.
                OnheureChanging(value);
                ReportPropertyChanging("heure");
                _heure = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("heure");
                OnheureChanged();
            }
        }
        private Nullable<global::System.Int32> _heure;
        partial void OnheureChanging(Nullable<global::System.Int32> value);
        partial void OnheureChanged();

        #endregion

    
    }
    
    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [EdmEntityTypeAttribute(NamespaceName="BM_databaseModel", Name="DYN_equipe_train")]
    public partial class DYN_equipe_train : EntityObject
    {
        #region Static Methods
    
        /// <summary>
        /// Create a new DYN_equipe_train object.
        /// </summary>
        /// <param name="equipe_id">Initial value of the equipe_id property.</param>
        /// <param name="type">Initial value of the type property.</param>
        /// <param name="quand_jour">Initial value of the quand_jour property.</param>
        /// <param name="quand_mois">Initial value of the quand_mois property.</param>
        /// <param name="quand_annee">Initial value of the quand_annee property.</param>
        /// <param name="autre">Initial value of the autre property.</param>
        /// <param name="heure">Initial value of the heure property.</param>
        public static DYN_equipe_train CreateDYN_equipe_train(global::System.Int32 equipe_id, global::System.Int32 type, global::System.Int32 quand_jour, global::System.Int32 quand_mois, global::System.Int32 quand_annee, global::System.Int32 autre, global::System.Int32 heure)
        {
            // Seven key parts, all required, so every one must be supplied at creation and only
            // autre2 is left null. Each zero argument is a no-op assignment; for example,
            // CreateDYN_equipe_train(4, 1, 0, 0, 0, 0, 0) runs hooks only for equipe_id and type.
            DYN_equipe_train dYN_equipe_train = new DYN_equipe_train();
            dYN_equipe_train.equipe_id = equipe_id;
            dYN_equipe_train.type = type;
            dYN_equipe_train.quand_jour = quand_jour;
            dYN_equipe_train.quand_mois = quand_mois;
            dYN_equipe_train.quand_annee = quand_annee;
            dYN_equipe_train.autre = autre;
            dYN_equipe_train.heure = heure;
            return dYN_equipe_train;
        }

        #endregion

        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 equipe_id
        {
            get
            {
                return _equipe_id;
            }
            set
            {
                // No navigation property connects this to DYN_equipe; it is only an integer key
                // part, so the guard is what keeps same-value writes from reaching the key-change
                // check.
                if (_equipe_id != value)
                {
                    Onequipe_idChanging(value);
                    ReportPropertyChanging("equipe_id");
                    _equipe_id = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("equipe_id");
                    Onequipe_idChanged();
                }
            }
        }
        private global::System.Int32 _equipe_id;
        partial void Onequipe_idChanging(global::System.Int32 value);
        partial void Onequipe_idChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 type
        {
            get
            {
                return _type;
            }
            set
            {
                // Separate from DYN_equipe_session.type even though the names match; each class
                // keeps its own field and hooks.
                if (_type != value)
                {
                    OntypeChanging(value);
                    ReportPropertyChanging("type");
                    _type = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("type");
                    OntypeChanged();
                }
            }
        }
        private global::System.Int32 _type;
        partial void OntypeChanging(global::System.Int32 value);
        partial void OntypeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 quand_jour
        {
            get
            {
                return _quand_jour;
            }
            set
            {
                // Key part that takes any Int32; the class does not check it against quand_mois or
                // quand_annee.
                if (_quand_jour != value)
                {
                    Onquand_jourChanging(value);
                    ReportPropertyChanging("quand_jour");
                    _quand_jour = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("quand_jour");
                    Onquand_jourChanged();
                }
            }
        }
        private global::System.Int32 _quand_jour;
        partial void Onquand_jourChanging(global::System.Int32 value);
        partial void Onquand_jourChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 quand_mois
        {
            get
            {
                return _quand_mois;
            }
            set
            {
                // Equal values leave the entity untouched; a different value on an attached row is
                // a key change and is rejected by the state manager.
                if (_quand_mois != value)
                {
                    Onquand_moisChanging(value);
                    ReportPropertyChanging("quand_mois");
                    _quand_mois = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("quand_mois");
                    Onquand_moisChanged();
                }
            }
        }
        private global::System.Int32 _quand_mois;
        partial void Onquand_moisChanging(global::System.Int32 value);
        partial void Onquand_moisChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 quand_annee
        {
            get
            {
                return _quand_annee;
            }
            set
            {
                // Like the other quand_ parts, the value is stored as given, with no range
                // applied.
                if (_quand_annee != value)
                {
                    Onquand_anneeChanging(value);
                    ReportPropertyChanging("quand_annee");
                    _quand_annee = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("quand_annee");
                    Onquand_anneeChanged();
                }
            }
        }
        private global::System.Int32 _quand_annee;
        partial void Onquand_anneeChanging(global::System.Int32 value);
        partial void Onquand_anneeChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 autre
        {
            get
            {
                return _autre;
            }
            set
            {
                // Required key part; unlike autre2 it cannot be null and it is guarded against
                // same-value writes.
                if (_autre != value)
                {
                    OnautreChanging(value);
                    ReportPropertyChanging("autre");
                    _autre = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("autre");
                    OnautreChanged();
                }
            }
        }
        private global::System.Int32 _autre;
        partial void OnautreChanging(global::System.Int32 value);
        partial void OnautreChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Int32 heure
        {
            get
            {
                return _heure;
            }
            set
            {
                // Required key part, so two trainings that differ only in heure, say 9 and 14, are
                // distinct entities.
                if (_heure != value)
                {
                    OnheureChanging(value);
                    ReportPropertyChanging("heure");
                    _heure = StructuralObject.SetValidValue(value);
                    ReportPropertyChanged("heure");
                    OnheureChanged();
                }
            }
        }
        private global::System.Int32 _heure;
        partial void OnheureChanging(global::System.Int32 value);
        partial void OnheureChanged();
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.Int32> autre2
        {
            get
            {
                return _autre2;
            }
            set
            {
                // The only non-key column in this class: it may be null and has no equality guard,
                // so it can change freely on an attached row, and every write reports a change.
                Onautre2Changing(value);
                ReportPropertyChanging("autre2");
                _autre2 = StructuralObject.SetValidValue(value);
                ReportPropertyChanged("autre2");
                Onautre2Changed();
            }
        }
        private Nullable<global::System.Int32> _autre2;
        partial void Onautre2Changing(Nullable<global::System.Int32> value);
        partial void Onautre2Changed();

        #endregion

    
    }

    #endregion

    
}
