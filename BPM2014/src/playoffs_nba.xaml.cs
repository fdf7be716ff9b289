/*
 * Shows one conference's playoff bracket for a league in the season year given by
 * Calculs.GetAnneeDebut: four first-round pairings, two second-round pairings and one final, each
 * drawn as two team rows with up to seven game-score columns. The constructor maps the XAML text
 * blocks into per-round arrays, sets the localized round headings and calls Remplir. Remplir reads
 * the playoff correspondence table from the SQL Server Compact database. It first counts rows to
 * find how far the playoffs have gone and hides unreached rounds through Cacher, then writes team
 * links, scores and colors game by game, and finally calls CacherMatchs to hide columns whose two
 * rows show the same text. Clicking a score cell stores its match id and invokes the league's
 * stats callback.
 */
using BPM2014.SVC;
using BPM2014.SVC.Equipes;
using WELVIVO;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Equipes;
using MemoireLangue;
using System;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using Transverse.Helper;
namespace BPM2014
{
    /// <summary>
    /// Interaction logic for playoffs_NBA.xaml
    /// </summary>
    public partial class playoffs_NBA : UserControl 
    {
        /// <summary>
        /// First-round team cells: entries 2k and 2k+1 hold the two teams of pairing idm = k+1.
        /// Each Tag holds the team id, which later games use to place scores in the right row.
        /// </summary>
        TextBlock[] equipes_quart;
        /// <summary>
        /// First-round score cells, one row per entry of equipes_quart with the same index, and
        /// seven columns where column j holds game j+1 of that series.
        /// </summary>
        TextBlock[][] scores_quart;
            /// <summary>
            /// Second-round team cells, laid out like equipes_quart but for two pairings.
            /// </summary>
            TextBlock[] equipes_demie;
        /// <summary>
        /// Second-round score cells, row i aligned with equipes_demie[i].
        /// </summary>
        TextBlock[][] scores_demie;
        /// <summary>
        /// Final team cells: index 0 is the home team of game 1 and index 1 is its opponent.
        /// </summary>
        TextBlock[] equipes_finale;
        /// <summary>
        /// Final score cells, row i aligned with equipes_finale[i].
        /// </summary>
        TextBlock[][] scores_finale;
        /// <summary>
        /// League calendar that supplies the championship id used in every query and the handlers
        /// for team links, logos and the stats callback.
        /// </summary>
        calendrier_ligue _cl;
        /// <summary>
        /// Conference number; it filters every query and is appended to the resource keys of the
        /// round headings.
        /// </summary>
        int _conference;
        public playoffs_NBA(calendrier_ligue cl, int conference)
        {
            _cl = cl;
            _conference = conference;
            // Must run before the arrays below are built, because the named text blocks they
            // collect are created here.
            InitializeComponent();
            
            // The position of a cell in each array, not its name, decides which team row and game
            // column it is. In every score row the last two cells come from a separate numbered
            // range from the first five.
            equipes_quart = new TextBlock[] { textBlock1, textBlock2, textBlock3, textBlock4, textBlock5, textBlock6, textBlock7, textBlock8 };
            scores_quart = new TextBlock[8][];
            scores_quart[0] = new TextBlock[] { textBlock13, textBlock14, textBlock15, textBlock16, textBlock17, textBlock97, textBlock98 };
            scores_quart[1] = new TextBlock[] { textBlock18, textBlock19, textBlock20, textBlock21, textBlock22, textBlock99, textBlock100 };
            scores_quart[2] = new TextBlock[] { textBlock23, textBlock24, textBlock25, textBlock26, textBlock27, textBlock101, textBlock102 };
            scores_quart[3] = new TextBlock[] { textBlock28, textBlock29, textBlock30, textBlock31, textBlock32, textBlock103, textBlock104 };
            scores_quart[4] = new TextBlock[] { textBlock33, textBlock34, textBlock35, textBlock36, textBlock37, textBlock105, textBlock106 };
            scores_quart[5] = new TextBlock[] { textBlock38, textBlock39, textBlock40, textBlock41, textBlock42, textBlock107, textBlock108 };
            scores_quart[6] = new TextBlock[] { textBlock43, textBlock44, textBlock45, textBlock46, textBlock47, textBlock109, textBlock110 };
            scores_quart[7] = new TextBlock[] { textBlock48, textBlock49, textBlock50, textBlock51, textBlock52, textBlock111, textBlock112 };

            equipes_demie = new TextBlock[] { textBlock9, textBlock10, textBlock11, textBlock12 };
            scores_demie = new TextBlock[4][];
            scores_demie[0] = new TextBlock[] { textBlock53, textBlock54, textBlock55, textBlock56, textBlock57, textBlock93, textBlock94 };
            scores_demie[1] = new TextBlock[] { textBlock58, textBlock59, textBlock60, textBlock61, textBlock62, textBlock95, textBlock96 };
            scores_demie[2] = new TextBlock[] { textBlock63, textBlock64, textBlock65, textBlock66, textBlock67, textBlock89, textBlock90 };
            scores_demie[3] = new TextBlock[] { textBlock68, textBlock69, textBlock70, textBlock71, textBlock72, textBlock91, textBlock92 };

            equipes_finale = new TextBlock[] { textBlock73, textBlock74 };
            scores_finale = new TextBlock[2][];
            scores_finale[0] = new TextBlock[] { textBlock75, textBlock76, textBlock77, textBlock78, textBlock79, textBlock85, textBlock86 };
            scores_finale[1] = new TextBlock[] { textBlock80, textBlock81, textBlock82, textBlock83, textBlock84, textBlock87, textBlock88 };



            // The resource key is built from the conference, so conference 1 reads "QUART_NBA_1",
            // and the same pattern holds for the two headings below.
            textBlock_quart.Text = MemoireLangue.Langue.GetStringFromResources("QUART_NBA_" + _conference) + " :";
            textBlock_demie.Text = MemoireLangue.Langue.GetStringFromResources("DEMI_NBA_" + _conference) + " :";
            textBlock_finale.Text = MemoireLangue.Langue.GetStringFromResources("FINALE_NBA_" + _conference) + " :";
            

            // Remplir indexes every array built above, so it has to run after all of them exist.
            Remplir();
        }

        /// <summary>
        /// Reads all correspondence rows of this championship, conference and season, turns each
        /// row into a calendar match with its two teams and score, and writes them into the cells
        /// of the round given by tour. Team cells are written from game 1 of each series, and later
        /// games use the team id stored there to decide which row receives which score.
        /// </summary>
        public void Remplir()
        {
            try
            {
                SqlCeConnection connection = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connection.Open();
                SqlCeCommand cmd;
                // avancement is the number of rounds reached. It stays 3 if any final (tour 3) row
                // exists. Otherwise it becomes 2 if any second-round row exists, and 1 if neither
                // exists.
                int avancement = 3;
                cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_playoff_correspondance WHERE id_championnat=@id_championnat AND conference=@conference AND tour=3 AND annee=@annee", connection);
                cmd.Parameters.AddWithValue("@id_championnat", _cl._championnats.id);
                cmd.Parameters.AddWithValue("@conference", _conference);
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                // ExecuteScalar returns the COUNT(*) as a boxed number, and Convert.ToInt32 turns
                // it into an int whatever the boxed numeric type.
                int nb =Convert.ToInt32( cmd.ExecuteScalar());
                if (nb == 0)
                {
                    avancement--;
                    cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_playoff_correspondance WHERE id_championnat=@id_championnat AND tour=2 AND conference=@conference AND annee=@annee", connection);
                    cmd.Parameters.AddWithValue("@id_championnat", _cl._championnats.id);
                    cmd.Parameters.AddWithValue("@conference", _conference);
                    cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                    nb = Convert.ToInt32(cmd.ExecuteScalar());
                    if (nb == 0)
                    {
                        avancement--;
                    }
                }
                cmd.Dispose();
                // Rounds are hidden before the fill. avancement comes from the same table, so a
                // hidden round has no rows to fill it, and the final's logos are made visible only
                // when final rows exist.
                Cacher(avancement);

                // Sorting by tour, then match, brings game 1 of every pairing before its games 2
                // to 7. That way the team cells and their Tag are set before any later game is
                // compared against them.
                cmd = new SqlCeCommand("SELECT match_id, tour,idm, match FROM DYN_playoff_correspondance WHERE id_championnat=@id_championnat AND conference=@conference AND annee=@annee ORDER BY tour ASC, match ASC", connection);
                cmd.Parameters.AddWithValue("@id_championnat", _cl._championnats.id);
                cmd.Parameters.AddWithValue("@conference", _conference);
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                SqlCeDataReader dr = cmd.ExecuteReader();
                // Each index is recomputed from idm on every row. They only name the top row of
                // the current pairing and are not running counters.
                int idquart = 0;
                int iddemie = 0;
                int idfinale = 0;
                
                while(dr.Read())
                {
                    int tour = Convert.ToInt32(dr["tour"]);
                    // A direct unboxing cast, so match_id must come back as a 32-bit integer; any
                    // other type throws and ends the fill through the outer catch.
                    int match_id = (int)dr["match_id"];
                    CalendrierMatch match = Calendrier_SVC.RechercherMatchFromId(match_id);
                    // A row whose match cannot be found is skipped. If it was game 1, that
                    // pairing's team cells get no team id in Tag.
                    if (match == null) continue;
                    Equipe dom = Equipes_SVC.RechercherEquipeParId(match.equipeHome, false);
                    Equipe ext = Equipes_SVC.RechercherEquipeParId(match.equipeAway, false);

                    // Index 0 is the home team's score and index 1 the away team's, matching
                    // equipeHome and equipeAway of the match.
                    int[] res = Calendrier_SVC.RechercherResultatMatch(match_id);
                    int scoreHome = res[0];
                    int scoreAway = res[1];

                    if (tour == 1)
                    {
                        // idm is the pairing number within the round. 2 * idm - 2 gives its top
                        // row, so idm 3 uses rows 4 and 5.
                        idquart = 2 * (int)dr["idm"] - 2;
                        
                        // Only game 1 writes the team cells. Its home team takes the top row and
                        // its away team the row below, and each Tag keeps the team id.
                        if(Convert.ToInt32(dr["match"])==1)
                        {
                            equipes_quart[idquart].Inlines.Clear();
                            equipes_quart[idquart].Tag = dom.IdEquipe;
                            // The team's short name becomes a hyperlink routed to
                            // _cl._clicequipeRouted, carrying the team id.
                            equipes_quart[idquart].Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdef", new[] { "abcdef" }, new[] { dom.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, dom.IdEquipe));
                            idquart++;
                            equipes_quart[idquart].Inlines.Clear();
                            equipes_quart[idquart].Tag = ext.IdEquipe;
                            equipes_quart[idquart].Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdef", new[] { "abcdef" }, new[] { ext.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, ext.IdEquipe));
                            idquart++;
                        }
                        // Reset, because the two increments above moved idquart past the pairing.
                        idquart = 2 * (int)dr["idm"] - 2;
                        // The home side changes from game to game, so the home team is compared
                        // with the top row's team id. For example, if the top row holds team 12
                        // and game 3 is hosted by team 40 and ends 101–95, then 101 goes to the
                        // bottom row and 95 to the top. A null Tag makes this unboxing throw.
                        if ((int)equipes_quart[idquart].Tag == match.equipeHome)
                        {
                            scores_quart[idquart][Convert.ToInt32(dr["match"])-1].Text = scoreHome.ToString();
                            scores_quart[idquart+1][Convert.ToInt32(dr["match"]) - 1].Text = scoreAway.ToString();
                            // Both cells start green and the lower score then turns red. With
                            // equal scores, neither is greater, so the home team's cell is the one
                            // turned red.
                            scores_quart[idquart][Convert.ToInt32(dr["match"]) - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            scores_quart[idquart + 1][Convert.ToInt32(dr["match"]) - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            if (scoreHome > scoreAway)
                                scores_quart[idquart + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                            else
                                scores_quart[idquart][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                        }
                        else
                        {
                            // Mirror of the branch above: the home team sits in the bottom row, so
                            // its score and its red color go to idquart + 1.
                            scores_quart[idquart + 1][Convert.ToInt32(dr["match"]) - 1].Text = scoreHome.ToString();
                            scores_quart[idquart][Convert.ToInt32(dr["match"]) - 1].Text = scoreAway.ToString();
                            scores_quart[idquart][Convert.ToInt32(dr["match"]) - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            scores_quart[idquart + 1][Convert.ToInt32(dr["match"]) - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            if (scoreHome > scoreAway)
                                scores_quart[idquart][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                            else
                                scores_quart[idquart + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                        }
                        // Both cells of the game carry its match id for playoffs_NBA_MouseDown,
                        // and each gets that handler attached.
                        scores_quart[idquart][Convert.ToInt32(dr["match"]) - 1].Tag = match.match_id;
                        scores_quart[idquart + 1][Convert.ToInt32(dr["match"]) - 1].Tag = match.match_id;
                        scores_quart[idquart][Convert.ToInt32(dr["match"]) - 1].MouseDown += new MouseButtonEventHandler(playoffs_NBA_MouseDown);
                        scores_quart[idquart + 1][Convert.ToInt32(dr["match"]) - 1].MouseDown += new MouseButtonEventHandler(playoffs_NBA_MouseDown);
                    }
                    else if (tour == 2)
                    {
                        // Same mapping as the first round, over four rows: idm 2 uses rows 2 and
                        // 3.
                        iddemie = 2 * (int)dr["idm"] - 2;
                        if (Convert.ToInt32(dr["match"]) == 1)
                        {
                            equipes_demie[iddemie].Inlines.Clear();
                            equipes_demie[iddemie].Tag = dom.IdEquipe;
                            equipes_demie[iddemie].Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdef", new[] { "abcdef" }, new[] { dom.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, dom.IdEquipe));
                            iddemie++;
                            equipes_demie[iddemie].Inlines.Clear();
                            equipes_demie[iddemie].Tag = ext.IdEquipe;
                            equipes_demie[iddemie].Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdef", new[] { "abcdef" }, new[] { ext.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, ext.IdEquipe));
                            iddemie++;
                        }
                        iddemie = 2 * (int)dr["idm"] - 2;
                        // Places scores by comparing the home team with the stored team id,
                        // exactly as in the first round.
                        if ((int)equipes_demie[iddemie].Tag == match.equipeHome)
                        {
                            scores_demie[iddemie][Convert.ToInt32(dr["match"]) - 1].Text = scoreHome.ToString();
                            scores_demie[iddemie + 1][Convert.ToInt32(dr["match"]) - 1].Text = scoreAway.ToString();
                            scores_demie[iddemie][Convert.ToInt32(dr["match"]) - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            scores_demie[iddemie + 1][Convert.ToInt32(dr["match"]) - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            if (scoreHome > scoreAway)
                                scores_demie[iddemie + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                            else
                                scores_demie[iddemie][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                        }
                        else
                        {
                            scores_demie[iddemie + 1][Convert.ToInt32(dr["match"]) - 1].Text = scoreHome.ToString();
                            scores_demie[iddemie][Convert.ToInt32(dr["match"]) - 1].Text = scoreAway.ToString();
                            scores_demie[iddemie][Convert.ToInt32(dr["match"]) - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            scores_demie[iddemie + 1][Convert.ToInt32(dr["match"]) - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            if (scoreHome > scoreAway)
                                scores_demie[iddemie][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                            else
                                scores_demie[iddemie + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                        }
                        scores_demie[iddemie][Convert.ToInt32(dr["match"]) - 1].Tag = match.match_id;
                        scores_demie[iddemie + 1][Convert.ToInt32(dr["match"]) - 1].Tag = match.match_id;
                        scores_demie[iddemie][Convert.ToInt32(dr["match"]) - 1].MouseDown += new MouseButtonEventHandler(playoffs_NBA_MouseDown);
                        scores_demie[iddemie + 1][Convert.ToInt32(dr["match"]) - 1].MouseDown += new MouseButtonEventHandler(playoffs_NBA_MouseDown);
                    }
                    else
                    {
                        // The final has a single pairing, so its rows are always 0 and 1. Any tour
                        // value other than 1 or 2 is drawn here.
                        idfinale = 0;
                        if (Convert.ToInt32(dr["match"]) == 1)
                        {
                            // Each logo is loaded in its own try, so a failed logo hides only that
                            // image and the team cells are still written.
                            try
                            {
                                image_dom.Source = Transverse.Helper.Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(dom.abrev_logo));
                                image_dom.Tag = dom.IdEquipe;
                                image_dom.MouseDown += _cl._clicImageEquipe;
                                image_dom.Visibility = Utils.GetVisibilityFromBool(true);
                            }
                            catch { image_dom.Visibility = Utils.GetVisibilityFromBool(false); }
                            // Same as for the home logo. Tag and the click handler are set before
                            // the source, so they remain even if loading the source throws.
                            try
                            {
                                image_away.Tag = ext.IdEquipe;
                                image_away.MouseDown += _cl._clicImageEquipe;
                                image_away.Source = Transverse.Helper.Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(ext.abrev_logo));
                                image_away.Visibility = Utils.GetVisibilityFromBool(true);
                            }
                            catch { image_away.Visibility = Utils.GetVisibilityFromBool(false); }
                            
                            // Team cells of the final are written like those of earlier rounds:
                            // game 1's home team on top.
                            equipes_finale[idfinale].Inlines.Clear();
                            equipes_finale[idfinale].Tag = dom.IdEquipe;
                            equipes_finale[idfinale].Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdef", new[] { "abcdef" }, new[] { dom.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, dom.IdEquipe));
                            idfinale++;
                            equipes_finale[idfinale].Inlines.Clear();
                            equipes_finale[idfinale].Tag = ext.IdEquipe;
                            equipes_finale[idfinale].Inlines.Add(Transverse.Helper.Utils.GetXamlHyperlink("abcdef", new[] { "abcdef" }, new[] { ext.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted }, ext.IdEquipe));
                            idfinale++;
                        }
                        idfinale = 0;
                        // Row placement and red/green coloring follow the same rules as in the
                        // earlier rounds, including red for the home team on equal scores.
                        if ((int)equipes_finale[idfinale].Tag == match.equipeHome)
                        {
                            scores_finale[idfinale][Convert.ToInt32(dr["match"]) - 1].Text = scoreHome.ToString();
                            scores_finale[idfinale + 1][Convert.ToInt32(dr["match"]) - 1].Text = scoreAway.ToString();
                            scores_finale[idfinale][Convert.ToInt32(dr["match"]) - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            scores_finale[idfinale + 1][Convert.ToInt32(dr["match"]) - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            if (scoreHome > scoreAway)
                                scores_finale[idfinale + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                            else
                                scores_finale[idfinale][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                        }
                        else
                        {
                            scores_finale[idfinale + 1][Convert.ToInt32(dr["match"]) - 1].Text = scoreHome.ToString();
                            scores_finale[idfinale][Convert.ToInt32(dr["match"]) - 1].Text = scoreAway.ToString();
                            scores_finale[idfinale][Convert.ToInt32(dr["match"]) - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            scores_finale[idfinale + 1][Convert.ToInt32(dr["match"]) - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            if (scoreHome > scoreAway)
                                scores_finale[idfinale][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                            else
                                scores_finale[idfinale + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                        }
                        // Tags and click handlers for the final's score cells, as in the earlier
                        // rounds.
                        scores_finale[idfinale][Convert.ToInt32(dr["match"]) - 1].Tag = match.match_id;
                        scores_finale[idfinale + 1][Convert.ToInt32(dr["match"]) - 1].Tag = match.match_id;
                        scores_finale[idfinale][Convert.ToInt32(dr["match"]) - 1].MouseDown += new MouseButtonEventHandler(playoffs_NBA_MouseDown);
                        scores_finale[idfinale + 1][Convert.ToInt32(dr["match"]) - 1].MouseDown += new MouseButtonEventHandler(playoffs_NBA_MouseDown);
                        
                    }
                }
                
                // Disposing of the reader before CacherMatchs runs: that method must see every
                // score already written, since it compares the final text of both rows.
                dr.Dispose();
                cmd.Dispose();
                CacherMatchs();
                connection.Close();
            }
            catch (Exception ex)
            {
                // Any exception, from the database, a cast or an index, is logged here. Cells
                // written before the failure stay as they are.
                Monitoring.Exception("Probleme pour remplir les playoffs NBA,", ex);
            }
        }

        /// <summary>
        /// Opens statistics for the game whose score cell was clicked; only score cells filled by
        /// Remplir have this handler.
        /// </summary>
        private void playoffs_NBA_MouseDown(Object sender, MouseButtonEventArgs e)
        {
            TextBlock tb = (TextBlock)sender;
            try
            {

                // Tag holds the match id set in Remplir, and Matchi is assigned before
                // _cl._clicstats is invoked with null sender and arguments. If the cast or the
                // invocation throws, Matchi is set back to 0.
                frmSaisiesBoutons.Matchi = (int)tb.Tag;
                _cl._clicstats.Invoke(null, null);
            }
            catch { frmSaisiesBoutons.Matchi = 0; }
        }

        /// <summary>
        /// Hides every game column in which the two team rows of a pairing show the same text.
        /// Besides equal scores, this covers columns neither row was written to when both cells
        /// start with the same text.
        /// </summary>
        public void CacherMatchs()
        {
            // i steps by two so that i and i + 1 are the two teams of one pairing: rows 0/1, 2/3,
            // 4/5 and 6/7.
            for (int i = 0; i < equipes_quart.Length; i+=2)
            {
                for (int j = 0; j < scores_quart[i].Length; j++)
                {
                    // For example, 104 and 98 stay visible, while 100 and 100 are both hidden.
                    if(scores_quart[i][j].Text == scores_quart[i+1][j].Text)
                    {
                        scores_quart[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                        scores_quart[i + 1][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }
            // Same pairwise check for the two second-round pairings, rows 0/1 and 2/3.
            for (int i = 0; i < equipes_demie.Length; i += 2)
            {
                for (int j = 0; j < scores_demie[i].Length; j++)
                {
                    if (scores_demie[i][j].Text == scores_demie[i + 1][j].Text)
                    {
                        scores_demie[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                        scores_demie[i + 1][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }
            // Same check for the final's single pair of rows.
            for (int i = 0; i < equipes_finale.Length; i += 2)
            {
                for (int j = 0; j < scores_finale[i].Length; j++)
                {
                    if (scores_finale[i][j].Text == scores_finale[i + 1][j].Text)
                    {
                        scores_finale[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                        scores_finale[i + 1][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }
        }

        /// <summary>
        /// Hides rounds not reached: with avancement 2 only the final, with 1 the second round and
        /// the final, and with 3 neither.
        /// </summary>
        public void Cacher(int avancement)
        {
            if (avancement == 2)
            {
                CacherFinale();
            }
            else if (avancement == 1)
            {
                CacherDemie();
                CacherFinale();
            }
            // Called for every value of avancement, after any round hiding.
            CacherScore();
        }

        /// <summary>
        /// Hides the final's heading, team cells, every score cell and both logos.
        /// </summary>
        public void CacherFinale()
        {
            textBlock_finale.Visibility = Utils.GetVisibilityFromBool(false);
            for (int i = 0; i < equipes_finale.Length; i++)
            {
                equipes_finale[i].Visibility = Utils.GetVisibilityFromBool(false);
                for (int j = 0; j < scores_finale[i].Length; j++)
                {
                    scores_finale[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                }
            }
            image_dom.Visibility = Utils.GetVisibilityFromBool(false);
            image_away.Visibility = Utils.GetVisibilityFromBool(false);
        }

        /// <summary>
        /// Hides the second round's team and score cells. Unlike CacherFinale, it leaves that
        /// round's heading, textBlock_demie, as it is.
        /// </summary>
        public void CacherDemie()
        {
            for (int i = 0; i < equipes_demie.Length; i++)
            {
                equipes_demie[i].Visibility = Utils.GetVisibilityFromBool(false);
                for (int j = 0; j < scores_demie[i].Length; j++)
                {
                    scores_demie[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                }
            }
        }
        /// <summary>
        /// Hides, in every round, the score columns whose game number is above nbMax.
        /// </summary>
        public void CacherScore()
        {
            // nbMax is 2 * 4 - 1 = 7. A column j is hidden when j + 1 > 7, that is, when its game
            // number is 8 or more.
            int nbMax = 2 * 4 - 1;
            for (int i = 0; i < equipes_quart.Length; i++)
            {
                for (int j = 0; j < scores_quart[i].Length; j++)
                {
                    if (j + 1 > nbMax)
                    {
                        scores_quart[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }
            for (int i = 0; i < equipes_demie.Length; i++)
            {
                for (int j = 0; j < scores_demie[i].Length; j++)
                {
                    if (j + 1 > nbMax)
                    {
                        scores_demie[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }
            // The limit is set again for the final, with the same value 7.
            nbMax = 2 * 4 - 1;
            for (int i = 0; i < equipes_finale.Length; i++)
            {
                for (int j = 0; j < scores_finale[i].Length; j++)
                {
                    if (j + 1 > nbMax)
                    {
                        scores_finale[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }
        }
    }
}
