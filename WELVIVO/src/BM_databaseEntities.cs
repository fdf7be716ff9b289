/*
 * Wraps an Entity Framework ObjectContext so the program can query and write the DYN_, STA_ and
 * other entity sets listed here through one object. Each entity set is reached in two ways: a
 * property that builds its ObjectSet on first read and then keeps it in a private field, and an
 * AddTo method that registers a new object under the same set name. Each of the three constructors
 * gives the base class the container name BM_databaseEntities and turns on lazy loading, so
 * related rows are fetched when a navigation property is first read. Objects added by either route
 * exist only in this context's memory, in the Added state, until SaveChanges, inherited from
 * ObjectContext, is called on the same instance.
 */
namespace WELVIVO
{
    using System.Data.EntityClient;
    using System.Data.Objects;
    
    /// <summary>
    /// Because it derives from ObjectContext, an instance tracks every entity it loads or is given
    /// and keeps all pending changes in memory until SaveChanges; changes made through one instance
    /// are invisible to another until saved. It is disposable through the base class, and lazy
    /// loading of related data only works while the instance has not been disposed.
    /// </summary>
    public class BM_databaseEntities : ObjectContext
    {
        /// <summary>
        /// Cache for the DYN_actualite_ligue set. Every field down to _DYN_championnat follows this
        /// pattern: it starts null and is filled by its own property on first read. From then on,
        /// the same ObjectSet is returned on each later read of that property on this instance.
        /// </summary>
        private ObjectSet<DYN_actualite_ligue> _DYN_actualite_ligue;
        private ObjectSet<DYN_banque> _DYN_banque;
        private ObjectSet<DYN_calendrier> _DYN_calendrier;
        private ObjectSet<DYN_coach> _DYN_coach;
        private ObjectSet<DYN_contrat_coach> _DYN_contrat_coach;
        private ObjectSet<DYN_equipe> _DYN_equipe;
        private ObjectSet<DYN_eurochallenge_playoffs> _DYN_eurochallenge_playoffs;
        private ObjectSet<DYN_eurochallenge_saison_reguliere> _DYN_eurochallenge_saison_reguliere;
        private ObjectSet<DYN_eurochallenge_top16> _DYN_eurochallenge_top16;
        private ObjectSet<DYN_eurocup_playoffs> _DYN_eurocup_playoffs;
        private ObjectSet<DYN_eurocup_saison_reguliere> _DYN_eurocup_saison_reguliere;
        private ObjectSet<DYN_eurocup_top16> _DYN_eurocup_top16;
        private ObjectSet<DYN_euroleague_final4> _DYN_euroleague_final4;
        private ObjectSet<DYN_euroleague_playoffs> _DYN_euroleague_playoffs;
        private ObjectSet<DYN_euroleague_preliminaire> _DYN_euroleague_preliminaire;
        private ObjectSet<DYN_euroleague_saison_reguliere> _DYN_euroleague_saison_reguliere;
        private ObjectSet<DYN_euroleague_top16> _DYN_euroleague_top16;
        private ObjectSet<DYN_evenement> _DYN_evenement;
        private ObjectSet<DYN_info_ligue> _DYN_info_ligue;
        private ObjectSet<DYN_messages> _DYN_messages;
        private ObjectSet<DYN_objectifs> _DYN_objectifs;
        private ObjectSet<DYN_observer> _DYN_observer;
        private ObjectSet<DYN_pays> _DYN_pays;
        private ObjectSet<DYN_pret> _DYN_pret;
        private ObjectSet<DYN_raccourci> _DYN_raccourci;
        private ObjectSet<DYN_rapport_espoir> _DYN_rapport_espoir;
        private ObjectSet<DYN_satisfaction> _DYN_satisfaction;
        private ObjectSet<DYN_scenario> _DYN_scenario;
        private ObjectSet<DYN_systemes> _DYN_systemes;
        private ObjectSet<DYN_transfert> _DYN_transfert;
        private ObjectSet<STA_blessure> _STA_blessure;
        private ObjectSet<STA_calendrier_coupe> _STA_calendrier_coupe;
        /// <summary>
        /// The lowercase name is matched by the string in its property and AddTo method, not by
        /// this field. Renaming the field alone changes nothing at runtime, but the string must
        /// keep the spelling the model uses.
        /// </summary>
        private ObjectSet<sta_coupe> _sta_coupe;
        private ObjectSet<STA_coupe_europe> _STA_coupe_europe;
        private ObjectSet<STA_division_infos> _STA_division_infos;
        private ObjectSet<STA_liste_tactique> _STA_liste_tactique;
        /// <summary>
        /// Declaration order carries no meaning. Each field is read and written only by the getter
        /// of the property with the same name, so fields can be reordered or grouped without
        /// effect.
        /// </summary>
        private ObjectSet<DYN_autre_compo> _DYN_autre_compo;
        private ObjectSet<DYN_autre_tactique> _DYN_autre_tactique;
        private ObjectSet<DYN_equipe_session> _DYN_equipe_session;
        private ObjectSet<DYN_equipe_train> _DYN_equipe_train;
        private ObjectSet<STA_NCAA_conferences> _STA_NCAA_conferences;
        private ObjectSet<STA_NCAA_Universites> _STA_NCAA_Universites;
        private ObjectSet<STA_systemes_fonctionnement> _STA_systemes_fonctionnement;
        private ObjectSet<STA_tactiques> _STA_tactiques;
        private ObjectSet<DYN_classement_divisions> _DYN_classement_divisions;
        private ObjectSet<DYN_interview_question_reponse> _DYN_interview_question_reponse;
        private ObjectSet<DYN_presse_journal> _DYN_presse_journal;
        private ObjectSet<DYN_resultat> _DYN_resultat;
        private ObjectSet<DYN_salle_affluence> _DYN_salle_affluence;
        private ObjectSet<DYN_classement_eurochallenge_saison_reguliere> _DYN_classement_eurochallenge_saison_reguliere;
        private ObjectSet<DYN_classement_archives> _DYN_classement_archives;
        private ObjectSet<DYN_classement_divisions_archives> _DYN_classement_divisions_archives;
        private ObjectSet<DYN_classement_eurochallenge_top16> _DYN_classement_eurochallenge_top16;
        private ObjectSet<DYN_classement_eurocup_saison_reguliere> _DYN_classement_eurocup_saison_reguliere;
        private ObjectSet<DYN_playoff_correspondance> _DYN_playoff_correspondance;
        private ObjectSet<DYN_classement_eurocup_top16> _DYN_classement_eurocup_top16;
        private ObjectSet<DYN_classement_euroleague_saison_reguliere> _DYN_classement_euroleague_saison_reguliere;
        private ObjectSet<DYN_classement_euroleague_top16> _DYN_classement_euroleague_top16;
        private ObjectSet<DYN_classement_final> _DYN_classement_final;
        private ObjectSet<avancement_championnat> _avancement_championnat;
        private ObjectSet<avancement_coupe> _avancement_coupe;
        private ObjectSet<DYN_recompenses> _DYN_recompenses;
        private ObjectSet<DYN_date> _DYN_date;
        private ObjectSet<DYN_qualifie_coupe_europe> _DYN_qualifie_coupe_europe;
        private ObjectSet<DYN_eurochallenge_final4> _DYN_eurochallenge_final4;
        private ObjectSet<DYN_salle> _DYN_salle;
        private ObjectSet<DYN_stat_archives> _DYN_stat_archives;
        private ObjectSet<DYN_stat_equipe_moyenne> _DYN_stat_equipe_moyenne;
        private ObjectSet<DYN_historique_blessure> _DYN_historique_blessure;
        private ObjectSet<DYN_joueur_fatigue> _DYN_joueur_fatigue;
        private ObjectSet<DYN_joueur_forme> _DYN_joueur_forme;
        private ObjectSet<DYN_joueur_moral> _DYN_joueur_moral;
        private ObjectSet<DYN_stat> _DYN_stat;
        private ObjectSet<DYN_composition> _DYN_composition;
        private ObjectSet<DYN_joueur_affichage_notes> _DYN_joueur_affichage_notes;
        private ObjectSet<DYN_contrat> _DYN_contrat;
        private ObjectSet<DYN_joueur> _DYN_joueur;
        private ObjectSet<DYN_draft_joueurs_inscrits> _DYN_draft_joueurs_inscrits;
        private ObjectSet<DYN_draft_pick> _DYN_draft_pick;
        private ObjectSet<DYN_classement> _DYN_classement;
        private ObjectSet<DYN_presse_article> _DYN_presse_article;
        private ObjectSet<DYN_trade> _DYN_trade;
        private ObjectSet<DYN_trade_joueur> _DYN_trade_joueur;
        private ObjectSet<DYN_trophe> _DYN_trophe;
        private ObjectSet<DYN_interview> _DYN_interview;
        /// <summary>
        /// Last cached set. These fields hold only ObjectSet objects, not rows, so their cost is
        /// fixed however many rows are loaded; loaded entities are held by the context's state
        /// manager instead.
        /// </summary>
        private ObjectSet<DYN_championnat> _DYN_championnat;

        /// <summary>
        /// Gets its connection from Connexion_Bdd.getEntityconnection(), which is called again for
        /// every new context built this way. The second argument names the default entity
        /// container, which is what lets the short set names used below, such as "DYN_joueur",
        /// resolve without a container prefix.
        /// </summary>
        public BM_databaseEntities()
            : base(Connexion_Bdd.getEntityconnection(), "BM_databaseEntities")
        {
            // With lazy loading on, reading a navigation property of a tracked entity queries the
            // database for the related rows at that first read. Looping over many entities and
            // touching one navigation property each therefore issues one query per entity unless
            // the related data was loaded beforehand.
            ContextOptions.LazyLoadingEnabled = true;
        }

        /// <summary>
        /// The string goes straight to ObjectContext, which reads it as an Entity Framework
        /// connection string (model metadata plus provider settings) or as a name= reference to a
        /// configured one. A malformed string makes the base constructor throw before this body
        /// runs, so no half-built context is returned.
        /// </summary>
        public BM_databaseEntities(string connectionString)
            : base(connectionString, "BM_databaseEntities")
        {
            // Each constructor sets this itself because none chains to another, and the base
            // default leaves lazy loading off. A new overload must set it too, or navigation
            // properties would behave differently depending on how the context was built.
            ContextOptions.LazyLoadingEnabled = true;
        }
        /// <summary>
        /// Works through an EntityConnection that already exists, such as one shared with other
        /// code, instead of creating a connection from a string. The container name and
        /// lazy-loading setting are the same as in the other two constructors.
        /// </summary>
        public BM_databaseEntities(EntityConnection connection)
            : base(connection, "BM_databaseEntities")
        {
            ContextOptions.LazyLoadingEnabled = true;
        }
    
        /// <summary>
        /// Getter pattern shared by every set property below. The ?? returns the cached set when
        /// the field is non-null; otherwise CreateObjectSet builds an ObjectSet bound to the named
        /// set in the BM_databaseEntities container, and the assignment both stores and returns it.
        /// Example: the first read of DYN_actualite_ligue finds the field null, creates the set and
        /// stores it; a second read finds it set and returns that same object. Building the set
        /// runs no query. Queries run only when the set, or a LINQ query over it, is enumerated or
        /// executed.
        /// </summary>
        public ObjectSet<DYN_actualite_ligue> DYN_actualite_ligue { get { return _DYN_actualite_ligue ?? (_DYN_actualite_ligue = CreateObjectSet<DYN_actualite_ligue>("DYN_actualite_ligue")); } }
        public ObjectSet<DYN_banque> DYN_banque { get { return _DYN_banque ?? (_DYN_banque = CreateObjectSet<DYN_banque>("DYN_banque")); } }
        /// <summary>
        /// The string must equal the entity set name in the model. The compiler does not check it,
        /// so a mismatch only surfaces as an exception the first time this getter runs, not when
        /// the class is built.
        /// </summary>
        public ObjectSet<DYN_calendrier> DYN_calendrier { get { return _DYN_calendrier ?? (_DYN_calendrier = CreateObjectSet<DYN_calendrier>("DYN_calendrier")); } }
        public ObjectSet<DYN_coach> DYN_coach { get { return _DYN_coach ?? (_DYN_coach = CreateObjectSet<DYN_coach>("DYN_coach")); } }
        public ObjectSet<DYN_contrat_coach> DYN_contrat_coach { get { return _DYN_contrat_coach ?? (_DYN_contrat_coach = CreateObjectSet<DYN_contrat_coach>("DYN_contrat_coach")); } }
        public ObjectSet<DYN_equipe> DYN_equipe { get { return _DYN_equipe ?? (_DYN_equipe = CreateObjectSet<DYN_equipe>("DYN_equipe")); } }
        public ObjectSet<DYN_eurochallenge_playoffs> DYN_eurochallenge_playoffs { get { return _DYN_eurochallenge_playoffs ?? (_DYN_eurochallenge_playoffs = CreateObjectSet<DYN_eurochallenge_playoffs>("DYN_eurochallenge_playoffs")); } }
        public ObjectSet<DYN_eurochallenge_saison_reguliere> DYN_eurochallenge_saison_reguliere { get { return _DYN_eurochallenge_saison_reguliere ?? (_DYN_eurochallenge_saison_reguliere = CreateObjectSet<DYN_eurochallenge_saison_reguliere>("DYN_eurochallenge_saison_reguliere")); } }
        public ObjectSet<DYN_eurochallenge_top16> DYN_eurochallenge_top16 { get { return _DYN_eurochallenge_top16 ?? (_DYN_eurochallenge_top16 = CreateObjectSet<DYN_eurochallenge_top16>("DYN_eurochallenge_top16")); } }
        /// <summary>
        /// The first query through any of these sets opens the connection for that query and closes
        /// it afterwards. This holds unless the caller has opened the context's Connection
        /// explicitly, in which case it stays open until the caller closes it or the context is
        /// disposed.
        /// </summary>
        public ObjectSet<DYN_eurocup_playoffs> DYN_eurocup_playoffs { get { return _DYN_eurocup_playoffs ?? (_DYN_eurocup_playoffs = CreateObjectSet<DYN_eurocup_playoffs>("DYN_eurocup_playoffs")); } }
        public ObjectSet<DYN_eurocup_saison_reguliere> DYN_eurocup_saison_reguliere { get { return _DYN_eurocup_saison_reguliere ?? (_DYN_eurocup_saison_reguliere = CreateObjectSet<DYN_eurocup_saison_reguliere>("DYN_eurocup_saison_reguliere")); } }
        public ObjectSet<DYN_eurocup_top16> DYN_eurocup_top16 { get { return _DYN_eurocup_top16 ?? (_DYN_eurocup_top16 = CreateObjectSet<DYN_eurocup_top16>("DYN_eurocup_top16")); } }
        public ObjectSet<DYN_euroleague_final4> DYN_euroleague_final4 { get { return _DYN_euroleague_final4 ?? (_DYN_euroleague_final4 = CreateObjectSet<DYN_euroleague_final4>("DYN_euroleague_final4")); } }
        public ObjectSet<DYN_euroleague_playoffs> DYN_euroleague_playoffs { get { return _DYN_euroleague_playoffs ?? (_DYN_euroleague_playoffs = CreateObjectSet<DYN_euroleague_playoffs>("DYN_euroleague_playoffs")); } }
        public ObjectSet<DYN_euroleague_preliminaire> DYN_euroleague_preliminaire { get { return _DYN_euroleague_preliminaire ?? (_DYN_euroleague_preliminaire = CreateObjectSet<DYN_euroleague_preliminaire>("DYN_euroleague_preliminaire")); } }
        public ObjectSet<DYN_euroleague_saison_reguliere> DYN_euroleague_saison_reguliere { get { return _DYN_euroleague_saison_reguliere ?? (_DYN_euroleague_saison_reguliere = CreateObjectSet<DYN_euroleague_saison_reguliere>("DYN_euroleague_saison_reguliere")); } }
        public ObjectSet<DYN_euroleague_top16> DYN_euroleague_top16 { get { return _DYN_euroleague_top16 ?? (_DYN_euroleague_top16 = CreateObjectSet<DYN_euroleague_top16>("DYN_euroleague_top16")); } }
        public ObjectSet<DYN_evenement> DYN_evenement { get { return _DYN_evenement ?? (_DYN_evenement = CreateObjectSet<DYN_evenement>("DYN_evenement")); } }
        public ObjectSet<DYN_info_ligue> DYN_info_ligue { get { return _DYN_info_ligue ?? (_DYN_info_ligue = CreateObjectSet<DYN_info_ligue>("DYN_info_ligue")); } }
        public ObjectSet<DYN_messages> DYN_messages { get { return _DYN_messages ?? (_DYN_messages = CreateObjectSet<DYN_messages>("DYN_messages")); } }
        public ObjectSet<DYN_objectifs> DYN_objectifs { get { return _DYN_objectifs ?? (_DYN_objectifs = CreateObjectSet<DYN_objectifs>("DYN_objectifs")); } }
        public ObjectSet<DYN_observer> DYN_observer { get { return _DYN_observer ?? (_DYN_observer = CreateObjectSet<DYN_observer>("DYN_observer")); } }
        /// <summary>
        /// Because this getter hands back the same ObjectSet every time, setting a property on it,
        /// such as MergeOption, changes how every later query through this property on this
        /// instance behaves. For example, after MergeOption is set to NoTracking, results are no
        /// longer tracked and edits to them are not saved by SaveChanges.
        /// </summary>
        public ObjectSet<DYN_pays> DYN_pays { get { return _DYN_pays ?? (_DYN_pays = CreateObjectSet<DYN_pays>("DYN_pays")); } }
        public ObjectSet<DYN_pret> DYN_pret { get { return _DYN_pret ?? (_DYN_pret = CreateObjectSet<DYN_pret>("DYN_pret")); } }
        public ObjectSet<DYN_raccourci> DYN_raccourci { get { return _DYN_raccourci ?? (_DYN_raccourci = CreateObjectSet<DYN_raccourci>("DYN_raccourci")); } }
        public ObjectSet<DYN_rapport_espoir> DYN_rapport_espoir { get { return _DYN_rapport_espoir ?? (_DYN_rapport_espoir = CreateObjectSet<DYN_rapport_espoir>("DYN_rapport_espoir")); } }
        public ObjectSet<DYN_satisfaction> DYN_satisfaction { get { return _DYN_satisfaction ?? (_DYN_satisfaction = CreateObjectSet<DYN_satisfaction>("DYN_satisfaction")); } }
        public ObjectSet<DYN_scenario> DYN_scenario { get { return _DYN_scenario ?? (_DYN_scenario = CreateObjectSet<DYN_scenario>("DYN_scenario")); } }
        public ObjectSet<DYN_systemes> DYN_systemes { get { return _DYN_systemes ?? (_DYN_systemes = CreateObjectSet<DYN_systemes>("DYN_systemes")); } }
        public ObjectSet<DYN_transfert> DYN_transfert { get { return _DYN_transfert ?? (_DYN_transfert = CreateObjectSet<DYN_transfert>("DYN_transfert")); } }
        /// <summary>
        /// Sets whose names begin with STA_ use exactly the same getter as the DYN_ sets. Nothing
        /// in this class treats them differently, for instance by making them read-only; the
        /// returned ObjectSet accepts additions and deletions like any other.
        /// </summary>
        public ObjectSet<STA_blessure> STA_blessure { get { return _STA_blessure ?? (_STA_blessure = CreateObjectSet<STA_blessure>("STA_blessure")); } }
        public ObjectSet<STA_calendrier_coupe> STA_calendrier_coupe { get { return _STA_calendrier_coupe ?? (_STA_calendrier_coupe = CreateObjectSet<STA_calendrier_coupe>("STA_calendrier_coupe")); } }
        /// <summary>
        /// The type, field, property and string all share this lowercase spelling. Only the string
        /// ties the property to the model, so it is the one part that must not change on its own.
        /// </summary>
        public ObjectSet<sta_coupe> sta_coupe { get { return _sta_coupe ?? (_sta_coupe = CreateObjectSet<sta_coupe>("sta_coupe")); } }
        public ObjectSet<STA_coupe_europe> STA_coupe_europe { get { return _STA_coupe_europe ?? (_STA_coupe_europe = CreateObjectSet<STA_coupe_europe>("STA_coupe_europe")); } }
        public ObjectSet<STA_division_infos> STA_division_infos { get { return _STA_division_infos ?? (_STA_division_infos = CreateObjectSet<STA_division_infos>("STA_division_infos")); } }
        public ObjectSet<STA_liste_tactique> STA_liste_tactique { get { return _STA_liste_tactique ?? (_STA_liste_tactique = CreateObjectSet<STA_liste_tactique>("STA_liste_tactique")); } }
        public ObjectSet<DYN_autre_compo> DYN_autre_compo { get { return _DYN_autre_compo ?? (_DYN_autre_compo = CreateObjectSet<DYN_autre_compo>("DYN_autre_compo")); } }
        public ObjectSet<DYN_autre_tactique> DYN_autre_tactique { get { return _DYN_autre_tactique ?? (_DYN_autre_tactique = CreateObjectSet<DYN_autre_tactique>("DYN_autre_tactique")); } }
        public ObjectSet<DYN_equipe_session> DYN_equipe_session { get { return _DYN_equipe_session ?? (_DYN_equipe_session = CreateObjectSet<DYN_equipe_session>("DYN_equipe_session")); } }
        public ObjectSet<DYN_equipe_train> DYN_equipe_train { get { return _DYN_equipe_train ?? (_DYN_equipe_train = CreateObjectSet<DYN_equipe_train>("DYN_equipe_train")); } }
        public ObjectSet<STA_NCAA_conferences> STA_NCAA_conferences { get { return _STA_NCAA_conferences ?? (_STA_NCAA_conferences = CreateObjectSet<STA_NCAA_conferences>("STA_NCAA_conferences")); } }
        public ObjectSet<STA_NCAA_Universites> STA_NCAA_Universites { get { return _STA_NCAA_Universites ?? (_STA_NCAA_Universites = CreateObjectSet<STA_NCAA_Universites>("STA_NCAA_Universites")); } }
        public ObjectSet<STA_systemes_fonctionnement> STA_systemes_fonctionnement { get { return _STA_systemes_fonctionnement ?? (_STA_systemes_fonctionnement = CreateObjectSet<STA_systemes_fonctionnement>("STA_systemes_fonctionnement")); } }
        public ObjectSet<STA_tactiques> STA_tactiques { get { return _STA_tactiques ?? (_STA_tactiques = CreateObjectSet<STA_tactiques>("STA_tactiques")); } }
        /// <summary>
        /// Results of queries over this set are tracked by default, and identity is resolved by
        /// key. Reading the same row twice through one context yields the same object, and edits to
        /// it are written by the next SaveChanges.
        /// </summary>
        public ObjectSet<DYN_classement_divisions> DYN_classement_divisions { get { return _DYN_classement_divisions ?? (_DYN_classement_divisions = CreateObjectSet<DYN_classement_divisions>("DYN_classement_divisions")); } }
        public ObjectSet<DYN_interview_question_reponse> DYN_interview_question_reponse { get { return _DYN_interview_question_reponse ?? (_DYN_interview_question_reponse = CreateObjectSet<DYN_interview_question_reponse>("DYN_interview_question_reponse")); } }
        public ObjectSet<DYN_presse_journal> DYN_presse_journal { get { return _DYN_presse_journal ?? (_DYN_presse_journal = CreateObjectSet<DYN_presse_journal>("DYN_presse_journal")); } }
        public ObjectSet<DYN_resultat> DYN_resultat { get { return _DYN_resultat ?? (_DYN_resultat = CreateObjectSet<DYN_resultat>("DYN_resultat")); } }
        public ObjectSet<DYN_salle_affluence> DYN_salle_affluence { get { return _DYN_salle_affluence ?? (_DYN_salle_affluence = CreateObjectSet<DYN_salle_affluence>("DYN_salle_affluence")); } }
        public ObjectSet<DYN_classement_eurochallenge_saison_reguliere> DYN_classement_eurochallenge_saison_reguliere { get { return _DYN_classement_eurochallenge_saison_reguliere ?? (_DYN_classement_eurochallenge_saison_reguliere = CreateObjectSet<DYN_classement_eurochallenge_saison_reguliere>("DYN_classement_eurochallenge_saison_reguliere")); } }
        public ObjectSet<DYN_classement_archives> DYN_classement_archives { get { return _DYN_classement_archives ?? (_DYN_classement_archives = CreateObjectSet<DYN_classement_archives>("DYN_classement_archives")); } }
        public ObjectSet<DYN_classement_divisions_archives> DYN_classement_divisions_archives { get { return _DYN_classement_divisions_archives ?? (_DYN_classement_divisions_archives = CreateObjectSet<DYN_classement_divisions_archives>("DYN_classement_divisions_archives")); } }
        /// <summary>
        /// Removal works the same way as addition: DeleteObject on the set or on the context marks
        /// a tracked entity as Deleted, and the row is removed only when SaveChanges runs.
        /// </summary>
        public ObjectSet<DYN_classement_eurochallenge_top16> DYN_classement_eurochallenge_top16 { get { return _DYN_classement_eurochallenge_top16 ?? (_DYN_classement_eurochallenge_top16 = CreateObjectSet<DYN_classement_eurochallenge_top16>("DYN_classement_eurochallenge_top16")); } }
        public ObjectSet<DYN_classement_eurocup_saison_reguliere> DYN_classement_eurocup_saison_reguliere { get { return _DYN_classement_eurocup_saison_reguliere ?? (_DYN_classement_eurocup_saison_reguliere = CreateObjectSet<DYN_classement_eurocup_saison_reguliere>("DYN_classement_eurocup_saison_reguliere")); } }
        public ObjectSet<DYN_playoff_correspondance> DYN_playoff_correspondance { get { return _DYN_playoff_correspondance ?? (_DYN_playoff_correspondance = CreateObjectSet<DYN_playoff_correspondance>("DYN_playoff_correspondance")); } }
        public ObjectSet<DYN_classement_eurocup_top16> DYN_classement_eurocup_top16 { get { return _DYN_classement_eurocup_top16 ?? (_DYN_classement_eurocup_top16 = CreateObjectSet<DYN_classement_eurocup_top16>("DYN_classement_eurocup_top16")); } }
        public ObjectSet<DYN_classement_euroleague_saison_reguliere> DYN_classement_euroleague_saison_reguliere { get { return _DYN_classement_euroleague_saison_reguliere ?? (_DYN_classement_euroleague_saison_reguliere = CreateObjectSet<DYN_classement_euroleague_saison_reguliere>("DYN_classement_euroleague_saison_reguliere")); } }
        public ObjectSet<DYN_classement_euroleague_top16> DYN_classement_euroleague_top16 { get { return _DYN_classement_euroleague_top16 ?? (_DYN_classement_euroleague_top16 = CreateObjectSet<DYN_classement_euroleague_top16>("DYN_classement_euroleague_top16")); } }
        public ObjectSet<DYN_classement_final> DYN_classement_final { get { return _DYN_classement_final ?? (_DYN_classement_final = CreateObjectSet<DYN_classement_final>("DYN_classement_final")); } }
        /// <summary>
        /// These two sets carry no prefix, unlike their neighbours. Their getters use the same lazy
        /// pattern, and the name strings repeat the names exactly as written here.
        /// </summary>
        public ObjectSet<avancement_championnat> avancement_championnat { get { return _avancement_championnat ?? (_avancement_championnat = CreateObjectSet<avancement_championnat>("avancement_championnat")); } }
        public ObjectSet<avancement_coupe> avancement_coupe { get { return _avancement_coupe ?? (_avancement_coupe = CreateObjectSet<avancement_coupe>("avancement_coupe")); } }
        public ObjectSet<DYN_recompenses> DYN_recompenses { get { return _DYN_recompenses ?? (_DYN_recompenses = CreateObjectSet<DYN_recompenses>("DYN_recompenses")); } }
        public ObjectSet<DYN_date> DYN_date { get { return _DYN_date ?? (_DYN_date = CreateObjectSet<DYN_date>("DYN_date")); } }
        public ObjectSet<DYN_qualifie_coupe_europe> DYN_qualifie_coupe_europe { get { return _DYN_qualifie_coupe_europe ?? (_DYN_qualifie_coupe_europe = CreateObjectSet<DYN_qualifie_coupe_europe>("DYN_qualifie_coupe_europe")); } }
        public ObjectSet<DYN_eurochallenge_final4> DYN_eurochallenge_final4 { get { return _DYN_eurochallenge_final4 ?? (_DYN_eurochallenge_final4 = CreateObjectSet<DYN_eurochallenge_final4>("DYN_eurochallenge_final4")); } }
        public ObjectSet<DYN_salle> DYN_salle { get { return _DYN_salle ?? (_DYN_salle = CreateObjectSet<DYN_salle>("DYN_salle")); } }
        public ObjectSet<DYN_stat_archives> DYN_stat_archives { get { return _DYN_stat_archives ?? (_DYN_stat_archives = CreateObjectSet<DYN_stat_archives>("DYN_stat_archives")); } }
        /// <summary>
        /// Attach on this set puts an existing, detached entity into the context as Unchanged
        /// without querying the database. Its key must already be set, and its later edits are
        /// saved as updates rather than inserts.
        /// </summary>
        public ObjectSet<DYN_stat_equipe_moyenne> DYN_stat_equipe_moyenne { get { return _DYN_stat_equipe_moyenne ?? (_DYN_stat_equipe_moyenne = CreateObjectSet<DYN_stat_equipe_moyenne>("DYN_stat_equipe_moyenne")); } }
        public ObjectSet<DYN_historique_blessure> DYN_historique_blessure { get { return _DYN_historique_blessure ?? (_DYN_historique_blessure = CreateObjectSet<DYN_historique_blessure>("DYN_historique_blessure")); } }
        public ObjectSet<DYN_joueur_fatigue> DYN_joueur_fatigue { get { return _DYN_joueur_fatigue ?? (_DYN_joueur_fatigue = CreateObjectSet<DYN_joueur_fatigue>("DYN_joueur_fatigue")); } }
        public ObjectSet<DYN_joueur_forme> DYN_joueur_forme { get { return _DYN_joueur_forme ?? (_DYN_joueur_forme = CreateObjectSet<DYN_joueur_forme>("DYN_joueur_forme")); } }
        public ObjectSet<DYN_joueur_moral> DYN_joueur_moral { get { return _DYN_joueur_moral ?? (_DYN_joueur_moral = CreateObjectSet<DYN_joueur_moral>("DYN_joueur_moral")); } }
        /// <summary>
        /// A caller may keep the returned set in a local variable, since the getter would return
        /// that same object anyway. The set stays usable only as long as this context is not
        /// disposed.
        /// </summary>
        public ObjectSet<DYN_stat> DYN_stat { get { return _DYN_stat ?? (_DYN_stat = CreateObjectSet<DYN_stat>("DYN_stat")); } }
        public ObjectSet<DYN_composition> DYN_composition { get { return _DYN_composition ?? (_DYN_composition = CreateObjectSet<DYN_composition>("DYN_composition")); } }
        public ObjectSet<DYN_joueur_affichage_notes> DYN_joueur_affichage_notes { get { return _DYN_joueur_affichage_notes ?? (_DYN_joueur_affichage_notes = CreateObjectSet<DYN_joueur_affichage_notes>("DYN_joueur_affichage_notes")); } }
        public ObjectSet<DYN_contrat> DYN_contrat { get { return _DYN_contrat ?? (_DYN_contrat = CreateObjectSet<DYN_contrat>("DYN_contrat")); } }
        public ObjectSet<DYN_joueur> DYN_joueur { get { return _DYN_joueur ?? (_DYN_joueur = CreateObjectSet<DYN_joueur>("DYN_joueur")); } }
        public ObjectSet<DYN_draft_joueurs_inscrits> DYN_draft_joueurs_inscrits { get { return _DYN_draft_joueurs_inscrits ?? (_DYN_draft_joueurs_inscrits = CreateObjectSet<DYN_draft_joueurs_inscrits>("DYN_draft_joueurs_inscrits")); } }
        public ObjectSet<DYN_draft_pick> DYN_draft_pick { get { return _DYN_draft_pick ?? (_DYN_draft_pick = CreateObjectSet<DYN_draft_pick>("DYN_draft_pick")); } }
        public ObjectSet<DYN_classement> DYN_classement { get { return _DYN_classement ?? (_DYN_classement = CreateObjectSet<DYN_classement>("DYN_classement")); } }
        public ObjectSet<DYN_presse_article> DYN_presse_article { get { return _DYN_presse_article ?? (_DYN_presse_article = CreateObjectSet<DYN_presse_article>("DYN_presse_article")); } }
        public ObjectSet<DYN_trade> DYN_trade { get { return _DYN_trade ?? (_DYN_trade = CreateObjectSet<DYN_trade>("DYN_trade")); } }
        public ObjectSet<DYN_trade_joueur> DYN_trade_joueur { get { return _DYN_trade_joueur ?? (_DYN_trade_joueur = CreateObjectSet<DYN_trade_joueur>("DYN_trade_joueur")); } }
        public ObjectSet<DYN_trophe> DYN_trophe { get { return _DYN_trophe ?? (_DYN_trophe = CreateObjectSet<DYN_trophe>("DYN_trophe")); } }
        public ObjectSet<DYN_interview> DYN_interview { get { return _DYN_interview ?? (_DYN_interview = CreateObjectSet<DYN_interview>("DYN_interview")); } }
        /// <summary>
        /// Last set property. A new entity set needs a field, a property and an AddTo method added
        /// together, with the same name string in the getter and the AddTo body, to keep the
        /// pattern used here.
        /// </summary>
        public ObjectSet<DYN_championnat> DYN_championnat { get { return _DYN_championnat ?? (_DYN_championnat = CreateObjectSet<DYN_championnat>("DYN_championnat")); } }

        /// <summary>
        /// AddObject places the entity into the context in the Added state under the named set;
        /// nothing reaches the database until SaveChanges. Calling this is the same as calling
        /// AddObject on the ObjectSet returned by the matching property. A null argument makes the
        /// base method throw ArgumentNullException.
        /// </summary>
        public void AddToDYN_actualite_ligue(DYN_actualite_ligue dYN_actualite_ligue) { AddObject("DYN_actualite_ligue", dYN_actualite_ligue); }
        public void AddToDYN_banque(DYN_banque dYN_banque) { AddObject("DYN_banque", dYN_banque); }
        public void AddToDYN_calendrier(DYN_calendrier dYN_calendrier) { AddObject("DYN_calendrier", dYN_calendrier); }
        public void AddToDYN_coach(DYN_coach dYN_coach) { AddObject("DYN_coach", dYN_coach); }
        public void AddToDYN_contrat_coach(DYN_contrat_coach dYN_contrat_coach) { AddObject("DYN_contrat_coach", dYN_contrat_coach); }
        /// <summary>
        /// AddObject also brings in related entities reachable from the given object that this
        /// context is not yet tracking, marking them Added as well. Linking a new team to other new
        /// objects and adding only the team therefore still inserts all of them on SaveChanges.
        /// </summary>
        public void AddToDYN_equipe(DYN_equipe dYN_equipe) { AddObject("DYN_equipe", dYN_equipe); }
        public void AddToDYN_eurochallenge_playoffs(DYN_eurochallenge_playoffs dYN_eurochallenge_playoffs) { AddObject("DYN_eurochallenge_playoffs", dYN_eurochallenge_playoffs); }
        public void AddToDYN_eurochallenge_saison_reguliere(DYN_eurochallenge_saison_reguliere dYN_eurochallenge_saison_reguliere) { AddObject("DYN_eurochallenge_saison_reguliere", dYN_eurochallenge_saison_reguliere); }
        public void AddToDYN_eurochallenge_top16(DYN_eurochallenge_top16 dYN_eurochallenge_top16) { AddObject("DYN_eurochallenge_top16", dYN_eurochallenge_top16); }
        public void AddToDYN_eurocup_playoffs(DYN_eurocup_playoffs dYN_eurocup_playoffs) { AddObject("DYN_eurocup_playoffs", dYN_eurocup_playoffs); }
        public void AddToDYN_eurocup_saison_reguliere(DYN_eurocup_saison_reguliere dYN_eurocup_saison_reguliere) { AddObject("DYN_eurocup_saison_reguliere", dYN_eurocup_saison_reguliere); }
        public void AddToDYN_eurocup_top16(DYN_eurocup_top16 dYN_eurocup_top16) { AddObject("DYN_eurocup_top16", dYN_eurocup_top16); }
        public void AddToDYN_euroleague_final4(DYN_euroleague_final4 dYN_euroleague_final4) { AddObject("DYN_euroleague_final4", dYN_euroleague_final4); }
        public void AddToDYN_euroleague_playoffs(DYN_euroleague_playoffs dYN_euroleague_playoffs) { AddObject("DYN_euroleague_playoffs", dYN_euroleague_playoffs); }
        public void AddToDYN_euroleague_preliminaire(DYN_euroleague_preliminaire dYN_euroleague_preliminaire) { AddObject("DYN_euroleague_preliminaire", dYN_euroleague_preliminaire); }
        public void AddToDYN_euroleague_saison_reguliere(DYN_euroleague_saison_reguliere dYN_euroleague_saison_reguliere) { AddObject("DYN_euroleague_saison_reguliere", dYN_euroleague_saison_reguliere); }
        public void AddToDYN_euroleague_top16(DYN_euroleague_top16 dYN_euroleague_top16) { AddObject("DYN_euroleague_top16", dYN_euroleague_top16); }
        public void AddToDYN_evenement(DYN_evenement dYN_evenement) { AddObject("DYN_evenement", dYN_evenement); }
        public void AddToDYN_info_ligue(DYN_info_ligue dYN_info_ligue) { AddObject("DYN_info_ligue", dYN_info_ligue); }
        public void AddToDYN_messages(DYN_messages dYN_messages) { AddObject("DYN_messages", dYN_messages); }
        public void AddToDYN_objectifs(DYN_objectifs dYN_objectifs) { AddObject("DYN_objectifs", dYN_objectifs); }
        public void AddToDYN_observer(DYN_observer dYN_observer) { AddObject("DYN_observer", dYN_observer); }
        public void AddToDYN_pays(DYN_pays dYN_pays) { AddObject("DYN_pays", dYN_pays); }
        public void AddToDYN_pret(DYN_pret dYN_pret) { AddObject("DYN_pret", dYN_pret); }
        public void AddToDYN_raccourci(DYN_raccourci dYN_raccourci) { AddObject("DYN_raccourci", dYN_raccourci); }
        public void AddToDYN_rapport_espoir(DYN_rapport_espoir dYN_rapport_espoir) { AddObject("DYN_rapport_espoir", dYN_rapport_espoir); }
        public void AddToDYN_satisfaction(DYN_satisfaction dYN_satisfaction) { AddObject("DYN_satisfaction", dYN_satisfaction); }
        public void AddToDYN_scenario(DYN_scenario dYN_scenario) { AddObject("DYN_scenario", dYN_scenario); }
        public void AddToDYN_systemes(DYN_systemes dYN_systemes) { AddObject("DYN_systemes", dYN_systemes); }
        public void AddToDYN_transfert(DYN_transfert dYN_transfert) { AddObject("DYN_transfert", dYN_transfert); }
        public void AddToSTA_blessure(STA_blessure sTA_blessure) { AddObject("STA_blessure", sTA_blessure); }
        public void AddToSTA_calendrier_coupe(STA_calendrier_coupe sTA_calendrier_coupe) { AddObject("STA_calendrier_coupe", sTA_calendrier_coupe); }
        /// <summary>
        /// The parameter shares its type's name. Inside the body the identifier refers to the
        /// parameter, which is the object that gets added; the method name keeps the lowercase set
        /// name after AddTo.
        /// </summary>
        public void AddTosta_coupe(sta_coupe sta_coupe) { AddObject("sta_coupe", sta_coupe); }
        public void AddToSTA_coupe_europe(STA_coupe_europe sTA_coupe_europe) { AddObject("STA_coupe_europe", sTA_coupe_europe); }
        public void AddToSTA_division_infos(STA_division_infos sTA_division_infos) { AddObject("STA_division_infos", sTA_division_infos); }
        public void AddToSTA_liste_tactique(STA_liste_tactique sTA_liste_tactique) { AddObject("STA_liste_tactique", sTA_liste_tactique); }
        public void AddToDYN_autre_compo(DYN_autre_compo dYN_autre_compo) { AddObject("DYN_autre_compo", dYN_autre_compo); }
        public void AddToDYN_autre_tactique(DYN_autre_tactique dYN_autre_tactique) { AddObject("DYN_autre_tactique", dYN_autre_tactique); }
        public void AddToDYN_equipe_session(DYN_equipe_session dYN_equipe_session) { AddObject("DYN_equipe_session", dYN_equipe_session); }
        public void AddToDYN_equipe_train(DYN_equipe_train dYN_equipe_train) { AddObject("DYN_equipe_train", dYN_equipe_train); }
        public void AddToSTA_NCAA_conferences(STA_NCAA_conferences sTA_NCAA_conferences) { AddObject("STA_NCAA_conferences", sTA_NCAA_conferences); }
        public void AddToSTA_NCAA_Universites(STA_NCAA_Universites sTA_NCAA_Universites) { AddObject("STA_NCAA_Universites", sTA_NCAA_Universites); }
        public void AddToSTA_systemes_fonctionnement(STA_systemes_fonctionnement sTA_systemes_fonctionnement) { AddObject("STA_systemes_fonctionnement", sTA_systemes_fonctionnement); }
        public void AddToSTA_tactiques(STA_tactiques sTA_tactiques) { AddObject("STA_tactiques", sTA_tactiques); }
        public void AddToDYN_classement_divisions(DYN_classement_divisions dYN_classement_divisions) { AddObject("DYN_classement_divisions", dYN_classement_divisions); }
        public void AddToDYN_interview_question_reponse(DYN_interview_question_reponse dYN_interview_question_reponse) { AddObject("DYN_interview_question_reponse", dYN_interview_question_reponse); }
        public void AddToDYN_presse_journal(DYN_presse_journal dYN_presse_journal) { AddObject("DYN_presse_journal", dYN_presse_journal); }
        /// <summary>
        /// Until SaveChanges, an added entity carries a temporary key. Store-generated key values
        /// are copied into the entity when the insert succeeds, so code that needs the new row's
        /// key must read it after saving.
        /// </summary>
        public void AddToDYN_resultat(DYN_resultat dYN_resultat) { AddObject("DYN_resultat", dYN_resultat); }
        public void AddToDYN_salle_affluence(DYN_salle_affluence dYN_salle_affluence) { AddObject("DYN_salle_affluence", dYN_salle_affluence); }
        public void AddToDYN_classement_eurochallenge_saison_reguliere(DYN_classement_eurochallenge_saison_reguliere dYN_classement_eurochallenge_saison_reguliere) { AddObject("DYN_classement_eurochallenge_saison_reguliere", dYN_classement_eurochallenge_saison_reguliere); }
        public void AddToDYN_classement_archives(DYN_classement_archives dYN_classement_archives) { AddObject("DYN_classement_archives", dYN_classement_archives); }
        public void AddToDYN_classement_divisions_archives(DYN_classement_divisions_archives dYN_classement_divisions_archives) { AddObject("DYN_classement_divisions_archives", dYN_classement_divisions_archives); }
        public void AddToDYN_classement_eurochallenge_top16(DYN_classement_eurochallenge_top16 dYN_classement_eurochallenge_top16) { AddObject("DYN_classement_eurochallenge_top16", dYN_classement_eurochallenge_top16); }
        public void AddToDYN_classement_eurocup_saison_reguliere(DYN_classement_eurocup_saison_reguliere dYN_classement_eurocup_saison_reguliere) { AddObject("DYN_classement_eurocup_saison_reguliere", dYN_classement_eurocup_saison_reguliere); }
        public void AddToDYN_playoff_correspondance(DYN_playoff_correspondance dYN_playoff_correspondance) { AddObject("DYN_playoff_correspondance", dYN_playoff_correspondance); }
        public void AddToDYN_classement_eurocup_top16(DYN_classement_eurocup_top16 dYN_classement_eurocup_top16) { AddObject("DYN_classement_eurocup_top16", dYN_classement_eurocup_top16); }
        public void AddToDYN_classement_euroleague_saison_reguliere(DYN_classement_euroleague_saison_reguliere dYN_classement_euroleague_saison_reguliere) { AddObject("DYN_classement_euroleague_saison_reguliere", dYN_classement_euroleague_saison_reguliere); }
        public void AddToDYN_classement_euroleague_top16(DYN_classement_euroleague_top16 dYN_classement_euroleague_top16) { AddObject("DYN_classement_euroleague_top16", dYN_classement_euroleague_top16); }
        public void AddToDYN_classement_final(DYN_classement_final dYN_classement_final) { AddObject("DYN_classement_final", dYN_classement_final); }
        /// <summary>
        /// As with sta_coupe, the parameter is named like its type, and the call adds the parameter
        /// object under the unprefixed set name.
        /// </summary>
        public void AddToavancement_championnat(avancement_championnat avancement_championnat) { AddObject("avancement_championnat", avancement_championnat); }
        public void AddToavancement_coupe(avancement_coupe avancement_coupe) { AddObject("avancement_coupe", avancement_coupe); }
        public void AddToDYN_recompenses(DYN_recompenses dYN_recompenses) { AddObject("DYN_recompenses", dYN_recompenses); }
        public void AddToDYN_date(DYN_date dYN_date) { AddObject("DYN_date", dYN_date); }
        public void AddToDYN_qualifie_coupe_europe(DYN_qualifie_coupe_europe dYN_qualifie_coupe_europe) { AddObject("DYN_qualifie_coupe_europe", dYN_qualifie_coupe_europe); }
        public void AddToDYN_eurochallenge_final4(DYN_eurochallenge_final4 dYN_eurochallenge_final4) { AddObject("DYN_eurochallenge_final4", dYN_eurochallenge_final4); }
        public void AddToDYN_salle(DYN_salle dYN_salle) { AddObject("DYN_salle", dYN_salle); }
        public void AddToDYN_stat_archives(DYN_stat_archives dYN_stat_archives) { AddObject("DYN_stat_archives", dYN_stat_archives); }
        public void AddToDYN_stat_equipe_moyenne(DYN_stat_equipe_moyenne dYN_stat_equipe_moyenne) { AddObject("DYN_stat_equipe_moyenne", dYN_stat_equipe_moyenne); }
        public void AddToDYN_historique_blessure(DYN_historique_blessure dYN_historique_blessure) { AddObject("DYN_historique_blessure", dYN_historique_blessure); }
        public void AddToDYN_joueur_fatigue(DYN_joueur_fatigue dYN_joueur_fatigue) { AddObject("DYN_joueur_fatigue", dYN_joueur_fatigue); }
        public void AddToDYN_joueur_forme(DYN_joueur_forme dYN_joueur_forme) { AddObject("DYN_joueur_forme", dYN_joueur_forme); }
        public void AddToDYN_joueur_moral(DYN_joueur_moral dYN_joueur_moral) { AddObject("DYN_joueur_moral", dYN_joueur_moral); }
        public void AddToDYN_stat(DYN_stat dYN_stat) { AddObject("DYN_stat", dYN_stat); }
        public void AddToDYN_composition(DYN_composition dYN_composition) { AddObject("DYN_composition", dYN_composition); }
        public void AddToDYN_joueur_affichage_notes(DYN_joueur_affichage_notes dYN_joueur_affichage_notes) { AddObject("DYN_joueur_affichage_notes", dYN_joueur_affichage_notes); }
        public void AddToDYN_contrat(DYN_contrat dYN_contrat) { AddObject("DYN_contrat", dYN_contrat); }
        /// <summary>
        /// Adding the same new object twice through one context does not create a second pending
        /// insert, because the context already tracks it as Added. Separate new objects with equal
        /// values do become separate inserts.
        /// </summary>
        public void AddToDYN_joueur(DYN_joueur dYN_joueur) { AddObject("DYN_joueur", dYN_joueur); }
        public void AddToDYN_draft_joueurs_inscrits(DYN_draft_joueurs_inscrits dYN_draft_joueurs_inscrits) { AddObject("DYN_draft_joueurs_inscrits", dYN_draft_joueurs_inscrits); }
        public void AddToDYN_draft_pick(DYN_draft_pick dYN_draft_pick) { AddObject("DYN_draft_pick", dYN_draft_pick); }
        public void AddToDYN_classement(DYN_classement dYN_classement) { AddObject("DYN_classement", dYN_classement); }
        public void AddToDYN_presse_article(DYN_presse_article dYN_presse_article) { AddObject("DYN_presse_article", dYN_presse_article); }
        public void AddToDYN_trade(DYN_trade dYN_trade) { AddObject("DYN_trade", dYN_trade); }
        public void AddToDYN_trade_joueur(DYN_trade_joueur dYN_trade_joueur) { AddObject("DYN_trade_joueur", dYN_trade_joueur); }
        public void AddToDYN_trophe(DYN_trophe dYN_trophe) { AddObject("DYN_trophe", dYN_trophe); }
        public void AddToDYN_interview(DYN_interview dYN_interview) { AddObject("DYN_interview", dYN_interview); }
        /// <summary>
        /// Last AddTo method. Like the others, it returns nothing and does no validation of its
        /// own. If SaveChanges later fails, the added objects stay in the Added state in this
        /// context, so calling SaveChanges again on the same instance retries their inserts.
        /// </summary>
        public void AddToDYN_championnat(DYN_championnat dYN_championnat) { AddObject("DYN_championnat", dYN_championnat); }
    }
}
