/*
 * Shows an eight-team playoff bracket with quarter-finals, semi-finals and a final for the
 * championship held by the calendrier_ligue passed in. The constructor groups the designer
 * TextBlocks into per-round arrays of team rows and score cells, sets the round headings, then
 * calls Remplir. Remplir reads this championship's rows for the year from Calculs.GetAnneeDebut()
 * in DYN_playoff_correspondance, a SQL Server Compact table, hides the rounds not yet reached
 * through Cacher, then fills team hyperlinks and per-game scores, and last hides equal-text game
 * columns through CacherMatchs. Clicking a filled score cell stores its match id in
 * frmSaisiesBoutons.Matchi and calls the stats handler of the calendrier_ligue.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using WELVIVO;
using Transverse;
using Transverse.Helper;

using System.Data;
using System.Data.SqlServerCe;

namespace BPM2014
{
    public partial class playoffs_8 : UserControl
    {

        /// <summary>
        /// Quarter-final team rows, two per series: entries 2k and 2k+1 hold series k+1, and each
        /// row's Tag gets the team id when game 1 of that series is read.
        /// </summary>
        TextBlock[] equipes_quart;
        /// <summary>
        /// Quarter-final score cells indexed [team row][game - 1]. The first index matches
        /// equipes_quart, and the second holds up to five games of the series.
        /// </summary>
        TextBlock[][] scores_quart;

        /// <summary>
        /// Semi-final team rows, paired like equipes_quart: rows 0-1 hold the first series and rows
        /// 2-3 the second.
        /// </summary>
        TextBlock[] equipes_demie;
        /// <summary>
        /// Semi-final score cells indexed [team row][game - 1], with the same layout as
        /// scores_quart.
        /// </summary>
        TextBlock[][] scores_demie;

        /// <summary>
        /// Final team rows: row 0 and row 1 are the two finalists.
        /// </summary>
        TextBlock[] equipes_finale;
        /// <summary>
        /// Final score cells indexed [finalist row][game - 1].
        /// </summary>
        TextBlock[][] scores_finale;

        /// <summary>
        /// Supplies the championship id and playoff rules, and the handlers that team links, logos
        /// and score cells forward their clicks to.
        /// </summary>
        calendrier_ligue _cl;
        public playoffs_8(calendrier_ligue cl)
        {
            _cl = cl;
            InitializeComponent();

            // The order of these arrays maps bracket positions to designer controls. Each score
            // array needs one entry per team row, because CacherScore and CacherMatchs walk score
            // rows using the team-row count.
            equipes_quart = new TextBlock[]{textBlock1,textBlock2,textBlock3,textBlock4,textBlock5,textBlock6,textBlock7,textBlock8};
            scores_quart = new TextBlock[][] 
                { 
                    new TextBlock[]{textBlock13,textBlock14,textBlock15,textBlock16,textBlock17},
                    new TextBlock[]{textBlock18,textBlock19,textBlock20,textBlock21,textBlock22},
                    new TextBlock[]{textBlock23,textBlock24,textBlock25,textBlock26,textBlock27},
                    new TextBlock[]{textBlock28,textBlock29,textBlock30,textBlock31,textBlock32},
                    new TextBlock[]{textBlock33,textBlock34,textBlock35,textBlock36,textBlock37},
                    new TextBlock[]{textBlock38,textBlock39,textBlock40,textBlock41,textBlock42},
                    new TextBlock[]{textBlock43,textBlock44,textBlock45,textBlock46,textBlock47},
                    new TextBlock[]{textBlock48,textBlock49,textBlock50,textBlock51,textBlock52}
                };

            equipes_demie = new TextBlock[]{textBlock9,textBlock10,textBlock11,textBlock12};
            scores_demie = new TextBlock[][] 
                { 
                    new TextBlock[]{textBlock53,textBlock54,textBlock55,textBlock56,textBlock57},
                    new TextBlock[]{textBlock58,textBlock59,textBlock60,textBlock61,textBlock62},
                    new TextBlock[]{textBlock63,textBlock64,textBlock65,textBlock66,textBlock67},
                    new TextBlock[]{textBlock68,textBlock69,textBlock70,textBlock71,textBlock72}
                };

            equipes_finale = new TextBlock[]{textBlock73,textBlock74};
            scores_finale = new TextBlock[][] 
                { 
                    new TextBlock[]{textBlock75,textBlock76,textBlock77,textBlock78,textBlock79},
                    new TextBlock[]{textBlock80,textBlock81,textBlock82,textBlock83,textBlock84}
                };

            // Headings come from the language resources with " :" appended.
            textBlock_quart.Text = MemoireLangue.Langue.GetStringFromResources("PLAYOFF_QUART") + " :";
            textBlock_demie.Text = MemoireLangue.Langue.GetStringFromResources("PLAYOFF_DEMI") + " :";
            textBlock_finale.Text = MemoireLangue.Langue.GetStringFromResources("PLAYOFF_FINALE") + " :";
            
            // Filling runs during construction, so the arrays above must already be built.
            Remplir();
        }

        /// <summary>
        /// Fills the bracket over one open connection. Any exception from the queries, the service
        /// lookups or a cast of an unset Tag is logged through Monitoring.Exception, and filling
        /// stops there with the cells already written kept as they are.
        /// </summary>
        public void Remplir()
        {
            try
            {
                SqlCeConnection cnn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cnn.Open();
                
                // avancement is the furthest round that has rows: 3 when tour 3 rows exist,
                // otherwise 2 when tour 2 rows exist, otherwise 1. E.g. no tour 3 rows and some
                // tour 2 rows gives 3 - 1 = 2, which hides only the final.
                int avancement = 3;
                SqlCeCommand dbcmd_test = new SqlCeCommand("SELECT COUNT(*) FROM DYN_playoff_correspondance WHERE id_championnat=@id AND tour=3 AND annee=@annee", cnn);
                dbcmd_test.Parameters.AddWithValue("@id", _cl._championnats.id);
                dbcmd_test.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                int res = Convert.ToInt32(dbcmd_test.ExecuteScalar());
                if (res == 0)
                {
                    avancement--;
                    dbcmd_test = new SqlCeCommand("SELECT COUNT(*) FROM DYN_playoff_correspondance WHERE id_championnat=@id AND tour=2 AND annee=@annee", cnn);
                    dbcmd_test.Parameters.AddWithValue("@id", _cl._championnats.id);
                    dbcmd_test.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                    res = Convert.ToInt32(dbcmd_test.ExecuteScalar());
                    if (res == 0)
                    {
                        avancement--;
                    }
                }
                dbcmd_test.Dispose();

                // Rounds are hidden from the row counts alone, before any score is written; later
                // filling never makes them visible again.
                Cacher(avancement);

                // Sorting by tour, then by match, puts game 1 of each series ahead of its later
                // games. Game 1 writes the team Tags that every later game of the series compares
                // against, so this order matters.
                SqlCeCommand requete = new SqlCeCommand("SELECT match_id, tour,idm, match FROM DYN_playoff_correspondance WHERE id_championnat=@id AND annee=@annee ORDER BY tour ASC, match ASC", cnn);
                requete.Parameters.AddWithValue("@id", _cl._championnats.id);
                requete.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                IDataReader reader = requete.ExecuteReader();
                // Row positions in the quarter, semi and final arrays; each is recomputed from the
                // row's idm before use.
                int index = 0;
                int index_2 = 0;
                int index_3 = 0;
                while (reader.Read())
                {
                    int tour = Convert.ToInt32(reader["tour"]);
                    int matchID = (int)reader["match_id"];
                    // A correspondance row whose match id is not found is skipped, and its cells
                    // keep their current text.
                    var match = BPM2014.SVC.Calendrier_SVC.RechercherMatchFromId(matchID);
                    if (match != null)
                    {
                        var equipeHome = BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(match.equipeHome, false);
                        var equipeAway = BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(match.equipeAway, false);
                        // res2[0] is the home score and res2[1] the away score.
                        int[] res2 = BPM2014.SVC.Calendrier_SVC.RechercherResultatMatch(matchID);
                        int scoreHome = res2[0];
                        int scoreAway = res2[1];
                        if (tour == 1)
                        {
                            // idm is the series number within the round. idm 1 maps to rows 0 and
                            // 1, and idm 4 maps to rows 6 and 7 (2 * 4 - 2 = 6).
                            index = (2 * (int)reader["idm"] - 2);
                            // Only game 1 writes the team names, home team on the upper row and
                            // away team on the lower one. The rows then stay fixed for the whole
                            // series, even when later games swap which side hosts.
                            if ((int)reader["match"] == 1)
                            {
                                equipes_quart[index].Inlines.Clear();
                                equipes_quart[index].Tag = equipeHome.IdEquipe;
                                equipes_quart[index].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" },
                                    new string[] { equipeHome.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted },
                                    new int[] { equipeHome.IdEquipe }));
                                index++;
                                equipes_quart[index].Inlines.Clear();
                                equipes_quart[index].Tag = equipeAway.IdEquipe;
                                equipes_quart[index].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" },
                                    new string[] { equipeAway.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted },
                                    new int[] { equipeAway.IdEquipe }));
                                index++;
                            }

                            // Reset, because the name block above moved index forward by two.
                            index = (2 * (int)reader["idm"] - 2);
                            // Compares the upper row's team id with this game's home team, so each
                            // score lands on its own team's row whoever hosts. E.g. the upper row
                            // holds team 12 and game 2 is hosted by the lower team: scoreHome goes
                            // to index + 1 and scoreAway to index.
                            if ((int)equipes_quart[index].Tag == match.equipeHome)
                            {
                                scores_quart[index][(int)reader["match"] - 1].Text = scoreHome.ToString();
                                scores_quart[index + 1][(int)reader["match"] - 1].Text = scoreAway.ToString();

                                // Both cells start green and the loser's cell is turned red. When
                                // the scores are equal, the else branch paints the home team's
                                // cell red.
                                scores_quart[index][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Green);
                                scores_quart[index + 1][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Green);

                                if (scoreHome > scoreAway) { scores_quart[index + 1][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Red); }
                                else { scores_quart[index][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Red); }

                            }
                            else
                            {
                                scores_quart[index + 1][(int)reader["match"] - 1].Text = scoreHome.ToString();
                                scores_quart[index][(int)reader["match"] - 1].Text = scoreAway.ToString();

                                scores_quart[index][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Green);
                                scores_quart[index + 1][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Green);

                                if (scoreHome > scoreAway) { scores_quart[index][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Red); }
                                else { scores_quart[index + 1][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Red); }
                            }
                            // Each cell's Tag holds the match id, which playoffs_MouseDown reads
                            // when the cell is clicked.
                            scores_quart[index][(int)reader["match"] - 1].Tag = match.match_id;
                            scores_quart[index + 1][(int)reader["match"] - 1].Tag = match.match_id;
                            // Only score cells filled here get the click handler; cells never
                            // filled have none.
                            scores_quart[index][(int)reader["match"] - 1].MouseDown += new System.Windows.Input.MouseButtonEventHandler(playoffs_MouseDown);
                            scores_quart[index + 1][(int)reader["match"] - 1].MouseDown += new System.Windows.Input.MouseButtonEventHandler(playoffs_MouseDown);
                        }
                        else if (tour == 2)
                        {
                            // Same mapping as the quarter-finals: idm 1 uses rows 0-1 and idm 2
                            // uses rows 2-3.
                            index_2 = (2 * (int)reader["idm"] - 2);
                            // As in the quarter-finals, game 1 fixes the two team rows and their
                            // Tags for the series.
                            if ((int)reader["match"] == 1)
                            {
                                equipes_demie[index_2].Inlines.Clear();
                                equipes_demie[index_2].Tag = equipeHome.IdEquipe;
                                equipes_demie[index_2].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" },
                                    new string[] { equipeHome.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted },
                                    new int[] { equipeHome.IdEquipe }));
                                index_2++;
                                equipes_demie[index_2].Inlines.Clear();
                                equipes_demie[index_2].Tag = equipeAway.IdEquipe;
                                equipes_demie[index_2].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" },
                                    new string[] { equipeAway.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted },
                                    new int[] { equipeAway.IdEquipe }));
                                index_2++;
                            }

                            index_2 = (2 * (int)reader["idm"] - 2);
                            // The upper row's Tag decides which row gets the home score, as in the
                            // quarter-finals.
                            if ((int)equipes_demie[index_2].Tag == match.equipeHome)
                            {
                                scores_demie[index_2][(int)reader["match"] - 1].Text = scoreHome.ToString();
                                scores_demie[index_2 + 1][(int)reader["match"] - 1].Text = scoreAway.ToString();

                                // Green for both teams, then red for the loser; equal scores paint
                                // the home cell red.
                                scores_demie[index_2][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Green);
                                scores_demie[index_2 + 1][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Green);

                                if (scoreHome > scoreAway) { scores_demie[index_2 + 1][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Red); }
                                else { scores_demie[index_2][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Red); }

                            }
                            else
                            {
                                scores_demie[index_2 + 1][(int)reader["match"] - 1].Text = scoreHome.ToString();
                                scores_demie[index_2][(int)reader["match"] - 1].Text = scoreAway.ToString();

                                scores_demie[index_2][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Green);
                                scores_demie[index_2 + 1][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Green);

                                if (scoreHome > scoreAway) { scores_demie[index_2][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Red); }
                                else { scores_demie[index_2 + 1][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Red); }
                            }
                            // The match id in the Tag and the handler let a click open this game's
                            // stats.
                            scores_demie[index_2][(int)reader["match"] - 1].Tag = match.match_id;
                            scores_demie[index_2 + 1][(int)reader["match"] - 1].Tag = match.match_id;
                            scores_demie[index_2][(int)reader["match"] - 1].MouseDown += new System.Windows.Input.MouseButtonEventHandler(playoffs_MouseDown);
                            scores_demie[index_2 + 1][(int)reader["match"] - 1].MouseDown += new System.Windows.Input.MouseButtonEventHandler(playoffs_MouseDown);
                        }
                        else
                        {
                            // There is a single final series, so rows 0 and 1 are used whatever
                            // idm holds.
                            index_3 = 0;
                            if ((int)reader["match"] == 1)
                            {
                                // Each logo loads in its own try block, so a failing logo hides
                                // only its own image and the team names are still written.
                                try
                                {
                                    // Logo and click target for the home team of game 1; clicks go
                                    // to _cl._clicImageEquipe with the team id in Tag.
                                    this.image_dom.Source = Utils.GetImageSourceFromString(BPM2014.SVC.Equipes.Equipes_SVC.GetLinkLogo(equipeHome.abrev_logo));
                                    this.image_dom.Tag = equipeHome.IdEquipe;
                                    this.image_dom.MouseDown += _cl._clicImageEquipe;
                                    this.image_dom.Visibility = Utils.GetVisibilityFromBool(true);
                                }
                                catch { this.image_dom.Visibility = Utils.GetVisibilityFromBool(false); }

                                try
                                {
                                    // Away logo, set up like the home logo.
                                    this.image_away.Tag = equipeAway.IdEquipe;
                                    this.image_away.MouseDown += _cl._clicImageEquipe;
                                    this.image_away.Source = Utils.GetImageSourceFromString(BPM2014.SVC.Equipes.Equipes_SVC.GetLinkLogo(equipeAway.abrev_logo));
                                    this.image_away.Visibility = Utils.GetVisibilityFromBool(true);
                                }
                                catch { this.image_away.Visibility = Utils.GetVisibilityFromBool(false); }

                                // Finalist names are written only on game 1, home team in row 0
                                // and away team in row 1.
                                equipes_finale[index_3].Inlines.Clear();
                                equipes_finale[index_3].Tag = equipeHome.IdEquipe;                                                             
                                equipes_finale[index_3].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" },
                                    new string[] { equipeHome.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted },
                                    new int[] { equipeHome.IdEquipe }));
                                index_3++;
                                equipes_finale[index_3].Inlines.Clear();
                                equipes_finale[index_3].Tag = equipeAway.IdEquipe;
                                equipes_finale[index_3].Inlines.Add(Utils.GetXamlHyperlink("abcdef", new string[] { "abcdef" },
                                    new string[] { equipeAway.NomCourtEquipe }, new RoutedEventHandler[] { _cl._clicequipeRouted },
                                    new int[] { equipeAway.IdEquipe }));
                                index_3++;
                            }

                            index_3 = 0;
                            // Row 0's Tag, set by game 1, decides which finalist row gets the home
                            // score of this game.
                            if ((int)equipes_finale[index_3].Tag == match.equipeHome)
                            {
                                scores_finale[index_3][(int)reader["match"] - 1].Text = scoreHome.ToString();
                                scores_finale[index_3 + 1][(int)reader["match"] - 1].Text = scoreAway.ToString();

                                // Both cells start green and the loser turns red, with a tie
                                // painting the home cell red.
                                scores_finale[index_3][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Green);
                                scores_finale[index_3 + 1][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Green);

                                if (scoreHome > scoreAway) { scores_finale[index_3 + 1][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Red); }
                                else { scores_finale[index_3][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Red); }

                            }
                            else
                            {
                                scores_finale[index_3 + 1][(int)reader["match"] - 1].Text = scoreHome.ToString();
                                scores_finale[index_3][(int)reader["match"] - 1].Text = scoreAway.ToString();

                                scores_finale[index_3][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Green);
                                scores_finale[index_3 + 1][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Green);

                                if (scoreHome > scoreAway) { scores_finale[index_3][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Red); }
                                else { scores_finale[index_3 + 1][(int)reader["match"] - 1].Foreground = Utils.BrushFromColor(System.Windows.Media.Colors.Red); }
                            }
                            // The match id lets a click on either cell open this final game's
                            // stats.
                            scores_finale[index_3][(int)reader["match"] - 1].Tag = match.match_id;
                            scores_finale[index_3 + 1][(int)reader["match"] - 1].Tag = match.match_id;
                            scores_finale[index_3][(int)reader["match"] - 1].MouseDown += new System.Windows.Input.MouseButtonEventHandler(playoffs_MouseDown);
                            scores_finale[index_3 + 1][(int)reader["match"] - 1].MouseDown += new System.Windows.Input.MouseButtonEventHandler(playoffs_MouseDown);
                        }
                    }
                }
                reader.Dispose();
                requete.Dispose();

                // Runs after the read loop because it compares the texts just written into each
                // pair of cells.
                CacherMatchs();

                cnn.Close();
            }
            catch(Exception ee)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour remplir les playoffs à 8,", ee);
            }
        }

        /// <summary>
        /// Click handler attached by Remplir to every filled score cell.
        /// </summary>
        private void playoffs_MouseDown(object sender, MouseButtonEventArgs e)
        {
            // The sender is always a TextBlock, because this handler is only attached to score
            // cells.
            TextBlock txtBloc = (TextBlock)sender;
            try
            {
                // Tag holds the match id written by Remplir. If the cast or the _clicstats call
                // throws, Matchi is set back to 0.
                frmSaisiesBoutons.Matchi = (int)txtBloc.Tag;
                _cl._clicstats(null, null);
            }
            catch { frmSaisiesBoutons.Matchi = 0; }
        }

        /// <summary>
        /// avancement 3 keeps every round, 2 hides the final, and 1 hides both the semi-finals and
        /// the final. CacherScore runs in every case.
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
            CacherScore();
        }

        /// <summary>
        /// Hides the final heading, both finalist rows with all their score cells, and both logos.
        /// </summary>
        public void CacherFinale()
        {
            this.textBlock_finale.Visibility = Utils.GetVisibilityFromBool(false);
            for (int i = 0; i < equipes_finale.Length; i++)
            {
                equipes_finale[i].Visibility = Utils.GetVisibilityFromBool(false);
                for (int j = 0; j < scores_finale[i].Length; j++)
                {
                    scores_finale[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                }
            }
            this.image_dom.Visibility = Utils.GetVisibilityFromBool(false);
            this.image_away.Visibility = Utils.GetVisibilityFromBool(false);
        }
        /// <summary>
        /// Hides every semi-final team row and its score cells. The textBlock_demie heading is not
        /// changed here.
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
        /// Hides game columns beyond the series length in the championship rules: playoff_match for
        /// the quarter-finals and semi-finals, playoff_finale for the final. E.g. playoff_match = 3
        /// hides columns 3 and 4 (games 4 and 5) of every quarter-final and semi-final row; a value
        /// of 5 or more hides nothing, and 0 hides every column.
        /// </summary>
        public void CacherScore()
        {
            int nbMax = _cl._championnats.regles.playoff_match;
            for (int i = 0; i < equipes_quart.Length; i++)
            {
                for (int j = 0; j < scores_quart[i].Length; j++)
                {
                    // Column j holds game j + 1, so it is hidden once the game number is above the
                    // limit.
                    if ((j + 1) > nbMax)
                    {
                        scores_quart[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }

            for (int i = 0; i < equipes_demie.Length; i++)
            {
                for (int j = 0; j < scores_demie[i].Length; j++)
                {
                    if ((j + 1) > nbMax)
                    {
                        scores_demie[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }

            // The final uses its own series length, which can differ from the earlier rounds.
            nbMax = _cl._championnats.regles.playoff_finale;

            for (int i = 0; i < equipes_finale.Length; i++)
            {
                for (int j = 0; j < scores_finale[i].Length; j++)
                {
                    if ((j + 1) > nbMax)
                    {
                        scores_finale[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }
        }
        /// <summary>
        /// Walks team rows two at a time, rows i and i + 1 being the two teams of one series, and
        /// hides a game column when both cells show the same text. This hides columns that Remplir
        /// did not fill and whose cells share the same text. It also hides a played game whose two
        /// scores are equal, e.g. 2 and 2.
        /// </summary>
        public void CacherMatchs()
        {
            // The step of 2 needs an even number of team rows per round, which holds for the
            // arrays of 8, 4 and 2 built in the constructor.
            for (int i = 0; i < equipes_quart.Length; i += 2)
            {
                for (int j = 0; j < scores_quart[i].Length; j++)
                {
                    if (scores_quart[i][j].Text == scores_quart[i + 1][j].Text)

                    {
                        scores_quart[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                        scores_quart[i + 1][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }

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

            // The final has a single pair, rows 0 and 1, so this loop runs once.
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
    }
}
