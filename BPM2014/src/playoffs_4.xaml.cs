/*
 * Shows a playoff bracket with two semifinal series and a final for the league calendar it is
 * given. Series pairings come from a SQL Server Compact table, and the named XAML text blocks and
 * images are filled from them. The constructor groups those controls into arrays indexed by team
 * row and game column, then calls Remplir. Remplir reads every pairing for the championship and
 * start year in round and game order, writes team links and logos from each series' first game,
 * and puts each score in the row of the team that scored it. CacherScore then hides columns past
 * the configured series length, and CacherMatchs hides games whose two cells show the same text.
 * Clicking a score cell sets frmSaisiesBoutons.Matchi and calls the calendar's stats handler.
 */
using System;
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
using Transverse;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour playoffs_4.xaml
    /// </summary>
    public partial class playoffs_4 : UserControl
    {
        /// <summary>
        /// Four semifinal team rows: rows 0 and 1 form the first series and rows 2 and 3 the
        /// second. Each row's Tag holds the team id shown in it.
        /// </summary>
        TextBlock[] equipes_demie;
        /// <summary>
        /// Score cells parallel to equipes_demie, with one cell per game (five columns, game 1 in
        /// column 0). Rows i and i+1 of the same column together show one game.
        /// </summary>
        TextBlock[][] scores_demie;
        /// <summary>
        /// The two final team rows, row 0 and row 1, tagged with their team ids like the semifinal
        /// rows.
        /// </summary>
        TextBlock[] equipes_finale;
        /// <summary>
        /// Score cells for the final, laid out like scores_demie with five game columns for rows 0
        /// and 1.
        /// </summary>
        TextBlock[][] scores_finale;
        /// <summary>
        /// Logos for the four semifinal team rows, at the same indexes as equipes_demie.
        /// </summary>
        Image[] logos_equipe;
        /// <summary>
        /// Calendar supplying the championship (id and playoff rules) and the click handlers
        /// attached to links, logos and score cells.
        /// </summary>
        calendrier_ligue _cl;
        public playoffs_4(calendrier_ligue cl)
        {
            // Stored before Remplir runs, because Remplir and the hiding methods read the
            // championship from it.
            _cl = cl;
            InitializeComponent();
            // The arrays below must be built after InitializeComponent, which creates the named
            // controls they reference.
            equipes_demie = new TextBlock[] { textBlock9, textBlock10, textBlock11, textBlock12 };
            scores_demie = new TextBlock[][]
                {
                    new TextBlock[] {textBlock53, textBlock54, textBlock55, textBlock56, textBlock57},
                    new TextBlock[] {textBlock58, textBlock59, textBlock60, textBlock61, textBlock62},
                    new TextBlock[] {textBlock63, textBlock64, textBlock65, textBlock66, textBlock67},
                    new TextBlock[] {textBlock68, textBlock69, textBlock70, textBlock71, textBlock72}
                };
            equipes_finale = new TextBlock[] { textBlock73, textBlock74 };
            scores_finale = new TextBlock[][]
                {
                    new TextBlock[] {textBlock75, textBlock76, textBlock77, textBlock78, textBlock79},
                    new TextBlock[] {textBlock80, textBlock81, textBlock82, textBlock83, textBlock84}
                };
            logos_equipe = new Image[] { image1, image2, image3, image4 };
            // Section labels come from the language resources, with " :" appended.
            textBlock_demie.Text = Langue.GetStringFromResources("PLAYOFF_DEMI") + " :";
            textBlock_finale.Text = Langue.GetStringFromResources("PLAYOFF_FINALE") + " :";
            // Filling runs once here. Nothing in this class clears earlier scores or handlers
            // before a later call.
            Remplir();
        }

        /// <summary>
        /// Fills the bracket from the pairing table. Rows arrive ordered by round, then game
        /// number, so a series' game 1 writes the team Tags before later games of that series
        /// compare against them. Any exception, including unboxing a null Tag, ends the fill and is
        /// logged.
        /// </summary>
        public void Remplir()
        {
            try
            {
                // One connection serves both queries and is closed at the end of the try block.
                var cnx = new System.Data.SqlServerCe.SqlCeConnection(WELVIVO.Connexion_Bdd.ConnexionString);
                cnx.Open();
                // Round reached: it ends at 2 when round-2 pairings exist for this championship
                // and year, and at 1 otherwise.
                int avancement = 2;
                var query = new System.Data.SqlServerCe.SqlCeCommand("SELECT COUNT(*) FROM DYN_playoff_correspondance WHERE id_championnat=@id_championnat AND tour=2 AND annee=@annee", cnx);
                query.Parameters.AddWithValue("@id_championnat", _cl._championnats.id);
                query.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                int exist = Convert.ToInt32(query.ExecuteScalar());
                if (exist == 0) { avancement -= 1; }
                query.Dispose();

                // Cacher hides the final only for a value of 0, so the values 1 or 2 set here
                // leave the final section visible.
                Cacher(avancement);
                // Each row links a match_id to its round (tour), its series within the round (idm)
                // and its game number within the series (match).
                var query2 = new System.Data.SqlServerCe.SqlCeCommand("SELECT match_id, tour,idm, match FROM DYN_playoff_correspondance WHERE id_championnat=@id_championnat AND annee=@annee ORDER BY tour ASC, match ASC", cnx);
                query2.Parameters.AddWithValue("@id_championnat", _cl._championnats.id);
                query2.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                var lecteur = query2.ExecuteReader();
                int i = 0;
                while (lecteur.Read())
                {
                    int tour = Convert.ToInt32(lecteur["tour"]);
                    int match_id = (int)lecteur["match_id"];

                    // Pairings whose match cannot be found are skipped, leaving their cells
                    // untouched.
                    var m2 = Calendrier_SVC.RechercherMatchFromId(match_id);

                    if (m2 != null)
                    {
                        Equipe eqHome_ =
                    Equipes_SVC.RechercherEquipeParId(m2.equipeHome, false);
                        Equipe eqAway_ =
                    Equipes_SVC.RechercherEquipeParId(m2.equipeAway, false);

                        // The result array holds home goals at index 0 and away goals at index 1.
                        int[] r2 = Calendrier_SVC.RechercherResultatMatch(match_id);
                        int buts_home2 = r2[0];
                        int buts_away2 = r2[1];

                        // Round 1 fills the semifinal grid. Any other round value fills the final
                        // grid.
                        if (tour == 1)
                        {
                            // Maps the series to its first team row: idm 1 gives row 0 (rows 0 and
                            // 1), and idm 2 gives row 2 (rows 2 and 3).
                            i = (2 * (int)lecteur["idm"]) - 2;

                            // Only game 1 of a series sets team names, Tags and logos. Its home
                            // team takes the upper row and its away team the lower row, so the
                            // order is fixed for the rest of the series.
                            if ((int)lecteur["match"] == 1)
                            {
                                equipes_demie[i].Inlines.Clear();
                                equipes_demie[i].Tag = eqHome_.IdEquipe;
                                equipes_demie[i].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[]{"abcdef"},
                                    new string[]{eqHome_.NomCourtEquipe},
                                    new System.Windows.RoutedEventHandler[]{_cl._clicequipeRouted}, eqHome_.IdEquipe));
                                // A logo that fails to load is hidden rather than stopping the
                                // fill. The Tag and click handler are set only if loading the
                                // source succeeds.
                                try
                                {
                                    logos_equipe[i].Source = (ImageSource)Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(eqHome_.abrev_logo));
                                    logos_equipe[i].Tag = eqHome_.IdEquipe;
                                    logos_equipe[i].MouseDown += _cl._clicImageEquipe;
                                    logos_equipe[i].Visibility = Utils.GetVisibilityFromBool(true);
                                }
                                catch
                                {
                                    logos_equipe[i].Visibility = Utils.GetVisibilityFromBool(false);
                                }
                                // Moves to the away team's row, the second row of the same series.
                                i += 1;
                                equipes_demie[i].Inlines.Clear();
                                equipes_demie[i].Tag = eqAway_.IdEquipe;
                                equipes_demie[i].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[]{"abcdef"},
                                    new string[]{eqAway_.NomCourtEquipe},
                                    new System.Windows.RoutedEventHandler[]{_cl._clicequipeRouted}, eqAway_.IdEquipe));
                                try
                                {
                                    logos_equipe[i].Tag = eqAway_.IdEquipe;
                                    logos_equipe[i].MouseDown += _cl._clicImageEquipe;
                                    logos_equipe[i].Source = (ImageSource)Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(eqAway_.abrev_logo));
                                    logos_equipe[i].Visibility = Utils.GetVisibilityFromBool(true);
                                }
                                catch
                                {
                                    logos_equipe[i].Visibility = Utils.GetVisibilityFromBool(false);
                                }
                            }

                            // Recomputed because the game-1 branch above moved i to the lower row.
                            i = (2 * (int)lecteur["idm"]) - 2;

                            // Home and away can swap between games of a series, so the upper row's
                            // team decides which score goes where. For example, if the lower-row
                            // team hosts game 2 and wins 3 to 1, the 3 goes in the lower row.
                            if ((int)equipes_demie[i].Tag == m2.equipeHome)
                            {

                                scores_demie[i][(int)lecteur["match"] - 1].Text =
                                    buts_home2.ToString();
                                scores_demie[i + 1][(int)lecteur["match"] - 1].Text =
                                    buts_away2.ToString();

                                scores_demie[i][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                                scores_demie[i + 1][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                                // Both cells start green and the loser's cell turns red. A tie
                                // does not count as a home win, so it marks the home team's cell
                                // red.
                                if (buts_home2 > buts_away2)
                                {
                                    scores_demie[i + 1][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                                else
                                {
                                    scores_demie[i][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }

                            }
                            else {

                                // Here the home team sits in the lower row, so the goals are
                                // written in swapped rows.
                                scores_demie[i + 1][(int)lecteur["match"] - 1].Text =
                                    buts_home2.ToString();
                                scores_demie[i][(int)lecteur["match"] - 1].Text =
                                    buts_away2.ToString();

                                scores_demie[i][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                                scores_demie[i + 1][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                                // Same coloring rule with rows swapped: the upper row (away team)
                                // turns red when home scores more, and otherwise the lower (home)
                                // row turns red.
                                if (buts_home2 > buts_away2)
                                {
                                    scores_demie[i][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                                else
                                {
                                    scores_demie[i + 1][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                            }
                            // Both cells of the game carry the match id that playoffs_MouseDown
                            // reads.
                            scores_demie[i][(int)lecteur["match"] - 1].Tag = m2.match_id;
                            scores_demie[i + 1][(int)lecteur["match"] - 1].Tag = m2.match_id;

                            scores_demie[i][(int)lecteur["match"] - 1].MouseDown += playoffs_MouseDown;
                            scores_demie[i + 1][(int)lecteur["match"] - 1].MouseDown += playoffs_MouseDown;
                        }
                        else
                        {
                            // The final has a single series, so its rows always start at 0.
                            i = 0;
                            // As in the semifinals, game 1 of the final decides the row order and
                            // loads the two final logos. A logo that fails to load is hidden.
                            if ((int)lecteur["match"] == 1)
                            {
                                try
                                {
                                    image_dom.Source = (ImageSource)Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(eqHome_.abrev_logo));
                                    image_dom.Tag = eqHome_.IdEquipe;
                                    image_dom.MouseDown += _cl._clicImageEquipe;
                                    image_dom.Visibility = Utils.GetVisibilityFromBool(true);
                                }
                                catch
                                {
                                    image_dom.Visibility = Utils.GetVisibilityFromBool(false);
                                }
                                try
                                {
                                    image_away.Tag = eqAway_.IdEquipe;
                                    image_away.MouseDown += _cl._clicImageEquipe;

                                    image_away.Source = (ImageSource)Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(eqAway_.abrev_logo));
                                    image_away.Visibility = Utils.GetVisibilityFromBool(true);
                                }
                                catch
                                {
                                    image_away.Visibility = Utils.GetVisibilityFromBool(false);
                                }

                                // The home team of final game 1 takes row 0 and the away team
                                // takes row 1.
                                equipes_finale[i].Inlines.Clear();
                                equipes_finale[i].Tag = eqHome_.IdEquipe;
                                equipes_finale[i].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[]{"abcdef"},
                                    new string[]{eqHome_.NomCourtEquipe},
                                    new System.Windows.RoutedEventHandler[]{_cl._clicequipeRouted}, eqHome_.IdEquipe));
                                i += 1;
                                equipes_finale[i].Inlines.Clear();
                                equipes_finale[i].Tag = eqAway_.IdEquipe;
                                equipes_finale[i].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[]{"abcdef"},
                                    new string[]{eqAway_.NomCourtEquipe},
                                    new System.Windows.RoutedEventHandler[]{_cl._clicequipeRouted}, eqAway_.IdEquipe));
                                i += 1;
                            }
                            i = 0;
                            // Uses the same row check as the semifinals. It depends on game 1
                            // having already tagged row 0, otherwise unboxing the null Tag throws.
                            if ((int)equipes_finale[i].Tag == m2.equipeHome)
                            {
                                scores_finale[i][(int)lecteur["match"] - 1].Text =
                                    buts_home2.ToString();
                                scores_finale[i + 1][(int)lecteur["match"] - 1].Text =
                                    buts_away2.ToString();

                                scores_finale[i][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                                scores_finale[i + 1][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                                // Green for both cells, then red for the loser. A tie marks the
                                // home team's cell red.
                                if (buts_home2 > buts_away2)
                                {
                                    scores_finale[i + 1][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                                else
                                {
                                    scores_finale[i][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                            }
                            else
                            {
                                scores_finale[i + 1][(int)lecteur["match"] - 1].Text =
                                    buts_home2.ToString();
                                scores_finale[i][(int)lecteur["match"] - 1].Text =
                                    buts_away2.ToString();

                                scores_finale[i][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                                scores_finale[i + 1][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                                if (buts_home2 > buts_away2)
                                {
                                    scores_finale[i][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                                else
                                {
                                    scores_finale[i + 1][(int)lecteur["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                            }

                            // Tags both final cells with the match id for the click handler.
                            scores_finale[i][(int)lecteur["match"] - 1].Tag =
                                    m2.match_id;
                            scores_finale[i + 1][(int)lecteur["match"] - 1].Tag = m2.match_id;

                            scores_finale[i][(int)lecteur["match"] - 1].MouseDown += playoffs_MouseDown;
                            scores_finale[i + 1][(int)lecteur["match"] - 1].MouseDown += playoffs_MouseDown;

                        }
                    }


                }

                lecteur.Dispose();
                query2.Dispose();

                // Runs only after every result is written: series length hides columns first, then
                // equal-text games are hidden.
                CacherScore();
                CacherMatchs();
                cnx.Close();
            }
            catch (Exception ex)
            {
                // Logs the failure. Rows already drawn stay on screen.
                Monitoring.Exception("Probleme pour remplir les playoffs à 8,", ex);
            }
        }
        /// <summary>
        /// Opens stats for the clicked game. The sender is a score cell whose Tag was set to the
        /// match id in Remplir.
        /// </summary>
        void playoffs_MouseDown(Object sender, MouseButtonEventArgs e)
        {
            var tb = (TextBlock) sender;
            
            try
            {
                // The match id is stored in a static field before the stats handler is called with
                // null arguments.
                frmSaisiesBoutons.Matchi = (int)tb.Tag;
                _cl._clicstats(null, null);
            }
            catch
            {
                // If the Tag cannot be unboxed or the stats handler throws, the stored match id is
                // reset to 0.
                frmSaisiesBoutons.Matchi = 0;
            }
            

        }
        /// <summary>
        /// Hides the whole final section only when the round reached is 0. Any other value changes
        /// nothing.
        /// </summary>
        public void Cacher(int avancement)
        {

            if (avancement == 0) { CacherFinale(); }
         
        }
        /// <summary>
        /// Hides the final label, both team rows, all their score cells and both final logos.
        /// </summary>
        public void CacherFinale()
        {
            textBlock_finale.Visibility = Utils.GetVisibilityFromBool(false);
            for (var i = 0; i < equipes_finale.Length; i++)
            {
                equipes_finale[i].Visibility = Utils.GetVisibilityFromBool(false);
                for (var j = 0; j < scores_finale[i].Length; j++)
                {
                    scores_finale[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                }
            }
            image_dom.Visibility = Utils.GetVisibilityFromBool(false);
            image_away.Visibility = Utils.GetVisibilityFromBool(false);
        }
        /// <summary>
        /// Hides game columns past the number of games allowed in a series. The semifinal and final
        /// can use different limits.
        /// </summary>
        public void CacherScore()
        {
            int plm = _cl._championnats.regles.playoff_match;
            for (var i = 0; i < equipes_demie.Length; i++)
            {
                for (var j = 0; j < scores_demie[i].Length; j++)
                {
                    // Column j holds game j+1. For example, a limit of 3 hides columns 3 and 4,
                    // the cells for games 4 and 5.
                    if (j + 1 > plm)
                    {
                        scores_demie[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }
            // The final's game limit comes from a separate rule.
            plm = _cl._championnats.regles.playoff_finale;
            for (var i = 0; i < equipes_finale.Length; i++)
            {
                for (var j = 0; j < scores_finale[i].Length; j++)
                {
                    if (j + 1 > plm)
                    {
                        scores_finale[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }
        }

        /// <summary>
        /// Hides any game whose two cells hold identical text, row by row within each pair. That
        /// covers a tie such as 2 against 2, and cells that Remplir never wrote are compared using
        /// the text they already had.
        /// </summary>
        public  void CacherMatchs()
        {
            for (var i = 0; i < equipes_demie.Length; i += 2)
            {
                for (var j = 0; j < scores_demie[i].Length; j++)
                {
                    // The outer loop steps by 2, so i is always the upper row of a series and i+1
                    // its partner.
                    if (scores_demie[i][j].Text == scores_demie[i + 1][j].Text)
                    {
                        scores_demie[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                        scores_demie[i + 1][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }

            // With two final rows and a step of 2, this loop runs once, for rows 0 and 1.
            for (var i = 0; i < equipes_finale.Length; i += 2)
            {
                for (var j = 0; j < scores_finale[i].Length; j++)
                {
                    if (scores_finale[i][j].Text == scores_finale[i + 1][j].Text)
                    {
                        scores_finale[i][j].Visibility = Utils.GetVisibilityFromBool(false); 
                        scores_finale[i + 1][j].Visibility = Utils.GetVisibilityFromBool(false); 

                    }
                }
            }
        }
    }
}
