/*
 * Builds the Eurocup knockout screen and holds the drawing code that other playoff screens, such
 * as the Eurochallenge one, share. The constructor passes a query and the round title keys to
 * TableauPlayoffs.Remplir. Remplir reads the rows in order, adds a title when the round changes
 * and a bordered two-row box when a series starts. It then writes each played game's score into
 * the box's cell for that game number. AjouterSerie builds each box and returns its 2×3 score
 * cells, which Remplir keeps filling until the next series opens.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using WELVIVO;
using MemoireLangue;
using BPM2014.SVC;
using BPM2014.SVC.Equipes;
using BPM2014_METIER;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Equipes;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour playoffs_eurocup.xaml
    /// The Eurocup knockout rounds of the season, as playoffs_euroleague shows its cup's:
    /// DYN_eurocup_playoffs gives each game its round (tour 0 quarter-finals, 1 semi-finals,
    /// 2 final), its series (match) and its number in the series (match_nb, up to 3).
    /// </summary>
    public partial class playoffs_eurocup : UserControl
    {
        /// <summary>
        /// Calendar control passed on to Remplir, whose handlers the logos, team links and score
        /// cells call.
        /// </summary>
        private calendrier_ligue _cl;

        public playoffs_eurocup(calendrier_ligue cl)
        {
            _cl = cl;
            InitializeComponent();
            // The ORDER BY is required: Remplir opens a new title whenever tour changes and a new
            // box whenever match changes, so unsorted rows would split one series over several
            // boxes. The three keys match tour 0, 1 and 2.
            TableauPlayoffs.Remplir(stackPanel_series, _cl, "SELECT id_match, match, match_nb, tour FROM DYN_eurocup_playoffs WHERE annee=@annee ORDER BY tour, match, match_nb",
                new string[] { "PLAYOFF_QUART", "PLAYOFF_DEMI", "PLAYOFF_FINALE" });
        }
    }

    /// <summary>
    /// Draws knockout series read from a playoffs table: per round a title, per series two rows
    /// (logo, team link, one score per game played). The teams of a series are those of its
    /// game 1; a score goes to the row of the team that scored it, as teams swap home and away.
    /// A click on a score opens the box score through the calendar's handler.
    /// </summary>
    internal static class TableauPlayoffs
    {
        /// <summary>
        /// Number of score columns per series and the highest match_nb drawn; a game numbered 4 or
        /// more is skipped.
        /// </summary>
        private const int NB_MATCHS_MAX = 3;

        /// <param name="requete">gives id_match, match, match_nb and, if the table has rounds, tour</param>
        /// <param name="titresTours">resource key of each round's title, by tour</param>
        public static void Remplir(StackPanel panel, calendrier_ligue cl, string requete, string[] titresTours)
        {
            try
            {
                SqlCeConnection sqlcon = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                sqlcon.Open();
                SqlCeCommand cmd = new SqlCeCommand(requete, sqlcon);
                // Only games whose annee equals Calculs.GetAnneeDebut() are listed.
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                IDataReader reader = cmd.ExecuteReader();
                int tourCourant = -1;
                int serieCourante = -1;
                // scores and equipes belong to the box being filled and are replaced each time a
                // new series opens.
                TextBlock[][] scores = null;
                int[] equipes = null;
                // A query returning a fourth column is taken as having tour; with three columns
                // every row is round 0, as for the Eurochallenge quarter-finals.
                bool avecTour = reader.FieldCount > 3;
                while (reader.Read())
                {
                    int tour = avecTour ? Convert.ToInt32(reader["tour"]) : 0;
                    int serie = Convert.ToInt32(reader["match"]);
                    int numero = Convert.ToInt32(reader["match_nb"]);
                    // A game not found in the calendar is skipped before any title or box is made
                    // for it.
                    CalendrierMatch cm = Calendrier_SVC.RechercherMatchFromId(Convert.ToInt32(reader["id_match"]));
                    if (cm == null) continue;
                    if (tour != tourCourant)
                    {
                        tourCourant = tour;
                        // Resetting the series makes a series numbered like one of the previous
                        // round still open a new box.
                        serieCourante = -1;
                        TextBlock titre = new TextBlock() { FontWeight = FontWeights.Bold, Margin = new Thickness(0, 10, 0, 5) };
                        // Math.Min clamps the round to the last key, so a round beyond the array
                        // reuses the final title; with a single key every round gets that title.
                        titre.Text = Langue.GetStringFromResources(titresTours[Math.Min(tour, titresTours.Length - 1)]);
                        panel.Children.Add(titre);
                    }
                    // A game 1 also opens a box even when match is unchanged. The teams come from
                    // the first found game of the series: its home team takes row 0 and its away
                    // team row 1.
                    if (serie != serieCourante || numero == 1)
                    {
                        serieCourante = serie;
                        equipes = new int[] { cm.equipeHome, cm.equipeAway };
                        scores = AjouterSerie(panel, cl, equipes);
                    }
                    // Out-of-range game numbers and games without a result leave their cells
                    // blank, so unplayed games show nothing.
                    if (numero < 1 || numero > NB_MATCHS_MAX || Calendrier_SVC.RechercherCountResultat(cm.match_id) == 0) continue;
                    int[] res = Calendrier_SVC.RechercherResultatMatch(cm.match_id);
                    // Teams swap home and away between games, so each score follows its team.
                    // Example: game 1 has A at home and B away, giving A row 0; in game 2 B is at
                    // home, so ligneHome is 1 and res[0] goes to row 1, column 1.
                    int ligneHome = (cm.equipeHome == equipes[0]) ? 0 : 1;
                    scores[ligneHome][numero - 1].Text = res[0] + "";
                    scores[1 - ligneHome][numero - 1].Text = res[1] + "";
                    // The higher score is green and the other red; on equal scores the home row is
                    // red and the away row green.
                    scores[ligneHome][numero - 1].Foreground = Utils.BrushFromColor(res[0] > res[1] ? Colors.Green : Colors.Red);
                    scores[1 - ligneHome][numero - 1].Foreground = Utils.BrushFromColor(res[0] > res[1] ? Colors.Red : Colors.Green);
                    for (int l = 0; l < 2; l++)
                    {
                        // The game id is stored on the cell, so the handler reads it from the
                        // sender rather than from a loop variable.
                        scores[l][numero - 1].Tag = cm.match_id;
                        scores[l][numero - 1].MouseDown += delegate(object sender, System.Windows.Input.MouseButtonEventArgs e)
                        {
                            // _clicstats is called with null arguments; the chosen game is handed
                            // over through frmSaisiesBoutons.Matchi, which is set just before the
                            // call.
                            frmSaisiesBoutons.Matchi = (int)((TextBlock)sender).Tag;
                            cl._clicstats(null, null);
                        };
                    }
                }
                reader.Dispose();
                cmd.Dispose();
                sqlcon.Close();
            }
            catch (Exception e)
            {
                // A failure is logged; titles and boxes already added stay on the panel.
                Monitoring.Exception("Probleme pour remplir les playoffs,", e);
            }
        }

        /// <summary>
        /// Adds one bordered box for a series and returns its score cells indexed [row][game number
        /// - 1], where row 0 is equipes[0].
        /// </summary>
        private static TextBlock[][] AjouterSerie(StackPanel panel, calendrier_ligue cl, int[] equipes)
        {
            Border cadre = new Border() { BorderBrush = Brushes.Gray, BorderThickness = new Thickness(1), Margin = new Thickness(0, 0, 0, 5), Width = 400, HorizontalAlignment = HorizontalAlignment.Left };
            Grid grille = new Grid();
            // Columns are a 30-pixel logo, the name taking the rest of the 400-pixel width, then
            // one 35-pixel column per game.
            grille.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(30) });
            grille.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });
            for (int i = 0; i < NB_MATCHS_MAX; i++)
                grille.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(35) });
            TextBlock[][] scores = new TextBlock[2][];
            for (int l = 0; l < 2; l++)
            {
                grille.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(30) });
                Equipe eq = Equipes_SVC.RechercherEquipeParId(equipes[l]);
                // An unknown team id leaves its row without logo or name, but its score cells are
                // still created so Remplir can fill them.
                if (eq != null)
                {
                    Image logo = new Image() { Width = 25, Height = 25, Cursor = System.Windows.Input.Cursors.Hand, Tag = eq.IdEquipe };
                    try { logo.Source = Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(eq.abrev_logo)); }
                    catch { logo.Visibility = Visibility.Hidden; }
                    logo.MouseDown += cl._clicImageEquipe;
                    Grid.SetRow(logo, l);
                    grille.Children.Add(logo);
                    TextBlock nom = new TextBlock() { VerticalAlignment = VerticalAlignment.Center };
                    nom.Inlines.Add(Utils.GetXamlHyperlink("{0}", new string[] { "{0}" }, new string[] { eq.NomCourtEquipe }, new RoutedEventHandler[] { cl._clicequipeRouted }, new int[] { eq.IdEquipe }));
                    Grid.SetRow(nom, l);
                    Grid.SetColumn(nom, 1);
                    grille.Children.Add(nom);
                }
                scores[l] = new TextBlock[NB_MATCHS_MAX];
                for (int i = 0; i < NB_MATCHS_MAX; i++)
                {
                    // Cells start empty; they get text, colour and a click handler only when
                    // Remplir finds a result for their game.
                    scores[l][i] = new TextBlock() { VerticalAlignment = VerticalAlignment.Center, Cursor = System.Windows.Input.Cursors.Hand };
                    Grid.SetRow(scores[l][i], l);
                    Grid.SetColumn(scores[l][i], 2 + i);
                    grille.Children.Add(scores[l][i]);
                }
            }
            cadre.Child = grille;
            panel.Children.Add(cadre);
            return scores;
        }
    }
}
