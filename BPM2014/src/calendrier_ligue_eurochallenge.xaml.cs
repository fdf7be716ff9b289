/*
 * Shows the Eurochallenge calendar in a tab control, with one tab each for the regular season, top
 * 16, playoffs and final four. The constructor reads the competition's progress value from
 * avancement_championnat, reveals the tabs reached so far and picks the current match day. It then
 * calls Remplir to fill the regular season and top 16 grids, and embeds the playoff and final four
 * controls when the stage allows. Each grid row is backed by parallel arrays of logo images and
 * text blocks indexed by match position. The arrow handlers move the day counters within 1..max,
 * open a new connection and refill only their own grid.
 */
using WELVIVO;
using BPM2014_METIER;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Equipes;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Data;
using Transverse.Helper;
using BPM2014.DOMAINES.Championnats;
using Memoire.Partie;
using MemoireLangue;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Equipes;
using BPM2014.SVC;
using System.Data.SqlServerCe;

namespace BPM2014
{
    public partial class calendrier_ligue_eurochallenge : UserControl
    {

        // PROPRIETES
        public calendrier_ligue _cl;

        /// <summary>
        /// Regular season match day currently shown. The arrow handlers keep it within 1..jour_max,
        /// and RemplirSR reads it for both the match query and the header text.
        /// </summary>
        public int jour;
        /// <summary>
        /// Last regular season day; every progress branch that sets it uses 6.
        /// </summary>
        public int jour_max;

        /// <summary>
        /// Static, so the top 16 day is shared by all instances of this control; each constructor
        /// resets it to 0 before choosing a value.
        /// </summary>
        public static int jour_top16;
        /// <summary>
        /// Also static. Only progress values 1, 2 and 3 assign it, so at progress 0 it keeps
        /// whatever a previous instance left, or 0 if none did. While it is 0 the forward top 16
        /// arrow does not move.
        /// </summary>
        public static int jour_top16_max;

        /// <summary>
        /// Copy of the game's current date taken at construction; the queries below read
        /// Partie_Memoire.DateActuelle directly instead.
        /// </summary>
        private DateTime date;

        /// <summary>
        /// Parallel arrays: index i in each home/away logo, name and score array refers to the same
        /// row i of liste_matchs_sr, so the arrays must keep the same order and length (16 each).
        /// </summary>
        private Image[] image_hom;
        private Image[] image_away;

        private TextBlock[] nom_hom;
        private TextBlock[] nom_away;

        private TextBlock[] score;

        /// <summary>
        /// Same parallel layout for liste_matchs_top16, with 15 entries each; RemplirTop16 writes
        /// at most the first 8.
        /// </summary>
        private Image[] image_hom_top16;
        private Image[] image_away_top16;

        private TextBlock[] nom_hom_top16;
        private TextBlock[] nom_away_top16;

        private TextBlock[] score_top16;

        //METHODES
        public calendrier_ligue_eurochallenge(calendrier_ligue cl)
        {
            // InitializeComponent must run first so that the named XAML elements gathered into the
            // arrays below exist.
            InitializeComponent();
            _cl = cl;

            // date système
            date = Partie_Memoire.DateActuelle;

            // Les ressources d'affichage
            image_hom = new Image[] { image1, image2, image3, image4, image5, image6, image7, image8, image9, image10, image11, image12, image13, image14, image15 , image130};
            image_away = new Image[] { image16, image17, image18, image19, image20, image21, image22, image23, image24, image25, image26, image27, image28, image29, image30 , image280};

            nom_hom = new TextBlock[] { textBlock2, textBlock3, textBlock4, textBlock5, textBlock6, textBlock7, textBlock8, textBlock9, textBlock10, textBlock11, textBlock12, textBlock13, textBlock14, textBlock15, textBlock16 , textBlock140 };
            nom_away = new TextBlock[] { textBlock17, textBlock18, textBlock19, textBlock20, textBlock21, textBlock22, textBlock23, textBlock24, textBlock25, textBlock26, textBlock27, textBlock28, textBlock29, textBlock30, textBlock31 , textBlock290 };

            score = new TextBlock[] { textBlock32, textBlock33, textBlock34, textBlock35, textBlock36, textBlock37, textBlock38, textBlock39, textBlock40, textBlock41, textBlock42, textBlock43, textBlock44, textBlock45, textBlock46 , textBlock440 };

            image_hom_top16 = new Image[] { image001, image002, image003, image004, image005, image006, image007, image008, image009, image0010, image0011, image0012, image0013, image0014, image0015 };
            image_away_top16 = new Image[] { image0016, image0017, image0018, image0019, image0020, image0021, image0022, image0023, image0024, image0025, image0026, image0027, image0028, image0029, image0030 };

            nom_hom_top16 = new TextBlock[] { textBlock002, textBlock003, textBlock004, textBlock005, textBlock006, textBlock007, textBlock008, textBlock009, textBlock0010, textBlock0011, textBlock0012, textBlock0013, textBlock0014, textBlock0015, textBlock0016 };
            nom_away_top16 = new TextBlock[] { textBlock0017, textBlock0018, textBlock0019, textBlock0020, textBlock0021, textBlock0022, textBlock0023, textBlock0024, textBlock0025, textBlock0026, textBlock0027, textBlock0028, textBlock0029, textBlock0030, textBlock0031 };

            score_top16 = new TextBlock[] { textBlock0032, textBlock0033, textBlock0034, textBlock0035, textBlock0036, textBlock0037, textBlock0038, textBlock0039, textBlock0040, textBlock0041, textBlock0042, textBlock0043, textBlock0044, textBlock0045, textBlock0046 };

            // on fait apparaître la journée en possession
            int onglet = Eurochallenge_DOMAINE.OngletCalendrier;
            try
            {

                // One connection serves the progress query and the date queries, and is passed to
                // Remplir; it is closed at the end of this block.
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();

                ressource_design.InitialiserTabControl(tabControl1, new String[] { 
                    Langue.GetStringFromResources("REGULIERE"), 
                    Langue.GetStringFromResources("EUROLEAGUE_TOP16"), 
                    Langue.GetStringFromResources("EUROLEAGUE_PLAYOFFS"), 
                    Langue.GetStringFromResources("EUROLEAGUE_FINAL4") }, null);

                // avancement selects the stage: 0 regular season, 1 top 16, 2 playoffs, 3 final
                // four, judging by the tabs each branch reveals. ExecuteScalar returns null when
                // no row matches and Convert.ToInt32(null) gives 0, so a championship with no row
                // is treated as being in the regular season.
                IDbCommand cmd = new SqlCeCommand("SELECT avancement FROM avancement_championnat WHERE id_championnat=@id", connev);
                SqlCeParameter pr = new SqlCeParameter("@id", _cl._championnats.id);
                cmd.Parameters.Add(pr);
                int avancement = Convert.ToInt32(cmd.ExecuteScalar());

                // All later-stage tabs start hidden; each branch reveals only the ones already
                // reached.
                tabItem_Finale_4.Visibility = Utils.GetVisibilityFromBool(false);
                tabItem_top16.Visibility = Utils.GetVisibilityFromBool(false);
                tabItem_Playoffs.Visibility = Utils.GetVisibilityFromBool(false);

                jour = 0;
                jour_top16 = 0;

                if (avancement == 0)
                {
                    tabControl1.SelectedIndex = 0;

                    // Takes the day of the earliest regular season match (type=0) that is not
                    // archived and is dated from the current date on. With no such match
                    // ExecuteScalar returns null, which converts to 0.
                    IDbCommand cmd3 = new SqlCeCommand("SELECT journe FROM DYN_calendrier WHERE competition_id=50 AND type=0 AND date>=@date AND archives=0 ORDER BY date ASC", connev);
                    SqlCeParameter pr3 = new SqlCeParameter("@date", SqlDbType.DateTime);
                    pr3.Value = Partie_Memoire.DateActuelle;
                    cmd3.Parameters.Add(pr3);

                    int journe = Convert.ToInt32(cmd3.ExecuteScalar());
                    jour = journe;
                    jour_max = 6;

                    // Clamps the day to 6 and treats 0 as having no upcoming match, which shows
                    // the last day. Example: a query returning 4 shows day 4, while no row gives 0
                    // and then day 6.
                    if (jour > jour_max)
                    {
                        jour = jour_max;
                    }
                    if (jour == 0) { jour = jour_max; }
                }
                else if (avancement == 1)
                {
                    // The regular season is finished at this stage, so its grid opens on its last
                    // day, 6.
                    tabItem_top16.Visibility = Utils.GetVisibilityFromBool(true);
                    tabControl1.SelectedIndex = 1;

                    jour = 6;
                    jour_max = 6;

                    // Same lookup with type=1 for the top 16. Only the upper bound is clamped, so
                    // with no upcoming match jour_top16 stays 0 and the header reads day 0.
                    IDbCommand cmd2 = new SqlCeCommand("SELECT journe FROM DYN_calendrier WHERE competition_id=50 AND type=1 AND date>=@date AND archives=0 ORDER BY date ASC", connev);
                    SqlCeParameter pr2 = new SqlCeParameter("@date", SqlDbType.DateTime);
                    pr2.Value = Partie_Memoire.DateActuelle;
                    cmd2.Parameters.Add(pr2);

                    int journe = Convert.ToInt32(cmd2.ExecuteScalar());
                    jour_top16 = journe;
                    jour_top16_max = 6;

                    if (jour_top16 > jour_top16_max)
                    {
                        jour_top16 = jour_top16_max;
                    }

                }
                else if (avancement == 2)
                {
                    // Both earlier phases are complete here, so both grids show day 6, and the
                    // playoff control is created and added to the Playoffs panel.
                    jour = 6;
                    jour_max = 6;
                    jour_top16 = 6;
                    jour_top16_max = 6;

                    tabItem_top16.Visibility = Utils.GetVisibilityFromBool(true);
                    tabItem_Playoffs.Visibility = Utils.GetVisibilityFromBool(true);


                    playoffs_eurochallenge p = new playoffs_eurochallenge(_cl);
                    Playoffs.Children.Add(p);

                    tabControl1.SelectedIndex = 2;

                }
                else if (avancement == 3)
                {
                    // Final four stage: same as stage 2, plus the final four tab and control. This
                    // is the only branch that selects tab 3.
                    jour = 6;
                    jour_max = 6;
                    jour_top16 = 6;
                    jour_top16_max = 6;

                    tabItem_top16.Visibility = Utils.GetVisibilityFromBool(true);
                    tabItem_Playoffs.Visibility = Utils.GetVisibilityFromBool(true);
                    tabItem_Finale_4.Visibility = Utils.GetVisibilityFromBool(true);

                    playoffs_eurochallenge p = new playoffs_eurochallenge(_cl);
                    Playoffs.Children.Add(p);

                    final4_eurochallenge p2 = new final4_eurochallenge(_cl);
                    Playoffs_finale_4.Children.Add(p2);
                    
                    tabControl1.SelectedIndex = 3;

                }

                // Filling happens after jour and jour_top16 are settled, because RemplirSR and
                // RemplirTop16 read them.
                Remplir(connev);

                // Both ranking buttons, one per grid tab, route to the same _cl handler.
                ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("SOUS_MENU_CLASSEMENT"));
                button3.Click += new RoutedEventHandler(_cl._clicclassement);

                ressource_design.InitialiserBouton(button003, Langue.GetStringFromResources("SOUS_MENU_CLASSEMENT"));
                button003.Click += new RoutedEventHandler(_cl._clicclassement);

                connev.Close();

            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme charger calendrier_ligue Eurochallenge", ex);
            } // Requete
            // A stored tab of 0 or 1 overrides the tab chosen from progress.
            // tabControl1_SelectionChanged stores 10 for the later tabs, which fails this test and
            // leaves the progress-based choice in place. If the assignment throws, tab 0 is
            // selected.
            try
            {
                if (onglet < 2)
                {
                    tabControl1.SelectedIndex = onglet;
                }
            }
            catch
            {
                tabControl1.SelectedIndex = 0;
            }

        } // fin du constructeur
        /// <summary>
        /// Refreshes both grids, regular season first, from the current jour and jour_top16.
        /// </summary>
        private void Remplir(SqlCeConnection connev)
        {
            RemplirSR(connev);
            RemplirTop16(connev);
        }
        private void RemplirSR(SqlCeConnection connev)
        {
            try
            {
                // 32 / 2 gives the 16 rows that the regular season grid and its arrays provide;
                // matches past the 16th are skipped.
                int nb_matchs = 16 * 2;

                textBlock1.Text = Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + jour.ToString() + "    ";

                // The day's matches are fetched through Eurochallenge_SVC, not through connev.
                List<CalendrierMatch> lesmatchs = Eurochallenge_SVC.RechercherMatchEurochallengeSaisonReguliere(jour);

                int i;
                for (i = 0; i < lesmatchs.Count; i++)
                {

                    if (i < (nb_matchs / 2))
                    {


                        // Rows in use get height 36; CacherLignes collapses the rest afterwards.
                        liste_matchs_sr.RowDefinitions[i].Height = new GridLength(36);

                        // The team lookups sit outside the logo try blocks, so only logo failures
                        // are absorbed per image. Any other failure in a row goes to the outer
                        // catch, which leaves the later rows and the CacherLignes call undone.
                        Equipe equipe_home = Equipes_SVC.RechercherEquipeParId(lesmatchs[i].equipeHome, false);
                        Equipe equipe_away = Equipes_SVC.RechercherEquipeParId(lesmatchs[i].equipeAway, false);

                        // ROW 1
                        //logo home
                        try
                        {
                            image_hom[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_home.abrev_logo));
                            // Removing the handler before adding it keeps a single subscription
                            // per image, because the same Image controls are reused each time the
                            // day changes. Tag carries the team id for the handler.
                            image_hom[i].MouseDown -= new MouseButtonEventHandler(_cl._clicImageEquipe);
                            image_hom[i].MouseDown += new MouseButtonEventHandler(_cl._clicImageEquipe);
                            image_hom[i].Tag = equipe_home.IdEquipe;
                            image_hom[i].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {

                            // A failed logo only hides this image; the rest of the row is still
                            // filled.
                            image_hom[i].Visibility = Utils.GetVisibilityFromBool(false);
                        }

                        // logo away
                        try
                        {
                            image_away[i].MouseDown -= new MouseButtonEventHandler(_cl._clicImageEquipe);
                            image_away[i].MouseDown += new MouseButtonEventHandler(_cl._clicImageEquipe);
                            image_away[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_away.abrev_logo));
                            image_away[i].Tag = equipe_away.IdEquipe;
                            image_away[i].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {

                            image_away[i].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        // nom home
                        nom_hom[i].Inlines.Clear();
                        // The team name becomes a hyperlink to _clicequipeRouted carrying the team
                        // id.
                        nom_hom[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { equipe_home.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { equipe_home.IdEquipe }));
                        // nom away
                        nom_away[i].Inlines.Clear();
                        nom_away[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { equipe_away.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { equipe_away.IdEquipe }));

                        // ROW 2
                        // score
                        score[i].Inlines.Clear();
                        // scores[0] is the home score and scores[1] the away score.
                        int[] scores = Calendrier_SVC.RechercherResultatMatch(lesmatchs[i].match_id);
                        int scorehome = scores[0];
                        int scoreaway = scores[1];

                        RoutedEventHandler clic = _cl._clicstatsRouted;

                        // A 0 - 0 result is built with a null handler instead of _clicstatsRouted;
                        // any other score links to the stats handler with the match id. Example:
                        // 78 - 70 gets the handler, 0 - 0 does not.
                        if (scorehome == 0 && scoreaway == 0)
                        {
                            clic = null;
                        }

                        score[i].Tag = lesmatchs[i].match_id;
                        score[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { scorehome + " - " + scoreaway }, new RoutedEventHandler[] { clic }, new int[] { lesmatchs[i].match_id }));

                    }



                }

                // After the loop, i equals the number of matches, so every row from there on is
                // collapsed. Example: 12 matches keep rows 0 to 11 at height 36 and set the
                // remaining rows to 0.
                CacherLignes(i);

            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour remplir la saison régulière d'eurochallenge,", ex);
            }

            return;


        }
        /// <summary>
        /// Stores the clicked hyperlink's Tag as the match id in frmSaisiesBoutons.Matchi, then
        /// calls the stats handler with no sender or arguments. The cast sits outside the try, so
        /// only a failing conversion or stats call resets Matchi to 0.
        /// </summary>
        void playoffs_MouseDown(object sender, RoutedEventArgs e)
        {
            Hyperlink link = (Hyperlink)sender;
            try
            {

                frmSaisiesBoutons.Matchi = Convert.ToInt32(link.Tag);
                _cl._clicstatsRouted(null, null);

            }
            catch
            {

                frmSaisiesBoutons.Matchi = 0;
            }

        }
        private void RemplirTop16(SqlCeConnection connev)
        {
            try
            {
                textBlock1_top16.Text = Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + jour_top16.ToString() + "    ";


                // 8 * 2 / 2 caps the top 16 grid at 8 rows.
                int nb_matchs = 8 * 2;

                List<CalendrierMatch> lesmatchs = Eurochallenge_SVC.RechercherMatchEurochallengeTop16(jour_top16);

                int i;
                for (i = 0; i < lesmatchs.Count; i++)
                {

                    if (i < (nb_matchs / 2))
                    {


                        liste_matchs_top16.RowDefinitions[i].Height = new GridLength(36);

                        Equipe equipe_home = Equipes_SVC.RechercherEquipeParId(lesmatchs[i].equipeHome, false);
                        Equipe equipe_away = Equipes_SVC.RechercherEquipeParId(lesmatchs[i].equipeAway, false);

                        // ROW 1
                        //logo home
                        try
                        {
                            image_hom_top16[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_home.abrev_logo));
                            image_hom_top16[i].MouseDown -= new MouseButtonEventHandler(_cl._clicImageEquipe);
                            image_hom_top16[i].MouseDown += new MouseButtonEventHandler(_cl._clicImageEquipe);
                            image_hom_top16[i].Tag = equipe_home.IdEquipe;
                            image_hom_top16[i].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {

                            image_hom_top16[i].Visibility = Utils.GetVisibilityFromBool(false);
                        }

                        // logo away
                        try
                        {
                            image_away_top16[i].MouseDown -= new MouseButtonEventHandler(_cl._clicImageEquipe);
                            image_away_top16[i].MouseDown += new MouseButtonEventHandler(_cl._clicImageEquipe);
                            image_away_top16[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_away.abrev_logo));
                            image_away_top16[i].Tag = equipe_away.IdEquipe;
                            image_away_top16[i].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {

                            image_away_top16[i].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        // nom home
                        nom_hom_top16[i].Inlines.Clear();
                        nom_hom_top16[i].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { equipe_home.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { equipe_home.IdEquipe }));
                        // nom away
                        nom_away_top16[i].Inlines.Clear();
                        nom_away_top16[i].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { equipe_away.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { equipe_away.IdEquipe }));

                        // ROW 2
                        // score
                        score_top16[i].Inlines.Clear();
                        int[] scores = Calendrier_SVC.RechercherResultatMatch(lesmatchs[i].match_id);
                        int scorehome = scores[0];
                        int scoreaway = scores[1];

                        // Unlike RemplirSR, every score here links to _clicstatsRouted, 0 - 0
                        // included, and score_top16 gets no Tag.
                        score_top16[i].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { scorehome + " - " + scoreaway }, new RoutedEventHandler[] { _cl._clicstatsRouted }, new int[] { lesmatchs[i].match_id }));

                    }



                }

                // Collapses the unused top 16 rows the same way.
                CacherLignesTOP16(i);

            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour remplir le top 16 eurochallenge,", ex);
            }

            return;


        }
        /// <summary>
        /// Steps one day back and stops at day 1. A new connection is opened for each step, and
        /// only the regular season grid is refilled.
        /// </summary>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)// saisons régulières
        {
            if (jour > 1)
            {
                try
                {
                    jour = jour - 1;

                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();

                    RemplirSR(connev);

                    connev.Close();


                }
                catch (Exception ex)
                {
                    Monitoring.Exception("Probleme pour passer au jour précédent dans calendrier ligue eurochallenge SR,", ex);
                }
            }
        }
        /// <summary>
        /// Steps one day forward up to jour_max, refilling only the regular season grid.
        /// </summary>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            if (jour < jour_max)
            {
                try
                {
                    jour = jour + 1;

                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();

                    RemplirSR(connev);

                    connev.Close();


                }
                catch (Exception ex)
                {
                    Monitoring.Exception("Probleme pour passer au jour suivant dans calendrier ligue eurochallenge SR ,", ex);
                }
            }

        }
        /// <summary>
        /// Top 16 counterpart of the back arrow, bounded below by 1.
        /// </summary>
        private void ellipse_gauche_Click_top16(object sender, RoutedEventArgs e)
        {
            if (jour_top16 > 1)
            {
                try
                {
                    jour_top16 = jour_top16 - 1;

                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();

                    RemplirTop16(connev);

                    connev.Close();


                }
                catch (Exception ex)
                {
                    Monitoring.Exception("Probleme pour passer au jour précédent dans calendrier ligue Eurochallenge top16,", ex);
                }
            }

        }
        /// <summary>
        /// Forward top 16 step. Because jour_top16_max is static and not set at progress 0, its
        /// value there can be 0 or a value left by an earlier instance.
        /// </summary>
        private void ellipse_droite_MouseDown_top16(object sender, RoutedEventArgs e)
        {

            if (jour_top16 < jour_top16_max)
            {
                try
                {
                    jour_top16 = jour_top16 + 1;

                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();

                    RemplirTop16(connev);

                    connev.Close();


                }
                catch (Exception ex)
                {
                    Monitoring.Exception("Probleme pour passer au jour suivant dans calendrier ligue Eurochallenge Top16 ,", ex);
                }
            }
        }
        /// <summary>
        /// Gives every row from index i to the last a height of 0; with i at or past the row count,
        /// nothing changes.
        /// </summary>
        public void CacherLignes(int i)
        {

            for (; i < liste_matchs_sr.RowDefinitions.Count; i++)
            {
                liste_matchs_sr.RowDefinitions[i].Height = new GridLength(0);
            }

        }
        /// <summary>
        /// Same collapsing for the top 16 grid, starting from the first row not filled by
        /// RemplirTop16.
        /// </summary>
        public void CacherLignesTOP16(int i)
        {

            for (; i < liste_matchs_top16.RowDefinitions.Count; i++)
            {
                liste_matchs_top16.RowDefinitions[i].Height = new GridLength(0);
            }

        }

        /// <summary>
        /// Records the chosen tab in Eurochallenge_DOMAINE: tabs 0 and 1 go to OngletClassement,
        /// and any other tab sets OngletCalendrier to 10, which the constructor's onglet &lt; 2
        /// test then ignores.
        /// </summary>
        private void tabControl1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tabControl1.SelectedIndex == 0)
            {
                Eurochallenge_DOMAINE.OngletClassement = 0;
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                Eurochallenge_DOMAINE.OngletClassement = 1;
            }
            else
            {
                Eurochallenge_DOMAINE.OngletCalendrier = 10;
            }

        }
    }
}
