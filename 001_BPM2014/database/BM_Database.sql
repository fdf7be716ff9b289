-- BM_Database.sql: schema and seed data of the game database template (database\BM_Database.sdf).
-- new_partie copies the template into the save folder; every table and column the code uses is here,
-- EF tables with their columns in the order of the entity classes' properties (002_WELVIVO).
-- Written in SQL Server Compact 4.0's SQL. The build (stubs/System.Data.SqlServerCe/SqlCeDatabases.targets)
-- runs it through sqlite3, the storage of the SQL CE stand-in, turning "INT IDENTITY(1,1) PRIMARY KEY"
-- into SQLite's "INTEGER PRIMARY KEY". Dates are stored as 'yyyy-MM-dd HH:mm:ss', as the stand-in writes them.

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
