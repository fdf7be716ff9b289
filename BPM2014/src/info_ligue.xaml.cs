/*
 * Builds the league news panel: a grid of league messages read from the DYN_info_ligue table,
 * filtered by league and by message type, with titles built from localized resource strings. The
 * constructor sets every type filter on, works out the league (the player's own team's league, one
 * given league, or every league), counts the matching rows, and loads the grid only when there are
 * some. RemplirListView re-reads the rows each time, keeps those whose type is switched on in
 * Arraye, and turns each into a ListeMessageLigue. The four check boxes and the league menu change
 * the filters and call RemplirListView again. The stop flag makes that method do nothing while the
 * constructor sets the boxes.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using WELVIVO;
using System.Data.SqlServerCe;
using BPM2014_METIER;
using Memoire;
using Memoire.Partie;
using System.Data;
using Memoire.Joueurs;
using Memoire.Equipes;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Coachs;


namespace BPM2014
{
    /// <summary>  
    /// Gestion de la zone Info ligue  
    /// </summary>  
    /// 
    public partial class info_ligue : UserControl
    {
        /// <summary>
        /// Filter table indexed by message type: 1 shows rows of that type, 0 hides them. Its 30
        /// slots cover types 0 to 29. A row with a type of 30 or more throws inside the per-row try
        /// in RemplirListView and is logged, not shown. Slots that no check box touches (0, 15 to
        /// 21, 28, 29) stay at 1, so those types are always listed.
        /// </summary>
        public int[] Arraye;
        /// <summary>
        /// League used in the SQL filter. It is taken from the player's team when Team is 1, and
        /// from the menu item's Tag in mi3_Click.
        /// </summary>
        public int ligue_id;
        public int Nb_filtre=0;
        /// <summary>
        /// While this is not 0, RemplirListView returns at once. The constructor sets it to 1
        /// around its IsChecked assignments so that they trigger no load.
        /// </summary>
        public int stop=0;
        /// <summary>
        /// 1 means the league comes from the player's team. 0 means ligue_id is used as given, and
        /// 0 with a league id of 0 means all leagues.
        /// </summary>
        public int Team;

        /// <summary>
        /// Rows bound to the auteur_sujet grid. RemplirListView replaces this collection on every
        /// call instead of clearing it.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ListeMessageLigue> _Data { get; set; }

        /// <summary>
        /// idl is the league to show and equipe is the starting Team mode. For example, (0, 0)
        /// lists every league, (7, 0) lists league 7, and (x, 1) ignores x in the count and reads
        /// the league from the player's team.
        /// </summary>
        public info_ligue(int idl, int equipe)
        {
            InitializeComponent();

            ressource_design.InitialiserCheckBox(checkBox1,MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_RUMEUR"));
            ressource_design.InitialiserCheckBox(checkBox2,MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_SIGNATURE"));
            ressource_design.InitialiserCheckBox(checkBox3,MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_CALENDRIER3"));
            ressource_design.InitialiserCheckBox(checkBox4,MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_BLESSURE"));
            ressource_design.InitialiserDataGrid(auteur_sujet);

            // Every type starts visible, to match the four boxes being checked just below.
            Arraye = new int[30];
            for (int i = 0; i < Arraye.Length; i++)
            {
                Arraye[i] = 1;
            }
            // Turns the guard on so that checking the boxes cannot run RemplirListView before
            // ligue_id and Team are set.
            stop = 1;
            this.checkBox1.IsChecked = true;
            this.checkBox2.IsChecked = true;
            this.checkBox3.IsChecked = true;
            this.checkBox4.IsChecked = true;
            stop = 0;


            ligue_id = idl;
            Team = equipe;


            this.auteur_sujet.Columns[0].Header = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET");

            // Message count. It stays 0 if the query throws, and then the grid is not filled.
            int col1 = 0;

            ressource_design.InitialiserBouton(this.button3,MemoireLangue.Langue.GetStringFromResources("SOUS_MENU_CHAMP"));
            try
            {
                SqlCeConnection myConnection = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                myConnection.Open();

                // re-definition du Context Menu du bouton3
                Calculs.RemplirContextChampionnats(this.context1, mi3_Click, 1, true, true);

                String whe = "";

                // Team mode overrides idl: ligue_id is replaced by the championnat_id of the team
                // in Partie_Memoire.Equipe_id.
                if (equipe == 1)
                {
                    IDbCommand cmd = new SqlCeCommand("SELECT championnat_id FROM DYN_equipe WHERE id_equipe=" + Partie_Memoire.Equipe_id, myConnection);
                    ligue_id = Convert.ToInt32(cmd.ExecuteScalar());
                    cmd.Dispose();
                    // A bare WHERE here, because this count query reads a single table.
                    // RemplirListView uses AND instead, since its WHERE already holds the join.
                    whe = "WHERE ligue_id=" + ligue_id;
                }
                else if (equipe == 0 & idl == 0)
                {
                    whe = "";
                }
                else
                {
                    whe = "WHERE ligue_id=" + ligue_id;
                }

                //verification si il y a des messages
                IDbCommand cmd2 = new SqlCeCommand("SELECT COUNT(*) FROM DYN_info_ligue " + whe, myConnection);
                col1 = Convert.ToInt32(cmd2.ExecuteScalar());
                cmd2.Dispose();

                myConnection.Close();
                myConnection.Dispose();


            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(@"info ligue ee", e);
            }

            // With no rows, the link text is cleared and RemplirListView is not called, so the
            // grid stays empty.
            if (col1 == 0) //c'est à dire qu'il n'y a pas de message pour cette ligue
            {
                linkLabel_message.Text = "";
            }
            else
            {
                // Passes the original idl. For the league filter, RemplirListView reads the
                // ligue_id field, which the team branch above has already set.
                RemplirListView(idl, equipe);
            }

            this.auteur_sujet.SelectedIndex = 0;
        }

        #region Event_click_Toolstrip
        /// <summary>
        /// Handler for the league menu items: the Tag of the chosen item becomes ligue_id and Team
        /// drops to 0.
        /// </summary>
        private void mi3_Click(object sender, RoutedEventArgs e)
        {
            MenuItem item = (MenuItem)sender;
            this.ligue_id = Convert.ToInt32(item.Tag);
            // A negative Tag leaves the list unchanged, although ligue_id has already been
            // overwritten.
            if (this.ligue_id >= 0)
            {
                try
                {

                    // Leaving team mode means that a Tag of 0 reaches the "all leagues" branch of
                    // RemplirListView, while any positive Tag filters on that league.
                    Team = 0;
                    RemplirListView(this.ligue_id, Team);
                }
                catch (Exception mppp)
                { Transverse.Helper.Monitoring.Exception(@"Toolstrip menu clic info_ligue", mppp); }
            }
        }



        /// <summary>
        /// Opens the league menu filled in the constructor, placed below the button.
        /// </summary>
        private void button3_Click(object sender, RoutedEventArgs e)
        {
            button3.ContextMenu = this.context1;

            context1.Placement = PlacementMode.Bottom;

            Point p = button3.PointToScreen(new Point(0, 0));
            // The rectangle starts at the button's top-left corner in screen coordinates, with a
            // fixed width of 130 and the button's height.
            context1.PlacementRectangle = new Rect(p.X, p.Y, 130, button3.ActualHeight);
            context1.HorizontalOffset = 0;
            context1.VerticalOffset = 0;
            context1.IsOpen = true;
        }
        #endregion






        /// <summary>
        /// Rebuilds _Data from the database and rebinds the grid. Rows are ordered by info_id
        /// descending, and only types whose Arraye slot is 1 are kept. The idl and equipe arguments
        /// pick the filter branch; the league value itself always comes from the ligue_id field.
        /// </summary>
        public void RemplirListView(int idl, int equipe)
        {


            if (stop == 0)
            {
                // Last message type reached. The two catch blocks log it, so after a failure it
                // may hold the type of an earlier row.
                int t = 0;
                //il y a des messages
                try
                {
                    // The ItemsSource is detached before Items.Clear, because WPF refuses to edit
                    // Items while a source is bound.
                    this.auteur_sujet.ItemsSource = null;
                    this.DataContext = this;
                    _Data = new System.Collections.ObjectModel.ObservableCollection<ListeMessageLigue>();

                    this.auteur_sujet.Items.Clear();

                    SqlCeConnection myConnection = new SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                    myConnection.Open();
                    String whe = "";

                    IDbCommand cmd2;

                    if (equipe == 1)
                    {


                        whe = @"AND ligue_id=" + ligue_id;
                    }
                    else if (Team == 0 & idl == 0)
                    {
                        whe = @"";
                    }
                    else
                    {

                        // The inner join on DYN_championnat already owns the WHERE, so the league
                        // filter is appended with AND. With league 5 the clause ends "WHERE
                        // DYN_championnat.id=DYN_info_ligue.ligue_id AND ligue_id=5".
                        whe = @"AND ligue_id=" + ligue_id;
                    }


                    cmd2 = new SqlCeCommand(
                                                    @"SELECT DYN_info_ligue.date,
                                                        DYN_info_ligue.ligue_id,
                                                        DYN_info_ligue.info_id,
                                                        DYN_info_ligue.type,
                                                        info1,info2,info3,info4,info5,info6,info7,info8,info9,
                                                        DYN_championnat.championnat_pays

                                            FROM DYN_info_ligue, DYN_championnat
                                            WHERE DYN_championnat.id=DYN_info_ligue.ligue_id " + whe + " ORDER BY info_id DESC", myConnection);
                    IDataReader reader2 = cmd2.ExecuteReader();

          

                    while (reader2.Read())
                    {
                        // A per-row try, so one bad row (failed lookup, missing resource, type
                        // outside Arraye) is logged and skipped while the rest still load.
                        try
                        {
                            if (Arraye[Convert.ToInt32(reader2["type"])] == 1)
                            {
                                int equ = 0;
                                int jo = 0;
                                int coach = 0;
                                String nomJ="";
                                String nomT="";
                                String titre = "";
                                String ssid="";
                                t = Convert.ToInt32(reader2["type"]);
                                String titi = "";
                                // Each case builds the title from a resource key, and most fill
                                // placeholders: #j1 player name, #c1 coach name, #t1 to #t3 short
                                // team names. info1 usually holds the player or coach id, info2
                                // the team id, and info3 a variant number.
                                switch (Convert.ToInt32(reader2["type"]))
                                {
                                    case 1:
                                        titi = BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(Convert.ToInt32(reader2["info2"]), false);
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_NJ") + " " + titi;
                                        break;
                                    case 2:
                                        titi = BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(Convert.ToInt32(reader2["info2"]), false);
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_AT") + " " + titi;
                                        break;
                                    case 4:
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_COUPE");
                                        break;
                                    case 5:
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_CALENDRIER");
                                        break;
                                    case 6: // equipe avec joueurs
                                        equ = Convert.ToInt32(reader2["info2"]);
                                        jo = Convert.ToInt32(reader2["info1"]);
                                        nomJ = Joueurs_SVC.RechercherNomJoueur(jo, false);
                                        // A player sex of 1 adds "_1" to the resource key, which
                                        // picks the other wording of the message.
                                        if (Joueurs_SVC.RechercherSexeJoueur(jo, false) == 1) { ssid = "_1"; }
                                        nomT = Equipes_SVC.RechercherNomCourtEquipe(equ, false);
                                        int nb = Convert.ToInt32(reader2["info3"]);
                                        // The key joins the variant and the sex suffix. For
                                        // example, info3 = 2 with sex 1 gives
                                        // "INFO_LIGUE_TITRE_6_2_1".
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_6_" + nb + ssid).Replace("#j1", nomJ).Replace("#t1", nomT);
                                        break;
                                    case 7:

                                        equ = Convert.ToInt32(reader2["info2"]);
                                        nomT = BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(equ, false);
                                        titre = nomT + " " + MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_FORFAIT");
                                        break;
                                    case 8:
                                        jo = Convert.ToInt32(reader2["info1"]);
                                        nomJ = Joueurs_SVC.RechercherNomJoueur(jo, false);
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_BLESSURES") + " " + nomJ;
                                        break;
                                    case 9:
                                        jo = Convert.ToInt32(reader2["info1"]);
                                        nomJ = Joueurs_SVC.RechercherNomJoueur(jo, false);
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_RETOUR") + " " + nomJ;
                                        break;
                                    case 10:
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_MATCH_DECALE");
                                        break;
                                    case 11: //promotion
                                        // Unlike the other team cases, the team id for a promotion
                                        // is read from info1.
                                        equ = Convert.ToInt32(reader2["info1"]);
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_11").Replace("#t1",BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(equ, false));
                                        break;
                                    case 12:
                                        equ = Convert.ToInt32(reader2["info2"]);
                                        jo = Convert.ToInt32(reader2["info1"]);
                                        nomJ = Joueurs_SVC.RechercherNomJoueur(jo, false);
                                        nomT = BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(equ, false);
                                        if (Joueurs_SVC.RechercherSexeJoueur(jo, false) == 1) { ssid = "_1"; }
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_12" + ssid).Replace("#j1", nomJ).Replace("#t1", nomT);
                                        break;
                                    case 13:
                                        equ = Convert.ToInt32(reader2["info2"]);
                                        jo = Convert.ToInt32(reader2["info1"]);
                                        nomJ = Joueurs_SVC.RechercherNomJoueur(jo, false);
                                        nomT = BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(equ, false);
                                        if (Joueurs_SVC.RechercherSexeJoueur(jo, false) == 1) { ssid = "_1"; }
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_13" + ssid).Replace("#j1", nomJ).Replace("#t1", nomT);
                                        break;
                                    case 14:
                                        equ = Convert.ToInt32(reader2["info2"]);
                                        jo = Convert.ToInt32(reader2["info1"]);
                                        nomJ = Joueurs_SVC.RechercherNomJoueur(jo, false);
                                        nomT = BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(equ, false);
                                        if (Joueurs_SVC.RechercherSexeJoueur(jo, false) == 1) { ssid = "_1"; }
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_14" + ssid).Replace("#j1", nomJ).Replace("#t1", nomT);
                                        break;

                                    case 15:
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_15");
                                        break;

                                    case 22:
                                        equ = Convert.ToInt32(reader2["info2"]);
                                        coach = Convert.ToInt32(reader2["info1"]);
                                        // The coach is looked up twice, once for the name and once
                                        // for the sex.
                                        nomJ = Coachs_SVC.RechercherCoachParId(coach).Nom;
                                        if (Coachs_SVC.RechercherCoachParId(coach).Sexe == 1) { ssid = "_1"; }
                                        nomT = Equipes_SVC.RechercherNomCourtEquipe(equ,false);
                                        int nb2 = Convert.ToInt32(reader2["info3"]);
                                        // Same pattern as type 6. For example, info3 = 0 with no
                                        // sex suffix gives "INFO_LIGUE_TITRE_22_0".
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_22_" + nb2 + ssid).Replace("#c1", nomJ).Replace("#t1", nomT);
                                        break; //coach avec equipe

                                    case 23: 
                                        equ = Convert.ToInt32(reader2["info2"]);
                                        coach = Convert.ToInt32(reader2["info1"]);
                                        nomJ = Coachs_SVC.RechercherCoachParId(coach).Nom;
                                        if (Coachs_SVC.RechercherCoachParId(coach).Sexe == 1) { ssid = "_1"; }
                                        nomT = Equipes_SVC.RechercherNomCourtEquipe(equ, false);
                                        // The variant is fixed at _0, and only the sex suffix
                                        // changes.
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_23_0" + ssid).Replace("#c1", nomJ).Replace("#t1", nomT);
                                        break; //coach signe

                                    case 24:
                                        equ = Convert.ToInt32(reader2["info2"]);
                                        coach = Convert.ToInt32(reader2["info1"]);
                                        nomJ = Coachs_SVC.RechercherCoachParId(coach).Nom;
                                        nomT = Equipes_SVC.RechercherNomCourtEquipe(equ, false);
                                        // This case uses the type 23 key with no sex suffix,
                                        // whatever the coach's sex.
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_23_0").Replace("#c1", nomJ).Replace("#t1", nomT);
                                        break; //coach signe

                                    case 25:
                                        coach = Convert.ToInt32(reader2["info1"]);
                                        nomJ = Coachs_SVC.RechercherCoachParId(coach).Nom;
                                        if (Coachs_SVC.RechercherCoachParId(coach).Sexe == 1) { ssid = "_1"; }
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_25" + ssid).Replace("#c1", nomJ);
                                        break; //coach se retire

                                    case 26:
                                        // info1 is a player id here. The short name and sex both
                                        // come from one civil status lookup.
                                        BPM2014_METIER.Joueurs.JoueurEtatCivil jr = Joueurs_SVC.RechercherJoueurEtatCivil(Convert.ToInt32(reader2["info1"]), false);
                                        if (jr.Sexe == 1) { ssid = "_1"; }
                                        titre = MemoireLangue.Langue.GetStringFromResources("TITRE_MESSAGE_96" + ssid).Replace("#j1", jr.NomCourt);
                                        break; // le joueur à fete son anthizaire

                                    case 27:
                                        BPM2014_METIER.Joueurs.JoueurEtatCivil jrs = Joueurs_SVC.RechercherJoueurEtatCivil(Convert.ToInt32(reader2["info1"]), false);
                                        if (jrs.Sexe == 1) { ssid = "_1"; }
                                        titre = MemoireLangue.Langue.GetStringFromResources("TITRE_MESSAGE_97" + ssid).Replace("#j1", jrs.NomCourt);
                                        break; // mise à jour base de données

                                    case 28:
                                        // A positive info4 means a third team is named, so the _1
                                        // wording with #t3 is used. Otherwise the two-team _0
                                        // wording is used.
                                        if (Convert.ToInt32(reader2["info4"]) > 0)
                                        {

                                            titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_28_1").Replace("#t1", BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(Convert.ToInt32(reader2["info2"]), false)).Replace("#t2", BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(Convert.ToInt32(reader2["info3"]), false)).Replace("#t3", BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(Convert.ToInt32(reader2["info4"]), false));
                                        }
                                        else
                                        {
                                            titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_28_0").Replace("#t1", BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(Convert.ToInt32(reader2["info2"]), false)).Replace("#t2", BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(Convert.ToInt32(reader2["info3"]), false));
                                        }
                                        break;


                                    case 29:
                                        // Same three-team or two-team choice as type 28, made with
                                        // the type 29 keys.
                                        if (Convert.ToInt32(reader2["info4"]) > 0)
                                        {

                                            titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_29_1").Replace("#t1", BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(Convert.ToInt32(reader2["info2"]), false)).Replace("#t2", BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(Convert.ToInt32(reader2["info3"]), false)).Replace("#t3", BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(Convert.ToInt32(reader2["info4"]), false));
                                        }
                                        else
                                        {
                                            titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_29_0").Replace("#t1", BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(Convert.ToInt32(reader2["info2"]), false)).Replace("#t2", BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(Convert.ToInt32(reader2["info3"]), false));
                                        }
                                        break;

                                    default:
                                        // Any other type uses its number directly, so type 3 reads
                                        // "INFO_LIGUE_TITRE_3". This holds for every type without
                                        // its own case.
                                        titre = MemoireLangue.Langue.GetStringFromResources("INFO_LIGUE_TITRE_" + t);
                                        break;
                                }

                                // Author and text are left empty and Info3 is passed as 0, so only
                                // the title, date, id, type and country flag come from the row.
                                // The direct (int) cast needs championnat_pays to be an int
                                // column, or the row is skipped.
                                ListeMessageLigue newHistoriqueEntry = new ListeMessageLigue("", titre, "", Convert.ToDateTime(reader2["date"]), Convert.ToInt32(reader2["info_id"]), Convert.ToInt32(reader2["type"]), (int)reader2["championnat_pays"],0);
                                _Data.Add(newHistoriqueEntry);
                            }
                        }
                        catch (Exception fs)
                        {
                            Transverse.Helper.Monitoring.Exception("Probleme pour une info_ligue, type=" + t+" message=", fs);
                            // These conversions repeat the reads of the failed row, and their
                            // results are discarded. If one of them throws, it escapes this catch,
                            // and the outer catch ends the whole load.
                            Convert.ToDateTime(reader2["date"]);
                            Convert.ToInt32(reader2["info_id"]);
                            Convert.ToInt32(reader2["type"]);
                            Convert.ToInt32(reader2["championnat_pays"]);
                            

                        }
                    }
                    reader2.Close();
                    reader2.Dispose();

                    this.auteur_sujet.ItemsSource = null;
                    this.auteur_sujet.Items.Clear();

                    // The grid is bound only after every row has been read, so it shows the full
                    // filtered list at once.
                    this.auteur_sujet.ItemsSource = _Data;

                    int o = this.auteur_sujet.Items.Count;
                    myConnection.Close();
                    myConnection.Dispose();
                }
                catch (Exception dd)
                {
                    Transverse.Helper.Monitoring.Exception("Erreur remplirlistView, info ligue, type=" +t+" message:", dd);
                }
            }
        }

        /// <summary>
        /// Group of types 6, 22, 26 and 27, labelled with the rumour resource. Like the other three
        /// handlers, it flips its slots together and reloads with the current ligue_id and Team,
        /// unless stop is set.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, RoutedEventArgs e)
        {
            if (checkBox1.IsChecked == true)
            {
                Arraye[6] = 1; //signature, 
                Arraye[22] = 1; // coach avec equipe
                Arraye[26] = 1; // annyversaire
                Arraye[27] = 1; // mise à jour BD
            }
            else
            {
                Arraye[6] = 0;
                Arraye[22] = 0;
                Arraye[26] = 0; // annyversaire
                Arraye[27] = 0; // mise à jour BD
            }
            RemplirListView(ligue_id, Team);
        }

        /// <summary>
        /// Group of types 1, 2, 3, 12, 13, 14, 23, 24 and 25, labelled with the signing resource.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, RoutedEventArgs e)
        {
            if (checkBox2.IsChecked == true)
            {
                Arraye[1] = 1;
                Arraye[2] = 1;
                Arraye[3] = 1;
                Arraye[12] = 1;
                Arraye[13] = 1;
                Arraye[14] = 1;
                Arraye[23] = 1;
                Arraye[24] = 1;
                Arraye[25] = 1;
            }
            else
            {
                Arraye[1] = 0;
                Arraye[2] = 0;
                Arraye[3] = 0;
                Arraye[12] = 0;
                Arraye[13] = 0;
                Arraye[14] = 0;
                Arraye[23] = 0;
                Arraye[24] = 0;
                Arraye[25] = 0;
            }
            RemplirListView(ligue_id, Team);
        }

        /// <summary>
        /// Group of types 4, 5, 7, 10 and 11, labelled with the calendar resource.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, RoutedEventArgs e)
        {
            if (checkBox3.IsChecked == true)
            {
                Arraye[4] = 1;
                Arraye[5] = 1;
                Arraye[7] = 1; //forfait une équipe
                Arraye[10] = 1;
                Arraye[11] = 1;//promotion
            }
            else
            {
                Arraye[4] = 0;
                Arraye[5] = 0;
                Arraye[7] = 0;
                Arraye[10] = 0;
                Arraye[11] = 0;
            }
            RemplirListView(ligue_id, Team);
        }

        /// <summary>
        /// Group of types 8 and 9, labelled with the injury resource: injury and return.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, RoutedEventArgs e)
        {
            if (checkBox4.IsChecked == true)
            {
                Arraye[8] = 1;
                Arraye[9] = 1;
            }
            else
            {
                Arraye[8] = 0;
                Arraye[9] = 0;
            }
            RemplirListView(ligue_id, Team);
        }

        /// <summary>
        /// Setting -1 and then 0 raises a selection change even when row 0 is already selected, so
        /// anything bound to the selection refreshes. With no rows, the detail texts are cleared
        /// instead.
        /// </summary>
        public void MajSelectedIndex()
        {
            if (auteur_sujet.Items.Count > 0)
            {
                this.auteur_sujet.SelectedIndex = -1;
                this.auteur_sujet.SelectedIndex = 0;
            }
            else
            {
                this.label_le.Text = "";
                this.label_sujet.Text = "";
                this.linkLabel_message.Text = "";
            }
        }

        /// <summary>
        /// Refills grid2 from three parallel arrays. handlers and type must be at least as long as
        /// id. A null id just leaves grid2 empty.
        /// </summary>
        public void SetImages(int[] id, RoutedEventHandler[] handlers, int[] type)
        {
            this.grid2.Children.Clear();
            if (id != null)
            {
                for (var i = 0; i < id.Length; ++i)
                {
                    // Only entries with a positive id and a non-negative type are shown. Each one
                    // keeps column i, so a skipped entry leaves its column empty: for example, ids
                    // {4, 0, 9} fill columns 0 and 2.
                    if ((id[i]>0) && (type[i]>=0))
                    {
                        var p = new grid_info(id[i], handlers[i],type[i]);
                        this.grid2.Children.Add(p);
                        Grid.SetColumn(p, i);
                    }

                }
            }
        }




    }


    /// <summary>
    /// One grid row of league news. Its properties are bound by name from the XAML: Auteur, Titre,
    /// imgPays, Texte, Date, Id, Type and Info3.
    /// </summary>
    public class ListeMessageLigue
    {
        private string _auteurMessage;
        private string _titreMessage;
        private string _texteMessage;
        private DateTime _dateMessage;
        private int _id;
        private int _type;
        private int _info3;
        private string _srcPays;

        /// <summary>
        /// pays_id selects the flag image. Any exception is swallowed, so fields assigned before
        /// the failure keep their values and the rest keep their defaults, such as a null flag
        /// path.
        /// </summary>
        public ListeMessageLigue(string aAuteur, string aTitre, string aTexte, DateTime aDate, int aId, int aType, int pays_id,int info3)
        {
            try
            {
                _id = aId;
                _auteurMessage = aAuteur;
                _titreMessage = aTitre;
                _texteMessage = aTexte;
                _dateMessage = aDate;
                _type = aType;

                // A country of 0 has no flag of its own and gets the globe image stored under
                // images\pays beside the running assembly.
                if (pays_id != 0)
                {
                    _srcPays = BPM2014.SVC.PaysSVC.Pays_SVC.GetDrapeauLink(pays_id);
                }
                else
                {
                    _srcPays = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + @"\images\pays\Globe.png";
                }

                // Assigned after the flag lookup, so it stays 0 if that lookup throws.
                _info3 = info3;

            }
            catch { }
        }

        public String Auteur
        {
            get
            {
                return _auteurMessage;
            }
            set
            {
                _auteurMessage = value;
            }
        }

        public String Titre
        {
            get
            {
                return _titreMessage;
            }
            set
            {
                _titreMessage = value;
            }
        }

        /// <summary>
        /// Flag image path or link for the row's league country, set by the constructor and
        /// writable for rebinding.
        /// </summary>
        public String imgPays
        {
            get
            {
                return _srcPays;
            }
            set
            {
                _srcPays = value;
            }
        }

        public String Texte
        {
            get
            {
                return _texteMessage;
            }
            set
            {
                _texteMessage = value;
            }
        }

        /// <summary>
        /// Date of the message, converted from the row's date column.
        /// </summary>
        public DateTime Date
        {
            get
            {
                return _dateMessage;
            }
            set
            {
                _dateMessage = value;
            }
        }

        /// <summary>
        /// info_id of the message row. RemplirListView sorts on this value in descending order.
        /// </summary>
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                _id = value;
            }
        }

        /// <summary>
        /// Message type as stored in DYN_info_ligue.type, the same number used as the Arraye index.
        /// </summary>
        public int Type
        {
            get
            {
                return _type;
            }
            set
            {
                _type = value;
            }
        }

        /// <summary>
        /// RemplirListView always passes 0 for this value.
        /// </summary>
        public int Info3
        {
            get
            {
                return _info3;
            }
            set
            {
                _info3 = value;
            }
        }

    }


}
