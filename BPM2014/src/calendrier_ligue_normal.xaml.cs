/*
 * This WPF user control shows one matchday of a league's regular season and a playoffs tab. The
 * constructor groups the grid's logo and text controls into five parallel 22-slot arrays. It then
 * opens a SQL CE connection and reads the championship's progress to decide which tab is shown.
 * VariableReguliere works out the current matchday and the last one, and Remplir fills the
 * regular-season rows and the playoff bracket. The two arrow handlers move the static matchday
 * counter within 1..jour_max and refill only the regular-season rows.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using BPM2014_METIER.Equipes;
using BPM2014.SVC.Equipes;
using MemoireLangue;
using BPM2014_METIER.Joueurs;
using Transverse.Helper;
using BPM2014_METIER.Calendrier;
using BPM2014.SVC;
using Memoire;
using WELVIVO;
using System.Data;
using System.Data.SqlServerCe;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour calendrier_ligue_normal.xaml
    /// </summary>
    public partial class calendrier_ligue_normal : UserControl
    {
        /// <summary>
        /// Parent calendar control: it supplies the championship (id, teams, rules) and every click
        /// handler wired onto logos, names, scores and the ranking button.
        /// </summary>
        public calendrier_ligue _cl;
        /// <summary>
        /// Static, so the current matchday is shared by every instance and kept across reloads;
        /// VariableReguliere sets it and the arrow handlers move it.
        /// </summary>
        public static int jour;
        /// <summary>
        /// Last matchday of the regular season, computed in VariableReguliere and used as the upper
        /// bound for forward navigation.
        /// </summary>
        public static int jour_max;
        public static DateTime date_today;

        /// <summary>
        /// These five arrays are indexed by match slot, so index j across all of them forms one
        /// displayed row.
        /// </summary>
        private Image[] image_hom;
        private Image[] image_away;
        private TextBlock[] nom_hom;
        private TextBlock[] nom_away;
        private TextBlock[] score;

        public calendrier_ligue_normal(calendrier_ligue cl)
        {
            InitializeComponent();
            _cl = cl;
            // The order of controls here must match the grid rows: slot j in each array has to
            // belong to the same row, or logos, names and scores get mismatched.
            image_hom = new Image[] { image1, image2, image3, image4, image5, image6, image7, image8, image9, image10, image11,image01, image02, image03, image04, image05, image06, image07, image08, image09, image010, image011 };
            image_away = new Image[] { image12, image13, image14, image15, image16, image17, image18, image19, image20, image21, image22, image012, image013, image014, image015, image016, image017, image018, image019, image020, image021, image022};
            nom_hom = new TextBlock[] { textBlock2, textBlock3, textBlock4, textBlock5, textBlock6, textBlock7, textBlock8, textBlock9, textBlock10, textBlock11, textBlock12, textBlock02, textBlock03, textBlock04, textBlock05, textBlock06, textBlock07, textBlock08, textBlock09, textBlock010, textBlock011, textBlock012 };
            nom_away = new TextBlock[] { textBlock13, textBlock14, textBlock15, textBlock16, textBlock17, textBlock18, textBlock19, textBlock20, textBlock21, textBlock22, textBlock23, textBlock013, textBlock014, textBlock015, textBlock016, textBlock017, textBlock018, textBlock019, textBlock020, textBlock021, textBlock022, textBlock023};
            score = new TextBlock[] { textBlock24, textBlock25, textBlock26, textBlock27, textBlock28, textBlock29, textBlock30, textBlock31, textBlock32, textBlock33, textBlock34, textBlock024, textBlock025, textBlock026, textBlock027, textBlock028, textBlock029, textBlock030, textBlock031, textBlock032, textBlock033, textBlock034 };
            try
            {
                SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connev.Open();

                // The tab order is index 0 for the regular season and index 1 for playoffs, which
                // the SelectedIndex below relies on.
                ressource_design.InitialiserTabControl(tabControl1, new string[] { Langue.GetStringFromResources("REGULIERE"), Langue.GetStringFromResources("PLAYOFFS") }, null);

                //Récupérer l'avancement du championnat dans la base

                IDbCommand commande_av = new SqlCeCommand("SELECT avancement FROM avancement_championnat WHERE id_championnat=@id_championnat", connev);
                commande_av.Parameters.Add(new SqlCeParameter("@id_championnat", _cl._championnats.id));
                // If no progress row exists, ExecuteScalar returns null, Convert.ToInt32 turns it
                // into 0, and the playoffs tab ends up hidden.
                int avancement = Convert.ToInt32(commande_av.ExecuteScalar());
                // A progress value of 1 opens the control on the playoffs tab; any other value
                // hides that tab entirely.
                if (avancement == 1)
                {
                    tabControl1.SelectedIndex = 1;
                }
                else
                {
                    tabItem_Playoffs.Visibility = Utils.GetVisibilityFromBool(false);
                }

                // This must run before Remplir because RemplirSR reads the static jour that it
                // sets.
                VariableReguliere(connev);
                Remplir(connev);
                ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("SOUS_MENU_CLASSEMENT"));
                button3.Click += _cl._clicclassement;
                connev.Close();

            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme charger calendrier_ligue", e);
            }
        }

        private void VariableReguliere(SqlCeConnection connev)
        {
            try
            {

                // With zero teams the method returns early and leaves jour and jour_max at their
                // previous static values, which also avoids dividing by zero below.
                int nbr_equipe = _cl._championnats.ListEquipes.Count;
                if (nbr_equipe == 0)
                {
                    return;
                }
                // Counts this competition's non-archived matches dated before the current in-game
                // date, which are the matches already behind the calendar.
                IDbCommand command = new SqlCeCommand("SELECT COUNT(*) AS nbr FROM DYN_calendrier WHERE competition_id=@competition_id" + " AND date<@date" + " AND archives=0", connev);
                command.Parameters.Add(new SqlCeParameter("@competition_id", _cl._championnats.id));
                SqlCeParameter Param3 = new SqlCeParameter("@date", SqlDbType.DateTime);
                Param3.Value = Memoire.Partie.Partie_Memoire.DateActuelle;
                command.Parameters.Add(Param3);
                // Integer division turns past matches into completed matchdays, plus one for the
                // current day; for example, 10 teams play 5 matches a day, so 23 past matches give
                // 23 / 5 + 1 = 5. With a single team, nbr_equipe / 2 is zero, so this throws and
                // the catch below handles it.
                int cal = (Convert.ToInt32(command.ExecuteScalar())) / (nbr_equipe / 2) + 1;
                jour = cal;
                // Home and away round robin: an even count n gives (n - 1) * 2 days, so 10 teams
                // give 18; an odd count gives n * 2 days, so 9 teams also give 18.
                jour_max = (nbr_equipe % 2 == 0 ? nbr_equipe - 1 : nbr_equipe) * 2;
                // Once every match is in the past, the computed day would pass the end of the
                // season, so it is clamped to the last matchday.
                if (jour > jour_max)
                {
                    jour = jour_max;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Pb variable rehu", e);
            }
        }

        private void Remplir(SqlCeConnection connev)
        {
            RemplirSR(connev);
            RemplirPlayoffs(connev);
        }

        private void RemplirPlayoffs(SqlCeConnection connev)
        {
            try
            {
                // Only 8- and 4-team brackets are built; any other playoff size leaves the
                // Playoffs panel empty.
                if (_cl._championnats.regles.playoff_nb_equipe == 8)
                {
                    playoffs_8 playoffs = new playoffs_8(_cl);
                    Playoffs.Children.Add(playoffs);
                }
                else if (_cl._championnats.regles.playoff_nb_equipe == 4)
                {
                    playoffs_4 playoffs = new playoffs_4(_cl);
                    Playoffs.Children.Add(playoffs);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir les playoffs,", e);
            }
        }

        private void RemplirSR(SqlCeConnection connev)
        {
            try
            {
                int nbr_equipe = _cl._championnats.ListEquipes.Count;
                // The header shows the localized matchday label followed by the current jour.
                textBlock1.Text = Langue.GetStringFromResources("CALENDRIER_LIGUE_JOURNEE") + jour + "    ";
                //Récuperer les matchs de cette journée
                List<CalendrierMatch> liste_matchs = Calendrier_SVC.RechercherMatchParChampionnat(_cl._championnats.id, jour);
                int j = 0;
                for (j = 0; j < liste_matchs.Count; j++)
                {
                    // At most nbr_equipe / 2 rows are filled; the loop still runs over every
                    // returned match, so j ends at liste_matchs.Count.
                    if (j < nbr_equipe / 2)
                    {
                        // Resets the row height to 36 because an earlier, shorter matchday may
                        // have collapsed this row to 0 through CacherLignes.
                        liste_matchs_sr.RowDefinitions[j].Height = new GridLength(36);
                        Equipe eq_home = Equipes_SVC.RechercherEquipeParId(liste_matchs[j].equipeHome, false);
                        Equipe eq_away = Equipes_SVC.RechercherEquipeParId(liste_matchs[j].equipeAway, false);

                        // If loading a logo fails, only the image is hidden; the rest of the row
                        // is still filled.
                        try
                        {
                            image_hom[j].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(eq_home.abrev_logo));
                            // Removing the handler before adding it stops repeated navigation from
                            // stacking several subscriptions on the same reused image.
                            image_hom[j].MouseDown -= _cl._clicImageEquipe;
                            image_hom[j].MouseDown += _cl._clicImageEquipe;
                            // The team id stored in Tag is what the parent's image click handler
                            // receives through the sender.
                            image_hom[j].Tag = eq_home.IdEquipe;
                            image_hom[j].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            image_hom[j].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        try
                        {
                            image_away[j].MouseDown -= _cl._clicImageEquipe;
                            image_away[j].MouseDown += _cl._clicImageEquipe;
                            image_away[j].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(eq_away.abrev_logo));
                            image_away[j].Tag = eq_away.IdEquipe;
                            image_away[j].Visibility = Utils.GetVisibilityFromBool(true);
                        }
                        catch
                        {
                            image_away[j].Visibility = Utils.GetVisibilityFromBool(false);
                        }
                        // Clearing first is needed because slots are reused on every navigation,
                        // and adding without clearing would append a second link.
                        nom_hom[j].Inlines.Clear();
                        nom_hom[j].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { eq_home.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { eq_home.IdEquipe }));
                        nom_away[j].Inlines.Clear();
                        nom_away[j].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { eq_away.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { eq_away.IdEquipe }));

                        score[j].Inlines.Clear();
                        // The result array holds the home score at index 0 and the away score at
                        // index 1.
                        int[] score_result = Calendrier_SVC.RechercherResultatMatch(liste_matchs[j].match_id);
                        int score_hom = score_result[0];
                        int score_away = score_result[1];
                        // The score is shown as a link carrying the match id, which the parent's
                        // stats handler uses.
                        score[j].Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { score_hom + " - " + score_away }, new RoutedEventHandler[] { _cl._clicstatsRouted }, new int[] { liste_matchs[j].match_id }));
                    }
                }
                // Collapses every grid row from j onward so slots left over from a previous,
                // larger matchday are not shown.
                CacherLignes(j);
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour remplir la saison régulière,", e);
            }
            
            
        }

        /// <summary>
        /// Steps back one matchday while jour is above 1, then refills only the regular-season rows
        /// on a fresh connection; the playoffs tab is not rebuilt.
        /// </summary>
        private void ellipse_gauche_Click(object sender, RoutedEventArgs e)
        {
            //Empecher d'aller plus loin que le premier jour du championnat.
            if (jour > 1)
            {
                try
                {
                    jour--;
                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                    RemplirSR(connev);
                    connev.Close();
                }
                catch (Exception ex)
                {
                    Monitoring.Exception("Probleme pour passer au jour précédent dans calendrier ligue normale,", ex);
                }
            }
        }

        /// <summary>
        /// Steps forward one matchday while jour is below jour_max, then refreshes only the
        /// regular-season rows the same way as the previous-day handler.
        /// </summary>
        private void ellipse_droite_MouseDown(object sender, RoutedEventArgs e)
        {
            //Empecher d'aller plus loin que le dernier jour du championnat.
            if (jour < jour_max)
            {
                try
                {
                    jour++;
                    SqlCeConnection connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                    RemplirSR(connev);
                    connev.Close();
                }
                catch (Exception ex)
                {
                    Monitoring.Exception("Probleme pour passer au jour suivant dans calendrier ligue normale ,", ex);
                }
            }
        }

        /// <summary>
        /// Cache les lignes du board, j est la premiere ligne à partir de laquelle on va cacher les autres.
        /// </summary>
        /// <param name="j"></param>
        public void CacherLignes(int j)
        {
            // Reuses the parameter as the loop counter and sets each remaining row's height to 0;
            // if j is already at or past the row count, nothing changes.
            for (; j < liste_matchs_sr.RowDefinitions.Count; j++)
            {
                liste_matchs_sr.RowDefinitions[j].Height = new GridLength(0);
            }
        }

        private void ScrollViewer_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {

        }
    }
}
