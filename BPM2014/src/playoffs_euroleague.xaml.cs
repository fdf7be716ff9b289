/*
 * Fills a Euroleague playoff bracket of four series, two team rows each, with up to five game
 * scores per row. Remplir reads the season's playoff rows from the local database in series and
 * game order. The game-1 row of each series writes both team names and logos and tags the first
 * row with its team id. Every game row then uses that tag to put each score on its team's row,
 * colours the cells and links them to the match. CacherMatchs then hides score pairs with equal
 * text, and clicking a score hands its match id to the calendar's stats handler.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Data.SqlServerCe;
using WELVIVO;
using MemoireLangue;
using BPM2014.SVC;
using BPM2014.SVC.Equipes;
using BPM2014_METIER;
using BPM2014_METIER.Calendrier;
using Transverse;
using Transverse.Helper;
using BPM2014_METIER.Equipes;

namespace BPM2014
{
    /// <summary>
    /// Interaction logic for playoffs_euroleague.xaml
    /// </summary>
    public partial class playoffs_euroleague : UserControl
    {
        /// <summary>
        /// Eight team name cells, two per series: rows 2k and 2k+1 hold the teams of series k+1.
        /// </summary>
        private TextBlock[] equipes_quart;
        /// <summary>
        /// Score cells indexed [team row][game number - 1], with five columns per row, so a series
        /// can show up to five games.
        /// </summary>
        private TextBlock[][] scores_quart;
        /// <summary>
        /// Logos, in the same order as equipes_quart, so one index j addresses both a team's name
        /// and its logo.
        /// </summary>
        private Image[] logos_equipes;
        /// <summary>
        /// Calendar that owns the click handlers for teams, logos and match stats.
        /// </summary>
        private calendrier_ligue _cl;
        public playoffs_euroleague(calendrier_ligue cl)
        {
            _cl = cl;
            InitializeComponent();

            equipes_quart = new TextBlock[] { this.textBlock1, this.textBlock2, this.textBlock3, this.textBlock4, this.textBlock5, this.textBlock6, this.textBlock7, this.textBlock8 };
            // Rows pair up like equipes_quart: rows 0 and 1 are the two teams of series 1, and so
            // on.
            scores_quart = new TextBlock[8][] { new TextBlock[] { textBlock13, textBlock14, textBlock15, textBlock16, textBlock17 },
                new TextBlock[] { textBlock18, textBlock19, textBlock20, textBlock21, textBlock22 },
                new TextBlock[] { textBlock23, textBlock24, textBlock25, textBlock26, textBlock27 },
                new TextBlock[] { textBlock28, textBlock29, textBlock30, textBlock31, textBlock32 },
                new TextBlock[] { textBlock33, textBlock34, textBlock35, textBlock36, textBlock37 },
                new TextBlock[] { textBlock38, textBlock39, textBlock40, textBlock41, textBlock42 },
                new TextBlock[] { textBlock43, textBlock44, textBlock45, textBlock46, textBlock47 },
                new TextBlock[] { textBlock48, textBlock49, textBlock50, textBlock51, textBlock52 } };
            this.logos_equipes = new Image[8] { this.image_dom, this.image1, this.image2, this.image3, this.image4, this.image5, this.image6, this.image7 };

            this.textBlock_quart.Text = Langue.GetStringFromResources("EUROLEAGUE_PLAYOFFS");
            // The bracket is filled once, when the control is built.
            Remplir();
        }
        public void Remplir()
        {
            //AFFICHAGE DES PLAYOFFS D EUROLEAGUE
            try
            {
                System.Data.SqlServerCe.SqlCeConnection sqlcon = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                sqlcon.Open();
                // Sorted by series, then game, so the row with match_nb 1, which fixes the teams, comes
                // first in its series.
                System.Data.SqlServerCe.SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT * FROM DYN_euroleague_playoffs WHERE annee=@annee ORDER BY match ASC, match_nb ASC", sqlcon);
                // Only rows for the current season's start year are read.
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                System.Data.IDataReader readers = cmd.ExecuteReader();
                int j = 0;
                while (readers.Read())
                {
                    int ide = (int)readers["id_match"];
                    CalendrierMatch cm = Calendrier_SVC.RechercherMatchFromId(ide);
                    // A row whose match id has no calendar match is skipped, so its score cells
                    // keep their designer text.
                    if (cm != null)
                    {
                        #region On recupere les types
                        Equipe eqhome = Equipes_SVC.RechercherEquipeParId(cm.equipeHome, false);
                        Equipe eqaway = Equipes_SVC.RechercherEquipeParId(cm.equipeAway, false);

                        #region On recupere les scores
                        // Index 0 is the home score and index 1 the away score of this game.
                        int[] scores = Calendrier_SVC.RechercherResultatMatch(ide);
                        int score_home = scores[0];
                        int score_away = scores[1];
                        #endregion



                        // Maps a series number to its first team row: series 1 gives 0 and series
                        // 4 gives 6.
                        j = 2 * ((int)readers["match"]) - 2;
                        //premier match, il faut vider les carres
                        if ((int)readers["match_nb"] == 1)
                        {
                            //on les rentre en dur lors du premier match de cette rencontre
                            //vider les carres
                            equipes_quart[j].Inlines.Clear();

                            // The Tag records which team owns this row. Every later game of the
                            // series reads it to tell which side the row's score belongs to.
                            equipes_quart[j].Tag = eqhome.IdEquipe;
                            equipes_quart[j].Inlines.Add(Utils.GetXamlHyperlink("{0}",
                                                        new string[] { "{0}" },
                                                        new string[] { eqhome.NomCourtEquipe },
                                                        new RoutedEventHandler[] { _cl._clicequipeRouted },
                                                        new int[] { eqhome.IdEquipe }));

                            // If the logo cannot be loaded, the logo is hidden rather than
                            // stopping the fill.
                            try
                            {
                                this.logos_equipes[j].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(eqhome.abrev_logo));
                                this.logos_equipes[j].Tag = eqhome.IdEquipe;
                                this.logos_equipes[j].MouseDown += _cl._clicImageEquipe;
                                this.logos_equipes[j].Visibility = Utils.GetVisibilityFromBool(true);
                            }
                            catch { this.logos_equipes[j].Visibility = Utils.GetVisibilityFromBool(false); }

                            // Moves to the second row of the pair, which holds the away team of
                            // game 1.
                            j++;
                            equipes_quart[j].Inlines.Clear();

                            equipes_quart[j].Tag = eqaway.IdEquipe;
                            equipes_quart[j].Inlines.Add(Utils.GetXamlHyperlink("{0}",
                                                        new string[] { "{0}" },
                                                        new string[] { eqaway.NomCourtEquipe },
                                                        new RoutedEventHandler[] { _cl._clicequipeRouted },
                                                        new int[] { eqaway.IdEquipe }));
                            try
                            {
                                this.logos_equipes[j].Tag = eqaway.IdEquipe;
                                this.logos_equipes[j].MouseDown += _cl._clicImageEquipe;
                                this.logos_equipes[j].Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(eqaway.abrev_logo));
                                this.logos_equipes[j].Visibility = Utils.GetVisibilityFromBool(true);
                            }
                            catch { this.logos_equipes[j].Visibility = Utils.GetVisibilityFromBool(false); }
                        }

                        #region On rajoute les scores du coup
                        // Resets j, because the game-1 branch left it on the second row.
                        j = 2 * ((int)readers["match"]) - 2;
                        // Home court can switch between games. If this game's home team is the
                        // row-j team, the scores go in as read; otherwise they are swapped. If no
                        // game-1 row has set the Tag, this cast throws and the outer catch logs
                        // the error.
                        if ((int)equipes_quart[j].Tag == cm.equipeHome)
                        {
                            // Example: series 3, game 2 writes rows 4 and 5 in column 1.
                            scores_quart[j][(int)readers["match_nb"] - 1].Text = score_home + "";
                            scores_quart[j + 1][(int)readers["match_nb"] - 1].Text = score_away + "";

                            scores_quart[j][(int)readers["match_nb"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            scores_quart[j + 1][(int)readers["match_nb"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            // Both cells start green and the loser turns red. On equal scores the
                            // else branch paints the home score red.
                            if (score_home > score_away)
                                scores_quart[j + 1][(int)readers["match_nb"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                            else
                                scores_quart[j][(int)readers["match_nb"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                        }
                        else
                        {
                            // Swapped case: the row-j team played away, so its cell gets
                            // score_away.
                            scores_quart[j + 1][(int)readers["match_nb"] - 1].Text = score_home + "";
                            scores_quart[j][(int)readers["match_nb"] - 1].Text = score_away + "";

                            scores_quart[j][(int)readers["match_nb"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            scores_quart[j + 1][(int)readers["match_nb"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                            // The row-j team is the away side here, so a home win turns row j red.
                            // On equal scores the home cell, row j+1, turns red.
                            if (score_home > score_away)
                                scores_quart[j][(int)readers["match_nb"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                            else
                                scores_quart[j + 1][(int)readers["match_nb"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                        }
                        #endregion

                        // Both cells of the game carry the match id that playoffs_MouseDown reads
                        // back.
                        scores_quart[j][(int)readers["match_nb"] - 1].Tag = cm.match_id;
                        scores_quart[j + 1][(int)readers["match_nb"] - 1].Tag = cm.match_id;

                        scores_quart[j][(int)readers["match_nb"] - 1].MouseDown += new System.Windows.Input.MouseButtonEventHandler(playoffs_MouseDown);
                        scores_quart[j + 1][(int)readers["match_nb"] - 1].MouseDown += new System.Windows.Input.MouseButtonEventHandler(playoffs_MouseDown);
                        #endregion

                    }
                }
                readers.Dispose();
                cmd.Dispose();
                // Runs after every row is written, so the equality check sees final texts.
                CacherMatchs();
                sqlcon.Close();
            }
            catch (Exception e)
            {
                // Any failure while filling, including a database error or an invalid cast, is
                // logged and the bracket stays partly filled.
                Monitoring.Exception("Probleme pour remplir les playoffs à 8 euroleague,", e);
            }
        }

        private void playoffs_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Only score cells that Remplir subscribed carry a match id in their Tag.
            TextBlock t = (TextBlock)sender;

            try
            {
                // Passes the match id to the stats handler through a static field, then opens it
                // with null arguments.
                frmSaisiesBoutons.Matchi = (int)t.Tag;
                _cl._clicstats(null, null);
            }
            catch { frmSaisiesBoutons.Matchi = 0; }
        }
        /// <summary>
        /// Walks the team rows in pairs, i and i+1, and compares the two teams' cells for each game
        /// column.
        /// </summary>
        public void CacherMatchs()
        {
            for (int i = 0; i < equipes_quart.Length; i += 2)
            {
                for (int j = 0; j < scores_quart[i].Length; j++)
                {
                    // Any game whose two cells show the same text is hidden. This covers slots
                    // never filled and also a filled tied score.
                    if (scores_quart[i][j].Text == scores_quart[i + 1][j].Text)
                    {
                        scores_quart[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                        scores_quart[i + 1][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }
        }
    }
}
