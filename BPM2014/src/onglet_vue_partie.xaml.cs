/*
 * Shows a network game proposed by a host and lets the current player join it with a team. The
 * constructor lists the host from the shared list of connected users, then either shows a waiting
 * message, if the viewer is the host, or prepares the controls for the game's type through
 * chargerTypePartie. Each type builds the invited side in _equipe_match and _liste_joueurs in its
 * own way. A player career reads a local save chosen in comboBox_partie. A club creation walks the
 * country, championship and team combos against the bundled database. A coach career uses a fixed
 * default team. button_rejoindre_Click then writes those two fields into the game, sends it to the
 * server and waits for the answer, launching the match on success.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Data;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Shapes;

using MemoireLangue;
using Transverse.Helper;
using System.Data.SqlServerCe;

using BPM2014_DAO;
using Classes;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour onglet_vue_partie.xaml
    /// </summary>
    public partial class onglet_vue_partie : UserControl
    {

        /// <summary>
        /// The game being viewed. Its Host and TypePartie drive the layout, and its invite fields
        /// are written just before it is serialised in button_rejoindre_Click.
        /// </summary>
        Partie _p;

        /// <summary>
        /// Database id of the chosen team. It is reset to 0 whenever the country or championship
        /// changes, and it is set from the team combo or from a save's IdEquipe.
        /// </summary>
        public int equipeid = 0;
        public int[] Corres;
        /// <summary>
        /// Id of the last country chosen in comboBox_pays. It scopes the second joue update in
        /// comboBox_pays_SelectionChanged.
        /// </summary>
        public int PaysId = 0;

        /// <summary>
        /// Maps comboBox_pays positions to DYN_pays ids: entry i is the id of the country shown at
        /// position i. remplirChampionnats fills it in the same order as the display names, and
        /// this file only appends to it.
        /// </summary>
        public List<int> CorrespondanceIdPays = new List<int>();
        /// <summary>
        /// Maps comboBox_equipe positions to team ids. It is rebuilt for each championship with
        /// only the teams kept by the player-count filter, so it stays aligned with the displayed
        /// names.
        /// </summary>
        public List<int> CorrespondanceIdEquipe;
        /// <summary>
        /// Maps comboBox_champ positions to DYN_championnat ids. It is sized from a COUNT query
        /// before the championship rows are read.
        /// </summary>
        public int[] CorrespondanceIdChampionnat;

        private int _pays_id;
        private int _championnat_id;
        /// <summary>
        /// Team sent as the invited side. Null means no team is ready yet, which
        /// button_rejoindre_Click checks together with the team combo.
        /// </summary>
        private EquipeMatch _equipe_match;
        /// <summary>
        /// Players sent with _equipe_match. Each handler that changes the selection replaces this
        /// list with a new one, so players of a previously chosen team are never mixed into the new
        /// team.
        /// </summary>
        private List<JoueurMatch> _liste_joueurs;

        /// <summary>
        /// Save descriptions kept in the same order as the comboBox_partie items. The combo index
        /// therefore picks the save whose connection string and team id are used.
        /// </summary>
        private List<ListePartie> _listeParties = new List<ListePartie>();

        private TypePartie tp = TypePartie.Carriere_joueur;

        // Base de données
        string dbString = "";

        /// <summary>
        /// Fills the labels, builds the host link, then picks the view. A host only sees a waiting
        /// message, since nobody joins their own game. Any other player gets the controls for the
        /// game's type.
        /// </summary>
        public onglet_vue_partie(Partie p)
        {
            // Must run first so that the named controls exist before any text or visibility is set
            // on them.
            InitializeComponent();

            _p = p;

            label_createur.Text = "Nom du créateur";
            textBlock_explications.Text = "Ne s'affichent ci-dessous seulement les équipes n'ayant pas un niveau trop éloigné de celui de l'équipe hote";
            // These three labels take localized strings followed by a colon, while the two lines
            // above use fixed French text.
            label_pays.Text = Langue.GetStringFromResources("PAYS_MENU") + " :";
            label_championnat.Text = Langue.GetStringFromResources("CHAMPIONNAT_CREER") + " :";
            label_equipe.Text = Langue.GetStringFromResources("EQUIPE_CREER_LABEL") + " :";

            // The connected-users list is shared with the network code, so it is read while
            // holding MutexInfosConnectes. The finally block releases the mutex even if building a
            // link throws.
            reseau.MutexInfosConnectes.WaitOne();
            try
            {
            // Cleared before filling, so only links from this pass are displayed.
            valeur_createur.Inlines.Clear();
            for (int a = 0; a < reseau.infosConnectes._connectes.Count; a++)
            {
                // Each connected entry whose Id equals the host's adds a clickable pseudo and a
                // line break. If the host is not in the list, the creator field stays empty.
                if (reseau.infosConnectes._connectes[a].Id == _p.Host.Id)
                {
                    Hyperlink hp = new Hyperlink();
                    hp.Inlines.Add(reseau.infosConnectes._connectes[a].Pseudo);

                    // The Joueur is kept in Tag so that hp_Click can open the profile without
                    // looking the player up again.
                    hp.Tag = reseau.infosConnectes._connectes[a];
                    hp.Click += new RoutedEventHandler(hp_Click);

                    valeur_createur.Inlines.Add(hp);
                    valeur_createur.Inlines.Add(new LineBreak());
                }
            }
            }
            finally
            {
                reseau.MutexInfosConnectes.ReleaseMutex();
            }
            // Both grids start hidden. chargerTypePartie makes at most one of them visible, and a
            // host never gets either.
            grid1.Visibility = Visibility.Hidden;
            grid2.Visibility = Visibility.Hidden;

            // The host cannot join their own game, so the join button is hidden and no
            // type-specific data is loaded.
            if (_p.Host.Id == ClientServices.joueur.Id)
            {
                button_rejoindre.Visibility = Visibility.Hidden;
                textBlock_explications.Text = "En attente d'un joueur";
            }
            else
            {
                chargerTypePartie();
            }
        }
        /// <summary>
        /// Opens a profile tab for the Joueur stored in the clicked link's Tag, and opens nothing
        /// when the Tag is null. Any exception from the cast or tab creation is caught, and the
        /// view stays as it was.
        /// </summary>
        void hp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                var hp = (Hyperlink)sender;
                Joueur _joueur = (Joueur)hp.Tag;
                if (_joueur != null)
                {
                    reseau.ajouterOnglet(new Onglet(new onglet_vue_joueur(_joueur)));
                }
            }
            catch (Exception hpp)
            { }
        }
        public void Update()
        {

        }

        /// <summary>
        /// Chooses the setup from _p.TypePartie. Each of the three branches leads to a different
        /// way of producing _equipe_match and _liste_joueurs. Any other type leaves both grids
        /// hidden and nothing loaded.
        /// </summary>
        private void chargerTypePartie()
        { // chargement correspondant au type de partie
            // Player career: grid1 offers the list of local saves, and choosing one loads its
            // team.
            if (_p.TypePartie == TypePartie.Carriere_joueur)
            {
                grid1.Visibility = Visibility.Visible;
                grid2.Visibility = Visibility.Hidden;
                remplirCarriere();
            }
            else if (_p.TypePartie == TypePartie.Creation_club)
            {
                // Club creation: grid2 offers the country, championship and team cascade, all read
                // from the bundled database.
                grid2.Visibility = Visibility.Visible;
                grid1.Visibility = Visibility.Hidden;

                // "database" is resolved against the process's current directory. For example, a
                // current directory of C:\Jeu gives C:\Jeu\database\BM_database.sdf.
                string RepEcriture = System.IO.Path.GetFullPath("database");
                string BASEDIR = RepEcriture + "\\BM_database.sdf";

                //Le terminal de données SQL Server Compact pour la lecture / écriture
                dbString = "Data Source=" + BASEDIR + ";Password=YOUR_DB_PASSWORD;Persist Security Info=True";
                // dbString has to be assigned before this call, because remplirChampionnats and
                // the combo handlers after it all open their connections with it.
                remplirChampionnats();
            }
            else if (_p.TypePartie == TypePartie.Carriere_coach)
            {
                // Coach career: there is nothing to select. A fixed team and three fixed players
                // are built at once, so joining needs no combo choice.
                grid2.Visibility = Visibility.Hidden;
                grid1.Visibility = Visibility.Hidden;
                // Passes 0 as the first argument, as the database-loaded teams also do. Name,
                // short name, logo key, abbreviation and city are all set to placeholder team
                // text.
                _equipe_match = new EquipeMatch(0, "Team B", "Team B", "team_b", "TB", 1, "Team B City", 0, -16777011, -32944);

                textBlock_explications.Text = "Vous allez avoir une équipe par défaut";

                // A new list for the default roster, so that nothing from another path remains in
                // it.
                _liste_joueurs = new List<JoueurMatch>();

                // Arguments follow the same positional order as the DYN_joueur columns mapped in
                // comboBox_equipe_SelectionChanged. In that order 1992 is the birth year, 183 the
                // height and 70 the weight, and the trailing 0.0 and 0 take the places of moyenne
                // and joueur_valeur.
                _liste_joueurs.Add(new JoueurMatch(0, 0, "Durand", "Paul", 14, 8, 1992,
                20, 1, 0, 183, "Vichy", 70, 100, 80, 0, 0,
                0, 100, 70, 13, 13, 17, 4, 15, 15, 7, 3, 15,
                15, 15, 3, 7, 13, 13, 13, 13, 13, 17, 3, 5, 17, 5,
                20, 10, 15, 15, 15, 10, 12, 0, 0, 0, 0, 0, 0.0, 0));

                _liste_joueurs.Add(new JoueurMatch(0, 0, "Lefort", "Hugo", 2, 9, 1986,
                20, 1, 0, 195, "Caen", 80, 0, 80, 100, 0,
                0, 100, 70, 17, 17, 17, 4, 14, 13, 10, 10, 7,
                7, 10, 10, 10, 5, 17, 10, 13, 15, 17, 10, 9, 17, 5,
                20, 10, 15, 10, 15, 15, 12, 0, 0, 0, 0, 0, 0.0, 0));

                // The third and last default player; these three make up the whole roster sent for
                // a coach career.
                _liste_joueurs.Add(new JoueurMatch(0, 0, "Moreau", "Louis", 3, 5, 1992,
                20, 1, 0, 197, "Poitiers", 80, 0, 0, 80, 100,
                0, 100, 70, 12, 12, 12, 12, 9, 8, 13, 13, 5,
                5, 8, 13, 13, 5, 10, 10, 13, 15, 17, 10, 9, 17, 5,
                20, 10, 15, 10, 15, 15, 12, 0, 0, 0, 0, 0, 0.0, 0));

            }

        }

        /// <summary>
        /// Joins the game. It needs a team that is either selected in comboBox_equipe or already
        /// built, sends the game to the server, and then blocks until the reply arrives.
        /// </summary>
        private void button_rejoindre_Click(object sender, RoutedEventArgs e)
        {
            try
            {

                // Passes when a team row is selected or _equipe_match is set. In a coach career
                // the default team meets this condition without any selection.
                if (comboBox_equipe.SelectedIndex > -1 || _equipe_match != null)
                {
                    // The invite fields are written on the shared _p before serialisation, so the
                    // message carries the joining side's team, players and identity.
                    _p.EquipeInvite = _equipe_match;
                    _p.JoueursInvite = _liste_joueurs;
                    _p.Invite = ClientServices.joueur;

                    ClientServices.envoyerMessage(new SerialisationPartie(_p));

                    // A synchronous wait: the next message from the server is taken as the answer
                    // to this request.
                    Serialisation message = ClientServices.recevoirMessage();

                    // Only a SerialisationNouveauMatch counts as success. Any other reply is
                    // reported as a failed join, for example when another player has already
                    // joined.
                    if (message is SerialisationNouveauMatch)
                    {
                        reseau.LancerMatch( (SerialisationNouveauMatch) message, false);
                    }
                    else
                    {
                        frmSaisiesBoutons.Afficher_pop_up(1, "Vous n'avez pas pu rejoindre la partie, (celle-ci a peut être déjà été rejointe) !", "Erreur");
                    }

                    // Disabled after any reply, success or failure, so the same request cannot be
                    // sent twice from this tab.
                    button_rejoindre.IsEnabled = false;
                }
                else
                {
                    frmSaisiesBoutons.Afficher_pop_up(1, "Veuillez renseigner tous les champs !", "Erreur");
                }
            }
            catch (Exception ex)
            {
                // When the send or receive throws, the error is logged and the button stays
                // enabled, because the line that disables it was not reached.
                Monitoring.Exception("Probleme pour valider la création de la partie,", ex);
            }
        }

        /// <summary>
        /// Lists career saves. It takes every .sdf in the save folder except BM_database, Load and
        /// names starting with "sy", and describes each one through charger.ChercherInfosPartie.
        /// </summary>
        private void remplirCarriere()
        {
            try
            {
                string[] f = Directory.GetFiles(WELVIVO.Connexion_Bdd.DossierSauvegarde, "*.sdf");
                // The list and the combo are reset together so that their indices stay aligned.
                _listeParties = new List<ListePartie>();
                comboBox_partie.Items.Clear();
                int longueur = f.Length;
                string[] Nsauv = new string[longueur];
                int m = 0;
                for (int n = 0; n < f.Length; n++)
                {
                    string[] temp;
                    // Splitting on backslash and dot leaves the extension as the last piece, so
                    // the second-to-last piece is the bare file name. For example,
                    // ...\Sauvegardes\MaPartie.sdf splits into [..., "Sauvegardes", "MaPartie",
                    // "sdf"] and gives "MaPartie".
                    temp = f[n].Split(new char[] { '\\', '.' });

                    if (temp[temp.Length - 2] != "BM_database" && temp[temp.Length - 2] != "Load" && !temp[temp.Length - 2].StartsWith("sy", StringComparison.Ordinal))
                    {
                        Nsauv[m] = temp[temp.Length - 2];

                        // A save for which no information is returned (null) is left out of both
                        // the combo and _listeParties, which keeps the two in step.
                        ListePartie lp = charger.ChercherInfosPartie(Nsauv[m]);

                        if (lp != null)
                        {
                            comboBox_partie.Items.Add(lp.nomPartie + " - " + lp.Infos);
                            _listeParties.Add(lp);
                        }

                        // m counts every name that passes the filter, including those whose
                        // information could not be read.
                        m++;
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the error is logged, and the combo keeps whatever was added before
                // the exception.
                Monitoring.Exception("Probleme pour lister les parties à charger", ex);
            }
        }

        /// <summary>
        /// Fills the country combo with only the countries that have at least one championship, in
        /// nom_pays order. It makes two passes over DYN_pays: the first counts the qualifying
        /// countries to size the array, and the second fills the names and the ids.
        /// </summary>
        public void remplirChampionnats()
        {
            try
            {
                SqlCeConnection econnection;
                econnection = new SqlCeConnection(dbString);
                econnection.Open();

                int j = 0;
                int longueur = 0;
                int compt = 0;
                // First pass: only counts countries with a championship; nothing is displayed yet.
                IDataReader resultats = new SqlCeCommand("SELECT id,abreviation FROM DYN_pays ORDER BY nom_pays ASC", econnection).ExecuteReader();
                IDbCommand clientcds;

                while (resultats.Read())
                {
                    j = resultats.GetInt32(0);
                    clientcds = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_championnat WHERE championnat_pays=" + j, econnection);
                    int cpt = Convert.ToInt16(clientcds.ExecuteScalar());
                    if (cpt > 0)
                    {
                        compt++;
                    }
                }
                resultats.Dispose();

                // compt sizes the name array. The second pass runs the same query with the same
                // test, so longueur reaches compt at most.
                var Corres = new string[compt];
                j = 0;

                resultats = new SqlCeCommand("SELECT id,abreviation FROM DYN_pays ORDER BY nom_pays ASC", econnection).ExecuteReader();

                longueur = 0;
                while (resultats.Read())
                {
                    j = resultats.GetInt32(0);
                    //n'afficher que les pays qui ont un championnat
                    clientcds = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_championnat WHERE championnat_pays=" + j, econnection);
                    int cpt = Convert.ToInt32(clientcds.ExecuteScalar());
                    if (cpt > 0)
                    {
                        // The display name is read from resources under "PAYS_" plus the country's
                        // abbreviation column. For example, an abbreviation X reads the key
                        // PAYS_X.
                        Corres[longueur] = Langue.GetStringFromResources("PAYS_" + resultats.GetString(1));
                        // The id is appended right after its name, so combo position i maps to
                        // CorrespondanceIdPays[i].
                        CorrespondanceIdPays.Add(Convert.ToInt32(resultats["id"]));
                        longueur++;
                    }
                }
                resultats.Dispose();
                ressource_design.InitialiserComboBox(comboBox_pays, Corres);
                // The championship and team combos are emptied, since they depend on a country
                // that has not been chosen yet.
                ressource_design.InitialiserComboBox(comboBox_champ, new string[] { });
                ressource_design.InitialiserComboBox(comboBox_equipe, new string[] { });
            }
            catch (Exception e)
            {
                // On failure both grids are hidden, so the user cannot pick from half-filled
                // combos.
                Monitoring.Exception("Probleme pour créer la partie,", e);
                grid2.Visibility = Visibility.Hidden;
                grid1.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Reacts to a country choice. It clears the team state and the dependent combos, marks the
        /// chosen country's championships with joue=1 in the database, then lists those
        /// championships.
        /// </summary>
        private void comboBox_pays_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            int index_pays = comboBox_pays.SelectedIndex;

            if (index_pays >= 0)
            {
                try
                {
                    SqlCeConnection econnection;
                    econnection = new SqlCeConnection(dbString);

                    // The team and players are reset, so a team chosen under the previous country
                    // cannot be sent after the country changes.
                    _equipe_match = null;
                    _liste_joueurs = new List<JoueurMatch>();

                    econnection.Open();
                    // Turns the combo position into a database id through the map filled by
                    // remplirChampionnats.
                    int id_pays = CorrespondanceIdPays[index_pays];
                    equipeid = 0;
                    // The dependent combos are cleared before reloading, so a later failure leaves
                    // them empty rather than showing stale entries.
                    ressource_design.InitialiserComboBox(comboBox_equipe, new string[] { });
                    ressource_design.InitialiserComboBox(comboBox_champ, new string[] { });
                    PaysId = id_pays;
                    IDataReader resultats = new SqlCeCommand("SELECT * FROM DYN_championnat WHERE championnat_pays=" + id_pays, econnection).ExecuteReader();
                    // The count sizes both arrays before the rows are read, and the reader opened
                    // just above is still pending on the same connection.
                    IDbCommand clientcds = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_championnat WHERE championnat_pays=" + id_pays, econnection);

                    int longueur = Convert.ToInt16(clientcds.ExecuteScalar());
                    CorrespondanceIdChampionnat = new int[longueur];
                    // First clears joue on every championship, then sets it on those of PaysId.
                    // After both statements succeed, only the chosen country's championships have
                    // joue=1.
                    clientcds = new SqlCeCommand("UPDATE DYN_championnat SET joue=" + 0, econnection);
                    clientcds.ExecuteNonQuery();
                    clientcds.Dispose();
                    clientcds = new SqlCeCommand("UPDATE DYN_championnat SET joue=" + 1 + " WHERE championnat_pays=" + PaysId, econnection);
                    clientcds.ExecuteNonQuery();
                    clientcds.Dispose();
                    string[] Corres = new string[longueur];
                    int j = 0;

                    while (resultats.Read())
                    {
                        // The name comes from column ordinal 4 of SELECT *, so it depends on the
                        // order of the table's columns.
                        Corres[j] = resultats.GetString(4);

                        // Stored at the same index as the name, which keeps comboBox_champ
                        // positions aligned with championship ids.
                        CorrespondanceIdChampionnat[j] = Convert.ToInt32(resultats["id"]);

                        j++;
                    }
                    resultats.Dispose();
                    ressource_design.InitialiserComboBox(comboBox_champ, Corres);

                    econnection.Close();
                    econnection.Dispose();
                }
                catch (Exception er)
                {
                    Monitoring.Exception("choisir equipe en réseau pb", er);
                }
            }
        }

        /// <summary>
        /// Reacts to a championship choice by listing its teams, sorted by name. Only teams with
        /// more than five players are listed, and choosing one loads it into _equipe_match and
        /// _liste_joueurs.
        /// </summary>
        private void comboBox_champ_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (comboBox_champ.SelectedIndex > -1)
                {
                    SqlCeConnection econnection;
                    econnection = new SqlCeConnection(dbString);
                    econnection.Open();
                    // The combo position is mapped to a championship id through the array filled
                    // by comboBox_pays_SelectionChanged.
                    int index_championnat = CorrespondanceIdChampionnat[comboBox_champ.SelectedIndex];

                    // As with a country change, any previously loaded team is dropped, so nothing
                    // is sent until a team of this championship is chosen.
                    _equipe_match = null;
                    _liste_joueurs = new List<JoueurMatch>();

                    //maintenant on affiche les équipes du championnat choisit
                    equipeid = 0;
                    ressource_design.InitialiserComboBox(comboBox_equipe, new string[] { });
                    IDataReader resultats = new SqlCeCommand("SELECT nom_equipe, id_equipe FROM DYN_equipe WHERE championnat_id=" + index_championnat +" ORDER BY nom_equipe ASC", econnection).ExecuteReader();
                    IDbCommand clientcds;

                    clientcds = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_equipe WHERE championnat_id=" + index_championnat, econnection);
                    int longueur = Convert.ToInt16(clientcds.ExecuteScalar());
                    var Corres = new List<string>();
                    CorrespondanceIdEquipe = new List<int>();
                    int j = 0;
                    while (resultats.Read())
                    {
                        clientcds = new SqlCeCommand("SELECT COUNT(*) FROM DYN_joueur WHERE team_id=" + resultats.GetInt32(1), econnection);
                        // More than five means at least six players. A team with fewer is hidden
                        // and cannot be sent, and its id is skipped too, so names and ids stay in
                        // step.
                        if (Convert.ToInt32(clientcds.ExecuteScalar()) > 5)
                        {
                            Corres.Add(resultats.GetString(0));
                            CorrespondanceIdEquipe.Add(resultats.GetInt32(1));
                        }
                        j++;
                    }

                    resultats.Dispose();
                    // The list is built from the filtered names only, so its length can be less
                    // than the number of teams in the championship.
                    ressource_design.InitialiserComboBox(comboBox_equipe, Corres.ToArray());
                    econnection.Close();
                    econnection.Dispose();
                }
            }
            catch (Exception er)
            {
                Monitoring.Exception("pb pour sélectionner le championnat en réseau,", er);
            }
        }

        /// <summary>
        /// Reacts to a team choice by reading the team row into _equipe_match and every player of
        /// that team into _liste_joueurs.
        /// </summary>
        private void comboBox_equipe_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (comboBox_equipe.SelectedIndex > -1)
                {
                    SqlCeConnection econnection;
                    econnection = new SqlCeConnection(dbString);
                    econnection.Open();
                    // The combo position is mapped to a team id through CorrespondanceIdEquipe.
                    equipeid = CorrespondanceIdEquipe[comboBox_equipe.SelectedIndex];
                    IDbCommand clientcds = new SqlCeCommand("SELECT * FROM DYN_equipe WHERE id_equipe=" + equipeid, econnection);
                    IDataReader resultats = clientcds.ExecuteReader();
                    while (resultats.Read())
                    {
                        int val_type_jeu = 0;
                        try
                        {
                            // type_jeu falls back to 0 when it cannot be converted, for example
                            // when it is NULL; the other team columns have no fallback.
                            val_type_jeu = Convert.ToInt32(resultats["type_jeu"]);
                        }
                        catch
                        {
                            val_type_jeu = 0;
                        }

                        // Each row read replaces _equipe_match, so it holds the last row returned
                        // for this id.
                        _equipe_match = new EquipeMatch( 0, 
                                                        resultats["nom_equipe"].ToString(),
                                                        resultats["nom_court_equipe"].ToString(),
                                                        resultats["abrev_logo"].ToString(),
                                                        resultats["abrev_nom"].ToString(),
                                                        Convert.ToInt32(resultats["pays_id"]),
                                                        resultats["ville"].ToString(),
                                                        val_type_jeu,
                                                        Convert.ToInt32(resultats["couleur_home"]),
                                                        Convert.ToInt32(resultats["couleur_away"]));
                    }

                    resultats.Dispose();
                    // A new list is used, so the players of the previously chosen team are not
                    // kept.
                    _liste_joueurs = new List<JoueurMatch>();
                    clientcds = new SqlCeCommand("SELECT * FROM DYN_joueur WHERE team_id=" + equipeid, econnection);
                    resultats = clientcds.ExecuteReader();
                    while (resultats.Read())
                    {
                        double s_moyenne = 0;
                        try
                        {
                            // moyenne and joueur_valeur fall back to 0 when conversion fails, such
                            // as on NULL. A NULL in any other column throws into the catch below
                            // and leaves _liste_joueurs holding only the players read so far.
                            s_moyenne = Convert.ToDouble(resultats["moyenne"]);
                        }
                        catch
                        {
                            s_moyenne = 0.0;
                        }

                        long s_valeur = 0;
                        try
                        {
                            s_valeur = Convert.ToInt64(resultats["joueur_valeur"]);
                        }
                        catch
                        {
                            s_valeur = 0;
                        }

                        _liste_joueurs.Add(new JoueurMatch(0, 0,
                                                            resultats["joueur_nom"].ToString(),
                                                            resultats["joueur_prenom"].ToString(),
                                                            Convert.ToInt32(resultats["jour_naissance"]),
                                                            Convert.ToInt32(resultats["mois_naissance"]),
                                                            Convert.ToInt32(resultats["annee_naissance"]),
                                                            Convert.ToInt32(resultats["age"]),
                                                            Convert.ToInt32(resultats["nationalite"]),
                                                            Convert.ToInt32(resultats["nationalite_bis"]),
                                                            Convert.ToInt32(resultats["taille"]),
                                                            resultats["lieu_naissance"].ToString(),
                                                            Convert.ToInt32(resultats["poids"]),
                                                            Convert.ToInt32(resultats["aptitude_meneur"]),
                                                            Convert.ToInt32(resultats["aptitude_arriere"]),
                                                            Convert.ToInt32(resultats["aptitude_ailier"]),
                                                            Convert.ToInt32(resultats["aptitude_interieur"]),
                                                            Convert.ToInt32(resultats["aptitude_pivot"]),
                                                            Convert.ToInt32(resultats["main_droite"]),
                                                            Convert.ToInt32(resultats["main_gauche"]),
                                                            Convert.ToInt32(resultats["attribut_3_points"]),
                                                            Convert.ToInt32(resultats["attribut_2_ponts"]),
                                                            Convert.ToInt32(resultats["attribut_lancer_franc"]),
                                                            Convert.ToInt32(resultats["attribut_defense_int"]),
                                                            Convert.ToInt32(resultats["attribut_defense_ext"]),
                                                            Convert.ToInt32(resultats["attribut_interception"]),
                                                            Convert.ToInt32(resultats["attribut_rebond_def"]),
                                                            Convert.ToInt32(resultats["attribut_rebond_off"]),
                                                            Convert.ToInt32(resultats["attribut_dribble"]),
                                                            Convert.ToInt32(resultats["attribut_passe"]),
                                                            Convert.ToInt32(resultats["attribut_penetration"]),
                                                            Convert.ToInt32(resultats["attribut_contre"]),
                                                            Convert.ToInt32(resultats["attribut_tir_interieur"]),
                                                            Convert.ToInt32(resultats["attribut_collectif"]),
                                                            Convert.ToInt32(resultats["attribut_sang_froid"]),
                                                            Convert.ToInt32(resultats["attribut_placement"]),
                                                            Convert.ToInt32(resultats["attribut_influence"]),
                                                            Convert.ToInt32(resultats["attribut_vitesse"]),
                                                            Convert.ToInt32(resultats["attribut_endurance"]),
                                                            Convert.ToInt32(resultats["attribut_detente"]),
                                                            Convert.ToInt32(resultats["attribut_puissance"]),
                                                            Convert.ToInt32(resultats["cache_potentiel"]),
                                                            Convert.ToInt32(resultats["cache_frequence_blessure"]),
                                                            Convert.ToInt32(resultats["cache_motivation"]),
                                                            Convert.ToInt32(resultats["attribut_experience"]),
                                                            Convert.ToInt32(resultats["attribut_creation_shoot"]),
                                                            Convert.ToInt32(resultats["attribut_cache_prise_decision"]),
                                                            Convert.ToInt32(resultats["attribut_cache_regularite"]),
                                                            Convert.ToInt32(resultats["attribut_explosivite"]),
                                                            Convert.ToInt32(resultats["attribut_acc"]),
                                                            Convert.ToInt32(resultats["mental"]),
                                                            Convert.ToInt32(resultats["caractere_comportement"]),
                                                            Convert.ToInt32(resultats["caractere_mental"]),
                                                            Convert.ToInt32(resultats["type_joueur"]),
                                                            Convert.ToInt32(resultats["caractere_jeu"]),
                                                            s_moyenne,
                                                            s_valeur
                         ));
                    }
                    resultats.Dispose();
                    econnection.Close();
                    econnection.Dispose();
                }
            }
            catch (Exception er)
            {
                // Errors are logged through Monitoring. _equipe_match may already hold the new
                // team at this point.
                Monitoring.Exception(er, "onglet_vue_partie > comboxbo_equipe_changed");
            }
        }

        /// <summary>
        /// Reacts to a save choice. It switches dbString to that save's connection string, then
        /// loads the saved team and its players the same way the team handler does.
        /// </summary>
        private void comboBox_partie_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (comboBox_partie.SelectedIndex > -1)
                {
                    // The field keeps this connection string after the method ends.
                    dbString = _listeParties[comboBox_partie.SelectedIndex].StrConnexion;

                    SqlCeConnection econnection;
                    econnection = new SqlCeConnection(dbString);
                    econnection.Open();

                    // The team id comes from the save's description, not from a combo.
                    equipeid = _listeParties[comboBox_partie.SelectedIndex].IdEquipe;
                    IDbCommand clientcds = new SqlCeCommand("SELECT * FROM DYN_equipe WHERE id_equipe=" + equipeid, econnection);
                    IDataReader resultats = clientcds.ExecuteReader();
                    while (resultats.Read())
                    {
                        int val_type_jeu = 0;
                        try
                        {
                            // Same fallback to 0 for type_jeu as in the team handler.
                            val_type_jeu = Convert.ToInt32(resultats["type_jeu"]);
                        }
                        catch
                        {
                            val_type_jeu = 0;
                        }

                        _equipe_match = new EquipeMatch(0,
                                                        resultats["nom_equipe"].ToString(),
                                                        resultats["nom_court_equipe"].ToString(),
                                                        resultats["abrev_logo"].ToString(),
                                                        resultats["abrev_nom"].ToString(),
                                                        Convert.ToInt32(resultats["pays_id"]),
                                                        resultats["ville"].ToString(),
                                                        val_type_jeu,
                                                        Convert.ToInt32(resultats["couleur_home"]),
                                                        Convert.ToInt32(resultats["couleur_away"]));
                    }
                    resultats.Dispose();
                    _liste_joueurs = new List<JoueurMatch>();
                    clientcds = new SqlCeCommand("SELECT * FROM DYN_joueur WHERE team_id=" + equipeid, econnection);
                    resultats = clientcds.ExecuteReader();
                    while (resultats.Read())
                    {
                        // Unlike the team handler, moyenne and joueur_valeur are converted
                        // directly here, so a NULL in either throws into the catch below.
                        _liste_joueurs.Add(new JoueurMatch(0, 0,
                                                            resultats["joueur_nom"].ToString(),
                                                            resultats["joueur_prenom"].ToString(),
                                                            Convert.ToInt32(resultats["jour_naissance"]),
                                                            Convert.ToInt32(resultats["mois_naissance"]),
                                                            Convert.ToInt32(resultats["annee_naissance"]),
                                                            Convert.ToInt32(resultats["age"]),
                                                            Convert.ToInt32(resultats["nationalite"]),
                                                            Convert.ToInt32(resultats["nationalite_bis"]),
                                                            Convert.ToInt32(resultats["taille"]),
                                                            resultats["lieu_naissance"].ToString(),
                                                            Convert.ToInt32(resultats["poids"]),
                                                            Convert.ToInt32(resultats["aptitude_meneur"]),
                                                            Convert.ToInt32(resultats["aptitude_arriere"]),
                                                            Convert.ToInt32(resultats["aptitude_ailier"]),
                                                            Convert.ToInt32(resultats["aptitude_interieur"]),
                                                            Convert.ToInt32(resultats["aptitude_pivot"]),
                                                            Convert.ToInt32(resultats["main_droite"]),
                                                            Convert.ToInt32(resultats["main_gauche"]),
                                                            Convert.ToInt32(resultats["attribut_3_points"]),
                                                            Convert.ToInt32(resultats["attribut_2_ponts"]),
                                                            Convert.ToInt32(resultats["attribut_lancer_franc"]),
                                                            Convert.ToInt32(resultats["attribut_defense_int"]),
                                                            Convert.ToInt32(resultats["attribut_defense_ext"]),
                                                            Convert.ToInt32(resultats["attribut_interception"]),
                                                            Convert.ToInt32(resultats["attribut_rebond_def"]),
                                                            Convert.ToInt32(resultats["attribut_rebond_off"]),
                                                            Convert.ToInt32(resultats["attribut_dribble"]),
                                                            Convert.ToInt32(resultats["attribut_passe"]),
                                                            Convert.ToInt32(resultats["attribut_penetration"]),
                                                            Convert.ToInt32(resultats["attribut_contre"]),
                                                            Convert.ToInt32(resultats["attribut_tir_interieur"]),
                                                            Convert.ToInt32(resultats["attribut_collectif"]),
                                                            Convert.ToInt32(resultats["attribut_sang_froid"]),
                                                            Convert.ToInt32(resultats["attribut_placement"]),
                                                            Convert.ToInt32(resultats["attribut_influence"]),
                                                            Convert.ToInt32(resultats["attribut_vitesse"]),
                                                            Convert.ToInt32(resultats["attribut_endurance"]),
                                                            Convert.ToInt32(resultats["attribut_detente"]),
                                                            Convert.ToInt32(resultats["attribut_puissance"]),
                                                            Convert.ToInt32(resultats["cache_potentiel"]),
                                                            Convert.ToInt32(resultats["cache_frequence_blessure"]),
                                                            Convert.ToInt32(resultats["cache_motivation"]),
                                                            Convert.ToInt32(resultats["attribut_experience"]),
                                                            Convert.ToInt32(resultats["attribut_creation_shoot"]),
                                                            Convert.ToInt32(resultats["attribut_cache_prise_decision"]),
                                                            Convert.ToInt32(resultats["attribut_cache_regularite"]),
                                                            Convert.ToInt32(resultats["attribut_explosivite"]),
                                                            Convert.ToInt32(resultats["attribut_acc"]),
                                                            Convert.ToInt32(resultats["mental"]),
                                                            Convert.ToInt32(resultats["caractere_comportement"]),
                                                            Convert.ToInt32(resultats["caractere_mental"]),
                                                            Convert.ToInt32(resultats["type_joueur"]),
                                                            Convert.ToInt32(resultats["caractere_jeu"]),
                                                            Convert.ToDouble(resultats["moyenne"]),
                                                            Convert.ToInt64(resultats["joueur_valeur"]) ));
                    }
                    resultats.Dispose();
                    econnection.Close();
                    econnection.Dispose();
                }
            }
            catch (Exception er)
            {
                // Errors from this path are shown to the user in a message box instead of being
                // logged through Monitoring.
                MessageBox.Show("Probleme pour changer l'index de la partie vue_partie," + er.Message);
            }
        }
    }
}
