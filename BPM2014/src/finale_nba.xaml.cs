/*
 * Shows one championship's final playoff series for the current season as two team rows with seven
 * game-score cells each. The constructor gathers the designer text blocks into arrays and calls
 * Remplir. Remplir reads the series' games from a SQL Server Compact database, puts the teams of
 * game 1 in the two rows, and writes each game's score in the column for its game number. Clicking
 * a score stores that game's id in frmSaisiesBoutons.Matchi and calls the calendar's _clicstats
 * handler. CacherScore and CacherMatchs then hide cells once all scores are written.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using BPM2014.SVC;
using BPM2014.SVC.Equipes;
using WELVIVO;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Equipes;
using MemoireLangue;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour finale_nba.xaml
    /// </summary>
    public partial class finale_nba : UserControl
    {
        /// <summary>
        /// Index 0 holds the home team of game 1 and index 1 its opponent. Each Tag holds the team
        /// id, which Remplir compares to decide which row a later game's scores go in.
        /// </summary>
        private TextBlock[] equipes_finale;
        /// <summary>
        /// Indexed as [row][game number - 1], with rows in the same order as equipes_finale and
        /// seven cells per row.
        /// </summary>
        private TextBlock[][] scores_finale;
        /// <summary>
        /// Supplies the championship id for the query and the click handlers wired onto logos, team
        /// names and scores.
        /// </summary>
        private calendrier_ligue _cl;

        public finale_nba(calendrier_ligue cl)
        {
            _cl = cl;
            // Must run before the arrays are built, because it creates the text blocks they
            // reference.
            InitializeComponent();
            equipes_finale = new TextBlock[] { textBlock73, textBlock74 };
            scores_finale = new TextBlock[][] {  new TextBlock[] { textBlock75, textBlock76, textBlock77, textBlock78, textBlock79, textBlock85, textBlock86 }
                                                ,new TextBlock[] { textBlock80, textBlock81, textBlock82, textBlock83, textBlock84, textBlock87, textBlock88 }
                                               };
            textBlock_finale.Text = Langue.GetStringFromResources("FINALE_NBA");
            // Called last, since it writes into the arrays and the title set above.
            Remplir();
        }

        public void Remplir()
        {
            try
            {
                SqlCeConnection connexion = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connexion.Open();
                // Ordering by match number means game 1 is read first, so it sets the row tags
                // before any other game's scores are placed.
                SqlCeCommand command = new SqlCeCommand("SELECT match_id, tour,idm, match FROM DYN_playoff_correspondance WHERE id_championnat=@id_championnat AND tour=4 AND annee=@annee ORDER BY match ASC", connexion);
                command.Parameters.AddWithValue("@id_championnat", _cl._championnats.id);
                command.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                IDataReader lecteur = command.ExecuteReader();
                int it = 0;
                while (lecteur.Read())
                {
                    int tour = (int)lecteur["tour"];
                    int match_id = (int)lecteur["match_id"];
                    CalendrierMatch matchlig = Calendrier_SVC.RechercherMatchFromId(match_id);
                    // A game that cannot be found is skipped, and its cells keep their designer
                    // text.
                    if (matchlig != null)
                    {
                        Equipe dom = Equipes_SVC.RechercherEquipeParId(matchlig.equipeHome, false);
                        Equipe away = Equipes_SVC.RechercherEquipeParId(matchlig.equipeAway, false);
                        // Element 0 is the home score and element 1 the away score.
                        int[] scores = Calendrier_SVC.RechercherResultatMatch(match_id);
                        int domSC = scores[0];
                        int awaySC = scores[1];
                        it = 0;
                        // Only game 1 fills the logos and team names, which fixes which team owns
                        // which row for the whole series.
                        if ((int)lecteur["match"] == 1)
                        {
                            int home = matchlig.equipeHome;
                            int away2 = matchlig.equipeAway;
                            // If a logo cannot be loaded, the image is hidden and the rest of the
                            // row is still filled.
                            try
                            {
                                image_dom.Source = (ImageSource)Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(dom.abrev_logo));
                                image_dom.Tag = dom.IdEquipe;
                                image_dom.MouseDown += _cl._clicImageEquipe;
                                image_dom.Visibility = Utils.GetVisibilityFromBool(true);
                            }
                            catch
                            {
                                image_dom.Visibility = Utils.GetVisibilityFromBool(false);
                            }
                            try
                            {
                                image_away.Tag = away.IdEquipe;
                                image_away.MouseDown += _cl._clicImageEquipe;
                                image_away.Source = (ImageSource)Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(away.abrev_logo));
                                image_away.Visibility = Utils.GetVisibilityFromBool(true);
                            }
                            catch
                            {
                                image_away.Visibility = Utils.GetVisibilityFromBool(false);
                            }

                            equipes_finale[it].Inlines.Clear();
                            equipes_finale[it].Tag = dom.IdEquipe;
                            equipes_finale[it].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { dom.NomCourtEquipe }, new RoutedEventHandler[] { this._cl._clicequipeRouted }, new int[] { dom.IdEquipe }));
                            it++;
                            equipes_finale[it].Inlines.Clear();
                            equipes_finale[it].Tag = away.IdEquipe;
                            equipes_finale[it].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" }, new string[] { away.NomCourtEquipe }, new RoutedEventHandler[] { this._cl._clicequipeRouted }, new int[] { away.IdEquipe }));
                            it++;
                        }
                        it = 0;
                        // If game 1 was never read, this Tag is unset and the cast throws, so the
                        // outer catch logs it and stops filling.
                        if ((int)equipes_finale[it].Tag == matchlig.equipeHome)
                        {
                            // Example: game 3 with home 110 and away 101, home in row 0. Column 2
                            // gets 110 in row 0 and 101 in row 1, and row 1 turns red.
                            scores_finale[it][(int)lecteur["match"] - 1].Text = domSC.ToString();
                            scores_finale[it + 1][(int)lecteur["match"] - 1].Text = awaySC.ToString();
                            // Both cells start green, then the loser's cell is turned red. On a
                            // tie, domSC > awaySC is false, so the home team's cell turns red.
                            scores_finale[it][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            scores_finale[it + 1][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            if (domSC > awaySC)
                            {
                                scores_finale[it + 1][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                            }
                            else
                            {
                                scores_finale[it][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                            }
                        }
                        else
                        {
                            // The home team of this game sits in row 1, so the home score goes to
                            // row 1 and the away score to row 0, with colours following the teams.
                            scores_finale[it + 1][(int)lecteur["match"] - 1].Text = domSC.ToString();
                            scores_finale[it][(int)lecteur["match"] - 1].Text = awaySC.ToString();
                            scores_finale[it][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            scores_finale[it + 1][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            if (domSC > awaySC)
                            {
                                scores_finale[it][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                            }
                            else
                            {
                                scores_finale[it + 1][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                            }
                        }
                        // The tag gives playoffs_MouseDown the game id to open.
                        scores_finale[it][(int)lecteur["match"] - 1].Tag = matchlig.match_id;
                        scores_finale[it + 1][(int)lecteur["match"] - 1].Tag = matchlig.match_id;
                        scores_finale[it][(int)lecteur["match"] - 1].MouseDown += new MouseButtonEventHandler(playoffs_MouseDown);
                        scores_finale[it + 1][(int)lecteur["match"] - 1].MouseDown += new MouseButtonEventHandler(playoffs_MouseDown);
                    }
                }
                lecteur.Dispose();
                command.Dispose();

                // Runs after the loop so both methods see the final cell text.
                CacherScore();
                CacherMatchs();
                connexion.Close();
            }
            catch (Exception exc)
            {
                // Any failure is logged and the view stays as far as it was filled.
                Monitoring.Exception(@"Probleme pour remplir les playoffs finales NBA,",exc);
            }
        }
        private void playoffs_MouseDown(object sender, MouseButtonEventArgs e)
        {
            TextBlock tb = (TextBlock)sender;
            try
            {
                // An untagged cell makes this cast throw, so Matchi is reset to 0 and _clicstats
                // is not called.
                frmSaisiesBoutons.Matchi = (int)tb.Tag;
                this._cl._clicstats(null, null);
            }
            catch
            {
                frmSaisiesBoutons.Matchi = 0;
            }
        }
        public void CacherMatchs()
        {
            // The step of 2 compares rows in pairs. With two rows, only i = 0 runs.
            for (int i = 0; i < equipes_finale.Length; i += 2)
            {
                for (int j = 0; j < scores_finale[i].Length; j++)
                {
                    // Cells whose two texts match are hidden, for example unfilled columns that
                    // keep identical designer text, or a game shown as 102 to 102.
                    if (scores_finale[i][j].Text == scores_finale[i + 1][j].Text)
                    {
                        scores_finale[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                        scores_finale[i + 1][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }
        }
        public void CacherScore()
        {
            // A cell is hidden only when its game number j + 1 exceeds 7. With seven cells per row
            // the largest j is 6, and 7 > 7 is false, so no cell is hidden.
            int maxmatch = 7;
            for (int i = 0; i < equipes_finale.Length; i++)
            {
                for (int j = 0; j < scores_finale[i].Length; j++)
                {
                    if (j+1 >maxmatch)
                    {
                        scores_finale[i][j].Visibility = Utils.GetVisibilityFromBool(false);

                    }
                }
            }
        }
    }
}
