/*
 * Shows the NBA league calendar: a regular-season grid listing one day's matches, plus tabs for
 * the conference playoffs and the final. The constructor opens a SQL CE connection, reads the
 * championship's progress to decide which tabs are shown, and sets the day offset `jour` from the
 * earliest scheduled match to the current game date. It then fills the regular-season rows and the
 * playoff panels. The arrow handlers move `jour` by one day within 0..jour_max and refill only the
 * regular-season grid, each using a new connection. `jour`, `jour_max` and `date_today` are
 * static, so every instance shares them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BPM2014.Comparaisons;
using Memoire.Partie;
using MemoireLangue;
using BPM2014_METIER.Calendrier;
using BPM2014.SVC.Equipes;
using Transverse.Helper;
using BPM2014.SVC;
using WELVIVO;
using System.Data.SqlServerCe;
using CONSTANTES.Championnats;


namespace BPM2014
{
    public partial class calendrier_ligue_NBA
    {
        /// <summary>
        /// Parent calendar page. It supplies the team list and the click handlers that are attached
        /// to this page's images, links and button.
        /// </summary>
        public calendrier_ligue _cl;
        
        /// <summary>
        /// Championship id passed to every query and service call in this class.
        /// </summary>
        public int IDL = Championnats_CONSTANTES.ID_NBA;
        
        /// <summary>
        /// Offset in days added to `date` to get the displayed day. The constructor and the arrow
        /// handlers keep it within 0..jour_max.
        /// </summary>
        public static int jour;
        /// <summary>
        /// Upper bound for `jour`. The constructor sets it to 172.
        /// </summary>
        public static int jour_max;
        public static DateTime date_today;
        /// <summary>
        /// Base date for the offset: the earliest match of the championship, or the current game
        /// date when there is none.
        /// </summary>
        private DateTime date;
        /// <summary>
        /// Parallel per-row control arrays. Index i in each array belongs to grid row i, and each
        /// array holds fifteen controls.
        /// </summary>
        private Image[] image_hom;
        private Image[] image_away;
        private TextBlock[] nom_hom;
        private TextBlock[] nom_away;
        private TextBlock[] score;
        public calendrier_ligue_NBA(calendrier_ligue cl)
        {
            InitializeComponent();
            _cl = cl;
            date = Partie_Memoire.DateActuelle;
           
            // Controls are listed in row order: images 1–15 are the home column and images 16–30
            // are the away column.
            image_hom = new[] { image1, image2, image3, image4, image5, image6, image7, image8, image9, image10, image11, image12, image13, image14, image15 };
            image_away = new[] { image16, image17, image18, image19, image20, image21, image22, image23, image24, image25, image26, image27, image28, image29, image30 };

            nom_hom = new[] { textBlock2, textBlock3, textBlock4, textBlock5, textBlock6, textBlock7, textBlock8, textBlock9, textBlock10, textBlock11, textBlock12, textBlock13, textBlock14, textBlock15, textBlock16 };
            nom_away = new[] { textBlock17, textBlock18, textBlock19, textBlock20, textBlock21, textBlock22, textBlock23, textBlock24, textBlock25, textBlock26, textBlock27, textBlock28, textBlock29, textBlock30, textBlock31 };
            score = new[] { textBlock32, textBlock33, textBlock34, textBlock35, textBlock36, textBlock37, textBlock38, textBlock39, textBlock40, textBlock41, textBlock42, textBlock43, textBlock44, textBlock45, textBlock46 };

            try
            {
                date_today = Partie_Memoire.DateActuelle;
                date_today.ToString("MM-dd-yyyy");
                var conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conn.Open();


                // Tab titles in tab order: regular season, playoffs for each conference, then the
                // final. Index 1 is therefore the first playoff tab.
                ressource_design.InitialiserTabControl(tabControl1, new[] { Langue.GetStringFromResources("REGULIERE"), Langue.GetStringFromResources("PLAYOFFS") + " " + Langue.GetStringFromResources("CONFERENCE_NBA_0_ABREV"), Langue.GetStringFromResources("PLAYOFFS") + " " + Langue.GetStringFromResources("CONFERENCE_NBA_1_ABREV"), Langue.GetStringFromResources("FINALE_NBA")
                }, null);

                SqlCeCommand command = new SqlCeCommand("SELECT avancement FROM avancement_championnat WHERE id_championnat=@idChampionnat", conn);
                command.Parameters.AddWithValue("@idChampionnat", IDL);
                int avancement = Convert.ToInt32(command.ExecuteScalar());
                // A progress value of 1 opens on the first playoff tab. Any other value hides all
                // three playoff tabs. A missing row gives null, which Convert.ToInt32 turns into
                // 0, so the tabs are hidden.
                if (avancement == 1)
                {
                    tabControl1.SelectedIndex = 1;
                }
                else
                {
                    tabItem_Playoffs_Est.Visibility = Utils.GetVisibilityFromBool(false);
                    tabItem_Playoffs_Ouest.Visibility = Utils.GetVisibilityFromBool(false);
                    tabItem_Playoffs_Finale.Visibility = Utils.GetVisibilityFromBool(false);
                }


                jour = 0;
                jour_max = 172;
                List<CalendrierMatch> calendrier = Calendrier_SVC.RechercherMatchParChampionnat(IDL);
                // Sorting ascending makes index 0 the earliest match, which becomes the base date.
                calendrier.Sort(ComparaisonCalendriers.TrierMatchsParDateAsc);
                if (calendrier.Count > 0)
                {
                    date = calendrier[0].date;
                }
                else
                {
                    date = Partie_Memoire.DateActuelle;
                }
                // Example: first match on the 1st, current date on the 9th gives an interval of 8
                // days, so jour = 8. A gap of 200 days is clamped to 172. A current date on or
                // before the first match gives 0. Days drops any partial day.
                if (Partie_Memoire.DateActuelle > date)
                {
                    TimeSpan interval = Partie_Memoire.DateActuelle - date;
                    jour = interval.Days;
                    if (jour > jour_max)
                    {
                        jour = jour_max;
                    }
                }
                else
                {
                    jour = 0;
                }

                Remplir(conn);
                ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("SOUS_MENU_CLASSEMENT"));

                // The ranking button forwards its click to the parent's ranking handler.
                button3.Click += _cl._clicclassement;

                conn.Close();
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme charger calendrier_ligueNBA", e);
            }
        }

        /// <summary>
        /// Fills the regular season first, then the playoff panels, using the caller's open
        /// connection.
        /// </summary>
        private void Remplir(SqlCeConnection connev)
        {
            RemplirSR(connev);
            RemplirPlayoffs(connev);
        }

        /// <summary>
        /// Adds a playoffs_NBA control with argument 0 to the western panel and one with argument 1
        /// to the eastern panel. The final control is added only when at least one round-4
        /// correspondence row exists for this championship and the start year.
        /// </summary>
        private void RemplirPlayoffs(SqlCeConnection connev)
        {
            try
            {
                playoffs_NBA playoffs_ouest = new playoffs_NBA(_cl, 0);
                Playoffs_ouest.Children.Add(playoffs_ouest);
                playoffs_NBA playoffs_est = new playoffs_NBA(_cl, 1);
                Playoffs_est.Children.Add(playoffs_est);

                SqlCeCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_playoff_correspondance WHERE tour=4 AND id_championnat=@idChampionnat AND annee=@annee", connev);
                cmd.Parameters.AddWithValue("@idChampionnat", IDL);
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                if (Convert.ToInt32(cmd.ExecuteScalar()) > 0)
                {
                    finale_nba finale = new finale_nba(_cl);
                    Playoffs_finale.Children.Add(finale);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir les playoffs,", e);
            }
        }

        /// <summary>
        /// Shows the matches of day date + jour in the fixed grid rows and collapses the unused
        /// rows. It runs again on every day change, so it must overwrite or hide everything a
        /// previous day left.
        /// </summary>
        private void RemplirSR(SqlCeConnection connev)
        {
            try
            {
                DateTime datesearch = date.AddDays(jour);
                // Heading is the day number followed by the culture's year-month pattern.
                textBlock1.Text = datesearch.Day + " " + datesearch.ToString("y");
                int nb_equipes = _cl._championnats.ListEquipes.Count;
                // affichage des matchs
                List<CalendrierMatch> mesmatchs = Calendrier_SVC.RechercherMatchParChampionnatDate(IDL, datesearch);
                int i;
                for (i = 0; i < mesmatchs.Count; i++)
                {
                    // Rows are filled only while i is below half the team count. For example, 30
                    // teams allow rows 0–14. Matches past that limit are skipped, but i still
                    // counts them.
                    if (i < nb_equipes / 2)
                    {
                        liste_matchs_sr.RowDefinitions[i].Height = new GridLength(36);
                        var equipeHome = Equipes_SVC.RechercherEquipeParId(mesmatchs[i].equipeHome, false);
                        var equipeAway = Equipes_SVC.RechercherEquipeParId(mesmatchs[i].equipeAway, false);

                        try
                        {
                            image_hom[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipeHome.abrev_logo));
                            // Removing before adding leaves exactly one subscription, even though
                            // this method runs again for each day shown.
                            image_hom[i].MouseDown -= _cl._clicImageEquipe;
                            image_hom[i].MouseDown += _cl._clicImageEquipe;
                            // Tag carries the team id with the image for the click handler.
                            image_hom[i].Tag = equipeHome.IdEquipe;
                            image_hom[i].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            image_hom[i].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        try
                        {
                            image_away[i].MouseDown -= _cl._clicImageEquipe;
                            image_away[i].MouseDown += _cl._clicImageEquipe;
                            image_away[i].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipeAway.abrev_logo));
                            image_away[i].Tag = equipeAway.IdEquipe;
                            image_away[i].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            image_away[i].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        nom_hom[i].Inlines.Clear();
                        // The team's short name is shown as a hyperlink wired to the parent's team
                        // handler, with the team id as its argument.
                        nom_hom[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { equipeHome.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new[] { equipeHome.IdEquipe }));

                        nom_away[i].Inlines.Clear();
                        nom_away[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { equipeAway.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new[] { equipeAway.IdEquipe }));

                        score[i].Inlines.Clear();
                        // Result array: index 0 is the home score, index 1 the away score.
                        var match = Calendrier_SVC.RechercherResultatMatch(mesmatchs[i].match_id);
                        var sh = match[0];
                        var sa = match[1];
                        RoutedEventHandler click = _cl._clicstatsRouted;
                        // A 0–0 score is treated as not yet played. The score link gets no
                        // handler, so its stats cannot be opened.
                        if (sh == 0 && sa == 0)
                            click = null;
                        score[i].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new[] { "abcdefg" }, new[] { sh + " - " + sa }, new[] { click }, new[] { mesmatchs[i].match_id }));
                    }
                }
                // After the loop, i equals the number of matches found. For example, with 9
                // matches, rows 9 onward are collapsed, which also hides rows left over from a
                // busier day.
                CacherLignes(i);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir la saison régulière,", e);
            }
        }

        /// <summary>
        /// Steps back one day. It does nothing at day 0. The decrement happens before the refill so
        /// that RemplirSR reads the new offset.
        /// </summary>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            if (jour > 0)
            {

                try
                {
                    jour--;
                    var conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conn.Open();
                    RemplirSR(conn);
                    conn.Close();
                }
                catch (Exception ex)
                {
                    Monitoring.Exception("Probleme pour passer au jour précédent dans calendrier ligue NBA,", ex);
                }
            }
        }

        /// <summary>
        /// Steps forward one day, up to jour_max, and refills only the regular-season grid on a new
        /// connection.
        /// </summary>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            if (jour < jour_max)
            {

                try
                {
                    jour++;
                    var conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    conn.Open();
                    RemplirSR(conn);
                    conn.Close();
                }
                catch (Exception ex)
                {
                    Monitoring.Exception("Probleme pour passer au jour suivant dans calendrier ligue NBA ,", ex);
                }
            }
        }
        /// <summary>
        /// Sets the height of every row from index i to the last row to 0. When i is at or beyond
        /// the row count, nothing changes.
        /// </summary>
        public void CacherLignes(int i)
        {
            for (; i < liste_matchs_sr.RowDefinitions.Count; i++)
            {
                liste_matchs_sr.RowDefinitions[i].Height = new GridLength(0);
            }
        }
    }
}
