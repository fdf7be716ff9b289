-- BM_Database.sql: schema and seed data of the game database template (database\BM_Database.sdf).
-- new_partie copies the template into the save folder; every table and column the code uses is here,
-- EF tables with their columns in the order of the entity classes' properties (WELVIVO).
-- The schema and the seed's rows are written in SQL Server Compact 4.0's SQL, the rows made in bulk or from them
-- at the end in SQLite's. The build (stubs/System.Data.SqlServerCe/SqlCeDatabases.targets) runs it through sqlite3,
-- the storage of the SQL CE stand-in, turning "INT IDENTITY(1,1) PRIMARY KEY" into SQLite's "INTEGER PRIMARY
-- KEY". Dates are stored as 'yyyy-MM-dd HH:mm:ss', as the stand-in writes them.

CREATE TABLE avancement_championnat (
    id_championnat INT,
    avancement INT,
    id INT IDENTITY(1,1) PRIMARY KEY
);

CREATE TABLE avancement_coupe (
    id_pays INT,
    nb_tour INT,
    id INT IDENTITY(1,1) PRIMARY KEY
);

CREATE TABLE DYN_actualite_ligue (
    id INT NOT NULL PRIMARY KEY,
    ligue_id INT,
    type INT,
    info1 INT,
    info2 INT,
    info3 INT,
    date DATETIME
);

CREATE TABLE DYN_autre_compo (
    id_equipe INT NOT NULL,
    match_id INT NOT NULL,
    joueur_id INT NOT NULL,
    poste NVARCHAR(100) NOT NULL
);

CREATE TABLE DYN_autre_tactique (
    match_id INT NOT NULL,
    equipe_id INT NOT NULL,
    possession INT NOT NULL,
    formation INT NOT NULL,
    systeme INT NOT NULL,
    tir INT NOT NULL
);

CREATE TABLE DYN_banque (
    id_equipe INT,
    type INT,
    prix BIGINT,
    jour INT,
    mois INT,
    annee INT,
    fait INT,
    id INT IDENTITY(1,1) PRIMARY KEY
);

-- DYN_budget: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_budget (
    id_equipe INT,
    saison INT,
    sponsoring BIGINT,
    sponsoring_collectivite BIGINT,
    subventions BIGINT,
    droits_tv BIGINT,
    masse_salariale BIGINT
);

-- DYN_budget_mois: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_budget_mois (
    id_equipe INT,
    mois INT,
    annee INT,
    budget BIGINT
);

CREATE TABLE DYN_calendrier (
    competition_id INT,
    equipe_home INT,
    equipe_away INT,
    date DATETIME,
    pays_id INT,
    match_id INT IDENTITY(1,1) PRIMARY KEY,
    attente_home NVARCHAR(100),
    attente_away NVARCHAR(100),
    coupe INT,
    journe INT,
    archives INT,
    type INT
);

-- DYN_centre_formation: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_centre_formation (
    id_equipe INT,
    argent BIGINT
);

CREATE TABLE DYN_championnat (
    id INT NOT NULL PRIMARY KEY,
    championnat_pays INT NOT NULL,
    nom_ligue NVARCHAR(100) NOT NULL,
    abreviation_championnat NVARCHAR(100) NOT NULL,
    nom_championnat NVARCHAR(100) NOT NULL,
    division INT NOT NULL,
    creation INT,
    president NVARCHAR(100),
    abreviation_logo NVARCHAR(100),
    sous_ligue INT,
    joue INT,
    reputation INT,
    sexe INT,
    type INT,
    fake_name NVARCHAR(100)
);

CREATE TABLE DYN_classement (
    id_equipe INT NOT NULL,
    id_champ INT NOT NULL,
    position INT NOT NULL,
    victoire INT NOT NULL,
    defaite INT NOT NULL,
    points INT NOT NULL,
    PRIMARY KEY (id_equipe, id_champ)
);

CREATE TABLE DYN_classement_archives (
    id_equipe INT NOT NULL,
    id_champ INT NOT NULL,
    position INT,
    victoire INT,
    defaite INT,
    points INT,
    annee_debut INT NOT NULL
);

CREATE TABLE DYN_classement_divisions (
    idl INT NOT NULL,
    idt INT NOT NULL,
    position_div INT,
    position_conf INT,
    victoire INT,
    defaite INT,
    points INT,
    division INT,
    conf INT
);

CREATE TABLE DYN_classement_divisions_archives (
    idl INT NOT NULL,
    idt INT NOT NULL,
    position_div INT,
    position_conf INT,
    victoire INT,
    defaite INT,
    points INT,
    division INT,
    conf INT,
    annee_debut INT NOT NULL
);

CREATE TABLE DYN_classement_eurochallenge_saison_reguliere (
    idl INT,
    idt INT,
    position INT,
    victoire INT,
    defaite INT,
    points INT,
    groupe INT,
    annee INT,
    id INT IDENTITY(1,1) PRIMARY KEY
);

CREATE TABLE DYN_classement_eurochallenge_top16 (
    idl INT NOT NULL,
    idt INT NOT NULL,
    position INT,
    victoire INT,
    defaite INT,
    points INT,
    groupe INT,
    annee INT NOT NULL
);

CREATE TABLE DYN_classement_eurocup_saison_reguliere (
    idl INT NOT NULL,
    idt INT NOT NULL,
    position INT,
    victoire INT,
    defaite INT,
    points INT,
    groupe SMALLINT,
    annee NVARCHAR(100) NOT NULL
);

CREATE TABLE DYN_classement_eurocup_top16 (
    idl INT NOT NULL,
    idt INT NOT NULL,
    position INT,
    victoire INT,
    defaite INT,
    points INT,
    groupe SMALLINT,
    annee INT NOT NULL
);

CREATE TABLE DYN_classement_euroleague_saison_reguliere (
    idl INT NOT NULL,
    idt INT NOT NULL,
    position INT,
    victoire INT,
    defaite INT,
    points INT,
    groupe SMALLINT,
    annee INT NOT NULL
);

CREATE TABLE DYN_classement_euroleague_top16 (
    idl INT NOT NULL,
    idt INT NOT NULL,
    position INT,
    victoire INT,
    defaite INT,
    points INT,
    groupe SMALLINT,
    annee INT NOT NULL
);

CREATE TABLE DYN_classement_final (
    id_champ INT NOT NULL,
    id_equipe INT NOT NULL,
    position INT,
    annee_debut_championnat INT NOT NULL
);

CREATE TABLE DYN_coach (
    nom NVARCHAR(100),
    prenom NVARCHAR(100),
    jour_naissance INT,
    mois_naissance INT,
    annee_naissance INT,
    age INT,
    nationalite_id INT,
    equipe_id INT,
    type_jeu INT,
    attribut_mental INT,
    attribut_formation INT,
    attribut_experience INT,
    attribut_coaching INT,
    attribut_entrainement INT,
    attribut_sang_froid INT,
    attribut_controle_user INT,
    id_coach INT NOT NULL PRIMARY KEY,
    sexe INT
);

CREATE TABLE DYN_composition (
    id INT,
    id_joueur INT,
    poste INT NOT NULL,
    id_equipe INT,
    tactique INT,
    i INT IDENTITY(1,1) PRIMARY KEY
);

CREATE TABLE DYN_contrat (
    id_joueur INT NOT NULL,
    id_equipe INT NOT NULL,
    duree FLOAT NOT NULL,
    debut_jour INT NOT NULL,
    debut_mois INT NOT NULL,
    debut_annee INT NOT NULL,
    fin_jour INT NOT NULL,
    fin_mois INT NOT NULL,
    fin_annee INT NOT NULL,
    salaire INT NOT NULL,
    voiture SMALLINT NOT NULL,
    logement SMALLINT NOT NULL,
    statut INT NOT NULL,
    responsabilite INT NOT NULL,
    promesse INT NOT NULL,
    accepte SMALLINT NOT NULL,
    emission_jour INT NOT NULL,
    emission_mois INT NOT NULL,
    emission_annee INT NOT NULL,
    prime INT NOT NULL,
    victoire_championnat INT NOT NULL,
    victoire_coupe INT NOT NULL,
    clause_liberatoire BIGINT NOT NULL,
    liberation_non_qualification_europe INT NOT NULL,
    liberation_relegation INT NOT NULL,
    augmentation_annuelle INT NOT NULL,
    id INT IDENTITY(1,1) PRIMARY KEY
);

CREATE TABLE DYN_contrat_coach (
    id_coach INT,
    id_equipe INT,
    duree INT,
    debut_jour INT,
    debut_mois INT,
    debut_annee INT,
    fin_jour INT,
    fin_mois INT,
    fin_annee INT,
    salaire INT,
    accepte INT,
    emission_jour INT,
    emission_mois INT,
    emission_annee INT,
    prime INT,
    victoire_championnat INT,
    victoire_coupe INT,
    id INT IDENTITY(1,1) PRIMARY KEY
);

-- DYN_contrat_espoir: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_contrat_espoir (
    id_joueur INT,
    id_equipe INT,
    duree INT,
    debut_jour INT,
    debut_mois INT,
    debut_annee INT,
    fin_jour INT,
    fin_mois INT,
    fin_annee INT,
    salaire INT,
    voiture INT,
    logement INT,
    statut INT,
    responsabilite INT,
    promesse INT,
    accepte INT,
    emission_jour INT,
    emission_mois INT,
    emission_annee INT,
    prime INT,
    victoire_championnat INT,
    victoire_coupe INT,
    clause_liberatoire INT,
    liberation_non_qualification_europe INT,
    liberation_relegation INT,
    augmentation_annuelle INT
);

CREATE TABLE DYN_date (
    date_jour INT NOT NULL,
    date_mois INT NOT NULL,
    date_annee INT NOT NULL
);

CREATE TABLE DYN_draft_joueurs_inscrits (
    id_joueur INT NOT NULL,
    annee INT NOT NULL,
    id_championnat INT NOT NULL
);

CREATE TABLE DYN_draft_pick (
    id INT IDENTITY(1,1) PRIMARY KEY,
    idt INT,
    tour INT,
    annee INT,
    position INT,
    idt_initiale INT,
    joueur_choisi INT,
    id_championnat INT
);

CREATE TABLE DYN_equipe (
    championnat_id INT,
    id_equipe INT NOT NULL PRIMARY KEY,
    nom_equipe NVARCHAR(100),
    nom_court_equipe NVARCHAR(100),
    creation INT,
    budget BIGINT,
    president NVARCHAR(100),
    masse_salariale BIGINT,
    abrev_logo NVARCHAR(100),
    abrev_nom NVARCHAR(100),
    DYN_valeur INT,
    pays_id INT,
    ville NVARCHAR(100),
    type_jeu INT,
    joue INT,
    couleur_home INT,
    couleur_away INT,
    ennemie_1 INT,
    ennemie_2 INT,
    historique NVARCHAR(4000),
    supporter INT,
    renomee INT,
    cohesion INT,
    renomee_mondiale INT,
    capacite_salle INT,
    type INT,
    sexe INT
);

CREATE TABLE DYN_equipe_session (
    session_id INT NOT NULL,
    joueur_id INT NOT NULL,
    type INT NOT NULL,
    intensite INT NOT NULL,
    date_annee INT,
    date_mois INT,
    date_jour INT,
    heure INT
);

CREATE TABLE DYN_equipe_train (
    equipe_id INT NOT NULL,
    type INT NOT NULL,
    quand_jour INT NOT NULL,
    quand_mois INT NOT NULL,
    quand_annee INT NOT NULL,
    autre INT NOT NULL,
    heure INT NOT NULL,
    autre2 INT
);

-- DYN_equipes_systemes: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_equipes_systemes (
    id_equipe INT,
    id_systeme INT,
    apprentissage INT
);

CREATE TABLE DYN_eurochallenge_final4 (
    id INT IDENTITY(1,1) PRIMARY KEY,
    id_match INT,
    tour INT,
    annee INT
);

CREATE TABLE DYN_eurochallenge_playoffs (
    id INT IDENTITY(1,1) PRIMARY KEY,
    id_match INT,
    match INT,
    match_nb INT,
    annee INT
);

CREATE TABLE DYN_eurochallenge_saison_reguliere (
    id INT IDENTITY(1,1) PRIMARY KEY,
    id_match INT,
    groupe INT,
    annee INT
);

CREATE TABLE DYN_eurochallenge_top16 (
    id INT IDENTITY(1,1) PRIMARY KEY,
    id_match INT,
    groupe INT,
    annee INT
);

CREATE TABLE DYN_eurocup_playoffs (
    id INT IDENTITY(1,1) PRIMARY KEY,
    id_match INT,
    match INT,
    match_nb INT,
    annee INT,
    tour INT
);

CREATE TABLE DYN_eurocup_saison_reguliere (
    id INT IDENTITY(1,1) PRIMARY KEY,
    id_match INT,
    groupe SMALLINT,
    annee INT
);

CREATE TABLE DYN_eurocup_top16 (
    id INT IDENTITY(1,1) PRIMARY KEY,
    id_match INT,
    groupe SMALLINT,
    annee INT
);

CREATE TABLE DYN_euroleague_final4 (
    id INT NOT NULL PRIMARY KEY,
    id_match INT,
    tour INT,
    annee INT
);

CREATE TABLE DYN_euroleague_playoffs (
    id INT NOT NULL PRIMARY KEY,
    id_match INT,
    match INT,
    match_nb INT,
    annee INT
);

CREATE TABLE DYN_euroleague_preliminaire (
    id INT NOT NULL PRIMARY KEY,
    id_match INT,
    tour SMALLINT,
    serie_nb SMALLINT,
    annee INT
);

CREATE TABLE DYN_euroleague_saison_reguliere (
    id INT NOT NULL PRIMARY KEY,
    id_match INT,
    groupe INT,
    annee INT
);

CREATE TABLE DYN_euroleague_top16 (
    id INT NOT NULL PRIMARY KEY,
    id_match INT,
    groupe SMALLINT,
    annee INT
);

CREATE TABLE DYN_evenement (
    date_jour INT,
    date_mois INT,
    date_annee INT,
    fonction NVARCHAR(100),
    id INT IDENTITY(1,1) PRIMARY KEY,
    arg_id INT,
    arg_id2 INT,
    arg_id3 INT,
    arg_id4 INT,
    arg_id5 INT,
    arg_id6 INT,
    arg_id7 INT,
    arg_id8 INT,
    arg_id9 INT,
    arg_id10 NVARCHAR(100)
);

-- DYN_formation: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_formation (
    id_equipe INT,
    formation INT
);

CREATE TABLE DYN_historique_blessure (
    id INT IDENTITY(1,1) PRIMARY KEY,
    idj INT,
    date DATETIME,
    duree INT,
    type INT
);

CREATE TABLE DYN_info_ligue (
    ligue_id INT,
    type INT,
    date DATETIME,
    info1 INT,
    info2 INT,
    info3 INT,
    info4 INT,
    info5 INT,
    info6 INT,
    info7 INT,
    info8 INT,
    info9 INT,
    info_id INT IDENTITY(1,1) PRIMARY KEY
);

CREATE TABLE DYN_interview (
    id_interview INT IDENTITY(1,1) PRIMARY KEY,
    type_interview NVARCHAR(100),
    id_article INT,
    id_coach INT,
    id_joueur INT,
    date DATETIME,
    id_match INT,
    id_titre_interview NVARCHAR(100),
    info1 INT,
    info2 INT,
    info3 INT,
    info4 INT
);

CREATE TABLE DYN_interview_question_reponse (
    id_question_reponse INT IDENTITY(1,1) PRIMARY KEY,
    id_interview INT,
    id_question NVARCHAR(100),
    id_reponse NVARCHAR(100),
    info1 INT,
    info2 INT,
    info3 INT,
    info4 INT
);

CREATE TABLE DYN_joueur (
    joueur_id INT IDENTITY(1,1) PRIMARY KEY,
    joueur_nom NVARCHAR(100),
    joueur_prenom NVARCHAR(100),
    jour_naissance INT NOT NULL,
    mois_naissance INT NOT NULL,
    annee_naissance INT NOT NULL,
    age INT NOT NULL,
    nationalite INT NOT NULL,
    aptitude_meneur INT NOT NULL,
    aptitude_arriere INT NOT NULL,
    aptitude_ailier INT NOT NULL,
    aptitude_interieur INT NOT NULL,
    aptitude_pivot INT NOT NULL,
    main_droite INT,
    main_gauche INT,
    taille INT NOT NULL,
    attribut_3_points FLOAT NOT NULL,
    attribut_2_ponts FLOAT NOT NULL,
    attribut_lancer_franc FLOAT NOT NULL,
    attribut_defense_int FLOAT NOT NULL,
    attribut_defense_ext FLOAT NOT NULL,
    attribut_interception FLOAT NOT NULL,
    attribut_rebond_def FLOAT NOT NULL,
    attribut_rebond_off FLOAT NOT NULL,
    attribut_dribble FLOAT NOT NULL,
    attribut_passe FLOAT NOT NULL,
    attribut_penetration FLOAT NOT NULL,
    attribut_contre FLOAT NOT NULL,
    attribut_tir_interieur FLOAT NOT NULL,
    attribut_collectif FLOAT NOT NULL,
    attribut_sang_froid FLOAT NOT NULL,
    attribut_placement FLOAT NOT NULL,
    attribut_influence FLOAT NOT NULL,
    attribut_vitesse FLOAT NOT NULL,
    attribut_endurance FLOAT NOT NULL,
    attribut_detente FLOAT NOT NULL,
    attribut_puissance FLOAT NOT NULL,
    cache_potentiel FLOAT NOT NULL,
    cache_frequence_blessure FLOAT NOT NULL,
    cache_motivation FLOAT NOT NULL,
    mental INT,
    team_id INT NOT NULL,
    attribut_experience FLOAT NOT NULL,
    attribut_creation_shoot FLOAT NOT NULL,
    attribut_cache_prise_decision FLOAT NOT NULL,
    attribut_cache_regularite FLOAT NOT NULL,
    attribut_explosivite FLOAT NOT NULL,
    attribut_acc FLOAT NOT NULL,
    caractere_comportement INT,
    caractere_mental INT,
    type_joueur INT,
    caractere_jeu INT,
    moyenne FLOAT,
    joueur_valeur BIGINT,
    retraite INT,
    blesse INT,
    nationalite_bis INT,
    lieu_naissance NVARCHAR(100),
    poids INT,
    renomee_nationale INT,
    renomee_monde INT,
    loyaute INT,
    moral_poste FLOAT,
    moral_entrainement FLOAT,
    moral_tempsjeu FLOAT,
    nb_annee_nba INT,
    sexe INT NOT NULL,
    statut INT NOT NULL,
    couleur INT
);

CREATE TABLE DYN_joueur_affichage_notes (
    idj INT NOT NULL PRIMARY KEY,
    attribut_3_points BIT NOT NULL,
    attribut_2_ponts BIT NOT NULL,
    attribut_lancer_franc BIT NOT NULL,
    attribut_defense_int BIT NOT NULL,
    attribut_defense_ext BIT NOT NULL,
    attribut_interception BIT NOT NULL,
    attribut_rebond_def BIT NOT NULL,
    attribut_rebond_off BIT NOT NULL,
    attribut_dribble BIT NOT NULL,
    attribut_passe BIT NOT NULL,
    attribut_penetration BIT NOT NULL,
    attribut_contre BIT NOT NULL,
    attribut_tir_interieur BIT NOT NULL,
    attribut_collectif BIT NOT NULL,
    attribut_sang_froid BIT NOT NULL,
    attribut_placement BIT NOT NULL,
    attribut_influence BIT NOT NULL,
    attribut_vitesse BIT NOT NULL,
    attribut_endurance BIT NOT NULL,
    attribut_detente BIT NOT NULL,
    attribut_puissance BIT NOT NULL,
    attribut_experience BIT NOT NULL,
    attribut_creation_shoot BIT NOT NULL,
    attribut_cache_regularite BIT NOT NULL,
    attribut_explosivite BIT NOT NULL,
    attribut_acc BIT NOT NULL
);

CREATE TABLE DYN_joueur_fatigue (
    id_joueur INT NOT NULL,
    type INT,
    duree INT,
    debut_jour INT,
    debut_mois INT,
    debut_annee INT,
    combien INT,
    id INT IDENTITY(1,1) PRIMARY KEY,
    type_blessure INT
);

CREATE TABLE DYN_joueur_forme (
    idj INT NOT NULL PRIMARY KEY,
    forme INT,
    dernier_physique DATETIME
);

CREATE TABLE DYN_joueur_moral (
    idj INT,
    id INT IDENTITY(1,1) PRIMARY KEY,
    raison INT,
    malus INT,
    debut DATETIME
);

-- DYN_liste: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_liste (
    id_joueur INT
);

CREATE TABLE DYN_messages (
    id INT IDENTITY(1,1) PRIMARY KEY,
    auteur NVARCHAR(100) NOT NULL,
    sujet NVARCHAR(100) NOT NULL,
    message NVARCHAR(4000),
    date DATETIME,
    lu INT NOT NULL,
    info_comple NVARCHAR(4000),
    info2 INT,
    info3 INT,
    info4 INT,
    info5 INT,
    info6 INT,
    info7 INT,
    info8 INT,
    info9 INT,
    type INT
);

CREATE TABLE DYN_objectifs (
    id_equipe INT,
    obj_championnat INT,
    obj_europe INT,
    initial_championnat INT NOT NULL,
    initial_europe INT NOT NULL,
    id INT IDENTITY(1,1) PRIMARY KEY
);

CREATE TABLE DYN_observer (
    id INT IDENTITY(1,1) PRIMARY KEY,
    joueur_id INT,
    scout INT,
    date_debut DATETIME,
    date_fin DATETIME,
    fin INT,
    equipe_id INT
);

-- DYN_param_partie: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_param_partie (
    entrainement_on INT
);

CREATE TABLE DYN_pays (
    id INT NOT NULL PRIMARY KEY,
    nom_pays NVARCHAR(100) NOT NULL,
    nom_habitants NVARCHAR(100) NOT NULL,
    abreviation NVARCHAR(100) NOT NULL
);

CREATE TABLE DYN_playoff_correspondance (
    id_championnat INT,
    match_id INT NOT NULL PRIMARY KEY,
    tour INT,
    match INT,
    idm INT,
    conference INT,
    annee INT
);

CREATE TABLE DYN_presse_article (
    id_article INT IDENTITY(1,1) PRIMARY KEY,
    id_journal INT,
    id_titre NVARCHAR(100),
    info1 INT,
    info2 INT,
    info3 INT,
    info4 INT,
    type_article NVARCHAR(100),
    importance INT
);

CREATE TABLE DYN_presse_journal (
    id_journal INT IDENTITY(1,1) PRIMARY KEY,
    id_championnat INT,
    date DATETIME
);

CREATE TABLE DYN_pret (
    id INT IDENTITY(1,1) PRIMARY KEY,
    idj INT,
    idt_emet INT,
    idt_recep INT,
    date_jour INT,
    date_mois INT,
    date_annee INT,
    accepte INT
);

-- DYN_prolongement_staff: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_prolongement_staff (
    id_equipe INT,
    medecin INT,
    kine INT,
    entraineur_adjoint INT,
    scout1 INT,
    scout2 INT,
    scout3 INT,
    preparateur_physique INT
);

CREATE TABLE DYN_qualifie_coupe_europe (
    coupe_id INT NOT NULL,
    id_equipe INT NOT NULL,
    prelim INT,
    annee INT NOT NULL
);

CREATE TABLE DYN_raccourci (
    texte NVARCHAR(4000),
    fonction NVARCHAR(100),
    id INT NOT NULL PRIMARY KEY
);

CREATE TABLE DYN_rapport_espoir (
    id INT NOT NULL PRIMARY KEY,
    id_espoir INT,
    fini INT,
    potentiel INT,
    motivation INT,
    frequence INT
);

-- DYN_rapport_observer: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_rapport_observer (
    id INT,
    joueur_id INT,
    nb INT,
    date DATETIME,
    type INT,
    info INT,
    equipe_id INT
);

CREATE TABLE DYN_recompenses (
    idl INT,
    journee INT,
    phase INT,
    annee INT,
    eval INT,
    eval_moyenne FLOAT,
    passes INT,
    passes_moyenne FLOAT,
    points INT,
    points_moyenne FLOAT,
    rebonds INT,
    rebonds_moyenne FLOAT,
    interceptions INT,
    interceptions_moyenne FLOAT,
    contres INT,
    contres_moyennes FLOAT,
    mvp_nat INT,
    mvp_etranger INT,
    defenseur INT,
    jeune INT,
    sixieme_homme INT,
    cinq_1 INT,
    cinq_2 INT,
    cinq_3 INT,
    cinq_4 INT,
    cinq_5 INT,
    cinq2_1 INT,
    cinq2_2 INT,
    cinq2_3 INT,
    cinq2_4 INT,
    cinq2_5 INT,
    cinq3_1 INT,
    cinq3_2 INT,
    cinq3_3 INT,
    cinq3_4 INT,
    cinq3_5 INT,
    type INT,
    id INT IDENTITY(1,1) PRIMARY KEY
);

-- DYN_regles: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_regles (
    ligue_id INT,
    quart_temps INT,
    faute_max INT,
    usa_max INT,
    etranger_max INT,
    playoff_nb_equipe INT,
    promu_nb INT,
    relegue_nb INT,
    match_nb INT,
    sous_ligue INT,
    playoff_match INT,
    playoff_finale INT,
    playoff_finale_lieu INT,
    type_promu1 INT,
    type_promu2 INT,
    type_promu3 INT,
    ecart_match INT,
    debut_championnat DATETIME
);

CREATE TABLE DYN_resultat (
    id_match INT NOT NULL PRIMARY KEY,
    home_score INT,
    away_score INT,
    homme_match INT
);

CREATE TABLE DYN_salle (
    id_equipe INT NOT NULL PRIMARY KEY,
    nom_stade NVARCHAR(100),
    propriete NVARCHAR(100),
    affluence NVARCHAR(100),
    travaux BIT,
    recettes NVARCHAR(100)
);

CREATE TABLE DYN_salle_affluence (
    id_match INT NOT NULL PRIMARY KEY,
    id_equipe INT,
    date DATETIME,
    total_affluence INT,
    total_recettes FLOAT,
    affluence_sud_1 INT,
    affluence_sud_2 INT,
    affluence_sud_3 INT,
    affluence_sud_4 INT,
    affluence_sud_5 INT,
    affluence_est_1 INT,
    affluence_est_2 INT,
    affluence_est_3 INT,
    affluence_est_4 INT,
    affluence_est_5 INT,
    affluence_nord_1 INT,
    affluence_nord_2 INT,
    affluence_nord_3 INT,
    affluence_nord_4 INT,
    affluence_nord_5 INT,
    affluence_ouest_1 INT,
    affluence_ouest_2 INT,
    affluence_ouest_3 INT,
    affluence_ouest_4 INT,
    affluence_ouest_5 INT,
    boutique_recettes FLOAT,
    buvette_recettes FLOAT,
    animations_recettes FLOAT,
    entretien_recettes FLOAT,
    boutique_ballons_recettes FLOAT,
    boutique_maillots_recettes FLOAT,
    boutique_casquettes_recettes FLOAT,
    boutique_sodas_recettes FLOAT,
    boutique_frites_recettes FLOAT,
    boutique_sandwichs_recettes FLOAT,
    boutique_bieres_recettes FLOAT,
    Places_recettes FLOAT,
    entretien_buvette_recettes FLOAT,
    entretien_boutiques_recettes FLOAT,
    entretien_tribunes_recettes FLOAT,
    in_recettes FLOAT,
    out_recettes FLOAT,
    animations_cheerleaders_recettes FLOAT,
    animations_mascotte_recettes FLOAT,
    animations_speaker_recettes FLOAT,
    total_places_salle INT,
    boutique_echarpes_recettes FLOAT
);

CREATE TABLE DYN_satisfaction (
    id INT IDENTITY(1,1) PRIMARY KEY,
    id_equipe INT,
    satisfaction_supporters FLOAT,
    satisfaction_dirigeants FLOAT
);

CREATE TABLE DYN_scenario (
    id_scenario INT NOT NULL PRIMARY KEY,
    id_systeme INT NOT NULL,
    duree INT,
    C1_3pt INT,
    C1_2pt INT,
    C1_Ins INT,
    C1_Pen INT,
    C1_Bp INT,
    C1_Int INT,
    C1_Fau INT,
    C1_Lf INT,
    C1_3pt_ctr INT,
    C1_2pt_ctr INT,
    C1_Ins_ctr INT,
    C1_Pen_ctr INT,
    C2_3pt INT,
    C2_2pt INT,
    C2_Ins INT,
    C2_Pen INT,
    C2_Bp INT,
    C2_Int INT,
    C2_Fau INT,
    C2_Lf INT,
    C2_3pt_ctr INT,
    C2_2pt_ctr INT,
    C2_Ins_ctr INT,
    C2_Pen_ctr INT,
    C3_3pt INT,
    C3_2pt INT,
    C3_Ins INT,
    C3_Pen INT,
    C3_Bp INT,
    C3_Int INT,
    C3_Fau INT,
    C3_Lf INT,
    C3_3pt_ctr INT,
    C3_2pt_ctr INT,
    C3_Ins_ctr INT,
    C3_Pen_ctr INT,
    C4_3pt INT,
    C4_2pt INT,
    C4_Ins INT,
    C4_Pen INT,
    C4_Bp INT,
    C4_Int INT,
    C4_Fau INT,
    C4_Lf INT,
    C4_3pt_ctr INT,
    C4_2pt_ctr INT,
    C4_Ins_ctr INT,
    C4_Pen_ctr INT,
    C5_3pt INT,
    C5_2pt INT,
    C5_Ins INT,
    C5_Pen INT,
    C5_Bp INT,
    C5_Int INT,
    C5_Fau INT,
    C5_Lf INT,
    C5_3pt_ctr INT,
    C5_2pt_ctr INT,
    C5_Ins_ctr INT,
    C5_Pen_ctr INT,
    Pourcentage INT,
    C1_dun INT,
    C2_dun INT,
    C3_dun INT,
    C4_dun INT,
    C5_dun INT
);

-- DYN_shoot: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_shoot (
    id_joueur INT,
    id_equipe INT,
    Tpts INT,
    Dpts INT,
    Ins INT,
    Pen INT
);

-- DYN_staff: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_staff (
    id_equipe INT,
    medecin INT,
    kine INT,
    entraineur_adjoint INT,
    scout1 INT,
    scout2 INT,
    scout3 INT,
    preparateur_physique INT,
    s_medecin INT,
    s_kine INT,
    s_entraineur INT,
    s_scout1 INT,
    s_scout2 INT,
    s_scout3 INT,
    s_preparateur INT
);

CREATE TABLE DYN_stat (
    match_id INT NOT NULL,
    id_joueur INT NOT NULL,
    minute INT,
    points INT,
    tir_tente INT,
    tir_reussi INT,
    trois_pts_tente INT,
    trois_pts_reussi INT,
    lf_tente INT,
    lf_reussi INT,
    rebond_def INT,
    rebond_off INT,
    contre INT,
    passe_decisive INT,
    interception INT,
    faute INT,
    faute_provoquee INT,
    balle_perdue INT,
    evaluation INT,
    id_equipe INT,
    id_championnat INT,
    coupe INT,
    cinq_majeur INT
);

CREATE TABLE DYN_stat_archives (
    id_joueur INT NOT NULL,
    id_equipe INT NOT NULL,
    saison_debut DATETIME NOT NULL,
    saison_fin DATETIME,
    mj INT,
    pts FLOAT,
    deuxpts FLOAT,
    troispts FLOAT,
    LF FLOAT,
    Reb FLOAT,
    Interception FLOAT,
    Bp FLOAT,
    Min FLOAT,
    Eval FLOAT,
    faute FLOAT,
    RebOff FLOAT,
    fautep FLOAT,
    contre FLOAT,
    passe FLOAT
);

CREATE TABLE DYN_stat_equipe_moyenne (
    id_championnat INT NOT NULL,
    coupe INT NOT NULL,
    id_equipe INT NOT NULL,
    attaque FLOAT NOT NULL,
    defense FLOAT NOT NULL,
    pourcent_3 FLOAT NOT NULL,
    pourcent_2 FLOAT NOT NULL,
    pourcent_1 FLOAT NOT NULL,
    total_point INT NOT NULL,
    total_3 INT NOT NULL,
    reussi_3 INT NOT NULL,
    total_2 INT NOT NULL,
    reussi_2 INT NOT NULL,
    total_1 INT NOT NULL,
    reussi_1 INT NOT NULL,
    faute_total INT NOT NULL,
    faute_match FLOAT NOT NULL,
    fautep_total INT NOT NULL,
    fautep_match FLOAT NOT NULL,
    rebond_off_total INT NOT NULL,
    rebond_off_match FLOAT NOT NULL,
    rebond_def_total INT NOT NULL,
    rebond_def_match FLOAT NOT NULL,
    contre_total INT NOT NULL,
    contre_match FLOAT NOT NULL,
    interception_total INT NOT NULL,
    interception_match FLOAT NOT NULL,
    balle_perdue_total INT NOT NULL,
    balle_perdue_match FLOAT NOT NULL,
    passe_total INT NOT NULL,
    passe_match FLOAT NOT NULL,
    eval_total INT NOT NULL,
    eval_match FLOAT NOT NULL,
    total_match INT NOT NULL,
    PRIMARY KEY (id_championnat, coupe, id_equipe)
);

CREATE TABLE DYN_systemes (
    id INT NOT NULL PRIMARY KEY,
    nom NVARCHAR(100),
    formation_depart INT NOT NULL,
    description NVARCHAR(4000),
    duree FLOAT,
    defense INT,
    type INT,
    protection INT,
    scenario INT
);

-- DYN_tactique: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_tactique (
    id INT,
    nom NVARCHAR(100),
    oui INT
);

CREATE TABLE DYN_trade (
    id INT IDENTITY(1,1) PRIMARY KEY,
    idt1 INT,
    idt2 INT,
    idt3 INT,
    accepte_idt1 INT,
    accepte_idt2 INT,
    accepte_idt3 INT,
    date DATETIME,
    etat INT
);

CREATE TABLE DYN_trade_joueur (
    id INT IDENTITY(1,1) PRIMARY KEY,
    id_draft INT,
    id_trade INT,
    idj INT,
    idt_emet INT,
    idt_recep INT
);

CREATE TABLE DYN_transfert (
    id INT IDENTITY(1,1) PRIMARY KEY,
    accepte INT,
    idj INT,
    idt_emet INT,
    idt_recep INT,
    montant INT
);

CREATE TABLE DYN_trophe (
    id INT IDENTITY(1,1) PRIMARY KEY,
    id_championnat INT,
    id_coach INT,
    id_equipe INT,
    coupe INT,
    pays_id INT,
    position INT,
    saison_debut INT,
    saison_fin INT
);

-- DYN_victoire_coupe: read and written by raw SQL only (no EF entity)
CREATE TABLE DYN_victoire_coupe (
    id_pays INT,
    idt_vic INT,
    idt_def INT,
    saison INT
);

CREATE TABLE STA_blessure (
    id INT NOT NULL PRIMARY KEY,
    duree_min INT,
    duree_max INT
);

CREATE TABLE STA_calendrier_coupe (
    coupe_id INT,
    date_annee INT,
    date_jour INT,
    date_mois INT,
    equipe_nb INT,
    n_match INT,
    pays_id INT,
    semaine_jour INT,
    tour_nb INT,
    id INT NOT NULL PRIMARY KEY
);

CREATE TABLE sta_coupe (
    id_coupe INT NOT NULL PRIMARY KEY,
    nb_equipe INT,
    prime_finale INT,
    nb_match INT,
    nom_coupe NVARCHAR(100),
    lieu_finale INT,
    final_nb_match NVARCHAR(100),
    pays_id INT
);

CREATE TABLE STA_coupe_europe (
    coupe_id INT NOT NULL PRIMARY KEY,
    nb_equipe_qualifie INT,
    nb_equipe_tournoi_add INT,
    nb_equipe_add_oui INT,
    nom_coupe NVARCHAR(100),
    premier_tour_format NVARCHAR(100),
    premier_tour_nb_poule INT,
    premier_tour_nb_match INT,
    deuxieme_tour_format NVARCHAR(100),
    deuxieme_tour_nb_poule INT,
    deuxieme_tour_nb_match INT,
    troisieme_tour_format NVARCHAR(100),
    troisieme_tour_nb_poule INT,
    troisieme_tour_nb_match INT,
    tournoi_add_nb_poule NVARCHAR(100),
    tournoi_add_nb_match NVARCHAR(100),
    premier_tour_poule_qualifie INT,
    deuxieme_tour_poule_qualifie INT,
    troisieme_tour_poule_qualifie INT,
    deuxieme_tour_nb_equipe INT,
    troisieme_tour_nb_equipe INT,
    tournoi_add_jour_debut INT,
    tournoi_add_mois_debut INT,
    premier_tour_jour_debut INT,
    premier_tour_mois_debut INT,
    deuxieme_tour_jour_debut INT,
    deuxieme_tour_mois_debut INT,
    troisieme_tour_jour_debut INT,
    troisieme_tour_mois_debut INT,
    tournoi_ecart_match INT,
    premier_tour_jour_sabatiques INT,
    premier_tour_ecart_match INT,
    deuxieme_tour_jour_sabatique INT,
    deuxieme_tour_ecart_match INT,
    troisieme_tour_jour_sabatique INT,
    troisieme_tour_ecart_match INT,
    final_nb_format NVARCHAR(100),
    final_nb_equipe INT,
    final_nb_match INT,
    final_ecart_match INT,
    final_jour_sabatique INT,
    final_jour_debut INT,
    final_mois_debut INT,
    final_lieu INT
);

CREATE TABLE STA_division_infos (
    id INT NOT NULL PRIMARY KEY,
    conference INT,
    idl INT,
    nom NVARCHAR(100)
);

-- STA_equipe_division: read and written by raw SQL only (no EF entity)
CREATE TABLE STA_equipe_division (
    idl INT,
    idt INT,
    division INT,
    conf INT
);

CREATE TABLE STA_liste_tactique (
    id INT IDENTITY(1,1) PRIMARY KEY,
    nom NVARCHAR(100),
    chemin NVARCHAR(100)
);

CREATE TABLE STA_NCAA_conferences (
    id INT NOT NULL PRIMARY KEY,
    division INT,
    nom NVARCHAR(100),
    nb_poule INT,
    tournoi_preliminaire BIT
);

CREATE TABLE STA_NCAA_Universites (
    id INT NOT NULL PRIMARY KEY,
    division INT,
    conference INT,
    poule INT,
    nom NVARCHAR(100),
    id_equipe INT
);

CREATE TABLE STA_systemes_fonctionnement (
    id INT NOT NULL PRIMARY KEY,
    poste INT,
    debut_x INT,
    debut_y INT,
    fin_x INT,
    fin_y INT,
    ecran INT,
    shoot INT,
    passe_to INT,
    wait FLOAT,
    deplacement_temps FLOAT,
    ordre INT,
    avant FLOAT,
    balle INT
);

CREATE TABLE STA_tactiques (
    id INT NOT NULL PRIMARY KEY,
    nom NVARCHAR(100),
    meneur_x INT,
    meneur_y INT,
    arriere_x INT,
    arriere_y INT,
    ailier_x INT,
    ailier_y INT,
    interieur_x INT,
    interieur_y INT,
    pivot_x INT,
    pivot_y INT,
    aptitude_meneur NVARCHAR(100),
    aptitude_arriere NVARCHAR(100),
    aptitude_ailier NVARCHAR(100),
    aptitude_interieur NVARCHAR(100),
    aptitude_pivot NVARCHAR(100),
    defenseur1_x INT,
    defenseur1_y INT,
    defenseur2_x INT,
    defenseur2_y INT,
    defenseur3_x INT,
    defenseur3_y INT,
    defenseur4_x INT,
    defenseur4_y INT,
    defenseur5_x INT,
    defenseur5_y INT
);

-- Seed data: the template game, the smallest world a new game accepts: in France one men's league of eight
-- clubs of twelve players with its youth league (one youth team of five per club), below it a second
-- division of four clubs of twelve players with its own youth league, and one national cup;
-- in the USA the NBA (30 clubs of twelve players) and the NCAA (8 universities in two conferences); in
-- nineteen other countries the first divisions that the European cups' qualification reads (four or six
-- clubs of twelve players each, 88 in all: 80 of them, with France's 8, make the 88 clubs of the three cups'
-- first season; from the second the cups take up to 88 from these leagues, the Euroleague's 24 and its
-- preliminary round's 7 entrants, the Eurocup's other 25 and the Eurochallenge's 32);
-- and the Euroleague, the Eurocup and the Eurochallenge with that season's clubs. It has three parts:
-- 1. the world, written row by row: the game's date and settings, the countries, and for each league its
--    rules, its youth league, its country's cup, and its clubs with their coaches, players and contracts
--    (the NBA's, the NCAA's, the European leagues' and France's second division's leagues, rules, divisions
--    and conferences only); the European cups;
-- 2. the clubs of the leagues made in bulk (the NBA, the NCAA, the European leagues and France's second
--    division): one row a club in club_genere, from which its DYN_equipe row, its coach, its players (from
--    the rank and position profiles) with their contracts, its league's division or conference rows and its
--    first European cup are made;
-- 3. made at the end from parts 1 and 2, for every league and club: the youth leagues' rules, the youth
--    teams and their players, the clubs' arenas, staff, academies, formations, payroll ceilings, budgets,
--    standings.
-- To add a club: its DYN_equipe row (type 0, championnat_id its league, the next free id_equipe below 326:
-- 9-88 and 91-98 are the European leagues', 89-90 and 99-100 France's second division's, 326-355 the NBA's,
-- NBA_CONSTANTES.IDT_EQUIPES, and 356-363 the NCAA's), its coach (DYN_coach, the next id_coach), its players
-- (DYN_joueur, the next joueur_id; at least ten, whose names part 3 gives the youth players) and one running
-- contract for each (DYN_contrat, accepte 0, the next id); or, for a league of many clubs, a club_genere row
-- in part 2 (whose players and contracts take the ids after part 1's). Its logo ships blank as
-- images/logos/Clubs/<abrev_logo>.png and .jpg. Part 3 does the rest.
-- To add a league: its DYN_championnat row (id below 150, type 0, division 1 for its country's first
-- division, one more for each division below it, abreviation_logo with a blank
-- images/logos/Ligues/<abreviation_logo>.png), its DYN_regles row (the promu_nb first of a division go up and
-- the relegue_nb last of the one above go down, Evenements_SVC.MonteeDescente), its clubs and, if its clubs
-- have youth teams, its youth league (type = the league's id, division 0: it is none of the professional
-- divisions, of which NouvellePartie_SVC counts the first ones for the European cups). Play-offs that end after
-- New Year file a league's final standings under the season's first year, where the cups' qualification, the
-- promotions and the coaches' end of season read them; the ids that the cups' qualification names (2, 5, 10,
-- 11, 12, 16, 18, 19, 20, 21, 24, 25, 36, 40, 41, 45, 46, 54, 56) are first divisions. A new country: its
-- DYN_pays row, whose abreviation has PAYS_, NATION_ and NATION_..._1 texts in BPM.resx and a blank flag
-- images/pays/<abreviation>.png (also the logo of its cup), and, if it plays one, its cup (one sta_coupe row,
-- its rounds in STA_calendrier_coupe numbered from 1, with team counts its clubs fill).
-- Part 1 gives the identity keys explicitly (SQL CE would take them inside SET IDENTITY_INSERT ON/OFF);
-- parts 2 and 3 are written in SQLite's SQL, which the build runs.

-- DYN_date: the day the game starts (read by position: day, month, year)
-- (date_jour, date_mois, date_annee)
INSERT INTO DYN_date VALUES (1, 7, 2013);

-- DYN_param_partie: automatic training on
-- (entrainement_on)
INSERT INTO DYN_param_partie VALUES (1);

-- DYN_evenement: the event that builds the season's calendars and draws the cups on the game's second day
-- (date_jour, date_mois, date_annee, fonction, id, arg_id, arg_id2, arg_id3, arg_id4, arg_id5, arg_id6, arg_id7, arg_id8, arg_id9, arg_id10)
INSERT INTO DYN_evenement VALUES (2, 7, 2013, 'calendrier', 1, 0, 0, 0, 0, 0, 0, 0, 0, 0, '');

-- STA_blessure: injury types, durations in days
-- (id, duree_min, duree_max)
INSERT INTO STA_blessure VALUES (1, 1, 3);
INSERT INTO STA_blessure VALUES (2, 3, 7);
INSERT INTO STA_blessure VALUES (3, 7, 14);
INSERT INTO STA_blessure VALUES (4, 14, 28);
INSERT INTO STA_blessure VALUES (5, 21, 42);
INSERT INTO STA_blessure VALUES (6, 42, 90);

-- DYN_tactique: the user's tactic file (tactiques\default.xml); oui 0 = none saved yet
-- (id, nom, oui)
INSERT INTO DYN_tactique VALUES (1, 'default', 0);

-- DYN_systemes: the plays of a new game, one for each kind of defence (0-5); the point guard
-- drives to mid-range and shoots. Their actions are in tactiques\systemes\<nom>.xml
-- (id, nom, formation_depart, description, duree, defense, type, protection, scenario)
INSERT INTO DYN_systemes VALUES (1, 'Meneur_mi_distance_individuelle', 0, '', 84, 0, 1, 0, 0);
INSERT INTO DYN_systemes VALUES (2, 'Meneur_mi_distance_tout_terrain', 0, '', 84, 1, 1, 0, 0);
INSERT INTO DYN_systemes VALUES (3, 'Meneur_mi_distance_zone_2_3', 0, '', 84, 2, 1, 0, 0);
INSERT INTO DYN_systemes VALUES (4, 'Meneur_mi_distance_zone_3_2', 0, '', 84, 3, 1, 0, 0);
INSERT INTO DYN_systemes VALUES (5, 'Meneur_mi_distance_zone_1_3_1', 0, '', 84, 4, 1, 0, 0);
INSERT INTO DYN_systemes VALUES (6, 'Meneur_mi_distance_zone_press', 0, '', 84, 5, 1, 0, 0);

-- DYN_pays: the league's country (France, whose cup's name is the text COUPE_1), the USA (id 2,
-- Pays_CONSTANTES.NATIONALITE_USA, which plays no national cup), and the nineteen countries of the first
-- divisions that the European cups' qualification reads (3-21, no national cup); the name is the text
-- PAYS_<abreviation>
-- (id, nom_pays, nom_habitants, abreviation)
INSERT INTO DYN_pays VALUES (1, 'France', 'Francais', 'FRA');
INSERT INTO DYN_pays VALUES (2, 'Etats-Unis', 'Americains', 'USA');
INSERT INTO DYN_pays VALUES (3, 'Espagne', 'Espagnols', 'ESP');
INSERT INTO DYN_pays VALUES (4, 'Allemagne', 'Allemands', 'ALL');
INSERT INTO DYN_pays VALUES (5, 'Lituanie', 'Lituaniens', 'LUT');
INSERT INTO DYN_pays VALUES (6, 'Grece', 'Grecs', 'GRE');
INSERT INTO DYN_pays VALUES (7, 'Israel', 'Israeliens', 'ISR');
INSERT INTO DYN_pays VALUES (8, 'Belgique', 'Belges', 'BEL');
INSERT INTO DYN_pays VALUES (9, 'Montenegro', 'Montenegrins', 'MON');
INSERT INTO DYN_pays VALUES (10, 'Croatie', 'Croates', 'CRO');
INSERT INTO DYN_pays VALUES (11, 'Italie', 'Italiens', 'ITA');
INSERT INTO DYN_pays VALUES (12, 'Russie', 'Russes', 'RUS');
INSERT INTO DYN_pays VALUES (13, 'Serbie', 'Serbes', 'SER');
INSERT INTO DYN_pays VALUES (14, 'Turquie', 'Turcs', 'TUR');
INSERT INTO DYN_pays VALUES (15, 'Pologne', 'Polonais', 'POL');
INSERT INTO DYN_pays VALUES (16, 'Slovenie', 'Slovenes', 'SLO');
INSERT INTO DYN_pays VALUES (17, 'Ukraine', 'Ukrainiens', 'UKR');
INSERT INTO DYN_pays VALUES (18, 'Lettonie', 'Lettons', 'LET');
INSERT INTO DYN_pays VALUES (19, 'Hollande', 'Hollandais', 'HOL');
INSERT INTO DYN_pays VALUES (20, 'Republique Tcheque', 'Tcheques', 'CZE');
INSERT INTO DYN_pays VALUES (21, 'Bosnie', 'Bosniens', 'BOS');

-- ---------------------------------------------------------------------------------------------------
-- France: league 1, its youth league 3, the second division 4 (whose clubs part 2 makes) and its youth
-- league 6, cup 1

-- DYN_championnat: one first-division men's league (id 1 is none of the special ids 42, 44, 47, 49, 50,
-- 71, nor one that the European cups' qualification reads), its youth league (type = the league's id,
-- whose clubs' youth teams play it; division 0, no professional division) and the second division below it,
-- with its own (Evenements_SVC.MonteeDescente moves a promoted or relegated club's youth team between them)
-- (id, championnat_pays, nom_ligue, abreviation_championnat, nom_championnat, division, creation, president, abreviation_logo, sous_ligue, joue, reputation, sexe, type, fake_name)
INSERT INTO DYN_championnat VALUES (1, 1, 'Ligue Valmorienne', 'LVB', 'Championnat de France', 1, 1952, 'Armand Ferrol', 'lvb', 0, 1, 10, 0, 0, 'Ligue Valmorienne');
INSERT INTO DYN_championnat VALUES (4, 1, 'Ligue Valmorienne 2', 'LVB2', 'Championnat de France 2', 2, 1952, 'Armand Ferrol', 'lvb', 0, 1, 6, 0, 0, 'Ligue Valmorienne 2');
INSERT INTO DYN_championnat VALUES (3, 1, 'Ligue Valmorienne Espoirs', 'LVBE', 'Championnat de France Espoirs', 0, 1952, 'Armand Ferrol', 'lvb', 0, 1, 5, 0, 1, 'Ligue Valmorienne Espoirs');
INSERT INTO DYN_championnat VALUES (6, 1, 'Ligue Valmorienne 2 Espoirs', 'LVB2E', 'Championnat de France 2 Espoirs', 0, 1952, 'Armand Ferrol', 'lvb', 0, 1, 3, 0, 4, 'Ligue Valmorienne 2 Espoirs');

-- DYN_regles: a double round robin (match_nb = rounds) on Saturdays, whose matchdays from 20 December to
-- 2 January wait until after them (ChampionnatRegulier_DOMAINE.CreerCalendrierChampionnat), then play-offs
-- of the first four (semi-finals and final, best of three; the league screen draws brackets of 8 or 4) that
-- end after New Year, so that the final standings are filed under the season's first year
-- (ChampionnatRegulier_DOMAINE.Playoffs); the first division from October, its last going down, its youth
-- league's rules made from it in part 3; the second division from mid-December, its first going up, its
-- youth league's rules made from it
-- (ligue_id, quart_temps, faute_max, usa_max, etranger_max, playoff_nb_equipe, promu_nb, relegue_nb, match_nb, sous_ligue, playoff_match, playoff_finale, playoff_finale_lieu, type_promu1, type_promu2, type_promu3, ecart_match, debut_championnat)
INSERT INTO DYN_regles VALUES (1, 10, 5, 2, 3, 4, 0, 1, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-10-05 00:00:00');
INSERT INTO DYN_regles VALUES (4, 10, 5, 2, 3, 4, 1, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-12-14 00:00:00');

-- sta_coupe: the country's cup; Coupe_SVC joins this one row with each of its rounds
-- (id_coupe, nb_equipe, prime_finale, nb_match, nom_coupe, lieu_finale, final_nb_match, pays_id)
INSERT INTO sta_coupe VALUES (1, 8, 100000, 1, 'Coupe de France', 0, '1', 1);

-- STA_calendrier_coupe: its rounds, one match each: quarter-finals of the eight clubs (drawn with the
-- calendars), semi-finals, final; a round's date moves by its weekday less semaine_jour (Wednesday, 3),
-- months after July in the season's first year
-- (coupe_id, date_annee, date_jour, date_mois, equipe_nb, n_match, pays_id, semaine_jour, tour_nb, id)
INSERT INTO STA_calendrier_coupe VALUES (1, 2013, 6, 11, 8, 1, 1, 3, 1, 1);
INSERT INTO STA_calendrier_coupe VALUES (1, 2013, 11, 12, 4, 1, 1, 3, 2, 2);
INSERT INTO STA_calendrier_coupe VALUES (1, 2014, 12, 2, 2, 1, 1, 3, 3, 3);

-- DYN_equipe: eight professional clubs of league 1 (type 0); masse_salariale is set in part 3
-- (championnat_id, id_equipe, nom_equipe, nom_court_equipe, creation, budget, president, masse_salariale, abrev_logo, abrev_nom, DYN_valeur, pays_id, ville, type_jeu, joue, couleur_home, couleur_away, ennemie_1, ennemie_2, historique, supporter, renomee, cohesion, renomee_mondiale, capacite_salle, type, sexe)
INSERT INTO DYN_equipe VALUES (1, 1, 'BC Brevanne', 'Brevanne', 1937, 5200000, 'Aurel Noiret', 0, 'bre', 'BRE', 80, 1, 'Brevanne', 3, 1, -16776961, -1, 2, 8, '', 9000, 14, 50, 5, 2000, 0, 0);
INSERT INTO DYN_equipe VALUES (1, 2, 'Castelmont Basket', 'Castelmont', 1944, 4400000, 'Pierrick Pradeilles', 0, 'cas', 'CAS', 72, 1, 'Castelmont', 4, 1, -65536, -1, 3, 1, '', 7000, 12, 50, 4, 2000, 0, 0);
INSERT INTO DYN_equipe VALUES (1, 3, 'Lorvieux Olympique', 'Lorvieux', 1951, 4100000, 'Hugo Issartel', 0, 'lor', 'LOR', 70, 1, 'Lorvieux', 4, 1, -16744448, -1, 4, 2, '', 6500, 12, 50, 4, 2000, 0, 0);
INSERT INTO DYN_equipe VALUES (1, 4, 'Saint-Arles BC', 'Saint-Arles', 1958, 3600000, 'Dorian Kervalec', 0, 'sar', 'SAR', 65, 1, 'Saint-Arles', 1, 1, -256, -1, 5, 3, '', 5000, 10, 50, 3, 2000, 0, 0);
INSERT INTO DYN_equipe VALUES (1, 5, 'Union Montgaray', 'Montgaray', 1965, 3400000, 'Gaetan Hourtal', 0, 'mon', 'MON', 62, 1, 'Montgaray', 4, 1, -8388480, -1, 6, 4, '', 4500, 9, 50, 3, 2000, 0, 0);
INSERT INTO DYN_equipe VALUES (1, 6, 'Vallombre Basket', 'Vallombre', 1972, 3200000, 'Gaetan Mazerand', 0, 'val', 'VAL', 60, 1, 'Vallombre', 0, 1, -23296, -1, 7, 5, '', 4200, 9, 50, 3, 2000, 0, 0);
INSERT INTO DYN_equipe VALUES (1, 7, 'Perignac Sporting', 'Perignac', 1979, 2800000, 'Brice Isarne', 0, 'per', 'PER', 55, 1, 'Perignac', 4, 1, -16777216, -1, 8, 6, '', 3500, 7, 50, 2, 2000, 0, 0);
INSERT INTO DYN_equipe VALUES (1, 8, 'Roquefeuil Basket Club', 'Roquefeuil', 1986, 2600000, 'Zacharie Gravelot', 0, 'roq', 'ROQ', 52, 1, 'Roquefeuil', 2, 1, -1, -16777216, 1, 7, '', 3000, 6, 50, 2, 2000, 0, 0);

-- DYN_coach: one coach per club; id_coach 1 is kept for the user's coach (NouvellePartie_SVC inserts it)
-- (nom, prenom, jour_naissance, mois_naissance, annee_naissance, age, nationalite_id, equipe_id, type_jeu, attribut_mental, attribut_formation, attribut_experience, attribut_coaching, attribut_entrainement, attribut_sang_froid, attribut_controle_user, id_coach, sexe)
INSERT INTO DYN_coach VALUES ('Belcourt', 'Sylvain', 15, 8, 1968, 44, 1, 1, 3, 7, 12, 11, 14, 12, 13, 0, 2, 0);
INSERT INTO DYN_coach VALUES ('Estrabaud', 'Adrien', 1, 9, 1963, 49, 1, 2, 2, 6, 11, 6, 6, 16, 15, 0, 3, 0);
INSERT INTO DYN_coach VALUES ('Willemet', 'Romain', 28, 9, 1964, 48, 1, 3, 1, 7, 15, 6, 15, 16, 14, 0, 4, 0);
INSERT INTO DYN_coach VALUES ('Isarne', 'Tristan', 19, 10, 1963, 49, 1, 4, 2, 9, 14, 16, 13, 7, 8, 0, 5, 0);
INSERT INTO DYN_coach VALUES ('Isarne', 'Sylvain', 18, 8, 1966, 46, 1, 5, 1, 8, 8, 8, 16, 7, 7, 0, 6, 0);
INSERT INTO DYN_coach VALUES ('Oustalet', 'Pierrick', 19, 11, 1970, 42, 1, 6, 4, 15, 8, 12, 16, 10, 14, 0, 7, 0);
INSERT INTO DYN_coach VALUES ('Puymirol', 'Bastien', 9, 10, 1959, 53, 1, 7, 0, 14, 12, 17, 12, 14, 9, 0, 8, 0);
INSERT INTO DYN_coach VALUES ('Esquilat', 'Ugo', 8, 12, 1965, 47, 1, 8, 4, 8, 14, 7, 6, 16, 16, 0, 9, 0);

-- DYN_joueur: twelve players per club, attributes on the 1-20 scale, aptitudes 0-100 (as Espoirs_SVC makes them)
-- (joueur_id, joueur_nom, joueur_prenom, jour_naissance, mois_naissance, annee_naissance, age, nationalite, aptitude_meneur, aptitude_arriere, aptitude_ailier, aptitude_interieur, aptitude_pivot, main_droite, main_gauche, taille, attribut_3_points, attribut_2_ponts, attribut_lancer_franc, attribut_defense_int, attribut_defense_ext, attribut_interception, attribut_rebond_def, attribut_rebond_off, attribut_dribble, attribut_passe, attribut_penetration, attribut_contre, attribut_tir_interieur, attribut_collectif, attribut_sang_froid, attribut_placement, attribut_influence, attribut_vitesse, attribut_endurance, attribut_detente, attribut_puissance, cache_potentiel, cache_frequence_blessure, cache_motivation, mental, team_id, attribut_experience, attribut_creation_shoot, attribut_cache_prise_decision, attribut_cache_regularite, attribut_explosivite, attribut_acc, caractere_comportement, caractere_mental, type_joueur, caractere_jeu, moyenne, joueur_valeur, retraite, blesse, nationalite_bis, lieu_naissance, poids, renomee_nationale, renomee_monde, loyaute, moral_poste, moral_entrainement, moral_tempsjeu, nb_annee_nba, sexe, statut, couleur)
INSERT INTO DYN_joueur VALUES (1, 'Nayrac', 'Kevin', 25, 7, 1980, 32, 1, 100, 40, 0, 0, 0, 100, 0, 182, 13.0, 11.0, 13.0, 8.0, 11.0, 15.0, 10.0, 6.0, 15.0, 15.0, 14.0, 4.0, 6.0, 12.0, 10.0, 15.0, 11.0, 18.0, 16.0, 14.0, 9.0, 12.0, 1.0, 6.0, 2, 1, 6.0, 8.0, 15.0, 9.0, 15.0, 9.0, 2, 11, 0, 0, 11.5, 198375, 0, 0, 0, 'Montgaray', 76, 1, 1, 16, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (2, 'Jaubertie', 'Mathis', 4, 11, 1986, 26, 1, 100, 60, 0, 0, 0, 100, 0, 187, 12.0, 14.0, 17.0, 5.0, 12.0, 12.0, 9.0, 3.0, 12.0, 17.0, 11.0, 8.0, 5.0, 15.0, 13.0, 16.0, 10.0, 17.0, 12.0, 15.0, 10.0, 17.0, 3.0, 6.0, 2, 1, 7.0, 8.0, 10.0, 9.0, 6.0, 5.0, 0, 1, 1, 0, 11.4, 194940, 0, 0, 0, 'Lorvieux', 71, 2, 1, 13, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (3, 'Calvignac', 'Bastien', 6, 2, 1982, 31, 1, 80, 100, 0, 0, 0, 0, 100, 179, 11.0, 13.0, 15.0, 7.0, 17.0, 12.0, 8.0, 5.0, 13.0, 15.0, 13.0, 2.0, 8.0, 13.0, 13.0, 12.0, 15.0, 14.0, 11.0, 14.0, 6.0, 15.0, 8.0, 15.0, 2, 1, 9.0, 5.0, 12.0, 10.0, 13.0, 14.0, 1, 11, 0, 2, 10.9, 178215, 0, 0, 0, 'Perignac', 76, 3, 1, 17, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (4, 'Yvernault', 'Fabien', 21, 12, 1988, 24, 1, 40, 100, 0, 0, 0, 100, 0, 195, 11.0, 10.0, 14.0, 6.0, 11.0, 16.0, 6.0, 4.0, 17.0, 14.0, 13.0, 4.0, 10.0, 12.0, 10.0, 12.0, 12.0, 12.0, 11.0, 13.0, 7.0, 9.0, 3.0, 5.0, 2, 1, 7.0, 9.0, 10.0, 10.0, 9.0, 7.0, 0, 14, 1, 1, 10.3, 159135, 0, 0, 0, 'Castelmont', 80, 8, 1, 11, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (5, 'Tournemire', 'Adrien', 12, 7, 1984, 28, 1, 0, 100, 40, 0, 0, 100, 0, 189, 12.0, 17.0, 16.0, 12.0, 11.0, 16.0, 13.0, 9.0, 12.0, 12.0, 10.0, 11.0, 15.0, 14.0, 12.0, 13.0, 12.0, 16.0, 11.0, 14.0, 10.0, 8.0, 6.0, 13.0, 2, 1, 5.0, 15.0, 14.0, 11.0, 12.0, 6.0, 0, 6, 1, 1, 12.6, 238140, 0, 0, 0, 'Castelmont', 74, 9, 1, 20, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (6, 'Vasseral', 'Zacharie', 7, 6, 1986, 27, 1, 0, 60, 100, 0, 0, 100, 0, 196, 14.0, 11.0, 14.0, 8.0, 13.0, 11.0, 13.0, 12.0, 10.0, 11.0, 11.0, 5.0, 13.0, 12.0, 12.0, 13.0, 8.0, 12.0, 11.0, 16.0, 12.0, 11.0, 8.0, 16.0, 2, 1, 12.0, 10.0, 14.0, 6.0, 11.0, 6.0, 1, 15, 0, 2, 11.6, 201840, 0, 0, 0, 'Lorvieux', 89, 4, 1, 11, 0.0, 0.0, 0.0, 0, 0, 0, 30);
INSERT INTO DYN_joueur VALUES (7, 'Nayrac', 'Aurel', 10, 9, 1985, 27, 1, 0, 0, 100, 40, 0, 100, 0, 201, 14.0, 17.0, 12.0, 12.0, 16.0, 15.0, 12.0, 9.0, 12.0, 13.0, 14.0, 9.0, 13.0, 11.0, 17.0, 9.0, 9.0, 13.0, 14.0, 15.0, 12.0, 10.0, 1.0, 11.0, 2, 1, 11.0, 7.0, 5.0, 10.0, 16.0, 9.0, 0, 7, 1, 1, 12.8, 245760, 0, 0, 0, 'Roquefeuil', 90, 8, 1, 10, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (8, 'Garrigou', 'Hugo', 11, 8, 1980, 32, 1, 0, 0, 100, 80, 0, 100, 0, 192, 15.0, 15.0, 14.0, 10.0, 11.0, 10.0, 10.0, 6.0, 13.0, 11.0, 16.0, 10.0, 12.0, 11.0, 13.0, 12.0, 11.0, 14.0, 11.0, 13.0, 13.0, 16.0, 1.0, 18.0, 2, 1, 13.0, 6.0, 15.0, 9.0, 16.0, 15.0, 2, 15, 2, 1, 12.1, 219615, 0, 0, 0, 'Vallombre', 88, 9, 1, 8, 0.0, 0.0, 0.0, 0, 0, 0, 20);
INSERT INTO DYN_joueur VALUES (9, 'Nayrac', 'Romain', 17, 6, 1988, 25, 1, 0, 0, 40, 100, 60, 100, 0, 208, 5.0, 13.0, 13.0, 18.0, 10.0, 11.0, 13.0, 13.0, 4.0, 7.0, 8.0, 16.0, 14.0, 11.0, 17.0, 14.0, 14.0, 13.0, 14.0, 13.0, 19.0, 17.0, 4.0, 7.0, 2, 1, 7.0, 5.0, 12.0, 12.0, 14.0, 14.0, 0, 16, 2, 1, 12.0, 216000, 0, 0, 0, 'Lorvieux', 87, 3, 1, 2, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (10, 'Jaubertie', 'Brice', 20, 3, 1986, 27, 1, 0, 0, 0, 100, 80, 0, 100, 198, 9.0, 11.0, 13.0, 18.0, 9.0, 14.0, 14.0, 11.0, 10.0, 7.0, 9.0, 17.0, 12.0, 15.0, 17.0, 15.0, 9.0, 12.0, 12.0, 14.0, 19.0, 13.0, 3.0, 16.0, 2, 1, 9.0, 10.0, 14.0, 12.0, 7.0, 6.0, 1, 6, 2, 0, 12.5, 234375, 0, 0, 0, 'Montgaray', 95, 7, 1, 16, 0.0, 0.0, 0.0, 0, 0, 0, 40);
INSERT INTO DYN_joueur VALUES (11, 'Mazerand', 'Bastien', 20, 4, 1994, 19, 1, 0, 0, 0, 80, 100, 100, 0, 210, 9.0, 13.0, 8.0, 12.0, 5.0, 17.0, 14.0, 14.0, 9.0, 7.0, 6.0, 16.0, 12.0, 15.0, 12.0, 12.0, 12.0, 10.0, 11.0, 11.0, 15.0, 17.0, 6.0, 6.0, 2, 1, 4.0, 10.0, 9.0, 13.0, 8.0, 15.0, 1, 9, 1, 1, 11.0, 181500, 0, 0, 0, 'Montgaray', 99, 4, 1, 2, 0.0, 0.0, 0.0, 0, 0, 0, 10);
INSERT INTO DYN_joueur VALUES (12, 'Ravenhill', 'Jalen', 18, 4, 1986, 27, 2, 0, 0, 0, 40, 100, 100, 0, 201, 8.0, 11.0, 11.0, 18.0, 7.0, 12.0, 15.0, 13.0, 9.0, 8.0, 6.0, 14.0, 17.0, 14.0, 16.0, 13.0, 15.0, 12.0, 16.0, 15.0, 13.0, 11.0, 7.0, 11.0, 2, 1, 8.0, 14.0, 10.0, 6.0, 10.0, 7.0, 2, 20, 0, 2, 12.2, 223259, 0, 0, 0, '', 117, 8, 1, 16, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (13, 'Kervalec', 'Sylvain', 3, 4, 1994, 19, 1, 100, 40, 0, 0, 0, 100, 0, 181, 12.0, 15.0, 15.0, 6.0, 13.0, 13.0, 7.0, 3.0, 11.0, 14.0, 14.0, 1.0, 7.0, 12.0, 12.0, 7.0, 7.0, 16.0, 16.0, 8.0, 8.0, 11.0, 7.0, 15.0, 2, 2, 13.0, 5.0, 5.0, 13.0, 11.0, 15.0, 2, 11, 2, 2, 10.5, 165375, 0, 0, 0, 'Montgaray', 68, 3, 1, 5, 0.0, 0.0, 0.0, 0, 0, 0, 20);
INSERT INTO DYN_joueur VALUES (14, 'Nayrac', 'Ugo', 6, 11, 1982, 30, 1, 100, 60, 0, 0, 0, 100, 0, 170, 13.0, 14.0, 12.0, 9.0, 16.0, 9.0, 6.0, 5.0, 15.0, 14.0, 16.0, 7.0, 7.0, 15.0, 11.0, 9.0, 8.0, 17.0, 16.0, 11.0, 10.0, 17.0, 8.0, 11.0, 2, 2, 7.0, 13.0, 7.0, 10.0, 6.0, 13.0, 0, 10, 0, 0, 11.9, 212415, 0, 0, 0, 'Roquefeuil', 65, 6, 1, 7, 0.0, 0.0, 0.0, 0, 0, 0, 30);
INSERT INTO DYN_joueur VALUES (15, 'Bessonnat', 'Pierrick', 21, 12, 1986, 26, 1, 80, 100, 0, 0, 0, 0, 100, 178, 10.0, 10.0, 11.0, 3.0, 10.0, 12.0, 5.0, 3.0, 11.0, 17.0, 15.0, 2.0, 4.0, 16.0, 14.0, 8.0, 15.0, 12.0, 16.0, 10.0, 8.0, 16.0, 1.0, 15.0, 2, 2, 8.0, 6.0, 7.0, 14.0, 8.0, 13.0, 0, 11, 0, 0, 9.6, 138240, 0, 0, 0, 'Castelmont', 76, 8, 1, 4, 0.0, 0.0, 0.0, 0, 0, 0, 30);
INSERT INTO DYN_joueur VALUES (16, 'Orsival', 'Yanis', 4, 8, 1979, 33, 1, 40, 100, 0, 0, 0, 100, 0, 187, 11.0, 12.0, 12.0, 5.0, 13.0, 7.0, 10.0, 7.0, 17.0, 13.0, 14.0, 7.0, 10.0, 10.0, 11.0, 16.0, 12.0, 16.0, 13.0, 12.0, 6.0, 10.0, 8.0, 14.0, 2, 2, 4.0, 11.0, 6.0, 6.0, 15.0, 5.0, 1, 20, 0, 1, 11.1, 184815, 0, 0, 0, 'Perignac', 70, 8, 1, 18, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (17, 'Sabarthe', 'Sylvain', 7, 1, 1985, 28, 1, 0, 100, 40, 0, 0, 100, 0, 185, 11.0, 12.0, 10.0, 12.0, 12.0, 7.0, 10.0, 9.0, 11.0, 13.0, 10.0, 10.0, 12.0, 14.0, 13.0, 9.0, 13.0, 14.0, 15.0, 10.0, 14.0, 8.0, 2.0, 15.0, 2, 2, 11.0, 12.0, 7.0, 13.0, 7.0, 9.0, 1, 0, 2, 2, 11.7, 205334, 0, 0, 0, 'Brevanne', 77, 1, 1, 9, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (18, 'Dumoulard', 'Ugo', 9, 9, 1979, 33, 1, 0, 60, 100, 0, 0, 100, 0, 193, 11.0, 14.0, 9.0, 10.0, 9.0, 16.0, 13.0, 10.0, 8.0, 11.0, 11.0, 10.0, 8.0, 9.0, 16.0, 15.0, 7.0, 15.0, 11.0, 16.0, 10.0, 14.0, 4.0, 18.0, 2, 2, 5.0, 15.0, 6.0, 11.0, 5.0, 13.0, 1, 2, 2, 1, 10.9, 178215, 0, 0, 0, 'Castelmont', 90, 2, 1, 7, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (19, 'Willemet', 'Olivier', 13, 4, 1984, 29, 1, 0, 0, 100, 40, 0, 100, 0, 203, 15.0, 11.0, 12.0, 12.0, 13.0, 11.0, 13.0, 6.0, 10.0, 9.0, 12.0, 4.0, 13.0, 9.0, 13.0, 10.0, 13.0, 13.0, 16.0, 15.0, 10.0, 14.0, 2.0, 11.0, 2, 2, 15.0, 10.0, 6.0, 12.0, 7.0, 10.0, 0, 11, 1, 2, 11.4, 194940, 0, 0, 0, 'Brevanne', 85, 3, 1, 12, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (20, 'Zamarel', 'Fabien', 27, 6, 1989, 24, 1, 0, 0, 100, 80, 0, 100, 0, 194, 15.0, 15.0, 15.0, 10.0, 15.0, 11.0, 10.0, 10.0, 12.0, 11.0, 12.0, 5.0, 11.0, 10.0, 7.0, 13.0, 10.0, 14.0, 12.0, 15.0, 9.0, 11.0, 4.0, 10.0, 2, 2, 12.0, 6.0, 13.0, 13.0, 12.0, 6.0, 2, 12, 1, 2, 11.8, 208860, 0, 0, 0, 'Montgaray', 83, 5, 1, 15, 0.0, 0.0, 0.0, 0, 0, 0, 20);
INSERT INTO DYN_joueur VALUES (21, 'Hourtal', 'Sylvain', 1, 6, 1986, 27, 1, 0, 0, 40, 100, 60, 100, 0, 206, 8.0, 13.0, 9.0, 13.0, 6.0, 10.0, 17.0, 16.0, 5.0, 8.0, 11.0, 11.0, 15.0, 11.0, 10.0, 12.0, 11.0, 7.0, 12.0, 16.0, 13.0, 8.0, 8.0, 10.0, 2, 2, 7.0, 12.0, 13.0, 13.0, 13.0, 13.0, 0, 14, 2, 0, 11.2, 188159, 0, 0, 0, 'Vallombre', 96, 8, 1, 5, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (22, 'Quenard', 'Hugo', 21, 3, 1989, 24, 1, 0, 0, 0, 100, 80, 0, 100, 202, 3.0, 14.0, 9.0, 13.0, 9.0, 9.0, 11.0, 10.0, 4.0, 10.0, 10.0, 15.0, 16.0, 12.0, 16.0, 7.0, 11.0, 6.0, 12.0, 12.0, 14.0, 14.0, 3.0, 16.0, 2, 2, 10.0, 10.0, 7.0, 9.0, 10.0, 8.0, 2, 16, 1, 1, 10.6, 168540, 0, 0, 0, 'Castelmont', 95, 3, 1, 9, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (23, 'Issartel', 'Adrien', 28, 10, 1986, 26, 1, 0, 0, 0, 80, 100, 100, 0, 214, 5.0, 9.0, 8.0, 12.0, 8.0, 11.0, 17.0, 10.0, 5.0, 8.0, 5.0, 14.0, 17.0, 13.0, 15.0, 9.0, 16.0, 9.0, 10.0, 10.0, 15.0, 8.0, 2.0, 8.0, 2, 2, 15.0, 10.0, 13.0, 14.0, 9.0, 14.0, 0, 18, 2, 1, 10.3, 159135, 0, 0, 0, 'Castelmont', 97, 6, 1, 12, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (24, 'Zamarel', 'Tristan', 19, 8, 1980, 32, 1, 0, 0, 0, 40, 100, 100, 0, 220, 8.0, 10.0, 8.0, 15.0, 5.0, 7.0, 13.0, 16.0, 4.0, 8.0, 7.0, 16.0, 17.0, 9.0, 7.0, 12.0, 13.0, 7.0, 11.0, 16.0, 17.0, 9.0, 4.0, 14.0, 2, 2, 6.0, 10.0, 15.0, 14.0, 15.0, 9.0, 1, 10, 0, 2, 11.0, 181500, 0, 0, 0, 'Perignac', 100, 7, 1, 7, 0.0, 0.0, 0.0, 0, 0, 0, 10);
INSERT INTO DYN_joueur VALUES (25, 'Estrabaud', 'Jordan', 19, 11, 1981, 31, 1, 100, 40, 0, 0, 0, 100, 0, 179, 13.0, 14.0, 10.0, 9.0, 11.0, 12.0, 8.0, 6.0, 17.0, 15.0, 10.0, 5.0, 9.0, 10.0, 9.0, 15.0, 8.0, 15.0, 12.0, 8.0, 5.0, 15.0, 3.0, 6.0, 2, 3, 10.0, 5.0, 6.0, 12.0, 5.0, 13.0, 1, 13, 1, 0, 10.4, 162240, 0, 0, 0, 'Lorvieux', 65, 4, 1, 6, 0.0, 0.0, 0.0, 0, 0, 0, 10);
INSERT INTO DYN_joueur VALUES (26, 'Issartel', 'Dorian', 6, 3, 1984, 29, 1, 100, 60, 0, 0, 0, 100, 0, 190, 13.0, 14.0, 15.0, 7.0, 12.0, 15.0, 5.0, 6.0, 11.0, 17.0, 16.0, 5.0, 7.0, 15.0, 12.0, 9.0, 9.0, 14.0, 13.0, 10.0, 4.0, 16.0, 1.0, 18.0, 2, 3, 10.0, 15.0, 8.0, 6.0, 11.0, 7.0, 1, 6, 1, 1, 10.8, 174960, 0, 0, 0, 'Vallombre', 74, 6, 1, 10, 0.0, 0.0, 0.0, 0, 0, 0, 10);
INSERT INTO DYN_joueur VALUES (27, 'Hourtal', 'Yanis', 28, 7, 1980, 32, 1, 80, 100, 0, 0, 0, 0, 100, 185, 11.0, 11.0, 10.0, 8.0, 10.0, 8.0, 10.0, 6.0, 13.0, 13.0, 12.0, 2.0, 4.0, 12.0, 7.0, 16.0, 8.0, 17.0, 13.0, 14.0, 10.0, 17.0, 1.0, 5.0, 2, 3, 14.0, 12.0, 12.0, 9.0, 13.0, 12.0, 0, 1, 1, 2, 10.4, 162240, 0, 0, 0, 'Lorvieux', 83, 6, 1, 11, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (28, 'Puymirol', 'Yanis', 27, 11, 1991, 21, 1, 40, 100, 0, 0, 0, 100, 0, 193, 14.0, 11.0, 12.0, 9.0, 14.0, 9.0, 8.0, 3.0, 11.0, 17.0, 13.0, 6.0, 9.0, 13.0, 8.0, 7.0, 7.0, 13.0, 16.0, 12.0, 4.0, 8.0, 6.0, 15.0, 2, 3, 4.0, 11.0, 15.0, 13.0, 15.0, 14.0, 0, 12, 1, 0, 10.9, 178215, 0, 0, 0, 'Montgaray', 73, 7, 1, 9, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (29, 'Oustalet', 'Lucas', 19, 8, 1980, 32, 1, 0, 100, 40, 0, 0, 100, 0, 190, 9.0, 15.0, 11.0, 6.0, 14.0, 14.0, 13.0, 6.0, 13.0, 9.0, 14.0, 4.0, 9.0, 12.0, 11.0, 7.0, 7.0, 14.0, 13.0, 10.0, 10.0, 11.0, 2.0, 17.0, 2, 3, 9.0, 11.0, 8.0, 11.0, 5.0, 8.0, 0, 1, 2, 2, 10.7, 171734, 0, 0, 0, 'Roquefeuil', 75, 6, 1, 8, 0.0, 0.0, 0.0, 0, 0, 0, 40);
INSERT INTO DYN_joueur VALUES (30, 'Calvignac', 'Mathis', 27, 2, 1981, 32, 1, 0, 60, 100, 0, 0, 100, 0, 191, 15.0, 16.0, 11.0, 6.0, 13.0, 12.0, 12.0, 9.0, 14.0, 9.0, 14.0, 10.0, 9.0, 13.0, 14.0, 8.0, 7.0, 10.0, 15.0, 13.0, 12.0, 12.0, 3.0, 12.0, 2, 3, 15.0, 5.0, 15.0, 12.0, 6.0, 6.0, 1, 3, 0, 1, 11.8, 208860, 0, 0, 0, 'Castelmont', 87, 7, 1, 4, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (31, 'Forlane', 'Corentin', 11, 2, 1988, 25, 1, 0, 0, 100, 40, 0, 100, 0, 198, 14.0, 15.0, 13.0, 11.0, 13.0, 7.0, 9.0, 6.0, 8.0, 12.0, 10.0, 7.0, 14.0, 9.0, 7.0, 12.0, 16.0, 13.0, 14.0, 12.0, 11.0, 11.0, 2.0, 13.0, 2, 3, 15.0, 14.0, 12.0, 12.0, 10.0, 7.0, 1, 13, 2, 0, 11.2, 188159, 0, 0, 0, 'Brevanne', 90, 1, 1, 6, 0.0, 0.0, 0.0, 0, 0, 0, 30);
INSERT INTO DYN_joueur VALUES (32, 'Kervalec', 'Hugo', 2, 10, 1984, 28, 1, 0, 0, 100, 80, 0, 100, 0, 202, 13.0, 15.0, 12.0, 11.0, 9.0, 16.0, 8.0, 5.0, 11.0, 8.0, 12.0, 5.0, 14.0, 15.0, 12.0, 13.0, 9.0, 9.0, 12.0, 10.0, 9.0, 16.0, 1.0, 8.0, 2, 3, 13.0, 12.0, 15.0, 11.0, 8.0, 9.0, 1, 11, 2, 2, 10.5, 165375, 0, 0, 0, 'Vallombre', 96, 5, 1, 10, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (33, 'Calvignac', 'Damien', 24, 12, 1979, 33, 1, 0, 0, 40, 100, 60, 100, 0, 207, 2.0, 13.0, 11.0, 17.0, 4.0, 7.0, 12.0, 16.0, 5.0, 8.0, 9.0, 12.0, 16.0, 12.0, 8.0, 13.0, 10.0, 7.0, 13.0, 10.0, 15.0, 10.0, 2.0, 8.0, 2, 3, 13.0, 11.0, 6.0, 8.0, 10.0, 12.0, 0, 12, 2, 2, 10.7, 171734, 0, 0, 0, 'Brevanne', 98, 9, 1, 8, 0.0, 0.0, 0.0, 0, 0, 0, 20);
INSERT INTO DYN_joueur VALUES (34, 'Urvoy', 'Lucas', 13, 4, 1991, 22, 1, 0, 0, 0, 100, 80, 0, 100, 203, 2.0, 10.0, 8.0, 11.0, 4.0, 14.0, 17.0, 13.0, 9.0, 5.0, 5.0, 14.0, 13.0, 9.0, 15.0, 15.0, 8.0, 11.0, 10.0, 13.0, 15.0, 8.0, 4.0, 12.0, 2, 3, 4.0, 10.0, 9.0, 14.0, 9.0, 9.0, 1, 18, 1, 0, 9.9, 147015, 0, 0, 0, 'Perignac', 99, 7, 1, 13, 0.0, 0.0, 0.0, 0, 0, 0, 40);
INSERT INTO DYN_joueur VALUES (35, 'Tournemire', 'Quentin', 25, 8, 1982, 30, 1, 0, 0, 0, 80, 100, 100, 0, 217, 3.0, 12.0, 9.0, 14.0, 4.0, 9.0, 17.0, 10.0, 3.0, 7.0, 7.0, 14.0, 16.0, 13.0, 7.0, 8.0, 11.0, 7.0, 12.0, 12.0, 16.0, 16.0, 3.0, 17.0, 2, 3, 4.0, 8.0, 11.0, 11.0, 12.0, 9.0, 0, 7, 1, 2, 10.4, 162240, 0, 0, 0, 'Lorvieux', 105, 1, 1, 9, 0.0, 0.0, 0.0, 0, 0, 0, 30);
INSERT INTO DYN_joueur VALUES (36, 'Okafield', 'Tyrell', 22, 2, 1993, 20, 2, 0, 0, 0, 40, 100, 100, 0, 207, 5.0, 13.0, 7.0, 11.0, 4.0, 10.0, 13.0, 15.0, 8.0, 4.0, 5.0, 16.0, 14.0, 8.0, 15.0, 9.0, 12.0, 10.0, 13.0, 11.0, 16.0, 9.0, 3.0, 6.0, 2, 3, 6.0, 13.0, 6.0, 8.0, 14.0, 6.0, 1, 12, 0, 1, 10.2, 156060, 0, 0, 0, '', 117, 4, 1, 17, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (37, 'Garrigou', 'Valentin', 11, 11, 1978, 34, 1, 100, 40, 0, 0, 0, 100, 0, 189, 13.0, 9.0, 13.0, 3.0, 9.0, 6.0, 7.0, 2.0, 15.0, 10.0, 10.0, 4.0, 9.0, 11.0, 11.0, 7.0, 9.0, 14.0, 9.0, 13.0, 9.0, 14.0, 6.0, 12.0, 2, 4, 12.0, 7.0, 12.0, 11.0, 12.0, 6.0, 1, 6, 1, 1, 9.4, 132540, 0, 0, 0, 'Montgaray', 76, 4, 1, 6, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (38, 'Yvernault', 'Yanis', 9, 10, 1980, 32, 1, 100, 60, 0, 0, 0, 100, 0, 178, 10.0, 10.0, 11.0, 8.0, 15.0, 9.0, 7.0, 4.0, 10.0, 16.0, 9.0, 5.0, 9.0, 14.0, 13.0, 6.0, 13.0, 10.0, 10.0, 9.0, 8.0, 16.0, 6.0, 13.0, 2, 4, 12.0, 6.0, 12.0, 12.0, 14.0, 14.0, 1, 19, 1, 0, 9.7, 141134, 0, 0, 0, 'Lorvieux', 72, 9, 1, 6, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (39, 'Esquilat', 'Dorian', 13, 4, 1994, 19, 1, 80, 100, 0, 0, 0, 0, 100, 179, 11.0, 13.0, 9.0, 8.0, 13.0, 7.0, 4.0, 7.0, 10.0, 13.0, 12.0, 1.0, 5.0, 15.0, 8.0, 7.0, 11.0, 11.0, 12.0, 7.0, 4.0, 10.0, 2.0, 13.0, 2, 4, 6.0, 5.0, 14.0, 14.0, 11.0, 11.0, 2, 13, 1, 1, 9.1, 124214, 0, 0, 0, 'Perignac', 70, 3, 1, 19, 0.0, 0.0, 0.0, 0, 0, 0, 40);
INSERT INTO DYN_joueur VALUES (40, 'Vasseral', 'Corentin', 8, 7, 1982, 30, 1, 40, 100, 0, 0, 0, 100, 0, 191, 9.0, 12.0, 10.0, 7.0, 13.0, 13.0, 7.0, 4.0, 11.0, 14.0, 14.0, 1.0, 7.0, 14.0, 9.0, 9.0, 14.0, 15.0, 13.0, 12.0, 5.0, 18.0, 8.0, 18.0, 2, 4, 8.0, 10.0, 13.0, 13.0, 8.0, 11.0, 2, 8, 2, 0, 9.9, 147015, 0, 0, 0, 'Brevanne', 83, 7, 1, 15, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (41, 'Calvignac', 'Cedric', 6, 8, 1983, 29, 1, 0, 100, 40, 0, 0, 100, 0, 194, 14.0, 14.0, 12.0, 8.0, 14.0, 12.0, 10.0, 6.0, 7.0, 12.0, 8.0, 3.0, 12.0, 13.0, 9.0, 9.0, 15.0, 14.0, 12.0, 11.0, 8.0, 16.0, 3.0, 16.0, 2, 4, 5.0, 7.0, 9.0, 7.0, 5.0, 6.0, 1, 2, 0, 2, 10.5, 165375, 0, 0, 0, 'Castelmont', 74, 2, 1, 16, 0.0, 0.0, 0.0, 0, 0, 0, 10);
INSERT INTO DYN_joueur VALUES (42, 'Quenard', 'Ugo', 1, 10, 1980, 32, 1, 0, 60, 100, 0, 0, 100, 0, 190, 13.0, 15.0, 10.0, 11.0, 14.0, 10.0, 8.0, 9.0, 7.0, 10.0, 14.0, 9.0, 11.0, 8.0, 15.0, 10.0, 7.0, 9.0, 11.0, 15.0, 12.0, 8.0, 4.0, 12.0, 2, 4, 6.0, 15.0, 12.0, 13.0, 14.0, 10.0, 1, 9, 2, 0, 10.9, 178215, 0, 0, 0, 'Vallombre', 86, 9, 1, 13, 0.0, 0.0, 0.0, 0, 0, 0, 30);
INSERT INTO DYN_joueur VALUES (43, 'Mazerand', 'Adrien', 24, 5, 1989, 24, 1, 0, 0, 100, 40, 0, 100, 0, 192, 11.0, 12.0, 11.0, 11.0, 13.0, 12.0, 8.0, 10.0, 11.0, 7.0, 9.0, 6.0, 11.0, 8.0, 14.0, 7.0, 14.0, 9.0, 9.0, 13.0, 12.0, 17.0, 1.0, 7.0, 2, 4, 11.0, 6.0, 8.0, 14.0, 11.0, 9.0, 2, 8, 2, 2, 10.1, 153015, 0, 0, 0, 'Lorvieux', 83, 8, 1, 18, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (44, 'Jaubertie', 'Warren', 23, 3, 1989, 24, 1, 0, 0, 100, 80, 0, 100, 0, 193, 12.0, 15.0, 10.0, 9.0, 9.0, 9.0, 7.0, 8.0, 9.0, 10.0, 8.0, 7.0, 7.0, 10.0, 6.0, 8.0, 9.0, 11.0, 15.0, 13.0, 13.0, 17.0, 2.0, 11.0, 2, 4, 13.0, 9.0, 15.0, 10.0, 10.0, 14.0, 1, 19, 0, 0, 10.2, 156060, 0, 0, 0, 'Saint-Arles', 85, 9, 1, 20, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (45, 'Urvoy', 'Adrien', 24, 4, 1988, 25, 1, 0, 0, 40, 100, 60, 100, 0, 204, 7.0, 14.0, 5.0, 12.0, 4.0, 13.0, 11.0, 10.0, 3.0, 8.0, 4.0, 9.0, 15.0, 13.0, 12.0, 12.0, 14.0, 6.0, 11.0, 10.0, 11.0, 14.0, 2.0, 9.0, 2, 4, 5.0, 5.0, 15.0, 9.0, 14.0, 7.0, 2, 15, 1, 2, 9.0, 121500, 0, 0, 0, 'Castelmont', 94, 2, 1, 2, 0.0, 0.0, 0.0, 0, 0, 0, 10);
INSERT INTO DYN_joueur VALUES (46, 'Garrigou', 'Tristan', 18, 12, 1989, 23, 1, 0, 0, 0, 100, 80, 0, 100, 201, 1.0, 13.0, 6.0, 11.0, 8.0, 15.0, 13.0, 10.0, 6.0, 9.0, 7.0, 11.0, 12.0, 8.0, 14.0, 10.0, 6.0, 8.0, 8.0, 10.0, 17.0, 17.0, 5.0, 12.0, 2, 4, 10.0, 12.0, 9.0, 12.0, 13.0, 7.0, 2, 20, 0, 2, 9.3, 129735, 0, 0, 0, 'Vallombre', 96, 2, 1, 19, 0.0, 0.0, 0.0, 0, 0, 0, 20);
INSERT INTO DYN_joueur VALUES (47, 'Puymirol', 'Quentin', 28, 11, 1979, 33, 1, 0, 0, 0, 80, 100, 100, 0, 199, 6.0, 10.0, 11.0, 11.0, 7.0, 12.0, 10.0, 9.0, 2.0, 4.0, 5.0, 11.0, 14.0, 7.0, 8.0, 14.0, 12.0, 8.0, 12.0, 12.0, 17.0, 13.0, 7.0, 8.0, 2, 4, 8.0, 9.0, 7.0, 7.0, 12.0, 7.0, 2, 12, 0, 1, 9.2, 126959, 0, 0, 0, 'Montgaray', 103, 7, 1, 10, 0.0, 0.0, 0.0, 0, 0, 0, 30);
INSERT INTO DYN_joueur VALUES (48, 'Orsival', 'Brice', 1, 6, 1980, 33, 1, 0, 0, 0, 40, 100, 100, 0, 215, 7.0, 11.0, 7.0, 16.0, 9.0, 12.0, 16.0, 14.0, 3.0, 9.0, 7.0, 12.0, 14.0, 11.0, 15.0, 10.0, 10.0, 7.0, 8.0, 9.0, 16.0, 10.0, 5.0, 17.0, 2, 4, 4.0, 14.0, 11.0, 8.0, 10.0, 12.0, 1, 3, 1, 1, 10.4, 162240, 0, 0, 0, 'Vallombre', 113, 8, 1, 20, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (49, 'Mazerand', 'Tristan', 24, 11, 1991, 21, 1, 100, 40, 0, 0, 0, 100, 0, 171, 8.0, 12.0, 14.0, 2.0, 15.0, 7.0, 4.0, 2.0, 14.0, 14.0, 13.0, 2.0, 5.0, 15.0, 14.0, 7.0, 14.0, 11.0, 13.0, 9.0, 3.0, 18.0, 1.0, 13.0, 2, 5, 5.0, 13.0, 6.0, 11.0, 10.0, 11.0, 2, 1, 1, 2, 9.2, 126959, 0, 0, 0, 'Perignac', 75, 7, 1, 4, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (50, 'Oustalet', 'Evan', 2, 6, 1987, 26, 1, 100, 60, 0, 0, 0, 100, 0, 187, 14.0, 12.0, 9.0, 7.0, 13.0, 8.0, 3.0, 4.0, 14.0, 13.0, 13.0, 5.0, 9.0, 15.0, 9.0, 8.0, 14.0, 15.0, 13.0, 11.0, 4.0, 11.0, 7.0, 13.0, 2, 5, 13.0, 12.0, 11.0, 6.0, 15.0, 7.0, 0, 11, 0, 2, 10.2, 156060, 0, 0, 0, 'Perignac', 72, 6, 1, 7, 0.0, 0.0, 0.0, 0, 0, 0, 40);
INSERT INTO DYN_joueur VALUES (51, 'Tournemire', 'Olivier', 3, 1, 1991, 22, 1, 80, 100, 0, 0, 0, 0, 100, 189, 12.0, 13.0, 14.0, 5.0, 10.0, 7.0, 5.0, 7.0, 11.0, 12.0, 12.0, 1.0, 9.0, 13.0, 8.0, 9.0, 7.0, 14.0, 9.0, 13.0, 7.0, 10.0, 4.0, 11.0, 2, 5, 12.0, 11.0, 6.0, 6.0, 13.0, 8.0, 2, 18, 1, 2, 9.8, 144060, 0, 0, 0, 'Brevanne', 79, 7, 1, 5, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (52, 'Tournemire', 'Ugo', 20, 4, 1988, 25, 1, 40, 100, 0, 0, 0, 100, 0, 186, 9.0, 11.0, 13.0, 8.0, 11.0, 15.0, 3.0, 7.0, 16.0, 11.0, 13.0, 6.0, 6.0, 9.0, 13.0, 12.0, 8.0, 10.0, 13.0, 9.0, 9.0, 8.0, 5.0, 13.0, 2, 5, 7.0, 9.0, 15.0, 8.0, 16.0, 8.0, 1, 5, 2, 0, 9.6, 138240, 0, 0, 0, 'Montgaray', 69, 6, 1, 6, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (53, 'Urvoy', 'Nolan', 12, 1, 1994, 19, 1, 0, 100, 40, 0, 0, 100, 0, 190, 10.0, 15.0, 13.0, 9.0, 12.0, 9.0, 8.0, 7.0, 13.0, 8.0, 11.0, 3.0, 7.0, 10.0, 11.0, 10.0, 6.0, 10.0, 10.0, 15.0, 9.0, 14.0, 8.0, 16.0, 2, 5, 12.0, 7.0, 9.0, 7.0, 16.0, 11.0, 2, 4, 1, 0, 10.0, 150000, 0, 0, 0, 'Saint-Arles', 76, 8, 1, 13, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (54, 'Jolivard', 'Quentin', 2, 4, 1979, 34, 1, 0, 60, 100, 0, 0, 100, 0, 196, 12.0, 10.0, 14.0, 10.0, 8.0, 9.0, 12.0, 9.0, 7.0, 7.0, 11.0, 7.0, 12.0, 13.0, 12.0, 14.0, 7.0, 10.0, 11.0, 12.0, 11.0, 10.0, 4.0, 17.0, 2, 5, 6.0, 5.0, 7.0, 11.0, 10.0, 7.0, 1, 12, 2, 0, 10.4, 162240, 0, 0, 0, 'Montgaray', 79, 8, 1, 13, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (55, 'Sabarthe', 'Zacharie', 20, 3, 1983, 30, 1, 0, 0, 100, 40, 0, 100, 0, 192, 12.0, 12.0, 11.0, 10.0, 9.0, 13.0, 10.0, 4.0, 13.0, 8.0, 11.0, 6.0, 12.0, 13.0, 11.0, 13.0, 11.0, 12.0, 14.0, 13.0, 10.0, 11.0, 4.0, 11.0, 2, 5, 14.0, 6.0, 15.0, 10.0, 7.0, 9.0, 0, 12, 0, 2, 10.6, 168540, 0, 0, 0, 'Vallombre', 79, 4, 1, 3, 0.0, 0.0, 0.0, 0, 0, 0, 10);
INSERT INTO DYN_joueur VALUES (56, 'Quenard', 'Ilan', 13, 10, 1985, 27, 1, 0, 0, 100, 80, 0, 100, 0, 196, 14.0, 10.0, 9.0, 11.0, 9.0, 11.0, 7.0, 8.0, 11.0, 12.0, 8.0, 4.0, 9.0, 9.0, 9.0, 11.0, 8.0, 9.0, 10.0, 10.0, 10.0, 8.0, 6.0, 7.0, 2, 5, 11.0, 12.0, 11.0, 8.0, 12.0, 10.0, 2, 3, 2, 1, 9.4, 132540, 0, 0, 0, 'Montgaray', 90, 4, 1, 5, 0.0, 0.0, 0.0, 0, 0, 0, 40);
INSERT INTO DYN_joueur VALUES (57, 'Rastouil', 'Cedric', 8, 8, 1978, 34, 1, 0, 0, 40, 100, 60, 100, 0, 208, 6.0, 10.0, 7.0, 12.0, 5.0, 13.0, 11.0, 12.0, 6.0, 7.0, 9.0, 11.0, 11.0, 11.0, 6.0, 6.0, 7.0, 8.0, 14.0, 12.0, 12.0, 15.0, 1.0, 10.0, 2, 5, 14.0, 9.0, 7.0, 11.0, 15.0, 10.0, 1, 17, 2, 2, 9.6, 138240, 0, 0, 0, 'Castelmont', 98, 1, 1, 2, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (58, 'Jolivard', 'Corentin', 7, 12, 1982, 30, 1, 0, 0, 0, 100, 80, 0, 100, 198, 2.0, 8.0, 9.0, 15.0, 4.0, 6.0, 10.0, 9.0, 4.0, 4.0, 6.0, 10.0, 11.0, 7.0, 11.0, 10.0, 10.0, 6.0, 14.0, 11.0, 16.0, 13.0, 4.0, 17.0, 2, 5, 6.0, 15.0, 11.0, 10.0, 14.0, 10.0, 0, 9, 0, 2, 8.6, 110939, 0, 0, 0, 'Lorvieux', 98, 5, 1, 19, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (59, 'Yvernault', 'Dorian', 19, 9, 1985, 27, 1, 0, 0, 0, 80, 100, 100, 0, 205, 3.0, 8.0, 6.0, 14.0, 4.0, 9.0, 13.0, 12.0, 4.0, 3.0, 6.0, 11.0, 16.0, 7.0, 13.0, 10.0, 13.0, 11.0, 13.0, 12.0, 15.0, 10.0, 6.0, 5.0, 2, 5, 7.0, 7.0, 10.0, 10.0, 6.0, 5.0, 0, 16, 0, 1, 9.3, 129735, 0, 0, 0, 'Lorvieux', 102, 7, 1, 15, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (60, 'Whitcombe', 'Jalen', 6, 12, 1981, 31, 2, 0, 0, 0, 40, 100, 100, 0, 200, 7.0, 13.0, 6.0, 15.0, 3.0, 6.0, 16.0, 11.0, 7.0, 3.0, 10.0, 15.0, 12.0, 9.0, 11.0, 8.0, 8.0, 8.0, 12.0, 10.0, 13.0, 14.0, 7.0, 15.0, 2, 5, 5.0, 9.0, 9.0, 6.0, 12.0, 11.0, 0, 12, 2, 1, 10.0, 150000, 0, 0, 0, '', 97, 6, 1, 8, 0.0, 0.0, 0.0, 0, 0, 0, 20);
INSERT INTO DYN_joueur VALUES (61, 'Hautbois', 'Dorian', 3, 11, 1980, 32, 1, 100, 40, 0, 0, 0, 100, 0, 179, 12.0, 11.0, 13.0, 5.0, 15.0, 7.0, 7.0, 7.0, 11.0, 14.0, 10.0, 4.0, 7.0, 10.0, 6.0, 15.0, 9.0, 10.0, 10.0, 7.0, 9.0, 18.0, 3.0, 15.0, 2, 6, 8.0, 7.0, 15.0, 13.0, 12.0, 11.0, 1, 20, 0, 0, 9.5, 135375, 0, 0, 0, 'Lorvieux', 65, 6, 1, 12, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (62, 'Malvezin', 'Kevin', 5, 4, 1993, 20, 1, 100, 60, 0, 0, 0, 100, 0, 170, 9.0, 10.0, 13.0, 4.0, 11.0, 10.0, 8.0, 5.0, 11.0, 12.0, 13.0, 5.0, 7.0, 15.0, 11.0, 9.0, 12.0, 11.0, 13.0, 12.0, 7.0, 15.0, 6.0, 10.0, 2, 6, 14.0, 10.0, 9.0, 10.0, 9.0, 14.0, 1, 20, 2, 2, 9.8, 144060, 0, 0, 0, 'Montgaray', 75, 1, 1, 17, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (63, 'Issartel', 'Quentin', 13, 9, 1985, 27, 1, 80, 100, 0, 0, 0, 0, 100, 178, 10.0, 14.0, 11.0, 5.0, 14.0, 11.0, 5.0, 7.0, 12.0, 13.0, 15.0, 3.0, 5.0, 12.0, 13.0, 15.0, 10.0, 16.0, 15.0, 8.0, 7.0, 8.0, 1.0, 15.0, 2, 6, 4.0, 10.0, 11.0, 8.0, 16.0, 11.0, 2, 19, 0, 0, 10.1, 153015, 0, 0, 0, 'Castelmont', 81, 3, 1, 3, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (64, 'Isarne', 'Gaetan', 14, 2, 1980, 33, 1, 40, 100, 0, 0, 0, 100, 0, 184, 8.0, 8.0, 9.0, 5.0, 9.0, 9.0, 9.0, 2.0, 10.0, 11.0, 13.0, 5.0, 7.0, 10.0, 6.0, 6.0, 7.0, 15.0, 10.0, 8.0, 7.0, 14.0, 4.0, 5.0, 2, 6, 8.0, 15.0, 10.0, 12.0, 5.0, 9.0, 0, 1, 2, 0, 8.6, 110939, 0, 0, 0, 'Saint-Arles', 72, 4, 1, 14, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (65, 'Issartel', 'Elian', 20, 6, 1986, 27, 1, 0, 100, 40, 0, 0, 100, 0, 185, 13.0, 14.0, 9.0, 5.0, 10.0, 10.0, 12.0, 8.0, 9.0, 6.0, 9.0, 6.0, 9.0, 12.0, 14.0, 12.0, 12.0, 11.0, 13.0, 11.0, 12.0, 16.0, 2.0, 9.0, 2, 6, 5.0, 9.0, 14.0, 11.0, 13.0, 8.0, 1, 1, 2, 1, 9.9, 147015, 0, 0, 0, 'Roquefeuil', 79, 1, 1, 20, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (66, 'Garrigou', 'Warren', 17, 5, 1984, 29, 1, 0, 60, 100, 0, 0, 100, 0, 199, 9.0, 14.0, 8.0, 5.0, 11.0, 11.0, 10.0, 9.0, 11.0, 7.0, 9.0, 5.0, 11.0, 13.0, 9.0, 9.0, 12.0, 10.0, 13.0, 13.0, 8.0, 17.0, 3.0, 6.0, 2, 6, 10.0, 14.0, 5.0, 8.0, 15.0, 8.0, 0, 5, 1, 1, 9.8, 144060, 0, 0, 0, 'Perignac', 92, 8, 1, 18, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (67, 'Zamarel', 'Zacharie', 28, 11, 1979, 33, 1, 0, 0, 100, 40, 0, 100, 0, 203, 8.0, 11.0, 8.0, 6.0, 9.0, 12.0, 12.0, 4.0, 7.0, 7.0, 11.0, 5.0, 9.0, 11.0, 7.0, 13.0, 14.0, 12.0, 15.0, 11.0, 13.0, 12.0, 1.0, 16.0, 2, 6, 9.0, 7.0, 15.0, 10.0, 10.0, 10.0, 2, 2, 0, 0, 9.4, 132540, 0, 0, 0, 'Vallombre', 91, 6, 1, 9, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (68, 'Isarne', 'Elian', 21, 11, 1978, 34, 1, 0, 0, 100, 80, 0, 100, 0, 203, 11.0, 10.0, 8.0, 8.0, 9.0, 14.0, 8.0, 9.0, 9.0, 11.0, 13.0, 6.0, 8.0, 14.0, 8.0, 6.0, 7.0, 9.0, 9.0, 10.0, 13.0, 14.0, 2.0, 17.0, 2, 6, 9.0, 11.0, 7.0, 14.0, 12.0, 5.0, 0, 19, 1, 2, 9.7, 141134, 0, 0, 0, 'Brevanne', 92, 3, 1, 8, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (69, 'Oustalet', 'Yanis', 19, 5, 1993, 20, 1, 0, 0, 40, 100, 60, 100, 0, 210, 5.0, 14.0, 7.0, 14.0, 4.0, 7.0, 15.0, 10.0, 6.0, 3.0, 7.0, 15.0, 16.0, 9.0, 6.0, 13.0, 14.0, 6.0, 10.0, 10.0, 13.0, 16.0, 7.0, 5.0, 2, 6, 5.0, 7.0, 13.0, 9.0, 11.0, 15.0, 1, 19, 2, 1, 9.6, 138240, 0, 0, 0, 'Lorvieux', 86, 4, 1, 1, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (70, 'Yvernault', 'Adrien', 12, 3, 1984, 29, 1, 0, 0, 0, 100, 80, 0, 100, 195, 7.0, 14.0, 6.0, 15.0, 5.0, 8.0, 16.0, 10.0, 2.0, 6.0, 10.0, 11.0, 12.0, 13.0, 7.0, 7.0, 6.0, 11.0, 13.0, 10.0, 13.0, 17.0, 6.0, 15.0, 2, 6, 11.0, 5.0, 7.0, 14.0, 11.0, 8.0, 1, 10, 2, 0, 10.2, 156060, 0, 0, 0, 'Vallombre', 96, 1, 1, 10, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (71, 'Arnave', 'Lucas', 8, 7, 1984, 28, 1, 0, 0, 0, 80, 100, 100, 0, 205, 3.0, 14.0, 5.0, 12.0, 5.0, 6.0, 14.0, 12.0, 5.0, 7.0, 6.0, 12.0, 11.0, 10.0, 14.0, 9.0, 12.0, 6.0, 12.0, 14.0, 16.0, 11.0, 4.0, 5.0, 2, 6, 14.0, 12.0, 8.0, 12.0, 11.0, 13.0, 2, 13, 0, 0, 9.6, 138240, 0, 0, 0, 'Roquefeuil', 102, 3, 1, 8, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (72, 'Lormier', 'Nolan', 2, 9, 1989, 23, 1, 0, 0, 0, 40, 100, 100, 0, 199, 7.0, 14.0, 9.0, 10.0, 3.0, 9.0, 13.0, 12.0, 4.0, 4.0, 5.0, 9.0, 16.0, 7.0, 11.0, 12.0, 9.0, 7.0, 14.0, 9.0, 17.0, 8.0, 5.0, 12.0, 2, 6, 7.0, 10.0, 11.0, 7.0, 14.0, 7.0, 1, 12, 2, 0, 9.4, 132540, 0, 0, 0, 'Roquefeuil', 104, 4, 1, 8, 0.0, 0.0, 0.0, 0, 0, 0, 40);
INSERT INTO DYN_joueur VALUES (73, 'Hautbois', 'Quentin', 1, 6, 1979, 34, 1, 100, 40, 0, 0, 0, 100, 0, 184, 13.0, 9.0, 13.0, 3.0, 10.0, 6.0, 8.0, 6.0, 12.0, 13.0, 9.0, 1.0, 3.0, 12.0, 10.0, 14.0, 5.0, 14.0, 13.0, 9.0, 6.0, 10.0, 4.0, 6.0, 2, 7, 11.0, 11.0, 8.0, 6.0, 10.0, 14.0, 2, 5, 1, 0, 9.1, 124214, 0, 0, 0, 'Saint-Arles', 74, 2, 1, 9, 0.0, 0.0, 0.0, 0, 0, 0, 40);
INSERT INTO DYN_joueur VALUES (74, 'Issartel', 'Bastien', 24, 7, 1993, 19, 1, 100, 60, 0, 0, 0, 100, 0, 173, 7.0, 11.0, 11.0, 5.0, 13.0, 11.0, 3.0, 4.0, 14.0, 9.0, 13.0, 1.0, 7.0, 14.0, 11.0, 5.0, 9.0, 15.0, 11.0, 7.0, 4.0, 13.0, 6.0, 16.0, 2, 7, 12.0, 6.0, 14.0, 8.0, 13.0, 5.0, 1, 0, 2, 2, 8.8, 116160, 0, 0, 0, 'Montgaray', 74, 2, 1, 9, 0.0, 0.0, 0.0, 0, 0, 0, 20);
INSERT INTO DYN_joueur VALUES (75, 'Vasseral', 'Ilan', 7, 6, 1989, 24, 1, 80, 100, 0, 0, 0, 0, 100, 189, 12.0, 12.0, 12.0, 2.0, 11.0, 13.0, 3.0, 4.0, 14.0, 9.0, 12.0, 1.0, 8.0, 8.0, 9.0, 8.0, 9.0, 13.0, 14.0, 7.0, 3.0, 15.0, 2.0, 6.0, 2, 7, 10.0, 11.0, 15.0, 13.0, 11.0, 15.0, 1, 8, 0, 2, 8.5, 108375, 0, 0, 0, 'Lorvieux', 68, 6, 1, 9, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (76, 'Vasseral', 'Kevin', 17, 1, 1979, 34, 1, 40, 100, 0, 0, 0, 100, 0, 184, 13.0, 10.0, 14.0, 7.0, 13.0, 5.0, 2.0, 4.0, 9.0, 10.0, 8.0, 1.0, 8.0, 12.0, 13.0, 8.0, 13.0, 12.0, 10.0, 12.0, 4.0, 18.0, 8.0, 9.0, 2, 7, 13.0, 15.0, 10.0, 10.0, 15.0, 7.0, 2, 10, 0, 0, 8.8, 116160, 0, 0, 0, 'Saint-Arles', 75, 3, 1, 16, 0.0, 0.0, 0.0, 0, 0, 0, 10);
INSERT INTO DYN_joueur VALUES (77, 'Calvignac', 'Ugo', 4, 3, 1987, 26, 1, 0, 100, 40, 0, 0, 100, 0, 185, 11.0, 14.0, 10.0, 6.0, 10.0, 12.0, 10.0, 5.0, 6.0, 6.0, 10.0, 8.0, 10.0, 8.0, 8.0, 13.0, 11.0, 12.0, 8.0, 11.0, 10.0, 13.0, 3.0, 11.0, 2, 7, 14.0, 15.0, 7.0, 9.0, 15.0, 13.0, 1, 12, 2, 1, 9.1, 124214, 0, 0, 0, 'Vallombre', 77, 9, 1, 8, 0.0, 0.0, 0.0, 0, 0, 0, 20);
INSERT INTO DYN_joueur VALUES (78, 'Rastouil', 'Kevin', 22, 6, 1988, 25, 1, 0, 60, 100, 0, 0, 100, 0, 199, 10.0, 14.0, 10.0, 8.0, 13.0, 8.0, 10.0, 6.0, 10.0, 7.0, 8.0, 7.0, 10.0, 12.0, 12.0, 7.0, 6.0, 11.0, 10.0, 11.0, 12.0, 9.0, 3.0, 7.0, 2, 7, 13.0, 7.0, 6.0, 13.0, 5.0, 5.0, 1, 8, 1, 1, 9.9, 147015, 0, 0, 0, 'Brevanne', 80, 1, 1, 11, 0.0, 0.0, 0.0, 0, 0, 0, 30);
INSERT INTO DYN_joueur VALUES (79, 'Willemet', 'Adrien', 16, 3, 1981, 32, 1, 0, 0, 100, 40, 0, 100, 0, 191, 7.0, 14.0, 11.0, 9.0, 9.0, 6.0, 7.0, 4.0, 10.0, 7.0, 11.0, 5.0, 12.0, 10.0, 7.0, 9.0, 5.0, 7.0, 8.0, 9.0, 10.0, 17.0, 6.0, 8.0, 2, 7, 10.0, 12.0, 8.0, 11.0, 16.0, 10.0, 1, 9, 1, 1, 8.8, 116160, 0, 0, 0, 'Lorvieux', 83, 3, 1, 6, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (80, 'Quenard', 'Mathis', 2, 5, 1994, 19, 1, 0, 0, 100, 80, 0, 100, 0, 198, 8.0, 11.0, 7.0, 9.0, 11.0, 5.0, 8.0, 7.0, 8.0, 10.0, 10.0, 8.0, 6.0, 9.0, 10.0, 11.0, 8.0, 11.0, 13.0, 8.0, 7.0, 12.0, 1.0, 5.0, 2, 7, 12.0, 6.0, 14.0, 7.0, 15.0, 13.0, 1, 18, 2, 0, 8.9, 118815, 0, 0, 0, 'Perignac', 95, 4, 1, 17, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (81, 'Quenard', 'Damien', 13, 1, 1988, 25, 1, 0, 0, 40, 100, 60, 100, 0, 198, 3.0, 8.0, 9.0, 11.0, 7.0, 5.0, 15.0, 13.0, 4.0, 8.0, 9.0, 12.0, 15.0, 7.0, 11.0, 13.0, 7.0, 5.0, 8.0, 13.0, 15.0, 17.0, 7.0, 8.0, 2, 7, 6.0, 9.0, 10.0, 9.0, 7.0, 15.0, 2, 8, 0, 1, 9.5, 135375, 0, 0, 0, 'Montgaray', 97, 9, 1, 17, 0.0, 0.0, 0.0, 0, 0, 0, 0);
INSERT INTO DYN_joueur VALUES (82, 'Belcourt', 'Yanis', 8, 3, 1983, 30, 1, 0, 0, 0, 100, 80, 0, 100, 207, 2.0, 9.0, 9.0, 11.0, 3.0, 12.0, 9.0, 12.0, 7.0, 5.0, 7.0, 9.0, 10.0, 11.0, 9.0, 5.0, 12.0, 5.0, 10.0, 8.0, 10.0, 17.0, 1.0, 13.0, 2, 7, 12.0, 5.0, 14.0, 6.0, 9.0, 8.0, 1, 0, 1, 0, 8.1, 98415, 0, 0, 0, 'Castelmont', 94, 2, 1, 9, 0.0, 0.0, 0.0, 0, 0, 0, 20);
INSERT INTO DYN_joueur VALUES (83, 'Yvernault', 'Bastien', 12, 12, 1978, 34, 1, 0, 0, 0, 80, 100, 100, 0, 206, 1.0, 11.0, 9.0, 10.0, 4.0, 13.0, 10.0, 8.0, 1.0, 7.0, 8.0, 10.0, 11.0, 9.0, 14.0, 13.0, 9.0, 10.0, 13.0, 13.0, 13.0, 15.0, 5.0, 10.0, 2, 7, 9.0, 9.0, 7.0, 8.0, 10.0, 7.0, 0, 9, 0, 2, 8.7, 113534, 0, 0, 0, 'Roquefeuil', 95, 4, 1, 19, 0.0, 0.0, 0.0, 0, 0, 0, 30);
INSERT INTO DYN_joueur VALUES (84, 'Okafield', 'Marcus', 9, 2, 1989, 24, 2, 0, 0, 0, 40, 100, 100, 0, 203, 1.0, 12.0, 9.0, 11.0, 3.0, 12.0, 14.0, 9.0, 7.0, 6.0, 6.0, 8.0, 12.0, 7.0, 14.0, 9.0, 6.0, 9.0, 7.0, 14.0, 13.0, 14.0, 1.0, 9.0, 2, 7, 7.0, 11.0, 9.0, 13.0, 5.0, 14.0, 0, 9, 1, 1, 8.7, 113534, 0, 0, 0, '', 119, 7, 1, 17, 0.0, 0.0, 0.0, 0, 0, 0, 10);
INSERT INTO DYN_joueur VALUES (85, 'Rastouil', 'Tristan', 27, 2, 1994, 19, 1, 100, 40, 0, 0, 0, 100, 0, 178, 7.0, 7.0, 10.0, 2.0, 12.0, 6.0, 8.0, 4.0, 14.0, 14.0, 13.0, 5.0, 2.0, 14.0, 11.0, 10.0, 14.0, 12.0, 13.0, 7.0, 5.0, 18.0, 2.0, 13.0, 2, 8, 8.0, 13.0, 14.0, 14.0, 14.0, 10.0, 0, 10, 2, 0, 8.8, 116160, 0, 0, 0, 'Lorvieux', 69, 1, 1, 12, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (86, 'Sabarthe', 'Warren', 19, 9, 1992, 20, 1, 100, 60, 0, 0, 0, 100, 0, 181, 9.0, 7.0, 8.0, 4.0, 14.0, 13.0, 3.0, 4.0, 9.0, 11.0, 9.0, 1.0, 6.0, 14.0, 8.0, 13.0, 12.0, 14.0, 9.0, 7.0, 8.0, 10.0, 3.0, 5.0, 2, 8, 11.0, 9.0, 12.0, 6.0, 5.0, 12.0, 1, 0, 0, 0, 8.1, 98415, 0, 0, 0, 'Roquefeuil', 67, 1, 1, 1, 0.0, 0.0, 0.0, 0, 0, 0, 60);
INSERT INTO DYN_joueur VALUES (87, 'Esquilat', 'Ilan', 23, 3, 1990, 23, 1, 80, 100, 0, 0, 0, 0, 100, 193, 8.0, 13.0, 14.0, 4.0, 13.0, 10.0, 2.0, 4.0, 9.0, 10.0, 11.0, 4.0, 5.0, 14.0, 12.0, 6.0, 7.0, 11.0, 10.0, 11.0, 2.0, 12.0, 6.0, 17.0, 2, 8, 9.0, 9.0, 11.0, 8.0, 11.0, 5.0, 0, 16, 0, 2, 8.5, 108375, 0, 0, 0, 'Montgaray', 70, 9, 1, 6, 0.0, 0.0, 0.0, 0, 0, 0, 20);
INSERT INTO DYN_joueur VALUES (88, 'Esquilat', 'Bastien', 25, 12, 1993, 19, 1, 40, 100, 0, 0, 0, 100, 0, 183, 7.0, 13.0, 9.0, 5.0, 11.0, 6.0, 7.0, 5.0, 12.0, 15.0, 14.0, 4.0, 8.0, 14.0, 10.0, 11.0, 6.0, 13.0, 14.0, 10.0, 8.0, 18.0, 2.0, 18.0, 2, 8, 5.0, 8.0, 13.0, 9.0, 8.0, 5.0, 2, 9, 1, 1, 9.9, 147015, 0, 0, 0, 'Vallombre', 70, 8, 1, 17, 0.0, 0.0, 0.0, 0, 0, 0, 20);
INSERT INTO DYN_joueur VALUES (89, 'Jolivard', 'Fabien', 14, 2, 1981, 32, 1, 0, 100, 40, 0, 0, 100, 0, 193, 12.0, 9.0, 13.0, 4.0, 11.0, 9.0, 7.0, 8.0, 6.0, 8.0, 8.0, 5.0, 9.0, 11.0, 6.0, 5.0, 11.0, 11.0, 11.0, 13.0, 6.0, 15.0, 2.0, 11.0, 2, 8, 7.0, 13.0, 12.0, 9.0, 13.0, 5.0, 2, 10, 0, 2, 8.9, 118815, 0, 0, 0, 'Perignac', 71, 8, 1, 5, 0.0, 0.0, 0.0, 0, 0, 0, 40);
INSERT INTO DYN_joueur VALUES (90, 'Yvernault', 'Elian', 18, 1, 1983, 30, 1, 0, 60, 100, 0, 0, 100, 0, 195, 13.0, 14.0, 11.0, 9.0, 10.0, 10.0, 7.0, 9.0, 8.0, 8.0, 7.0, 3.0, 10.0, 13.0, 10.0, 8.0, 13.0, 12.0, 13.0, 10.0, 9.0, 11.0, 1.0, 6.0, 2, 8, 7.0, 13.0, 9.0, 14.0, 14.0, 14.0, 0, 2, 0, 2, 9.8, 144060, 0, 0, 0, 'Perignac', 80, 8, 1, 9, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (91, 'Puymirol', 'Jordan', 20, 5, 1986, 27, 1, 0, 0, 100, 40, 0, 100, 0, 202, 8.0, 11.0, 12.0, 4.0, 12.0, 10.0, 11.0, 7.0, 6.0, 5.0, 10.0, 6.0, 7.0, 12.0, 8.0, 6.0, 9.0, 11.0, 9.0, 9.0, 9.0, 9.0, 1.0, 16.0, 2, 8, 11.0, 9.0, 11.0, 12.0, 10.0, 15.0, 0, 1, 1, 1, 8.8, 116160, 0, 0, 0, 'Perignac', 82, 9, 1, 20, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (92, 'Isarne', 'Bastien', 27, 5, 1991, 22, 1, 0, 0, 100, 80, 0, 100, 0, 192, 8.0, 8.0, 11.0, 5.0, 13.0, 11.0, 11.0, 4.0, 8.0, 9.0, 11.0, 6.0, 10.0, 10.0, 7.0, 6.0, 7.0, 9.0, 8.0, 12.0, 10.0, 15.0, 2.0, 18.0, 2, 8, 14.0, 5.0, 14.0, 12.0, 16.0, 10.0, 0, 16, 1, 2, 9.0, 121500, 0, 0, 0, 'Montgaray', 87, 7, 1, 8, 0.0, 0.0, 0.0, 0, 0, 0, 20);
INSERT INTO DYN_joueur VALUES (93, 'Isarne', 'Corentin', 1, 8, 1985, 27, 1, 0, 0, 40, 100, 60, 100, 0, 198, 1.0, 9.0, 10.0, 15.0, 4.0, 13.0, 10.0, 13.0, 6.0, 7.0, 9.0, 13.0, 11.0, 6.0, 13.0, 7.0, 5.0, 4.0, 12.0, 13.0, 10.0, 11.0, 2.0, 5.0, 2, 8, 6.0, 13.0, 14.0, 13.0, 7.0, 12.0, 0, 9, 0, 0, 9.0, 121500, 0, 0, 0, 'Lorvieux', 98, 1, 1, 17, 0.0, 0.0, 0.0, 0, 0, 0, 10);
INSERT INTO DYN_joueur VALUES (94, 'Kervalec', 'Corentin', 23, 11, 1985, 27, 1, 0, 0, 0, 100, 80, 0, 100, 201, 2.0, 13.0, 8.0, 15.0, 8.0, 11.0, 12.0, 14.0, 1.0, 4.0, 3.0, 8.0, 10.0, 10.0, 8.0, 14.0, 10.0, 10.0, 8.0, 8.0, 15.0, 9.0, 3.0, 11.0, 2, 8, 9.0, 15.0, 12.0, 12.0, 11.0, 7.0, 2, 6, 1, 2, 8.8, 116160, 0, 0, 0, 'Lorvieux', 99, 2, 1, 12, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (95, 'Laffargue', 'Sylvain', 13, 7, 1987, 25, 1, 0, 0, 0, 80, 100, 100, 0, 198, 3.0, 10.0, 8.0, 15.0, 7.0, 9.0, 10.0, 11.0, 1.0, 6.0, 7.0, 9.0, 15.0, 9.0, 5.0, 6.0, 9.0, 8.0, 10.0, 12.0, 14.0, 11.0, 2.0, 11.0, 2, 8, 7.0, 11.0, 5.0, 12.0, 14.0, 8.0, 1, 17, 1, 1, 9.1, 124214, 0, 0, 0, 'Saint-Arles', 115, 4, 1, 10, 0.0, 0.0, 0.0, 0, 0, 0, 50);
INSERT INTO DYN_joueur VALUES (96, 'Abadie-Roux', 'Ugo', 14, 8, 1992, 20, 1, 0, 0, 0, 40, 100, 100, 0, 198, 3.0, 12.0, 8.0, 15.0, 3.0, 6.0, 14.0, 14.0, 2.0, 5.0, 8.0, 13.0, 9.0, 8.0, 6.0, 13.0, 13.0, 10.0, 11.0, 8.0, 11.0, 12.0, 5.0, 8.0, 2, 8, 14.0, 12.0, 7.0, 9.0, 9.0, 12.0, 0, 1, 2, 1, 9.1, 124214, 0, 0, 0, 'Brevanne', 100, 5, 1, 14, 0.0, 0.0, 0.0, 0, 0, 0, 40);

-- DYN_contrat: one running contract (accepte 0) per player; salaries are monthly
-- (id_joueur, id_equipe, duree, debut_jour, debut_mois, debut_annee, fin_jour, fin_mois, fin_annee, salaire, voiture, logement, statut, responsabilite, promesse, accepte, emission_jour, emission_mois, emission_annee, prime, victoire_championnat, victoire_coupe, clause_liberatoire, liberation_non_qualification_europe, liberation_relegation, augmentation_annuelle, id)
INSERT INTO DYN_contrat VALUES (1, 1, 12.0, 1, 7, 2013, 30, 6, 2014, 3400, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 1);
INSERT INTO DYN_contrat VALUES (2, 1, 24.0, 1, 7, 2013, 30, 6, 2015, 3700, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 2);
INSERT INTO DYN_contrat VALUES (3, 1, 24.0, 1, 7, 2012, 30, 6, 2014, 2900, 0, 0, 5, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 3);
INSERT INTO DYN_contrat VALUES (4, 1, 12.0, 1, 7, 2013, 30, 6, 2014, 2800, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 4);
INSERT INTO DYN_contrat VALUES (5, 1, 24.0, 1, 7, 2013, 30, 6, 2015, 7600, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 5);
INSERT INTO DYN_contrat VALUES (6, 1, 24.0, 1, 7, 2012, 30, 6, 2014, 3500, 0, 0, 4, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 6);
INSERT INTO DYN_contrat VALUES (7, 1, 12.0, 1, 7, 2013, 30, 6, 2014, 12500, 1, 1, 0, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 7);
INSERT INTO DYN_contrat VALUES (8, 1, 24.0, 1, 7, 2013, 30, 6, 2015, 7000, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 8);
INSERT INTO DYN_contrat VALUES (9, 1, 24.0, 1, 7, 2012, 30, 6, 2014, 5900, 0, 0, 3, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 9);
INSERT INTO DYN_contrat VALUES (10, 1, 12.0, 1, 7, 2013, 30, 6, 2014, 7300, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 10);
INSERT INTO DYN_contrat VALUES (11, 1, 24.0, 1, 7, 2013, 30, 6, 2015, 2700, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 11);
INSERT INTO DYN_contrat VALUES (12, 1, 24.0, 1, 7, 2012, 30, 6, 2014, 7700, 0, 1, 1, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 12);
INSERT INTO DYN_contrat VALUES (13, 2, 12.0, 1, 7, 2013, 30, 6, 2014, 3000, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 13);
INSERT INTO DYN_contrat VALUES (14, 2, 24.0, 1, 7, 2013, 30, 6, 2015, 12000, 1, 1, 0, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 14);
INSERT INTO DYN_contrat VALUES (15, 2, 24.0, 1, 7, 2012, 30, 6, 2014, 3000, 0, 0, 5, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 15);
INSERT INTO DYN_contrat VALUES (16, 2, 12.0, 1, 7, 2013, 30, 6, 2014, 5200, 0, 0, 3, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 16);
INSERT INTO DYN_contrat VALUES (17, 2, 24.0, 1, 7, 2013, 30, 6, 2015, 7200, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 17);
INSERT INTO DYN_contrat VALUES (18, 2, 24.0, 1, 7, 2012, 30, 6, 2014, 3800, 0, 0, 4, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 18);
INSERT INTO DYN_contrat VALUES (19, 2, 12.0, 1, 7, 2013, 30, 6, 2014, 7500, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 19);
INSERT INTO DYN_contrat VALUES (20, 2, 24.0, 1, 7, 2013, 30, 6, 2015, 7300, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 20);
INSERT INTO DYN_contrat VALUES (21, 2, 24.0, 1, 7, 2012, 30, 6, 2014, 7400, 0, 1, 1, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 21);
INSERT INTO DYN_contrat VALUES (22, 2, 12.0, 1, 7, 2013, 30, 6, 2014, 3100, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 22);
INSERT INTO DYN_contrat VALUES (23, 2, 24.0, 1, 7, 2013, 30, 6, 2015, 2400, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 23);
INSERT INTO DYN_contrat VALUES (24, 2, 24.0, 1, 7, 2012, 30, 6, 2014, 3100, 0, 0, 4, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 24);
INSERT INTO DYN_contrat VALUES (25, 3, 12.0, 1, 7, 2013, 30, 6, 2014, 3700, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 25);
INSERT INTO DYN_contrat VALUES (26, 3, 24.0, 1, 7, 2013, 30, 6, 2015, 7500, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 26);
INSERT INTO DYN_contrat VALUES (27, 3, 24.0, 1, 7, 2012, 30, 6, 2014, 3700, 0, 0, 4, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 27);
INSERT INTO DYN_contrat VALUES (28, 3, 12.0, 1, 7, 2013, 30, 6, 2014, 7100, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 28);
INSERT INTO DYN_contrat VALUES (29, 3, 24.0, 1, 7, 2013, 30, 6, 2015, 7100, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 29);
INSERT INTO DYN_contrat VALUES (30, 3, 24.0, 1, 7, 2012, 30, 6, 2014, 12900, 1, 1, 0, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 30);
INSERT INTO DYN_contrat VALUES (31, 3, 12.0, 1, 7, 2013, 30, 6, 2014, 7100, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 31);
INSERT INTO DYN_contrat VALUES (32, 3, 24.0, 1, 7, 2013, 30, 6, 2015, 4000, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 32);
INSERT INTO DYN_contrat VALUES (33, 3, 24.0, 1, 7, 2012, 30, 6, 2014, 6000, 0, 0, 3, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 33);
INSERT INTO DYN_contrat VALUES (34, 3, 12.0, 1, 7, 2013, 30, 6, 2014, 2300, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 34);
INSERT INTO DYN_contrat VALUES (35, 3, 24.0, 1, 7, 2013, 30, 6, 2015, 3000, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 35);
INSERT INTO DYN_contrat VALUES (36, 3, 24.0, 1, 7, 2012, 30, 6, 2014, 2300, 0, 0, 5, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 36);
INSERT INTO DYN_contrat VALUES (37, 4, 12.0, 1, 7, 2013, 30, 6, 2014, 4000, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 37);
INSERT INTO DYN_contrat VALUES (38, 4, 24.0, 1, 7, 2013, 30, 6, 2015, 3100, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 38);
INSERT INTO DYN_contrat VALUES (39, 4, 24.0, 1, 7, 2012, 30, 6, 2014, 2400, 0, 0, 5, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 39);
INSERT INTO DYN_contrat VALUES (40, 4, 12.0, 1, 7, 2013, 30, 6, 2014, 5200, 0, 0, 3, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 40);
INSERT INTO DYN_contrat VALUES (41, 4, 24.0, 1, 7, 2013, 30, 6, 2015, 7600, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 41);
INSERT INTO DYN_contrat VALUES (42, 4, 24.0, 1, 7, 2012, 30, 6, 2014, 12700, 1, 1, 0, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 42);
INSERT INTO DYN_contrat VALUES (43, 4, 12.0, 1, 7, 2013, 30, 6, 2014, 7000, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 43);
INSERT INTO DYN_contrat VALUES (44, 4, 24.0, 1, 7, 2013, 30, 6, 2015, 7500, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 44);
INSERT INTO DYN_contrat VALUES (45, 4, 24.0, 1, 7, 2012, 30, 6, 2014, 3000, 0, 0, 5, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 45);
INSERT INTO DYN_contrat VALUES (46, 4, 12.0, 1, 7, 2013, 30, 6, 2014, 3600, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 46);
INSERT INTO DYN_contrat VALUES (47, 4, 24.0, 1, 7, 2013, 30, 6, 2015, 2600, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 47);
INSERT INTO DYN_contrat VALUES (48, 4, 24.0, 1, 7, 2012, 30, 6, 2014, 7800, 0, 1, 1, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 48);
INSERT INTO DYN_contrat VALUES (49, 5, 12.0, 1, 7, 2013, 30, 6, 2014, 2100, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 49);
INSERT INTO DYN_contrat VALUES (50, 5, 24.0, 1, 7, 2013, 30, 6, 2015, 7900, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 50);
INSERT INTO DYN_contrat VALUES (51, 5, 24.0, 1, 7, 2012, 30, 6, 2014, 5600, 0, 0, 3, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 51);
INSERT INTO DYN_contrat VALUES (52, 5, 12.0, 1, 7, 2013, 30, 6, 2014, 3100, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 52);
INSERT INTO DYN_contrat VALUES (53, 5, 24.0, 1, 7, 2013, 30, 6, 2015, 7500, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 53);
INSERT INTO DYN_contrat VALUES (54, 5, 24.0, 1, 7, 2012, 30, 6, 2014, 7400, 0, 1, 1, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 54);
INSERT INTO DYN_contrat VALUES (55, 5, 12.0, 1, 7, 2013, 30, 6, 2014, 12300, 1, 1, 0, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 55);
INSERT INTO DYN_contrat VALUES (56, 5, 24.0, 1, 7, 2013, 30, 6, 2015, 3900, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 56);
INSERT INTO DYN_contrat VALUES (57, 5, 24.0, 1, 7, 2012, 30, 6, 2014, 3300, 0, 0, 4, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 57);
INSERT INTO DYN_contrat VALUES (58, 5, 12.0, 1, 7, 2013, 30, 6, 2014, 2700, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 58);
INSERT INTO DYN_contrat VALUES (59, 5, 24.0, 1, 7, 2013, 30, 6, 2015, 2000, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 59);
INSERT INTO DYN_contrat VALUES (60, 5, 24.0, 1, 7, 2012, 30, 6, 2014, 7400, 0, 1, 1, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 60);
INSERT INTO DYN_contrat VALUES (61, 6, 12.0, 1, 7, 2013, 30, 6, 2014, 3800, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 61);
INSERT INTO DYN_contrat VALUES (62, 6, 24.0, 1, 7, 2013, 30, 6, 2015, 7100, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 62);
INSERT INTO DYN_contrat VALUES (63, 6, 24.0, 1, 7, 2012, 30, 6, 2014, 7700, 0, 1, 1, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 63);
INSERT INTO DYN_contrat VALUES (64, 6, 12.0, 1, 7, 2013, 30, 6, 2014, 2100, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 64);
INSERT INTO DYN_contrat VALUES (65, 6, 24.0, 1, 7, 2013, 30, 6, 2015, 7000, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 65);
INSERT INTO DYN_contrat VALUES (66, 6, 24.0, 1, 7, 2012, 30, 6, 2014, 7100, 0, 1, 1, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 66);
INSERT INTO DYN_contrat VALUES (67, 6, 12.0, 1, 7, 2013, 30, 6, 2014, 2400, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 67);
INSERT INTO DYN_contrat VALUES (68, 6, 24.0, 1, 7, 2013, 30, 6, 2015, 5000, 0, 0, 3, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 68);
INSERT INTO DYN_contrat VALUES (69, 6, 24.0, 1, 7, 2012, 30, 6, 2014, 3900, 0, 0, 4, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 69);
INSERT INTO DYN_contrat VALUES (70, 6, 12.0, 1, 7, 2013, 30, 6, 2014, 12300, 1, 1, 0, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 70);
INSERT INTO DYN_contrat VALUES (71, 6, 24.0, 1, 7, 2013, 30, 6, 2015, 3900, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 71);
INSERT INTO DYN_contrat VALUES (72, 6, 24.0, 1, 7, 2012, 30, 6, 2014, 2900, 0, 0, 5, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 72);
INSERT INTO DYN_contrat VALUES (73, 7, 12.0, 1, 7, 2013, 30, 6, 2014, 7400, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 73);
INSERT INTO DYN_contrat VALUES (74, 7, 24.0, 1, 7, 2013, 30, 6, 2015, 5400, 0, 0, 3, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 74);
INSERT INTO DYN_contrat VALUES (75, 7, 24.0, 1, 7, 2012, 30, 6, 2014, 2100, 0, 0, 5, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 75);
INSERT INTO DYN_contrat VALUES (76, 7, 12.0, 1, 7, 2013, 30, 6, 2014, 3000, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 76);
INSERT INTO DYN_contrat VALUES (77, 7, 24.0, 1, 7, 2013, 30, 6, 2015, 7500, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 77);
INSERT INTO DYN_contrat VALUES (78, 7, 24.0, 1, 7, 2012, 30, 6, 2014, 12600, 1, 1, 0, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 78);
INSERT INTO DYN_contrat VALUES (79, 7, 12.0, 1, 7, 2013, 30, 6, 2014, 3100, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 79);
INSERT INTO DYN_contrat VALUES (80, 7, 24.0, 1, 7, 2013, 30, 6, 2015, 8000, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 80);
INSERT INTO DYN_contrat VALUES (81, 7, 24.0, 1, 7, 2012, 30, 6, 2014, 7400, 0, 1, 1, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 81);
INSERT INTO DYN_contrat VALUES (82, 7, 12.0, 1, 7, 2013, 30, 6, 2014, 2800, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 82);
INSERT INTO DYN_contrat VALUES (83, 7, 24.0, 1, 7, 2013, 30, 6, 2015, 3600, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 83);
INSERT INTO DYN_contrat VALUES (84, 7, 24.0, 1, 7, 2012, 30, 6, 2014, 2300, 0, 0, 5, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 84);
INSERT INTO DYN_contrat VALUES (85, 8, 12.0, 1, 7, 2013, 30, 6, 2014, 3400, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 85);
INSERT INTO DYN_contrat VALUES (86, 8, 24.0, 1, 7, 2013, 30, 6, 2015, 2000, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 86);
INSERT INTO DYN_contrat VALUES (87, 8, 24.0, 1, 7, 2012, 30, 6, 2014, 2900, 0, 0, 5, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 87);
INSERT INTO DYN_contrat VALUES (88, 8, 12.0, 1, 7, 2013, 30, 6, 2014, 12900, 1, 1, 0, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 88);
INSERT INTO DYN_contrat VALUES (89, 8, 24.0, 1, 7, 2013, 30, 6, 2015, 3500, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 89);
INSERT INTO DYN_contrat VALUES (90, 8, 24.0, 1, 7, 2012, 30, 6, 2014, 7600, 0, 1, 1, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 90);
INSERT INTO DYN_contrat VALUES (91, 8, 12.0, 1, 7, 2013, 30, 6, 2014, 3100, 0, 0, 4, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 91);
INSERT INTO DYN_contrat VALUES (92, 8, 24.0, 1, 7, 2013, 30, 6, 2015, 7800, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 92);
INSERT INTO DYN_contrat VALUES (93, 8, 24.0, 1, 7, 2012, 30, 6, 2014, 5100, 0, 0, 3, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 93);
INSERT INTO DYN_contrat VALUES (94, 8, 12.0, 1, 7, 2013, 30, 6, 2014, 2100, 0, 0, 5, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 94);
INSERT INTO DYN_contrat VALUES (95, 8, 24.0, 1, 7, 2013, 30, 6, 2015, 7600, 0, 1, 1, 1, 0, 0, 1, 6, 2013, 0, 0, 0, 0, 0, 0, 0, 95);
INSERT INTO DYN_contrat VALUES (96, 8, 24.0, 1, 7, 2012, 30, 6, 2014, 7400, 0, 1, 1, 1, 0, 0, 1, 6, 2012, 0, 0, 0, 0, 0, 0, 0, 96);

-- ---------------------------------------------------------------------------------------------------
-- United States: the NBA (league 44) and the NCAA (71), whose clubs part 2 makes; no youth league (the
-- NBA's young players come from the NCAA and the other clubs by the draft), no cup (the USA plays none)

-- DYN_championnat: the NBA (Championnats_CONSTANTES.ID_NBA) and below it the NCAA (ID_NCAA), whose
-- universities' players are young players (statut 1) that the NBA drafts; neither promotes or relegates
INSERT INTO DYN_championnat VALUES (44, 2, 'National Basketball Association', 'NBA', 'NBA', 1, 1946, 'Howard Calloway', 'nba', 0, 1, 10, 0, 0, 'National Basketball Association');
INSERT INTO DYN_championnat VALUES (71, 2, 'National Collegiate Athletic Association', 'NCAA', 'NCAA', 2, 1939, 'Warren Pennington', 'ncaa', 0, 1, 6, 0, 0, 'National Collegiate Athletic Association');

-- DYN_regles: the NBA plays 12-minute quarters, six fouls, its calendar from Database\USA.xml from
-- 26 October, 8 clubs a conference in best-of-seven play-offs (Nba_DOMAINE); the NCAA plays its
-- conferences from mid-November (Ncaa_DOMAINE), the 8 best of each in its play-offs
INSERT INTO DYN_regles VALUES (44, 12, 6, 100, 100, 16, 0, 0, 4, 0, 7, 7, 0, 0, 0, 0, 1, '2013-10-26 00:00:00');
INSERT INTO DYN_regles VALUES (71, 10, 5, 100, 100, 8, 0, 0, 2, 0, 1, 1, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');

-- STA_division_infos: the NBA's divisions, 1-3 in conference 0 and 4-6 in conference 1, as the
-- standings page names its tabs
-- (id, conference, idl, nom)
INSERT INTO STA_division_infos VALUES (1, 0, 44, 'Atlantique');
INSERT INTO STA_division_infos VALUES (2, 0, 44, 'Centrale');
INSERT INTO STA_division_infos VALUES (3, 0, 44, 'Sud-Est');
INSERT INTO STA_division_infos VALUES (4, 1, 44, 'Nord-Ouest');
INSERT INTO STA_division_infos VALUES (5, 1, 44, 'Pacifique');
INSERT INTO STA_division_infos VALUES (6, 1, 44, 'Sud-Ouest');

-- STA_NCAA_conferences: the NCAA's conferences of division 1 (the pages list those), one group each
-- (id, division, nom, nb_poule, tournoi_preliminaire)
INSERT INTO STA_NCAA_conferences VALUES (1, 1, 'Conference Est', 1, 0);
INSERT INTO STA_NCAA_conferences VALUES (2, 1, 'Conference Ouest', 1, 0);

-- ---------------------------------------------------------------------------------------------------
-- Europe: the first divisions that the European cups' qualification reads (Eurocup_DOMAINE.GetQualifiesSREurocup
-- and Eurochallenge_DOMAINE.GetQualifiesSREurochallenge take next season's clubs from their final standings),
-- under the ids it names, one a country (3-21), whose clubs part 2 makes; no youth league, no national cup.
-- With France's first division they are 20, of the 15 first divisions or more for which a new game keeps
-- the three cups (NouvellePartie_SVC); the cups themselves: the Euroleague (47), the Eurocup (49),
-- the Eurochallenge (50)

-- DYN_championnat: the nineteen leagues
INSERT INTO DYN_championnat VALUES (2, 3, 'Liga Meridiana', 'LME', 'Championnat d''Espagne', 1, 1957, 'Ramon Ibarreta', 'lme', 0, 1, 9, 0, 0, 'Liga Meridiana');
INSERT INTO DYN_championnat VALUES (5, 4, 'Korbliga Rheinmark', 'KRM', 'Championnat d''Allemagne', 1, 1966, 'Dieter Waldhauser', 'krm', 0, 1, 7, 0, 0, 'Korbliga Rheinmark');
INSERT INTO DYN_championnat VALUES (10, 5, 'Lyga Baltara', 'LYB', 'Championnat de Lituanie', 1, 1993, 'Rimas Dauksevicius', 'lyb', 0, 1, 7, 0, 0, 'Lyga Baltara');
INSERT INTO DYN_championnat VALUES (11, 6, 'Ethniki Kallisti', 'EKA', 'Championnat de Grece', 1, 1963, 'Stavros Mikropoulos', 'eka', 0, 1, 8, 0, 0, 'Ethniki Kallisti');
INSERT INTO DYN_championnat VALUES (12, 7, 'Ligat Sharona', 'LSH', 'Championnat d''Israel', 1, 1954, 'Eitan Barzilai', 'lsh', 0, 1, 7, 0, 0, 'Ligat Sharona');
INSERT INTO DYN_championnat VALUES (16, 8, 'Ligue Brabanconne', 'LBR', 'Championnat de Belgique', 1, 1947, 'Luc Verhaegen', 'lbr', 0, 1, 6, 0, 0, 'Ligue Brabanconne');
INSERT INTO DYN_championnat VALUES (18, 9, 'Liga Lovcenska', 'LLO', 'Championnat du Montenegro', 1, 2006, 'Vuk Radonjic', 'llo', 0, 1, 5, 0, 0, 'Liga Lovcenska');
INSERT INTO DYN_championnat VALUES (19, 10, 'Liga Jadranka', 'LJA', 'Championnat de Croatie', 1, 1991, 'Ante Kovacevic', 'lja', 0, 1, 6, 0, 0, 'Liga Jadranka');
INSERT INTO DYN_championnat VALUES (20, 11, 'Lega Tirrena', 'LTI', 'Championnat d''Italie', 1, 1920, 'Ettore Valdambrini', 'lti', 0, 1, 8, 0, 0, 'Lega Tirrena');
INSERT INTO DYN_championnat VALUES (21, 12, 'Liga Volzhskaya', 'LVO', 'Championnat de Russie', 1, 1992, 'Oleg Vyshinets', 'lvo', 0, 1, 8, 0, 0, 'Liga Volzhskaya');
INSERT INTO DYN_championnat VALUES (24, 13, 'Liga Moravska', 'LMO', 'Championnat de Serbie', 1, 2006, 'Dusan Petrovacki', 'lmo', 0, 1, 7, 0, 0, 'Liga Moravska');
INSERT INTO DYN_championnat VALUES (25, 14, 'Lig Yesilova', 'LYE', 'Championnat de Turquie', 1, 1966, 'Kemal Ozdemiroglu', 'lye', 0, 1, 8, 0, 0, 'Lig Yesilova');
INSERT INTO DYN_championnat VALUES (36, 15, 'Liga Wislanska', 'LWI', 'Championnat de Pologne', 1, 1947, 'Tadeusz Wronkowski', 'lwi', 0, 1, 5, 0, 0, 'Liga Wislanska');
INSERT INTO DYN_championnat VALUES (40, 16, 'Liga Savinjska', 'LSA', 'Championnat de Slovenie', 1, 1991, 'Matjaz Kranjcevic', 'lsa', 0, 1, 6, 0, 0, 'Liga Savinjska');
INSERT INTO DYN_championnat VALUES (41, 17, 'Liga Dniprovska', 'LDN', 'Championnat d''Ukraine', 1, 1992, 'Bohdan Levchyshyn', 'ldn', 0, 1, 5, 0, 0, 'Liga Dniprovska');
INSERT INTO DYN_championnat VALUES (45, 18, 'Liga Daugava', 'LDA', 'Championnat de Lettonie', 1, 1992, 'Janis Ozolins', 'lda', 0, 1, 5, 0, 0, 'Liga Daugava');
INSERT INTO DYN_championnat VALUES (46, 19, 'Polderliga', 'PDL', 'Championnat de Hollande', 1, 1960, 'Pieter van Dijkstra', 'pdl', 0, 1, 4, 0, 0, 'Polderliga');
INSERT INTO DYN_championnat VALUES (54, 20, 'Liga Vltavska', 'LVL', 'Championnat de Republique Tcheque', 1, 1993, 'Jiri Novotarek', 'lvl', 0, 1, 5, 0, 0, 'Liga Vltavska');
INSERT INTO DYN_championnat VALUES (56, 21, 'Liga Neretva', 'LNE', 'Championnat de Bosnie', 1, 1993, 'Emir Hadzibegovic', 'lne', 0, 1, 5, 0, 0, 'Liga Neretva');

-- DYN_regles: a double round robin from mid-November, then play-offs of the first four (semi-finals and
-- final, best of three), so that the season ends in the new year: the play-offs' end files the final
-- standings under the season's first year (ChampionnatRegulier_DOMAINE.Playoffs), where the qualification
-- reads them; no promotion or relegation
INSERT INTO DYN_regles VALUES (2, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (5, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (10, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (11, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (12, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (16, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (18, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (19, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (20, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (21, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (24, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (25, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (36, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (40, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (41, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (45, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (46, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (54, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');
INSERT INTO DYN_regles VALUES (56, 10, 5, 2, 3, 4, 0, 0, 2, 0, 3, 3, 0, 0, 0, 0, 7, '2013-11-16 00:00:00');

-- DYN_championnat: the three cups, of no country (their pages show no flag); they play by the rules that
-- Championnat makes for a league without a DYN_regles row (no foreign or American quota); their clubs are
-- those of DYN_qualifie_coupe_europe for the season (Championnat.RemplirListeEquipe)
INSERT INTO DYN_championnat VALUES (47, 0, 'Euroleague', 'EL', 'Euroleague', 1, 2000, 'Jordi Vallmajor', 'euroleague', 0, 1, 10, 0, 0, 'Euroleague');
INSERT INTO DYN_championnat VALUES (49, 0, 'Eurocup', 'EC', 'Eurocup', 1, 2002, 'Henrik Sondergaard', 'eurocup', 0, 1, 8, 0, 0, 'Eurocup');
INSERT INTO DYN_championnat VALUES (50, 0, 'Eurochallenge', 'ECH', 'Eurochallenge', 1, 2003, 'Paolo Ferrandini', 'eurochallenge', 0, 1, 6, 0, 0, 'Eurochallenge');

-- DYN_qualifie_coupe_europe: the first season's clubs of the cups (annee: the season's first year); the eight
-- clubs of France's league play the Euroleague (part 2 gives the cups the other leagues' clubs)
-- (coupe_id, id_equipe, prelim, annee)
INSERT INTO DYN_qualifie_coupe_europe VALUES (47, 1, 0, 2013);
INSERT INTO DYN_qualifie_coupe_europe VALUES (47, 2, 0, 2013);
INSERT INTO DYN_qualifie_coupe_europe VALUES (47, 3, 0, 2013);
INSERT INTO DYN_qualifie_coupe_europe VALUES (47, 4, 0, 2013);
INSERT INTO DYN_qualifie_coupe_europe VALUES (47, 5, 0, 2013);
INSERT INTO DYN_qualifie_coupe_europe VALUES (47, 6, 0, 2013);
INSERT INTO DYN_qualifie_coupe_europe VALUES (47, 7, 0, 2013);
INSERT INTO DYN_qualifie_coupe_europe VALUES (47, 8, 0, 2013);

-- ---------------------------------------------------------------------------------------------------
-- Part 2: the clubs of the leagues made in bulk (the NBA, the NCAA and the European first divisions), from
-- one row each in club_genere, a table of this script only.

-- club_genere: the club (id_equipe, its league), its names, city and logo (images/logos/Clubs/<abrev_logo>.png
-- and .jpg), founding year, level (niveau: its players' ratings centre on it, and its value, fans and fame
-- follow it) and budget; for the NBA
-- its division (1-6) and conference (0: divisions 1-3, 1: divisions 4-6); for the NCAA its group (division)
-- and conference (STA_NCAA_conferences); and its number of players (joueurs, at most 12: the NCAA's
-- universities have none here, Ncaa_DOMAINE.GenererJoueursNCAA fills each with 15 young players when the
-- new game is made). The NBA's clubs are exactly NBA_CONSTANTES.IDT_EQUIPES (326-355), which the trades and
-- the draft name; the NCAA's follow them. The European leagues' clubs (9-88, after France's) come in each
-- league from the best to the weakest: four a league, six in leagues 2 and 20, which the cups' qualification
-- gives the most places; the first season's cups take them by that order (below). France's second
-- division's (89-90) follow them, under the first division's clubs (their value keeps them out of the
-- national cup, which takes the country's eight most valued clubs); then two more, the weakest, in each of
-- leagues 5, 11, 21 and 25, whose places in the cups' lists outnumber their clubs outside the Euroleague
-- (91-98, out of the first season's cups); then the second division's two others (99-100), so that its
-- play-offs take four
CREATE TEMP TABLE club_genere (id_equipe INT, championnat_id INT, nom_equipe TEXT, nom_court_equipe TEXT, ville TEXT, abrev_logo TEXT,
    creation INT, niveau INT, budget BIGINT, division INT, conference INT, joueurs INT);
INSERT INTO club_genere VALUES (326, 44, 'Boston Mariners', 'Boston', 'Boston', 'bos', 1946, 14, 105000000, 1, 0, 12);
INSERT INTO club_genere VALUES (327, 44, 'New York Skyline', 'New York', 'New York', 'nyc', 1946, 13, 98000000, 1, 0, 12);
INSERT INTO club_genere VALUES (328, 44, 'Philadelphia Founders', 'Philadelphia', 'Philadelphia', 'phi', 1949, 12, 91000000, 1, 0, 12);
INSERT INTO club_genere VALUES (329, 44, 'Baltimore Anchors', 'Baltimore', 'Baltimore', 'bal', 1963, 13, 98000000, 1, 0, 12);
INSERT INTO club_genere VALUES (330, 44, 'Newark Ironmen', 'Newark', 'Newark', 'nwk', 1967, 12, 91000000, 1, 0, 12);
INSERT INTO club_genere VALUES (331, 44, 'Chicago Blizzard', 'Chicago', 'Chicago', 'chi', 1966, 14, 105000000, 2, 0, 12);
INSERT INTO club_genere VALUES (332, 44, 'Detroit Motors', 'Detroit', 'Detroit', 'det', 1948, 12, 91000000, 2, 0, 12);
INSERT INTO club_genere VALUES (333, 44, 'Cleveland Foundry', 'Cleveland', 'Cleveland', 'cle', 1970, 13, 98000000, 2, 0, 12);
INSERT INTO club_genere VALUES (334, 44, 'Indianapolis Racers', 'Indianapolis', 'Indianapolis', 'ind', 1967, 13, 98000000, 2, 0, 12);
INSERT INTO club_genere VALUES (335, 44, 'Milwaukee Lakeshore', 'Milwaukee', 'Milwaukee', 'mil', 1968, 12, 91000000, 2, 0, 12);
INSERT INTO club_genere VALUES (336, 44, 'Atlanta Peaches', 'Atlanta', 'Atlanta', 'atl', 1968, 13, 98000000, 3, 0, 12);
INSERT INTO club_genere VALUES (337, 44, 'Miami Tides', 'Miami', 'Miami', 'mia', 1988, 14, 105000000, 3, 0, 12);
INSERT INTO club_genere VALUES (338, 44, 'Charlotte Queens', 'Charlotte', 'Charlotte', 'cha', 1988, 12, 91000000, 3, 0, 12);
INSERT INTO club_genere VALUES (339, 44, 'Orlando Comets', 'Orlando', 'Orlando', 'orl', 1989, 12, 91000000, 3, 0, 12);
INSERT INTO club_genere VALUES (340, 44, 'Washington Monuments', 'Washington', 'Washington', 'was', 1961, 13, 98000000, 3, 0, 12);
INSERT INTO club_genere VALUES (341, 44, 'Denver Summits', 'Denver', 'Denver', 'den', 1967, 13, 98000000, 4, 1, 12);
INSERT INTO club_genere VALUES (342, 44, 'Minneapolis Frost', 'Minneapolis', 'Minneapolis', 'min', 1989, 12, 91000000, 4, 1, 12);
INSERT INTO club_genere VALUES (343, 44, 'Portland Lumberjacks', 'Portland', 'Portland', 'por', 1970, 13, 98000000, 4, 1, 12);
INSERT INTO club_genere VALUES (344, 44, 'Salt Lake Pioneers', 'Salt Lake', 'Salt Lake City', 'slc', 1974, 12, 91000000, 4, 1, 12);
INSERT INTO club_genere VALUES (345, 44, 'Oklahoma City Drillers', 'Oklahoma City', 'Oklahoma City', 'okc', 1967, 14, 105000000, 4, 1, 12);
INSERT INTO club_genere VALUES (346, 44, 'Los Angeles Stars', 'Los Angeles', 'Los Angeles', 'lax', 1948, 14, 105000000, 5, 1, 12);
INSERT INTO club_genere VALUES (347, 44, 'San Francisco Fog', 'San Francisco', 'San Francisco', 'sfo', 1946, 14, 105000000, 5, 1, 12);
INSERT INTO club_genere VALUES (348, 44, 'Sacramento Gold', 'Sacramento', 'Sacramento', 'sac', 1948, 12, 91000000, 5, 1, 12);
INSERT INTO club_genere VALUES (349, 44, 'Phoenix Scorpions', 'Phoenix', 'Phoenix', 'phx', 1968, 13, 98000000, 5, 1, 12);
INSERT INTO club_genere VALUES (350, 44, 'Seattle Rain', 'Seattle', 'Seattle', 'sea', 1967, 12, 91000000, 5, 1, 12);
INSERT INTO club_genere VALUES (351, 44, 'Dallas Outlaws', 'Dallas', 'Dallas', 'dal', 1980, 13, 98000000, 6, 1, 12);
INSERT INTO club_genere VALUES (352, 44, 'Houston Orbit', 'Houston', 'Houston', 'hou', 1967, 13, 98000000, 6, 1, 12);
INSERT INTO club_genere VALUES (353, 44, 'San Antonio Vaqueros', 'San Antonio', 'San Antonio', 'sat', 1967, 14, 105000000, 6, 1, 12);
INSERT INTO club_genere VALUES (354, 44, 'Memphis Blues', 'Memphis', 'Memphis', 'mem', 1995, 12, 91000000, 6, 1, 12);
INSERT INTO club_genere VALUES (355, 44, 'New Orleans Bayou', 'New Orleans', 'New Orleans', 'nor', 2002, 12, 91000000, 6, 1, 12);
INSERT INTO club_genere VALUES (356, 71, 'Ashcombe University', 'Ashcombe', 'Ashcombe', 'ash', 1871, 6, 3000000, 1, 1, 0);
INSERT INTO club_genere VALUES (357, 71, 'Brackenridge College', 'Brackenridge', 'Brackenridge', 'brk', 1889, 6, 3000000, 1, 1, 0);
INSERT INTO club_genere VALUES (358, 71, 'Carverton State', 'Carverton', 'Carverton', 'cvt', 1902, 6, 3000000, 1, 1, 0);
INSERT INTO club_genere VALUES (359, 71, 'Dunmore University', 'Dunmore', 'Dunmore', 'dun', 1866, 6, 3000000, 1, 1, 0);
INSERT INTO club_genere VALUES (360, 71, 'Eastbrook University', 'Eastbrook', 'Eastbrook', 'eab', 1884, 6, 3000000, 1, 2, 0);
INSERT INTO club_genere VALUES (361, 71, 'Fallowfield College', 'Fallowfield', 'Fallowfield', 'fal', 1895, 6, 3000000, 1, 2, 0);
INSERT INTO club_genere VALUES (362, 71, 'Glenhaven State', 'Glenhaven', 'Glenhaven', 'glh', 1910, 6, 3000000, 1, 2, 0);
INSERT INTO club_genere VALUES (363, 71, 'Harrowgate University', 'Harrowgate', 'Harrowgate', 'hrg', 1877, 6, 3000000, 1, 2, 0);
INSERT INTO club_genere VALUES (9, 2, 'Club Baloncesto Almeral', 'Almeral', 'Almeral', 'alm', 1931, 12, 6500000, 0, 0, 12);
INSERT INTO club_genere VALUES (10, 2, 'Basket Vallesca', 'Vallesca', 'Vallesca', 'vls', 1946, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (11, 2, 'CB Sierranueva', 'Sierranueva', 'Sierranueva', 'srn', 1952, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (12, 2, 'Olimpico Tarrasol', 'Tarrasol', 'Tarrasol', 'tar', 1960, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (13, 2, 'CB Monteluz', 'Monteluz', 'Monteluz', 'mtz', 1968, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (14, 2, 'Union Riosecano', 'Riosecano', 'Riosecano', 'rsc', 1975, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (15, 5, 'BG Falkenried', 'Falkenried', 'Falkenried', 'fkr', 1949, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (16, 5, 'Basket Hohenwald', 'Hohenwald', 'Hohenwald', 'hhw', 1955, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (17, 5, 'BC Steinbruck', 'Steinbruck', 'Steinbruck', 'stb', 1963, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (18, 5, 'SV Ostermark', 'Ostermark', 'Ostermark', 'osm', 1971, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (19, 10, 'BK Vilkarys', 'Vilkarys', 'Vilkarys', 'vlk', 1944, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (20, 10, 'Nemunava Basket', 'Nemunava', 'Nemunava', 'nmv', 1961, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (21, 10, 'BK Saulija', 'Saulija', 'Saulija', 'slj', 1978, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (22, 10, 'Gintarai Basket', 'Gintarai', 'Gintarai', 'gnt', 1992, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (23, 11, 'Athlitikos Kalyra', 'Kalyra', 'Kalyra', 'kly', 1926, 12, 6500000, 0, 0, 12);
INSERT INTO club_genere VALUES (24, 11, 'Thermiakos BC', 'Thermi', 'Thermi', 'thm', 1938, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (25, 11, 'AO Lefkonas', 'Lefkonas', 'Lefkonas', 'lfk', 1951, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (26, 11, 'Dionysos Pyrgiou', 'Pyrgi', 'Pyrgi', 'pyr', 1967, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (27, 12, 'Hapoel Ramatim', 'Ramatim', 'Ramatim', 'rmt', 1932, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (28, 12, 'Maccabi Givat Shalev', 'Givat Shalev', 'Givat Shalev', 'gvs', 1947, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (29, 12, 'Bnei Tamarim', 'Tamarim', 'Tamarim', 'tmr', 1959, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (30, 12, 'Elitzur Kfar Yanai', 'Kfar Yanai', 'Kfar Yanai', 'kfy', 1970, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (31, 16, 'Royal Basket Hainerelle', 'Hainerelle', 'Hainerelle', 'hnr', 1929, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (32, 16, 'BC Meerhoven', 'Meerhoven', 'Meerhoven', 'mrh', 1948, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (33, 16, 'Union Lisselaar', 'Lisselaar', 'Lisselaar', 'lsl', 1957, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (34, 16, 'Basket Ardemont', 'Ardemont', 'Ardemont', 'ard', 1966, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (35, 18, 'KK Lovcenac', 'Lovcenac', 'Lovcenac', 'lvc', 1949, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (36, 18, 'KK Tarovac', 'Tarovac', 'Tarovac', 'trv', 1958, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (37, 18, 'KK Zetska', 'Zetska', 'Zetska', 'zet', 1969, 8, 3400000, 0, 0, 12);
INSERT INTO club_genere VALUES (38, 18, 'KK Durmitorac', 'Durmitorac', 'Durmitorac', 'drm', 1980, 8, 3400000, 0, 0, 12);
INSERT INTO club_genere VALUES (39, 19, 'KK Dalmatinac', 'Dalmatinac', 'Dalmatinac', 'dlm', 1946, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (40, 19, 'KK Zrinjevac', 'Zrinjevac', 'Zrinjevac', 'zrn', 1953, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (41, 19, 'KK Velebitas', 'Velebitas', 'Velebitas', 'vlb', 1962, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (42, 19, 'KK Kvarnerac', 'Kvarnerac', 'Kvarnerac', 'kvr', 1974, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (43, 20, 'Pallacanestro Valdorna', 'Valdorna', 'Valdorna', 'vdo', 1927, 12, 6500000, 0, 0, 12);
INSERT INTO club_genere VALUES (44, 20, 'Virtus Castelfiore', 'Castelfiore', 'Castelfiore', 'csf', 1934, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (45, 20, 'Basket Montesole', 'Montesole', 'Montesole', 'msl', 1945, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (46, 20, 'Olimpia Lagorosa', 'Lagorosa', 'Lagorosa', 'lgr', 1953, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (47, 20, 'Libertas Pietrafonte', 'Pietrafonte', 'Pietrafonte', 'ptf', 1961, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (48, 20, 'Aurora Belcolle', 'Belcolle', 'Belcolle', 'bcl', 1972, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (49, 21, 'BK Severograd', 'Severograd', 'Severograd', 'svg', 1936, 12, 6500000, 0, 0, 12);
INSERT INTO club_genere VALUES (50, 21, 'Dinamo Krasnoreche', 'Krasnoreche', 'Krasnoreche', 'krc', 1948, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (51, 21, 'Lokomotiv Zarechensk', 'Zarechensk', 'Zarechensk', 'zrc', 1957, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (52, 21, 'Avtodor Volzhanka', 'Volzhanka', 'Volzhanka', 'vlz', 1966, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (53, 24, 'KK Moravac', 'Moravac', 'Moravac', 'mrv', 1945, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (54, 24, 'KK Sumadinac', 'Sumadinac', 'Sumadinac', 'smd', 1951, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (55, 24, 'KK Dunavac', 'Dunavac', 'Dunavac', 'dnv', 1960, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (56, 24, 'KK Tamisar', 'Tamisar', 'Tamisar', 'tms', 1973, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (57, 25, 'Yesilkent Spor', 'Yesilkent', 'Yesilkent', 'ysk', 1933, 12, 6500000, 0, 0, 12);
INSERT INTO club_genere VALUES (58, 25, 'Akdere Basket', 'Akdere', 'Akdere', 'akd', 1950, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (59, 25, 'Gokyaka SK', 'Gokyaka', 'Gokyaka', 'gky', 1962, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (60, 25, 'Beyazkale Spor', 'Beyazkale', 'Beyazkale', 'byk', 1977, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (61, 36, 'KS Jaskolin', 'Jaskolin', 'Jaskolin', 'jsk', 1946, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (62, 36, 'Orly Debnica', 'Debnica', 'Debnica', 'dbn', 1955, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (63, 36, 'MKS Lesnowo', 'Lesnowo', 'Lesnowo', 'lsn', 1964, 8, 3400000, 0, 0, 12);
INSERT INTO club_genere VALUES (64, 36, 'Wislanie Borowiec', 'Borowiec', 'Borowiec', 'brw', 1976, 8, 3400000, 0, 0, 12);
INSERT INTO club_genere VALUES (65, 40, 'KK Savinjcan', 'Savinjcan', 'Savinjcan', 'svn', 1947, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (66, 40, 'KK Triglavan', 'Triglavan', 'Triglavan', 'trg', 1956, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (67, 40, 'KK Krasovec', 'Krasovec', 'Krasovec', 'krs', 1965, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (68, 40, 'KK Socanka', 'Socanka', 'Socanka', 'soc', 1979, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (69, 41, 'BK Dniprovets', 'Dniprovets', 'Dniprovets', 'dnp', 1958, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (70, 41, 'BK Stepove', 'Stepove', 'Stepove', 'stp', 1964, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (71, 41, 'BK Karpatiia', 'Karpatiia', 'Karpatiia', 'krp', 1971, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (72, 41, 'BK Zolotyi Lan', 'Zolotyi Lan', 'Zolotyi Lan', 'zln', 1985, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (73, 45, 'BK Daugavnieki', 'Daugavnieki', 'Daugavnieki', 'dgv', 1948, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (74, 45, 'BK Gaujaslejas', 'Gaujaslejas', 'Gaujaslejas', 'gjs', 1959, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (75, 45, 'BK Vidzemnieki', 'Vidzemnieki', 'Vidzemnieki', 'vdz', 1967, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (76, 45, 'BK Kurzemes Vilki', 'Kurzeme', 'Kurzeme', 'krz', 1983, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (77, 46, 'BV Dijkhaven', 'Dijkhaven', 'Dijkhaven', 'djk', 1952, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (78, 46, 'Windmolen Basketbal', 'Windmolen', 'Windmolen', 'wnd', 1961, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (79, 46, 'BC Veenstrand', 'Veenstrand', 'Veenstrand', 'vnt', 1970, 8, 3400000, 0, 0, 12);
INSERT INTO club_genere VALUES (80, 46, 'Tulpen Amstelveld', 'Amstelveld', 'Amstelveld', 'ams', 1984, 8, 3400000, 0, 0, 12);
INSERT INTO club_genere VALUES (81, 54, 'BK Vltavan', 'Vltavan', 'Vltavan', 'vlt', 1929, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (82, 54, 'Sokol Brezina', 'Brezina', 'Brezina', 'brz', 1937, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (83, 54, 'BK Krkonosan', 'Krkonosan', 'Krkonosan', 'kkn', 1955, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (84, 54, 'Slavoj Horany', 'Horany', 'Horany', 'hor', 1968, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (85, 56, 'KK Neretvanac', 'Neretvanac', 'Neretvanac', 'nrt', 1946, 11, 5600000, 0, 0, 12);
INSERT INTO club_genere VALUES (86, 56, 'KK Unac', 'Unac', 'Unac', 'una', 1954, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (87, 56, 'KK Vrbasac', 'Vrbasac', 'Vrbasac', 'vrb', 1963, 10, 4800000, 0, 0, 12);
INSERT INTO club_genere VALUES (88, 56, 'KK Drinjanin', 'Drinjanin', 'Drinjanin', 'drn', 1975, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (89, 4, 'Etoile de Chaumerac', 'Chaumerac', 'Chaumerac', 'chm', 1962, 6, 2000000, 0, 0, 12);
INSERT INTO club_genere VALUES (90, 4, 'Avenir Belgarde', 'Belgarde', 'Belgarde', 'blg', 1970, 5, 1700000, 0, 0, 12);
INSERT INTO club_genere VALUES (91, 5, 'TSV Lindenau', 'Lindenau', 'Lindenau', 'lnd', 1978, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (92, 5, 'BC Wettersheim', 'Wettersheim', 'Wettersheim', 'wts', 1986, 8, 3400000, 0, 0, 12);
INSERT INTO club_genere VALUES (93, 11, 'Ermis Argyriou', 'Argyrio', 'Argyrio', 'arg', 1972, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (94, 11, 'AS Kalamidi', 'Kalamidi', 'Kalamidi', 'klm', 1981, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (95, 21, 'BK Sosnogorye', 'Sosnogorye', 'Sosnogorye', 'sng', 1969, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (96, 21, 'BK Kamyshino', 'Kamyshino', 'Kamyshino', 'kmy', 1979, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (97, 25, 'Karatepe SK', 'Karatepe', 'Karatepe', 'krt', 1980, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (98, 25, 'Denizyaka Spor', 'Denizyaka', 'Denizyaka', 'dnz', 1985, 9, 4000000, 0, 0, 12);
INSERT INTO club_genere VALUES (99, 4, 'Stade Lauzerac', 'Lauzerac', 'Lauzerac', 'lzr', 1974, 5, 1500000, 0, 0, 12);
INSERT INTO club_genere VALUES (100, 4, 'Union Sorvillers', 'Sorvillers', 'Sorvillers', 'sor', 1981, 4, 1300000, 0, 0, 12);

-- nom_genere, prenom_genere: the names that presidents, coaches and players take, by their rank
CREATE TEMP TABLE nom_genere (i INT, nom TEXT);
INSERT INTO nom_genere VALUES (0, 'Ashby'), (1, 'Bellamy'), (2, 'Calloway'), (3, 'Dempsey'), (4, 'Ellison'), (5, 'Fairbanks'), (6, 'Garrity'),
    (7, 'Halloran'), (8, 'Jessup'), (9, 'Kinsella'), (10, 'Lockridge'), (11, 'Merriweather'), (12, 'Northcutt'), (13, 'Oakes'), (14, 'Pennington'),
    (15, 'Quarles'), (16, 'Rutledge'), (17, 'Stallworth'), (18, 'Tillman'), (19, 'Underwood'), (20, 'Vickers'), (21, 'Whitlock'), (22, 'Yarbrough'), (23, 'Bramlett');
CREATE TEMP TABLE prenom_genere (i INT, prenom TEXT);
INSERT INTO prenom_genere VALUES (0, 'Darnell'), (1, 'Marcus'), (2, 'Tyrell'), (3, 'Andre'), (4, 'Devin'), (5, 'Jamal'), (6, 'Cody'), (7, 'Trent'),
    (8, 'Malik'), (9, 'Brandon'), (10, 'Corey'), (11, 'Dwayne'), (12, 'Terrence'), (13, 'Xavier'), (14, 'Reggie'), (15, 'Quentin');

-- club_genere.pays: each club's country, its league's
ALTER TABLE club_genere ADD COLUMN pays INT;
UPDATE club_genere SET pays = (SELECT championnat_pays FROM DYN_championnat WHERE id = championnat_id);

-- DYN_equipe: the clubs (type 0, of their league's country); value, fans and fame follow the level; each
-- club's rivals are the next and the previous club of its division or group (or league); masse_salariale
-- is set in part 3
INSERT INTO DYN_equipe
SELECT championnat_id, id_equipe, nom_equipe, nom_court_equipe, creation, budget,
       (SELECT prenom FROM prenom_genere WHERE i = id_equipe * 3 % 16) || ' ' || (SELECT nom FROM nom_genere WHERE i = id_equipe * 7 % 24), 0,
       abrev_logo, UPPER(abrev_logo), 20 + 5 * niveau, pays, ville, id_equipe % 5, 1,
       CASE id_equipe % 6 WHEN 0 THEN -16776961 WHEN 1 THEN -65536 WHEN 2 THEN -16744448 WHEN 3 THEN -8388480 WHEN 4 THEN -23296 ELSE -16777216 END, -1,
       COALESCE(LEAD(id_equipe) OVER g, FIRST_VALUE(id_equipe) OVER g), COALESCE(LAG(id_equipe) OVER g, LAST_VALUE(id_equipe) OVER g),
       '', 1000 * niveau, niveau, 50, niveau / 2, 2000, 0, 0
FROM club_genere
WINDOW g AS (PARTITION BY championnat_id, conference, division ORDER BY id_equipe ROWS BETWEEN UNBOUNDED PRECEDING AND UNBOUNDED FOLLOWING);

-- DYN_coach: one coach per club, of its country, numbered after the last one
INSERT INTO DYN_coach
SELECT (SELECT nom FROM nom_genere WHERE i = (id_equipe * 11 + 3) % 24), (SELECT prenom FROM prenom_genere WHERE i = (id_equipe * 5 + 1) % 16),
       1 + id_equipe % 28, 1 + id_equipe % 12, 1955 + id_equipe % 15, 2012 - 1955 - id_equipe % 15, pays, id_equipe, id_equipe % 5,
       6 + id_equipe % 10, 8 + id_equipe * 3 % 9, 6 + id_equipe * 7 % 11, 7 + id_equipe * 5 % 10, 8 + id_equipe % 9, 6 + id_equipe * 3 % 11, 0,
       (SELECT MAX(id_coach) FROM DYN_coach) + ROW_NUMBER() OVER (ORDER BY id_equipe), 0
FROM club_genere;

-- DYN_joueur: the clubs' players, one per row of profil_rang up to the club's count: rank 1-5 the
-- starters (point guard to centre), then the bench, each at the club's level plus the rank's; a rating is
-- that level, plus its position's offset (profil_poste) and a spread of -2 to +2 that follows the player's
-- number n, kept within 1-20. They are of their club's country, 19 to 34 years old, the Americans with
-- their years in the NBA since 21; moyenne is the mean of the 26 ratings that Joueur.CalculerMoyenneJoueur counts. The columns come in
-- the table's order, joueur_id NULL for the next id
CREATE TEMP TABLE profil_rang (rang INT, poste INT, niveau INT, salaire INT, statut INT);
INSERT INTO profil_rang VALUES (1, 1, 2, 800000, 0), (2, 2, 2, 550000, 0), (3, 3, 1, 350000, 1), (4, 4, 1, 350000, 1), (5, 5, 1, 350000, 1), (6, 1, 0, 150000, 3),
    (7, 2, 0, 150000, 3), (8, 3, 0, 120000, 4), (9, 4, 0, 120000, 4), (10, 5, -1, 60000, 5), (11, 3, -1, 60000, 5), (12, 4, -2, 60000, 5);
CREATE TEMP TABLE profil_poste (poste INT, aptitude_meneur INT, aptitude_arriere INT, aptitude_ailier INT, aptitude_interieur INT, aptitude_pivot INT,
    taille INT, poids INT, a3 INT, a2 INT, lf INT, di INT, de INT, it INT, rd INT, ro INT, dr INT, pa INT, pe INT, co INT, ti INT, vi INT, dt INT, pu INT);
INSERT INTO profil_poste VALUES (1, 100, 40, 0, 0, 0, 185, 84, 2, 1, 2, -5, 1, 2, -5, -6, 4, 4, 3, -7, -4, 3, 0, -4),
    (2, 40, 100, 0, 0, 0, 193, 92, 3, 2, 2, -4, 2, 1, -3, -4, 2, 1, 2, -5, -2, 2, 1, -2),
    (3, 0, 40, 100, 0, 0, 201, 100, 1, 2, 0, -1, 2, 1, 0, -1, 0, 0, 2, -2, 1, 1, 2, 0),
    (4, 0, 0, 40, 100, 60, 206, 108, -3, 1, -1, 2, -2, -2, 3, 2, -4, -3, -2, 2, 3, -2, 1, 3),
    (5, 0, 0, 0, 60, 100, 211, 115, -7, 0, -3, 4, -4, -3, 4, 4, -6, -4, -4, 4, 4, -4, 0, 4);
INSERT INTO DYN_joueur
SELECT NULL, (SELECT nom FROM nom_genere WHERE i = n * 5 % 24), (SELECT prenom FROM prenom_genere WHERE i = n * 7 % 16),
       1 + n * 11 % 28, m, a, 2013 - a - (m * 100 + 1 + n * 11 % 28 > 701), pays, aptitude_meneur, aptitude_arriere, aptitude_ailier, aptitude_interieur, aptitude_pivot,
       CASE n % 5 WHEN 0 THEN 0 ELSE 100 END, CASE n % 5 WHEN 0 THEN 100 ELSE 0 END, taille + n % 5 - 2,
       MAX(1, MIN(20, l + a3 + (n + 1) % 5 - 2)), MAX(1, MIN(20, l + a2 + (n + 2) % 5 - 2)), MAX(1, MIN(20, l + lf + (n + 3) % 5 - 2)),
       MAX(1, MIN(20, l + di + (n + 4) % 5 - 2)), MAX(1, MIN(20, l + de + n % 5 - 2)), MAX(1, MIN(20, l + it + n * 2 % 5 - 2)),
       MAX(1, MIN(20, l + rd + (n * 2 + 1) % 5 - 2)), MAX(1, MIN(20, l + ro + (n * 2 + 2) % 5 - 2)), MAX(1, MIN(20, l + dr + (n * 2 + 3) % 5 - 2)),
       MAX(1, MIN(20, l + pa + (n * 2 + 4) % 5 - 2)), MAX(1, MIN(20, l + pe + n * 3 % 5 - 2)), MAX(1, MIN(20, l + co + (n * 3 + 1) % 5 - 2)),
       MAX(1, MIN(20, l + ti + (n * 3 + 2) % 5 - 2)), MIN(20, l + (n * 3 + 3) % 5 - 2), MIN(20, l + (n * 3 + 4) % 5 - 2), MIN(20, l + n * 4 % 5 - 2),
       MIN(20, l + (n * 4 + 1) % 5 - 2), MAX(1, MIN(20, l + vi + (n * 4 + 2) % 5 - 2)), MIN(20, l + (n * 4 + 3) % 5 - 2),
       MAX(1, MIN(20, l + dt + (n * 4 + 4) % 5 - 2)), MAX(1, MIN(20, l + pu + (n + 1) % 5 - 2)), MIN(20, l + 2 + n % 3), 1 + n % 8, 8 + n % 10, 2,
       id_equipe, 2013 - a - 18 + n % 3, MIN(20, l + (n + 2) % 5 - 2), MIN(20, l + (n + 3) % 5 - 2), MIN(20, l + (n + 4) % 5 - 2),
       MIN(20, l + n % 5 - 2), MIN(20, l + n * 2 % 5 - 2),
       n % 3, n * 7 % 21, n % 3, (n + 1) % 3, 0, 0, 0, 0, 0, ville,
       poids + n % 7 - 3, l - 8, MAX(1, l - 10), 1 + n * 3 % 20, 0.0, 0.0, 0.0, CASE pays WHEN 2 THEN MAX(0, 2013 - a - 21) ELSE 0 END, 0, 0, 10 * (n % 7)
FROM (SELECT c.id_equipe, c.ville, c.pays, c.niveau + r.niveau AS l, p.*, ROW_NUMBER() OVER (ORDER BY c.id_equipe, r.rang) AS n,
             1 + ROW_NUMBER() OVER (ORDER BY c.id_equipe, r.rang) * 5 % 12 AS m, 1979 + ROW_NUMBER() OVER (ORDER BY c.id_equipe, r.rang) * 7 % 15 AS a
      FROM club_genere c JOIN profil_rang r ON r.rang <= c.joueurs JOIN profil_poste p ON p.poste = r.poste)
ORDER BY n;
UPDATE DYN_joueur SET moyenne = ROUND((attribut_experience + attribut_cache_regularite + attribut_influence + attribut_placement + attribut_sang_froid
    + attribut_collectif + attribut_explosivite + attribut_acc + attribut_puissance + attribut_detente + attribut_endurance + attribut_vitesse + attribut_contre
    + attribut_rebond_def + attribut_rebond_off + attribut_interception + attribut_defense_ext + attribut_defense_int + attribut_creation_shoot
    + attribut_tir_interieur + attribut_penetration + attribut_passe + attribut_dribble + attribut_3_points + attribut_2_ponts + attribut_lancer_franc) / 26.0, 2)
WHERE team_id IN (SELECT id_equipe FROM club_genere);
UPDATE DYN_joueur SET joueur_valeur = CAST(1500 * moyenne * moyenne AS INT) WHERE team_id IN (SELECT id_equipe FROM club_genere);

-- DYN_contrat: one running contract a player, at his rank's monthly salary (a fiftieth of it outside the
-- USA, where the clubs pay as France's do), from July 2012 or 2013 to the end of June 2014, 2015 or 2016
INSERT INTO DYN_contrat (id_joueur, id_equipe, duree, debut_jour, debut_mois, debut_annee, fin_jour, fin_mois, fin_annee, salaire, voiture, logement,
    statut, responsabilite, promesse, accepte, emission_jour, emission_mois, emission_annee, prime, victoire_championnat, victoire_coupe,
    clause_liberatoire, liberation_non_qualification_europe, liberation_relegation, augmentation_annuelle)
SELECT j.joueur_id, j.team_id, 12 * (j.joueur_id % 3 + 1 + j.joueur_id % 2), 1, 7, 2013 - j.joueur_id % 2, 30, 6, 2014 + j.joueur_id % 3,
       (r.salaire + 10000 * (j.joueur_id % 5)) / CASE j.nationalite WHEN 2 THEN 1 ELSE 50 END, 0, 0, r.statut, 1, 0, 0, 1, 6, 2013 - j.joueur_id % 2, 0, 0, 0, 0, 0, 0, 0
FROM (SELECT joueur_id, team_id, nationalite, ROW_NUMBER() OVER (PARTITION BY team_id ORDER BY joueur_id) AS rang FROM DYN_joueur
      WHERE team_id IN (SELECT id_equipe FROM club_genere)) j JOIN profil_rang r ON r.rang = j.rang
ORDER BY j.joueur_id;

-- STA_equipe_division: the NBA's clubs in their divisions and conferences; DYN_classement_divisions: their
-- standings, which the matches fill and each season's calendar (Nba_DOMAINE) starts again at 0
-- (idl, idt, division, conf)
INSERT INTO STA_equipe_division SELECT championnat_id, id_equipe, division, conference FROM club_genere WHERE championnat_id = 44;
-- (idl, idt, position_div, position_conf, victoire, defaite, points, division, conf)
INSERT INTO DYN_classement_divisions
SELECT idl, idt, ROW_NUMBER() OVER (PARTITION BY division ORDER BY idt), ROW_NUMBER() OVER (PARTITION BY conf ORDER BY idt), 0, 0, 0, division, conf
FROM STA_equipe_division WHERE idl = 44;

-- STA_NCAA_Universites: the NCAA's clubs in their conferences and groups (Ncaa_DOMAINE makes their
-- standings each season)
-- (id, division, conference, poule, nom, id_equipe)
INSERT INTO STA_NCAA_Universites
SELECT ROW_NUMBER() OVER (ORDER BY id_equipe), 1, conference, division, nom_equipe, id_equipe FROM club_genere WHERE championnat_id = 71;

-- DYN_qualifie_coupe_europe: the first season's cups (with France's first division's clubs in the
-- Euroleague, part 1): the best club of each European league of the Eurocup's list plays the Euroleague, its
-- next two the Eurocup, the others the Eurochallenge, as do all the clubs of the three leagues that only the
-- Eurochallenge's list names (18, 36, 46): 24, 32 and 32 clubs, none in two cups; 91-98 play none
-- (coupe_id, id_equipe, prelim, annee)
INSERT INTO DYN_qualifie_coupe_europe
SELECT CASE WHEN championnat_id IN (18, 36, 46) OR rang > 3 THEN 50 WHEN rang = 1 THEN 47 ELSE 49 END, id_equipe, 0, 2013
FROM (SELECT id_equipe, championnat_id, ROW_NUMBER() OVER (PARTITION BY championnat_id ORDER BY id_equipe) AS rang FROM club_genere WHERE pays > 2 AND id_equipe < 91);

DROP TABLE club_genere;
DROP TABLE nom_genere;
DROP TABLE prenom_genere;
DROP TABLE profil_rang;
DROP TABLE profil_poste;

-- ---------------------------------------------------------------------------------------------------
-- Part 3: made from the rows above, for every league and club.

-- DYN_regles: a youth league plays by its league's rules (its matches are drawn with the league's), but
-- sends no one up or down (Evenements_SVC.MonteeDescente moves professional clubs, and their youth teams
-- with them)
INSERT INTO DYN_regles
SELECT y.id, r.quart_temps, r.faute_max, r.usa_max, r.etranger_max, r.playoff_nb_equipe, 0, 0, r.match_nb, r.sous_ligue,
       r.playoff_match, r.playoff_finale, r.playoff_finale_lieu, r.type_promu1, r.type_promu2, r.type_promu3, r.ecart_match, r.debut_championnat
FROM DYN_championnat y JOIN DYN_regles r ON r.ligue_id = y.type WHERE y.type > 0;

-- DYN_equipe: one youth team per club of a league that has a youth league, numbered after the last team:
-- it plays that youth league, its type is the club's id (MemoireService links them), it shows the club's
-- logo and plays in its arena (Equipes_SVC.InstancierEquipe); budget 0, it pays nothing
INSERT INTO DYN_equipe
SELECT y.id, (SELECT MAX(id_equipe) FROM DYN_equipe) + ROW_NUMBER() OVER (ORDER BY e.id_equipe), e.nom_equipe || ' Espoirs', e.nom_court_equipe || ' Espoirs',
       e.creation, 0, e.president, 0, e.abrev_logo, e.abrev_nom, 10, e.pays_id, e.ville, e.type_jeu, e.joue, e.couleur_home, e.couleur_away,
       0, 0, '', 0, 1, 50, 1, 0, e.id_equipe, e.sexe
FROM DYN_equipe e JOIN DYN_championnat y ON y.type = e.championnat_id WHERE e.type = 0;

-- DYN_joueur: five players (one per position) in each youth team, 17 or 18 years old, statut 1 and no
-- contract (as Espoirs_SVC.CreerEspoirs makes them), of the club's country, named after its first ten players.
-- profil_espoir, a table of this script only, holds what differs by position; moyenne is the mean of the
-- 26 ratings that Joueur.CalculerMoyenneJoueur counts
CREATE TEMP TABLE profil_espoir (rang INT, aptitude_meneur INT, aptitude_arriere INT, aptitude_ailier INT, aptitude_interieur INT, aptitude_pivot INT,
    main_droite INT, main_gauche INT, taille INT, poids INT, attribut_3_points FLOAT, attribut_2_ponts FLOAT, attribut_lancer_franc FLOAT,
    attribut_defense_int FLOAT, attribut_defense_ext FLOAT, attribut_interception FLOAT, attribut_rebond_def FLOAT, attribut_rebond_off FLOAT,
    attribut_dribble FLOAT, attribut_passe FLOAT, attribut_penetration FLOAT, attribut_contre FLOAT, attribut_tir_interieur FLOAT,
    attribut_vitesse FLOAT, attribut_detente FLOAT, attribut_puissance FLOAT, cache_potentiel FLOAT, moyenne FLOAT);
INSERT INTO profil_espoir VALUES (1, 100, 40, 0, 0, 0, 100, 0, 183, 72, 9, 8, 9, 4, 8, 8, 4, 3, 10, 10, 9, 2, 4, 11, 8, 5, 14, 7.12);
INSERT INTO profil_espoir VALUES (2, 40, 100, 0, 0, 0, 100, 0, 190, 78, 10, 9, 9, 5, 9, 7, 5, 4, 9, 8, 9, 3, 5, 10, 9, 6, 13, 7.31);
INSERT INTO profil_espoir VALUES (3, 0, 40, 100, 0, 0, 0, 100, 197, 85, 8, 9, 8, 7, 8, 7, 7, 6, 7, 7, 8, 5, 7, 9, 9, 8, 12, 7.42);
INSERT INTO profil_espoir VALUES (4, 0, 0, 40, 100, 60, 100, 0, 203, 95, 5, 9, 7, 9, 6, 5, 9, 8, 5, 5, 6, 8, 9, 7, 9, 10, 12, 7.31);
INSERT INTO profil_espoir VALUES (5, 0, 0, 0, 60, 100, 100, 0, 209, 104, 3, 8, 6, 10, 4, 4, 10, 9, 4, 4, 5, 9, 10, 6, 8, 11, 11, 7.08);
INSERT INTO DYN_joueur (joueur_nom, joueur_prenom, jour_naissance, mois_naissance, annee_naissance, age, nationalite, aptitude_meneur, aptitude_arriere,
    aptitude_ailier, aptitude_interieur, aptitude_pivot, main_droite, main_gauche, taille, attribut_3_points, attribut_2_ponts, attribut_lancer_franc,
    attribut_defense_int, attribut_defense_ext, attribut_interception, attribut_rebond_def, attribut_rebond_off, attribut_dribble, attribut_passe,
    attribut_penetration, attribut_contre, attribut_tir_interieur, attribut_collectif, attribut_sang_froid, attribut_placement, attribut_influence,
    attribut_vitesse, attribut_endurance, attribut_detente, attribut_puissance, cache_potentiel, cache_frequence_blessure, cache_motivation, mental,
    team_id, attribut_experience, attribut_creation_shoot, attribut_cache_prise_decision, attribut_cache_regularite, attribut_explosivite, attribut_acc,
    caractere_comportement, caractere_mental, type_joueur, caractere_jeu, moyenne, joueur_valeur, retraite, blesse, nationalite_bis, lieu_naissance,
    poids, renomee_nationale, renomee_monde, loyaute, moral_poste, moral_entrainement, moral_tempsjeu, nb_annee_nba, sexe, statut, couleur)
SELECT (SELECT joueur_nom FROM DYN_joueur j WHERE j.team_id = e.type AND (SELECT COUNT(*) FROM DYN_joueur k WHERE k.team_id = e.type AND k.joueur_id < j.joueur_id) = 2 * p.rang - 2),
       (SELECT joueur_prenom FROM DYN_joueur j WHERE j.team_id = e.type AND (SELECT COUNT(*) FROM DYN_joueur k WHERE k.team_id = e.type AND k.joueur_id < j.joueur_id) = 2 * p.rang - 1),
       5 * p.rang, 1 + p.rang, 1995 + p.rang % 2, 18 - p.rang % 2, e.pays_id, p.aptitude_meneur, p.aptitude_arriere,
       p.aptitude_ailier, p.aptitude_interieur, p.aptitude_pivot, p.main_droite, p.main_gauche, p.taille, p.attribut_3_points, p.attribut_2_ponts, p.attribut_lancer_franc,
       p.attribut_defense_int, p.attribut_defense_ext, p.attribut_interception, p.attribut_rebond_def, p.attribut_rebond_off, p.attribut_dribble, p.attribut_passe,
       p.attribut_penetration, p.attribut_contre, p.attribut_tir_interieur, 8.0, 7.0, 8.0, 6.0,
       p.attribut_vitesse, 10.0, p.attribut_detente, p.attribut_puissance, p.cache_potentiel, 4.0, 12.0, 2,
       e.id_equipe, 3.0, 7.0, 7.0, 7.0, 9.0, 8.0,
       1, 10, 1, 1, p.moyenne, CAST(1500 * p.moyenne * p.moyenne AS INT), 0, 0, 0, e.ville,
       p.poids, 1, 1, 10, 0.0, 0.0, 0.0, 0, e.sexe, 1, 10 * p.rang
FROM DYN_equipe e, profil_espoir p WHERE e.type > 0 ORDER BY e.id_equipe, p.rang;
DROP TABLE profil_espoir;

-- DYN_centre_formation: the academy's yearly money, under each club (which the finance, staff and
-- meeting screens show and each month charges) and under its youth team (whose level it sets when
-- Espoirs_SVC tops the youth team up)
-- (id_equipe, argent)
INSERT INTO DYN_centre_formation SELECT id_equipe, 100000 FROM DYN_equipe WHERE type = 0 OR type IN (SELECT id_equipe FROM DYN_equipe);

-- DYN_salle: one arena per club: four stands of 500 seats (propriete is the arena as SalleXML reads it)
-- (id_equipe, nom_stade, propriete, affluence, travaux, recettes)
INSERT INTO DYN_salle
SELECT id_equipe, 'Palais des Sports de ' || ville, '<salle nom="Palais des Sports de ' || ville || '" couronnes="1" ecrans="0" panneau="0"><buvettes nb="0" /><boutiques nb="0" /><animations /><vestiaire type="locaux" /><vestiaire type="visiteurs" />'
       || '<tribune couronne="1" cote="nord" capacite="500" prix="10" confort="0" /><tribune couronne="1" cote="sud" capacite="500" prix="10" confort="0" /><tribune couronne="1" cote="est" capacite="500" prix="10" confort="0" /><tribune couronne="1" cote="ouest" capacite="500" prix="10" confort="0" />'
       || '<tribune couronne="2" cote="nord" capacite="0" prix="0" confort="0" /><tribune couronne="2" cote="sud" capacite="0" prix="0" confort="0" /><tribune couronne="2" cote="est" capacite="0" prix="0" confort="0" /><tribune couronne="2" cote="ouest" capacite="0" prix="0" confort="0" /></salle>',
       NULL, 0, NULL
FROM DYN_equipe WHERE type = 0;

-- DYN_staff: each club's staff, levels 0-5 (0 = vacant) and yearly salaries
-- (id_equipe, medecin, kine, entraineur_adjoint, scout1, scout2, scout3, preparateur_physique, s_medecin, s_kine, s_entraineur, s_scout1, s_scout2, s_scout3, s_preparateur)
INSERT INTO DYN_staff SELECT id_equipe, 1, 1, 1, 1, 0, 0, 1, 30000, 30000, 24000, 30000, 0, 0, 30000 FROM DYN_equipe WHERE type = 0;

-- DYN_prolongement_staff: no staff contract extended yet
-- (id_equipe, medecin, kine, entraineur_adjoint, scout1, scout2, scout3, preparateur_physique)
INSERT INTO DYN_prolongement_staff SELECT id_equipe, 0, 0, 0, 0, 0, 0, 0 FROM DYN_equipe WHERE type = 0;

-- DYN_formation: each club's starting formation
-- (id_equipe, formation)
INSERT INTO DYN_formation SELECT id_equipe, 0 FROM DYN_equipe WHERE type = 0;

-- DYN_equipe.masse_salariale: each club's yearly payroll ceiling, twelve months of its players' running
-- contracts, of the coach's 5,000 (NouvellePartie_SVC gives every coach that contract) and of room, a
-- tenth of its players' (10,000 at least), within which the user's offers pass (Envoyer_contrat), the
-- computer's clubs recruit (GestionContrats) and the NBA's trades pass (Nba_SVC.isTradeValide)
UPDATE DYN_equipe SET masse_salariale = 12 * (5000 + s + MAX(10000, s / 10))
FROM (SELECT e.id_equipe AS idt, COALESCE((SELECT SUM(salaire) FROM DYN_contrat c WHERE c.id_equipe = e.id_equipe AND c.accepte = 0), 0) AS s FROM DYN_equipe e)
WHERE type = 0 AND id_equipe = idt;

-- DYN_budget: each club's resources for the 2013 season: its budget shared 45/20/15/20 between sponsors,
-- local authorities, grants and TV rights, and its payroll ceiling
-- (id_equipe, saison, sponsoring, sponsoring_collectivite, subventions, droits_tv, masse_salariale)
INSERT INTO DYN_budget SELECT id_equipe, 2013, budget * 45 / 100, budget * 20 / 100, budget * 15 / 100, budget * 20 / 100, masse_salariale FROM DYN_equipe WHERE type = 0;

-- DYN_classement: the standings of every league, its teams in the order of their ids
-- (id_equipe, id_champ, position, victoire, defaite, points)
INSERT INTO DYN_classement SELECT id_equipe, championnat_id, ROW_NUMBER() OVER (PARTITION BY championnat_id ORDER BY id_equipe), 0, 0, 0 FROM DYN_equipe WHERE championnat_id > 0;
