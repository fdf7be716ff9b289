/*
 * A WPF user control for setting up a networked game: the game-type combo decides which panel is
 * shown and where the host team comes from. For the career type (index 0), saved databases in the
 * backup folder fill comboBox_partie, and choosing one loads that save's team and players. For
 * club creation (index 1), the bundled database feeds a country → championship → team cascade, in
 * which each choice clears the combos below it. For the coach type (index 2), a fixed team is
 * built in code. The handlers share dbString, the Correspondance* lists that turn a combo index
 * into a database id, and _equipe_match/_liste_joueurs, which Button_Click_1 sends to the server
 * inside a Partie before opening a tab on the returned game.
 */
namespace BPM2014
{
    using WELVIVO;
    using BPM2014_DAO;
    using BPM2014_METIER;
    using Classes;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Data.SqlServerCe;
    using System.IO;
    using System.Windows;
    using System.Windows.Controls;
    using Transverse.Helper;

    /// <summary>
    /// Interaction logic for onglet_creation_partie.xaml
    /// </summary>
    public partial class onglet_creation_partie : UserControl
    {
        /// <summary>
        /// Id of the team currently loaded; set by the team and saved-game selections and reset to
        /// 0 whenever the country or championship changes.
        /// </summary>
        public int equipeid;
        /// <summary>
        /// Kept parallel to comboBox_partie: item i of the combo describes element i of this list,
        /// because remplirCarriere adds to both together or to neither.
        /// </summary>
        private List<ListePartie> _listeParties = new List<ListePartie>();
        public int[] Corres;
        /// <summary>
        /// Maps a comboBox_pays index to a DYN_pays id; entries are appended in the same order as
        /// the country names given to the combo.
        /// </summary>
        public List<Int32> CorrespondanceIdPays = new List<Int32>();
        /// <summary>
        /// Id of the selected country, used to flag that country's championships as played in the
        /// database.
        /// </summary>
        public int PaysId;
        /// <summary>
        /// Rebuilt on each championship choice with only the teams listed in comboBox_equipe, so
        /// index i of the combo maps to element i here.
        /// </summary>
        public List<Int32> CorrespondanceIdEquipe;
        /// <summary>
        /// Sized by a COUNT query and filled in reader order, parallel to the items of
        /// comboBox_champ.
        /// </summary>
        public int[] CorrespondanceIdChampionnat;
        private int _pays_id;
        private int _championnat_id;

        /// <summary>
        /// Host team sent with the Partie; built from the team or save selection, or hard-coded for
        /// the coach type, and reset to null when the country or championship changes so that a
        /// team from an earlier choice is not sent.
        /// </summary>
        private EquipeMatch _equipe_match;
        /// <summary>
        /// Players sent with the host team; replaced by a fresh list each time _equipe_match is
        /// rebuilt or reset.
        /// </summary>
        private List<JoueurMatch> _liste_joueurs;
        /// <summary>
        /// Game type sent to the server; it starts as the first type and is updated by the type
        /// combo.
        /// </summary>
        private TypePartie tp = TypePartie.Carriere_joueur;

        /// <summary>
        /// Connection string used by every database handler; empty until the type combo points it
        /// at the bundled database or a saved game points it at its own file.
        /// </summary>
        string dbString = "";

        /// <summary>
        /// Constructeur du constructeur de partie en réseau local
        /// </summary>
        public onglet_creation_partie()
        {
            // Controls must exist before the labels and combos below are filled.
            InitializeComponent();

            // Labels are localized through resource keys, and a colon is appended to each.
            textBlock1.Text = MemoireLangue.Langue.GetStringFromResources("RESEAU_ONGLET_CREATION_CREER_PARTIE") + " :";
            textBlock_type_partie.Text = MemoireLangue.Langue.GetStringFromResources("RESEAU_ONGLET_CREATION_TYPE_PARTIE") + " :";
            // The order of these three items matters: comboBox_type_SelectionChanged tests indexes
            // 0, 1 and 2 against this order.
            ressource_design.InitialiserComboBox(comboBox_type_partie, new String[] { TypePartie.Carriere_joueur.ToString(), TypePartie.Creation_club.ToString(), TypePartie.Carriere_coach.ToString() });

            label_pays.Text = MemoireLangue.Langue.GetStringFromResources("PAYS_MENU") + " :";
            label_championnat.Text = MemoireLangue.Langue.GetStringFromResources("CHAMPIONNAT_CREER") + " :";
            label_equipe.Text = MemoireLangue.Langue.GetStringFromResources("EQUIPE_CREER_LABEL") + " :";

            // Both panels stay hidden until a game type is chosen.
            grid2.Visibility = Visibility.Hidden;
            grid1.Visibility = Visibility.Hidden;
        }

        public void Update()
        {
        }

        /// <summary>
        /// Remplir les données de carrière
        /// </summary>
        private void remplirCarriere()
        {
            // Builds the list of saved games that can be loaded into the career panel.
            try
            {
                #region Creer la liste des parties en cours pouvant être chargées

                // Every .sdf file in the backup folder is a candidate saved game.
                String[] dirs = Directory.GetFiles(Connexion_Bdd.DossierSauvegarde, "*.sdf");

                // The list and the combo are cleared together so their indexes stay aligned.
                this._listeParties = new List<ListePartie>();
                comboBox_partie.Items.Clear();
                Int32 nbrparties = dirs.Length;
                String[] partie = new String[nbrparties];
                Int32 nbrfichier = 0;
                for (Int32 i = 0; i < dirs.Length; i++)
                {
                    // Splitting on backslash and dot makes the second-to-last token the file name
                    // without its extension, e.g. "C:\saves\club1.sdf" gives [..., "saves",
                    // "club1", "sdf"] and so "club1".
                    String[] taboftab = dirs[i].Split('\\', '.');

                    // Skips the bundled database, the "Load" file and any name starting with "sy",
                    // so that only saved games remain.
                    if (taboftab[taboftab.Length - 2] != "BM_database" && taboftab[taboftab.Length - 2] != "Load" && taboftab[taboftab.Length - 2].Substring(0, 2) != "sy")
                    {
                        partie[nbrfichier] = taboftab[taboftab.Length - 2];
                        // Creer un objet ListePartie
                        ListePartie listePartie = charger.ChercherInfosPartie(partie[nbrfichier]);
                        // A save whose information comes back null is left out of both the combo
                        // and _listeParties, which keeps their indexes matched.
                        if(listePartie != null)
                        {
                            // Each combo entry shows the game name followed by its info text.
                            this.comboBox_partie.Items.Add(listePartie.nomPartie + " - " + listePartie.Infos);
                            this._listeParties.Add(listePartie);
                        }
                        // Counts accepted file names even when no info was returned; this counter
                        // only indexes the partie array.
                        nbrfichier++;
                    }
                }

                #endregion Creer la liste des parties en cours pouvant être chargées
            }
            catch (Exception ex)
            {
                // On failure the error is logged and the combo keeps the entries added before it.
                Monitoring.Exception("Probleme pour lister les parties à charger", ex);
            }
        }

        /// <summary>
        /// Remplir les données de championnat
        /// </summary>
        public void remplirChampionnats()
        {
            // Fills the country combo for club creation with only the countries that have at least
            // one championship.
            try
            {
                // création de la connexion à la base et l'ouvre
                SqlCeConnection connexion = new SqlCeConnection(dbString);
                // Requires dbString to be set already; the type combo sets it just before calling
                // this method.
                connexion.Open();

                // pays_id and nbrpays serve the first pass, which sizes the array of names.
                int pays_id = 0;
                int nbrpays = 0;

                //Selection des pays
                IDbCommand commande = new SqlCeCommand("SELECT id,abreviation FROM DYN_pays ORDER BY nom_pays ASC", connexion);
                IDataReader reader = commande.ExecuteReader();
                // First pass: counts the countries that have one or more championships, e.g. 10
                // countries of which 4 have leagues gives nbrpays = 4.
                while (reader.Read())
                {
                    pays_id = reader.GetInt32(0);
                    IDbCommand commande2 = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_championnat WHERE championnat_pays=" + pays_id, connexion);
                    int nbr = Convert.ToInt16(commande2.ExecuteScalar());
                    if (nbr > 0)
                        nbrpays++;
                }
                // The first reader is closed before the command is executed a second time.
                reader.Dispose();

                string[] countrys = new string[nbrpays];
                int paysok = 0;
                int id = 0;
                // Second pass over the same query: fills the names and ids in step, so a country's
                // display name and its id are added at the same position.
                IDataReader reader2 = commande.ExecuteReader();
                while (reader2.Read())
                {
                    id = reader2.GetInt32(0);
                    IDbCommand commande2 = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_championnat WHERE championnat_pays=" + id, connexion);
                    int nbr = Convert.ToInt32(commande2.ExecuteScalar());

                    if (nbr > 0)
                    {
                        // The display name comes from the resource key "PAYS_" plus the country's
                        // abbreviation column.
                        countrys[paysok] = MemoireLangue.Langue.GetStringFromResources("PAYS_"+reader2.GetString(1));

                        // The id is appended only for countries that also received a name, which
                        // keeps the combo and the lookup list aligned.
                        CorrespondanceIdPays.Add(Convert.ToInt32(reader2["id"]));
                        paysok++;
                    }
                }
                reader2.Dispose();

                // Countries are shown, and the championship and team combos are emptied because no
                // country is selected yet.
                ressource_design.InitialiserComboBox(comboBox_pays, countrys);
                ressource_design.InitialiserComboBox(comboBox_champ);
                ressource_design.InitialiserComboBox(comboBox_equipe);
            }
            catch (Exception e)
            {
                // On any error the message is shown and both panels are hidden, so nothing
                // half-filled stays visible.
                MessageBox.Show("Probleme pour créer la partie," + e.Message);
                grid2.Visibility = Visibility.Hidden;
                grid1.Visibility = Visibility.Hidden;
            }
        }
       
        /// <summary>
        /// Envoyer le message au serveur de demande de création de partie
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            // Sends the game-creation request to the server and opens a view of the created game.
            try
            {
                // Needs a game type plus either a chosen team or an already built team; the coach
                // type builds _equipe_match without any team selection, so the second condition
                // lets it through.
                if (comboBox_type_partie.SelectedIndex > -1 && (comboBox_equipe.SelectedIndex > -1 || _equipe_match != null))
                {
                    // The host is the connected client's player, and the game uses the type chosen
                    // in the type combo.
                    Partie p = new Partie(ClientServices.joueur, this.tp);
                    p.EquipeHost = _equipe_match;
                    p.JoueursHost = _liste_joueurs;
                    // The request is sent, then the call blocks on the next message, which is
                    // expected to be the server's reply to this request.
                    ClientServices.envoyerMessage(new SerialisationPartie(p));

                    // The reply is cast straight to SerialisationPartie, so any other message type
                    // throws and ends up in the catch below.
                    SerialisationPartie reponse = (SerialisationPartie)ClientServices.recevoirMessage();
                    // A new network tab shows the game exactly as the server returned it.
                    reseau.ajouterOnglet(new Onglet(new onglet_vue_partie(reponse.p)));
                    // The button is disabled after one successful request, so this control sends
                    // at most one creation request.
                    button_valider.IsEnabled = false;
                }
                else
                {
                    // Shown when no type is chosen, or when neither a team selection nor a built
                    // team exists.
                    frmSaisiesBoutons.Afficher_pop_up(1, "Veuillez renseigner tous les champs !", "Erreur");
                }
            }
            catch (Exception ex)
            {
                // Any error in sending, receiving or opening the tab is shown with its message;
                // the button stays enabled in that case.
                MessageBox.Show("Probleme pour valider la création de la partie," +  ex.Message);
            }
        }

        /// <summary>
        /// Demander la liste des pays
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_type_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Switches the panels, the game type and the team source to match the chosen type.
            try
            {
                if (this.comboBox_type_partie.SelectedIndex > -1)
                {
                    // Index 0: career; shows the saved-game panel and lists the saves.
                    if (this.comboBox_type_partie.SelectedIndex == 0)
                    {
                        this.grid1.Visibility = Visibility.Visible;
                        this.grid2.Visibility = Visibility.Hidden;
                        this.tp = TypePartie.Carriere_joueur;
                        this.remplirCarriere();
                    }
                    else if (comboBox_type_partie.SelectedIndex == 1)
                    {

                        // Index 1: club creation; shows the cascade panel.
                        grid2.Visibility = Visibility.Visible;
                        grid1.Visibility = Visibility.Hidden;
                        this.tp = TypePartie.Creation_club;
                        // Ouvrir le fichier de DB
                        String dossier = Path.GetFullPath("database");
                        String database = dossier + "\\BM_database.sdf";

                        // From here on the cascade handlers read the bundled database.
                        dbString = "Data Source=" + database + ";Password=<DB_PASSWORD>;Persist Security Info=True";
                        // Fills countries right away, since the cascade starts from the country
                        // combo.
                        remplirChampionnats();
                    }
                    else if (comboBox_type_partie.SelectedIndex == 2)
                    {
                        // Index 2: coach; neither panel is used, and the team comes from the
                        // values set below.
                        grid2.Visibility = Visibility.Hidden;
                        grid1.Visibility = Visibility.Hidden;
                        this.tp = TypePartie.Carriere_coach;

                        // Mettre en dur les valeurs des équipes
                        // Equipe A
                        _equipe_match = new EquipeMatch(
                                    0,
                                    "Team A",
                                    "Team A",
                                    "team_a",
                                    "TA",
                                    1,
                                    "Team A City",
                                    0,
                                    -16777011,
                                    -32944);

                        // Three fixed players, each given in the same argument order that the
                        // database handlers use to build a JoueurMatch.
                        _liste_joueurs = new List<JoueurMatch>
                        {
                            new JoueurMatch(
                                0, 0, "Durand", "Paul", 14, 8, 1992, 20, 1, 0, 183, "Vichy", 70, 100, 80, 0, 0, 0, 100, 70, 13, 13, 17, 4, 15, 15, 7, 3, 15, 15, 15, 3, 7, 13, 13, 13, 13, 13, 17, 3, 5, 17, 5, 20, 10, 15, 15, 15, 10, 12, 0, 0, 0, 0, 0, 0, 0
                            ),
                            new JoueurMatch(
                                0, 0, "Moreau", "Hugo", 2, 9, 1986, 20, 1, 0, 195, "Caen", 80, 0, 80, 100, 0, 0, 100, 70, 17, 17, 17, 4, 14, 13, 10, 10, 7, 7, 10, 10, 10, 5, 17, 10, 13, 15, 17, 10, 9, 17, 5, 20, 10, 15, 10, 15, 15, 12, 0, 0, 0, 0, 0, 0, 0
                            ),
                            new JoueurMatch(
                                0, 0, "Lefebvre", "Lucas", 3, 5, 1992, 20, 1, 0, 197, "Poitiers", 80, 0, 0, 80, 100, 0, 100, 70, 12, 12, 12, 12, 9, 8, 13, 13, 5, 5, 8, 13, 13, 5, 10, 10, 13, 15, 17, 10, 9, 17, 5, 20, 10, 15, 10, 15, 15, 12, 0, 0, 0, 0, 0, 0, 0
                            ),
                        };
                    }
                }
            }
            catch (Exception ex) {
                // A failure is logged and both panels are hidden, so no partly prepared panel
                // stays on screen.
                Monitoring.Exception("Probleme pour changer un type de partie,", ex);
                grid2.Visibility = Visibility.Hidden;
                grid1.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Sélection d'un pays
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_pays_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Loads the championships of the chosen country into comboBox_champ.
            Int32 doubled = comboBox_pays.SelectedIndex;
            // Index -1 (combo cleared or nothing selected) is ignored.
            if (doubled >= 0)
            {
            try
            {
                // création de la connexion à la base et l'ouvre
                SqlCeConnection connexion = new SqlCeConnection(dbString);

                #region Réinitialiser les variables d'équipe en cours

                // Resetting the team here means validation can only pass once a new team is chosen
                // under this country.
                _equipe_match = null;
                _liste_joueurs = new List<JoueurMatch>();

                #endregion Réinitialiser les variables d'équipe en cours

                connexion.Open();

                // Turns the combo index into the country id through the lookup list filled by
                // remplirChampionnats.
                Int32 idPays = CorrespondanceIdPays[comboBox_pays.SelectedIndex];

                // The team and championship combos are emptied; their handlers ignore index -1, so
                // this clearing does not load anything.
                this.equipeid = 0;

                ressource_design.InitialiserComboBox(this.comboBox_equipe);

                ressource_design.InitialiserComboBox(this.comboBox_champ);

                this.PaysId = idPays;

                Int32 numo = 0;

                // The championship reader is opened before the count, and both use the same
                // country filter, so the count matches the rows read.
                IDbCommand commande2 = new SqlCeCommand("SELECT * FROM DYN_championnat WHERE championnat_pays=" + idPays, connexion);
                IDataReader reader = commande2.ExecuteReader();
                IDbCommand commande3 = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_championnat WHERE championnat_pays=" + idPays, connexion);
                Int32 count = Convert.ToInt16(commande3.ExecuteScalar());
                // The id array is given exactly one slot per championship of this country.
                this.CorrespondanceIdChampionnat = new int[count];

                // Writes to the database: every championship is first flagged as not played, then
                // only those of the chosen country are flagged as played, so exactly one country's
                // leagues end up marked.
                IDbCommand commande4 = new SqlCeCommand("UPDATE DYN_championnat SET joue=0",connexion);
                commande4.ExecuteNonQuery();
                commande4.Dispose();
                commande4 = new SqlCeCommand("UPDATE DYN_championnat SET joue=1 WHERE championnat_pays=" + this.PaysId, connexion);
                commande4.ExecuteNonQuery();
                commande4.Dispose();
                string abbr = "";
                string[] championnateschains = new string[count];
                while (reader.Read())
                {
                    // Column 4 of DYN_championnat is the text shown for each championship.
                    abbr = reader.GetString(4);
                    championnateschains[numo] = abbr;
                    // The id is stored at the same index as its display text, so the combo index
                    // maps straight back to the id.
                    this.CorrespondanceIdChampionnat[numo] = Convert.ToInt32(reader["id"]);
                    numo++;
                }
                reader.Dispose();

                // Filled only after all rows are read, with names in reader order.
                ressource_design.InitialiserComboBox(this.comboBox_champ, championnateschains);

                connexion.Close();
                connexion.Dispose();
            }
            catch (Exception mesage)
            {
                // Errors are logged, and the combos keep whatever state they reached.
                Monitoring.Exception("choisir equipe en réseau pb", mesage);
            }
            }
        }

        /// <summary>
        /// Sélection d'un championnat
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_champ_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Lists the teams of the chosen championship that have enough players.
            try
            {

                if(comboBox_champ.SelectedIndex > -1)
                {
                     // création de la connexion à la base et l'ouvre
                    SqlCeConnection connexion = new SqlCeConnection(dbString);
                    connexion.Open();
                    #region Réinitialiser les variables d'équipe en cours

                    // Resetting the team here keeps a team from the previous championship from
                    // being sent.
                    _equipe_match = null;
                    _liste_joueurs = new List<JoueurMatch>();

                    #endregion Réinitialiser les variables d'équipe en cours

                    // Turns the combo index into the championship id stored by the country
                    // handler.
                    Int32 idChampionnat = this.CorrespondanceIdChampionnat[this.comboBox_champ.SelectedIndex];

                    this.equipeid = 0;
                    ressource_design.InitialiserComboBox(this.comboBox_equipe);

                    // Teams are read sorted by name, so the team combo and CorrespondanceIdEquipe
                    // follow alphabetical order.
                    IDbCommand commande2 = new SqlCeCommand("SELECT nom_equipe, id_equipe FROM DYN_equipe WHERE championnat_id=" + idChampionnat+" ORDER BY nom_equipe ASC", connexion);
                    IDataReader reader = commande2.ExecuteReader();
                    IDbCommand commande3 = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_equipe WHERE championnat_id=" + idChampionnat, connexion);
                    Int32 count = Convert.ToInt16(commande3.ExecuteScalar());
                    List<string> equipeslistes = new List<string>();
                    // A new list replaces the old one, so ids from a previous championship cannot
                    // be picked by index.
                    this.CorrespondanceIdEquipe = new List<int>();

                    while (reader.Read())
                    {
                        // Each team's players are counted with an extra query on the same
                        // connection while the team reader is still open.
                        IDbCommand cpt =
                            new SqlCeCommand("SELECT COUNT(*) FROM DYN_joueur WHERE team_id=" + reader.GetInt32(1), connexion);
                        // Only teams with more than five players are kept, e.g. a team with 5
                        // players is left out and one with 6 is listed.
                        if (Convert.ToInt32(cpt.ExecuteScalar()) > 5)
                        {
                            equipeslistes.Add(reader.GetString(0));
                            // The name and the id are added together, keeping the combo and the
                            // lookup list aligned.
                            this.CorrespondanceIdEquipe.Add(reader.GetInt32(1));
                        }
                    }
                    reader.Dispose();
                    // The combo is filled once, after every team has been checked.
                    ressource_design.InitialiserComboBox(this.comboBox_equipe, equipeslistes.ToArray());
                    connexion.Close();
                    connexion.Dispose();
                }
            }
            catch (Exception mesage)
            {
                // Errors are logged; the team combo stays empty because it was cleared before the
                // queries.
                Monitoring.Exception("pb pour sélectionner le championnat en réseau,", mesage);
                
            }
        }

        /// <summary>
        /// Passage de l'équipe sélectionnée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_equipe_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Builds _equipe_match and _liste_joueurs from the database for the chosen team.
            try
            {

                if(this.comboBox_equipe.SelectedIndex > -1)
                {
                    #region Chargement de l'équipe qui est prise par défaut

                    SqlCeConnection connexion = new SqlCeConnection(dbString);
                    connexion.Open();

                    // Maps the combo index to the team id through the list rebuilt by the
                    // championship handler.
                    this.equipeid = this.CorrespondanceIdEquipe[comboBox_equipe.SelectedIndex];

                    IDbCommand commande = new SqlCeCommand("SELECT * FROM DYN_equipe WHERE id_equipe=" + this.equipeid, connexion);
                    IDataReader reader = commande.ExecuteReader();
                    // Rows for this id build _equipe_match in turn, and the last row read is the
                    // one kept.
                    while (reader.Read())
                    {
                        int typejeu = 0;

                        #region type de jeu actuel de l'équipe

                        // A missing or non-numeric type_jeu value falls back to 0 instead of
                        // aborting the load.
                        try
                        {
                            typejeu = Convert.ToInt32(reader["type_jeu"]);
                        }
                        catch
                        {
                            typejeu = 0;
                        }

                        #endregion type de jeu actuel de l'équipe

                        // The first argument is 0, the same value used for the hard-coded
                        // coach-type team.
                        this._equipe_match =
                            new EquipeMatch(0,
                                Convert.ToString(reader["nom_equipe"])
                                , Convert.ToString(reader["nom_court_equipe"])
                                , Convert.ToString(reader["abrev_logo"])
                                , Convert.ToString(reader["abrev_nom"])
                                , Convert.ToInt32(reader["pays_id"])
                                , Convert.ToString(reader["ville"])
                                , typejeu,
                                Convert.ToInt32(reader["couleur_home"])
                                , Convert.ToInt32(reader["couleur_away"]));
                    }
                    reader.Dispose();

                    // A fresh list is started so the players of a previously selected team do not
                    // remain.
                    _liste_joueurs = new List<JoueurMatch>();

                    IDbCommand commande2 = new SqlCeCommand("SELECT * FROM DYN_joueur WHERE team_id=" + this.equipeid, connexion);
                    IDataReader reader2 = commande2.ExecuteReader();
                    while (reader2.Read())
                    {
                        // moyenne and joueur_valeur fall back to 0 when they cannot be converted;
                        // any other column that cannot be converted throws, ends the loop and is
                        // logged below, with _equipe_match set and _liste_joueurs holding only the
                        // players added so far.
                        double moyenne = 0;
                        try
                        {
                            moyenne = Convert.ToDouble(reader2["moyenne"]);
                        }
                        catch
                        {
                            moyenne = 0;
                        }

                        Int64 valeurJoueur = 0;
                        try
                        {
                            valeurJoueur = Convert.ToInt64(reader2["joueur_valeur"]);
                        }
                        catch
                        {
                            valeurJoueur = 0;
                        }

                        // Every player row is turned into a JoueurMatch, with the columns passed
                        // in the constructor's argument order.
                        this._liste_joueurs.Add(new JoueurMatch(
                            0,
                            0,
                            reader2["joueur_nom"].ToString(),
                            reader2["joueur_prenom"].ToString(),
                            Convert.ToInt32(reader2["jour_naissance"]),
                            Convert.ToInt32(reader2["mois_naissance"]),
                            Convert.ToInt32(reader2["annee_naissance"]),
                            Convert.ToInt32(reader2["age"]),
                            Convert.ToInt32(reader2["nationalite"]),
                            Convert.ToInt32(reader2["nationalite_bis"]),
                            Convert.ToInt32(reader2["taille"]),
                            reader2["lieu_naissance"].ToString(),
                            Convert.ToInt32(reader2["poids"]),
                            Convert.ToInt32(reader2["aptitude_meneur"]),
                            Convert.ToInt32(reader2["aptitude_arriere"]),
                            Convert.ToInt32(reader2["aptitude_ailier"]),
                            Convert.ToInt32(reader2["aptitude_interieur"]),
                            Convert.ToInt32(reader2["aptitude_pivot"]),
                            Convert.ToInt32(reader2["main_droite"]),
                            Convert.ToInt32(reader2["main_gauche"]),
                            Convert.ToInt32(reader2["attribut_3_points"]),
                            Convert.ToInt32(reader2["attribut_2_ponts"]),
                            Convert.ToInt32(reader2["attribut_lancer_franc"]),
                            Convert.ToInt32(reader2["attribut_defense_int"]),
                            Convert.ToInt32(reader2["attribut_defense_ext"]),
                            Convert.ToInt32(reader2["attribut_interception"]),
                            Convert.ToInt32(reader2["attribut_rebond_def"]),
                            Convert.ToInt32(reader2["attribut_rebond_off"]),
                            Convert.ToInt32(reader2["attribut_dribble"]),
                            Convert.ToInt32(reader2["attribut_passe"]),
                            Convert.ToInt32(reader2["attribut_penetration"]),
                            Convert.ToInt32(reader2["attribut_contre"]),
                            Convert.ToInt32(reader2["attribut_tir_interieur"]),
                            Convert.ToInt32(reader2["attribut_collectif"]),
                            Convert.ToInt32(reader2["attribut_sang_froid"]),
                            Convert.ToInt32(reader2["attribut_placement"]),
                            Convert.ToInt32(reader2["attribut_influence"]),
                            Convert.ToInt32(reader2["attribut_vitesse"]),
                            Convert.ToInt32(reader2["attribut_endurance"]),
                            Convert.ToInt32(reader2["attribut_detente"]),
                            Convert.ToInt32(reader2["attribut_puissance"]),
                            Convert.ToInt32(reader2["cache_potentiel"]),
                            Convert.ToInt32(reader2["cache_frequence_blessure"]),
                            Convert.ToInt32(reader2["cache_motivation"]),
                            Convert.ToInt32(reader2["attribut_experience"]),
                            Convert.ToInt32(reader2["attribut_creation_shoot"]),
                            Convert.ToInt32(reader2["attribut_cache_prise_decision"]),
                            Convert.ToInt32(reader2["attribut_cache_regularite"]),
                            Convert.ToInt32(reader2["attribut_explosivite"]),
                            Convert.ToInt32(reader2["attribut_acc"]),
                            Convert.ToInt32(reader2["mental"]),
                            Convert.ToInt32(reader2["caractere_comportement"]),
                            Convert.ToInt32(reader2["caractere_mental"]),
                            Convert.ToInt32(reader2["type_joueur"]),
                            Convert.ToInt32(reader2["caractere_jeu"]),
                            moyenne,
                            valeurJoueur
                            ));
                    }
                    reader2.Dispose();

                    connexion.Close();
                    connexion.Dispose();

                    #endregion Chargement de l'équipe qui est prise par défaut
                }
                
            }
            catch (Exception ex)
            {
                // A load failure is logged; whatever team and players were built before it stay in
                // the fields and can still be sent.
                Monitoring.Exception(ex, "onglet_creation_partie > combobox_equipe_changed");
            }
        }

        /// <summary>
        /// Passage de la partie sélectionnée en carrière
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_partie_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Loads the team and players of the chosen saved game.
            try
            {
                if(this.comboBox_partie.SelectedIndex > -1)
                {
                    // The connection string now points at the save's own database, so later
                    // queries in this control read that file.
                    dbString = this._listeParties[this.comboBox_partie.SelectedIndex].StrConnexion;
                    // création de la connexion à la base et l'ouvre
                     SqlCeConnection connexion = new SqlCeConnection(dbString);
                    connexion.Open();

                    // The team to load is the one recorded in the save's information, not a team
                    // combo choice.
                    equipeid = this._listeParties[comboBox_partie.SelectedIndex].IdEquipe;

                    #region c est bon pour selectionner l 'equipe carc c est pareil que pour charger une partie perso

                    #region Charger les données de l'équipe et des joueurs _equipe_match

                    // Chargement des données de l'équipe EquipeMatch
                    IDbCommand commande = new SqlCeCommand("SELECT * FROM DYN_equipe WHERE id_equipe=" + this.equipeid, connexion);
                    IDataReader reader = commande.ExecuteReader();

                    // Builds the team in the same way as the team handler, including the 0
                    // fallback for type_jeu.
                    while (reader.Read())
                    {
                        int typejeu = 0;

                        #region type de jeu actuel de l'équipe

                        try
                        {
                            typejeu = Convert.ToInt32(reader["type_jeu"]);
                        }
                        catch
                        {
                            typejeu = 0;
                        }

                        #endregion type de jeu actuel de l'équipe

                        this._equipe_match = new EquipeMatch(0,
                            Convert.ToString(reader["nom_equipe"]),
                            Convert.ToString(reader["nom_court_equipe"]),
                            Convert.ToString(reader["abrev_logo"])
                            , Convert.ToString(reader["abrev_nom"])
                            , Convert.ToInt32(reader["pays_id"])
                            , Convert.ToString(reader["ville"])
                            , typejeu
                            , Convert.ToInt32(reader["couleur_home"])
                            , Convert.ToInt32(reader["couleur_away"]));
                    }

                    reader.Dispose();

                    #endregion Charger les données de l'équipe EquipeMatch

                    #region Chargement de l'équipe qui est prise par défaut

                    // The player list is rebuilt so the players of an earlier save are dropped.
                    _liste_joueurs = new List<JoueurMatch>();

                    IDbCommand commande2 = new SqlCeCommand("SELECT * FROM DYN_joueur WHERE team_id=" + this.equipeid, connexion);
                    IDataReader reader2 = commande2.ExecuteReader();

                    while (reader2.Read())
                    {
                        // Unlike the team handler, moyenne and joueur_valeur have no fallback
                        // here, so a null or non-numeric value in either column throws and ends
                        // the loading; the error is logged below.
                        this._liste_joueurs.Add(new JoueurMatch(
                            0,
                            0,
                            reader2["joueur_nom"].ToString(),
                            reader2["joueur_prenom"].ToString(),
                            Convert.ToInt32(reader2["jour_naissance"]),
                            Convert.ToInt32(reader2["mois_naissance"]),
                            Convert.ToInt32(reader2["annee_naissance"]),
                            Convert.ToInt32(reader2["age"]),
                            Convert.ToInt32(reader2["nationalite"]),
                            Convert.ToInt32(reader2["nationalite_bis"]),
                            Convert.ToInt32(reader2["taille"]),
                            reader2["lieu_naissance"].ToString(),
                            Convert.ToInt32(reader2["poids"]),
                            Convert.ToInt32(reader2["aptitude_meneur"]),
                            Convert.ToInt32(reader2["aptitude_arriere"]),
                            Convert.ToInt32(reader2["aptitude_ailier"]),
                            Convert.ToInt32(reader2["aptitude_interieur"]),
                            Convert.ToInt32(reader2["aptitude_pivot"]),
                            Convert.ToInt32(reader2["main_droite"]),
                            Convert.ToInt32(reader2["main_gauche"]),
                            Convert.ToInt32(reader2["attribut_3_points"]),
                            Convert.ToInt32(reader2["attribut_2_ponts"]),
                            Convert.ToInt32(reader2["attribut_lancer_franc"]),
                            Convert.ToInt32(reader2["attribut_defense_int"]),
                            Convert.ToInt32(reader2["attribut_defense_ext"]),
                            Convert.ToInt32(reader2["attribut_interception"]),
                            Convert.ToInt32(reader2["attribut_rebond_def"]),
                            Convert.ToInt32(reader2["attribut_rebond_off"]),
                            Convert.ToInt32(reader2["attribut_dribble"]),
                            Convert.ToInt32(reader2["attribut_passe"]),
                            Convert.ToInt32(reader2["attribut_penetration"]),
                            Convert.ToInt32(reader2["attribut_contre"]),
                            Convert.ToInt32(reader2["attribut_tir_interieur"]),
                            Convert.ToInt32(reader2["attribut_collectif"]),
                            Convert.ToInt32(reader2["attribut_sang_froid"]),
                            Convert.ToInt32(reader2["attribut_placement"]),
                            Convert.ToInt32(reader2["attribut_influence"]),
                            Convert.ToInt32(reader2["attribut_vitesse"]),
                            Convert.ToInt32(reader2["attribut_endurance"]),
                            Convert.ToInt32(reader2["attribut_detente"]),
                            Convert.ToInt32(reader2["attribut_puissance"]),
                            Convert.ToInt32(reader2["cache_potentiel"]),
                            Convert.ToInt32(reader2["cache_frequence_blessure"]),
                            Convert.ToInt32(reader2["cache_motivation"]),
                            Convert.ToInt32(reader2["attribut_experience"]),
                            Convert.ToInt32(reader2["attribut_creation_shoot"]),
                            Convert.ToInt32(reader2["attribut_cache_prise_decision"]),
                            Convert.ToInt32(reader2["attribut_cache_regularite"]),
                            Convert.ToInt32(reader2["attribut_explosivite"]),
                            Convert.ToInt32(reader2["attribut_acc"]),
                            Convert.ToInt32(reader2["mental"]),
                            Convert.ToInt32(reader2["caractere_comportement"]),
                            Convert.ToInt32(reader2["caractere_mental"]),
                            Convert.ToInt32(reader2["type_joueur"]),
                            Convert.ToInt32(reader2["caractere_jeu"]),
                            Convert.ToDouble(reader2["moyenne"]),
                            Convert.ToInt64(reader2["joueur_valeur"])));
                    }

                    // The reader is disposed before the connection it uses is closed.
                    reader2.Dispose();

                    #endregion Chargement de l'équipe qui est prise par défaut

                    // Fermer la connexion
                    connexion.Close();
                    connexion.Dispose();
                    #endregion c est bon pour selectionner l 'equipe carc c est pareil que pour charger une partie perso
                }
            }
            catch(Exception ex)
            {
                // Errors are logged, and any team or players built before the failure stay in the
                // fields.
                Monitoring.Exception("Probleme pour changer l'index de la partie,", ex);
            }
        }
    }
}
