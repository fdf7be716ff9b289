-- Part of the game server's stand-in (stubs/ServeurJeu): the schema of its own database, the 9 tables
-- that Classes reads and writes (Joueurs, Amis, Partie, Message, Chat, Classement, Probleme,
-- EquipeMatch, JoueurMatch), with the columns its SQL names. The stand-in's .sdf files are SQLite
-- files (stubs/System.Data.SqlServerCe), so SQL CE's identity keys are written as SQLite's
-- INTEGER PRIMARY KEY. The server runs this script on an empty file when its database is missing.
-- Players are added by hand, the password as the client sends it (upper-case MD5 hex), e.g.
-- INSERT INTO Joueurs (pseudo, mdp) VALUES ('alice', '6384E2B2184BCBF58ECCF10CA7A6563C');

CREATE TABLE Joueurs (
    id INTEGER PRIMARY KEY,
    pseudo NVARCHAR(100) NOT NULL,
    mdp NVARCHAR(32) NOT NULL
);

CREATE TABLE Amis (
    id INTEGER PRIMARY KEY,
    idj1 INT NOT NULL,
    idj2 INT NOT NULL,
    etat INT NOT NULL
);

CREATE TABLE Classement (
    id INTEGER PRIMARY KEY,
    id_joueur INT NOT NULL,
    points FLOAT,
    victoires INT,
    defaites INT,
    position INT
);

CREATE TABLE Partie (
    id INTEGER PRIMARY KEY,
    id_host INT NOT NULL,
    id_invite INT,
    date DATETIME,
    typePartie NVARCHAR(50),
    etat INT
);

CREATE TABLE Message (
    id INTEGER PRIMARY KEY,
    idJS INT NOT NULL,
    idJD INT NOT NULL,
    date DATETIME,
    contenu NTEXT
);

-- One row per message of a conversation, all rows of a conversation with the same id (Chat.Persist
-- inserts the first row without an id, reads the identity, then inserts the others with that id):
-- so id is no key. The trigger gives the first row its identity, as SQL CE's IDENTITY column does.
CREATE TABLE Chat (
    id INT,
    idmsg INT NOT NULL
);
CREATE TRIGGER Chat_identite AFTER INSERT ON Chat WHEN NEW.id IS NULL
BEGIN
    UPDATE Chat SET id = NEW.rowid WHERE rowid = NEW.rowid;
END;

CREATE TABLE Probleme (
    id INTEGER PRIMARY KEY,
    prob NVARCHAR(20),
    etatProb NVARCHAR(20),
    idj1 INT,
    idj2 INT,
    idChat INT,
    idPartie INT,
    commentaire NVARCHAR(255)
);

CREATE TABLE EquipeMatch (
    id INTEGER PRIMARY KEY,
    id_partie INT,
    nom_complet NVARCHAR(100),
    nom_court_equipe NVARCHAR(100),
    abrev_logo NVARCHAR(50),
    abrev_nom NVARCHAR(10),
    pays_id INT,
    ville NVARCHAR(100),
    type INT,
    couleur_home INT,
    couleur_away INT
);

CREATE TABLE JoueurMatch (
    id INTEGER PRIMARY KEY,
    id_equipe INT,
    id_partie INT,
    joueur_nom NVARCHAR(100),
    joueur_prenom NVARCHAR(100),
    jour_naissance INT,
    mois_naissance INT,
    annee_naissance INT,
    age INT,
    nationalite INT,
    taille INT,
    nationalite_bis INT,
    lieu_naissance NVARCHAR(100),
    poids INT,
    aptitude_meneur INT,
    aptitude_arriere INT,
    aptitude_ailier INT,
    aptitude_interieur INT,
    aptitude_pivot INT,
    main_droite INT,
    main_gauche INT,
    attribut_3_points INT,
    attribut_2_ponts INT,
    attribut_lancer_franc INT,
    attribut_defense_int INT,
    attribut_defense_ext INT,
    attribut_interception INT,
    attribut_rebond_def INT,
    attribut_rebond_off INT,
    attribut_dribble INT,
    attribut_passe INT,
    attribut_penetration INT,
    attribut_contre INT,
    attribut_tir_interieur INT,
    attribut_collectif INT,
    attribut_sang_froid INT,
    attribut_placement INT,
    attribut_influence INT,
    attribut_vitesse INT,
    attribut_endurance INT,
    attribut_detente INT,
    attribut_puissance INT,
    cache_potentiel INT,
    cache_frequence_blessure INT,
    cache_motivation INT,
    attribut_experience INT,
    attribut_creation_shoot INT,
    attribut_cache_prise_decision INT,
    attribut_cache_regularite INT,
    attribut_explosivite INT,
    attribut_acc INT,
    mental INT,
    caractere_comportement INT,
    caractere_mental INT,
    type_joueur INT,
    caractere_jeu INT,
    moyenne FLOAT,
    joueur_valeur INT
);
