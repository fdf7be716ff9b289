/*
 * Fills a Final Four bracket view with the semifinals, the third-place game and the final for the
 * season's start year. The constructor gathers the named XAML controls into arrays and then calls
 * Remplir. Remplir reads the stored rows for that year in ascending tour order and, for each row,
 * looks up the match, both teams and the result. It then writes team hyperlinks, logos and
 * coloured scores into the slots chosen by the tour value. The calendrier_ligue passed in supplies
 * every click handler, and clicking a score stores its match id in frmSaisiesBoutons.Matchi before
 * calling that calendar's stats handler.
 */
#region

using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using WELVIVO;
using MemoireLangue;
using Transverse.Helper;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Equipes;
using BPM2014.SVC;
using BPM2014.SVC.Equipes;

#endregion

namespace BPM2014
{
    public partial class final4
    {
        /// <summary>
        /// Team name blocks for the four semifinal slots: indices 0 and 1 hold the first
        /// semifinal's home and away teams, and 2 and 3 hold the second's. The same index is used
        /// in logos_equipe and scores_demie.
        /// </summary>
        private readonly TextBlock[] equipes_demie;
        /// <summary>
        /// One single-element array per semifinal slot, indexed like equipes_demie; only element 0
        /// of each inner array is ever read or written.
        /// </summary>
        private readonly TextBlock[][] scores_demie;
        /// <summary>
        /// Home (0) and away (1) name blocks for the final.
        /// </summary>
        private readonly TextBlock[] equipes_finale;
        /// <summary>
        /// Home (0) and away (1) score blocks for the final, each wrapped in a one-element array
        /// and accessed through [0].
        /// </summary>
        private readonly TextBlock[][] scores_finale;
        /// <summary>
        /// Logos for the four semifinal slots, indexed like equipes_demie; the logos for the final
        /// and the third-place game are separate named images.
        /// </summary>
        private readonly Image[] logos_equipe;
        /// <summary>
        /// Calendar view whose handlers are attached to every team link, logo and score, so it must
        /// be set before Remplir runs.
        /// </summary>
        private calendrier_ligue _cl;
        /// <summary>
        /// Home (0) and away (1) score blocks for the third-place game, each accessed through [0].
        /// </summary>
        private TextBlock[][] score_petite_finale;
        private TextBlock[] equipes_petite_finale;
        /// <summary>
        /// Builds the control arrays and headings, then fills the bracket straight away, so the
        /// view is populated as soon as it is constructed.
        /// </summary>
        public final4(calendrier_ligue cl)
        {
            _cl = cl;
            InitializeComponent();
            // The arrays are built only after InitializeComponent, because the named controls do
            // not exist before that call.
            equipes_demie = new[] { textBlock9, textBlock10, textBlock11, textBlock12 };
            scores_demie = new[]
                               {
                                   new[] {textBlock53}, new[] {textBlock58}, new[] {textBlock63},
                                   new[] {textBlock68}
                               };
            logos_equipe = new[] {image1, image2, image3, image4};
            equipes_finale = new[] {textBlock73, textBlock74};
            scores_finale = new[] {new[] {textBlock75}, new[] {textBlock80}};
            score_petite_finale = new[] { new[] { textBlock4 },new[]{textBlock13}};
            equipes_petite_finale = new[] {textBlock2, textBlock3};
            // Section headings come from localized resources, with a trailing colon added here.
            textBlock_demie.Text = Langue.GetStringFromResources("PLAYOFF_DEMI") + " :";
            textBlock_finale.Text = Langue.GetStringFromResources("PLAYOFF_FINALE") + " :";
            textBlock_petite_finale.Text = Langue.GetStringFromResources("PETITE_FINALE") + " :";
            Remplir();
        }

        /// <summary>
        /// Loads this year's Final Four rows and writes each match into the section its tour value
        /// selects; the handlers are attached with +=, so each call subscribes them again.
        /// </summary>
        public void Remplir()
        {
            // A failure to open or query the database is logged, and the view stays as it was left
            // by the rows processed so far.
            try
            {
                var con = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                con.Open();
                // Ascending tour order puts the semifinal rows (tour 0) first, so x fills
                // semifinal slots in the order the rows come back.
                var cmd = new SqlCeCommand("SELECT * FROM DYN_euroleague_final4 WHERE annee=@annee ORDER BY tour ASC", con);
                // Only rows whose annee equals the season start year from Calculs.GetAnneeDebut
                // are read.
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                IDataReader dr = cmd.ExecuteReader();
                // x is the next free semifinal slot and moves by two for each semifinal row; y
                // walks the two slots of the final or the third-place game.
                int x = 0;
                int y = 0;
                while (dr.Read())
                {
                    // Each row is handled on its own: an error in one row, such as a missing
                    // result or a third tour 0 row that pushes x past slot 3, is logged and the
                    // next row still runs.
                    try
                    {
                        // tour goes through Convert.ToInt32 and accepts any convertible numeric
                        // column, while id_match is unboxed directly and must already be an int.
                        int tour = Convert.ToInt32(dr["tour"]);
                        var m_id = (int) dr["id_match"];
                        CalendrierMatch match = Calendrier_SVC.RechercherMatchFromId(m_id);
                        // A row whose match id finds no match is skipped without any logging.
                        if (match != null)
                        {
                            Equipe equipe_home = Equipes_SVC.RechercherEquipeParId(match.equipeHome, false);
                            Equipe equipe_away = Equipes_SVC.RechercherEquipeParId(match.equipeAway, false);
                            // Index 0 of the result is the home score and index 1 is the away
                            // score.
                            int[] res_match = Calendrier_SVC.RechercherResultatMatch(m_id);
                            int score_h = res_match[0];
                            int score_a = res_match[1];
                            // Tour 0 fills a semifinal pair and tour 2 fills the third-place game.
                            // Any other value, including 1, goes to the final.
                            switch(tour)
                            {
                                case 0:
                                    //Equipe dom
                                    int t = x;
                                    equipes_demie[x].Inlines.Clear();
                                    equipes_demie[x].Tag = equipe_home.IdEquipe;
                                    // Old inlines are cleared first, so filling the same slot
                                    // again replaces the link instead of adding a second one. The
                                    // new link shows the short name and calls the calendar's team
                                    // handler with the team id.
                                    equipes_demie[x].Inlines.Add(
                                        Utils.GetXamlHyperlink("abcdef", new[] {"abcdef"},
                                                               new[] {equipe_home.NomCourtEquipe},
                                                               new RoutedEventHandler[] {_cl._clicequipeRouted},
                                                               new[] {equipe_home.IdEquipe}));
                                    // A logo that fails to load only hides that image; the rest of
                                    // the row still fills.
                                    try
                                    {
                                        logos_equipe[x].Source =
                                            Utils.GetImageSourceFromString(
                                                Equipes_SVC.GetLinkLogo(equipe_home.abrev_logo));
                                        logos_equipe[x].Tag = equipe_home.IdEquipe;
                                        // The handler is attached before Visibility is set. The
                                        // image is hidden if any step fails, but a handler already
                                        // attached stays on it.
                                        logos_equipe[x].MouseDown += _cl._clicImageEquipe;
                                        logos_equipe[x].Visibility = Utils.GetVisibilityFromBool(true);
                                    }
                                    catch
                                    {
                                        logos_equipe[x].Visibility = Utils.GetVisibilityFromBool(false);
                                    }
                                    // Moves to the away slot of the same semifinal.
                                    x++;
                                    //Equipe ext
                                    equipes_demie[x].Inlines.Clear();
                                    equipes_demie[x].Tag = equipe_away.IdEquipe;
                                    equipes_demie[x].Inlines.Add(
                                        Utils.GetXamlHyperlink("abcdef", new[] {"abcdef"},
                                                               new[] {equipe_away.NomCourtEquipe},
                                                               new RoutedEventHandler[] {_cl._clicequipeRouted},
                                                               new[] {equipe_away.IdEquipe}));
                                    try
                                    {
                                        // For the away team, Tag and the handler are set before
                                        // Source, so they stay attached even when loading the logo
                                        // fails and the image is hidden.
                                        logos_equipe[x].Tag = equipe_away.IdEquipe;
                                        logos_equipe[x].MouseDown += _cl._clicImageEquipe;
                                        logos_equipe[x].Source =
                                            Utils.GetImageSourceFromString(
                                                Equipes_SVC.GetLinkLogo(equipe_away.abrev_logo));
                                        logos_equipe[x].Visibility = Utils.GetVisibilityFromBool(true);
                                    }
                                    catch
                                    {
                                        logos_equipe[x].Visibility = Utils.GetVisibilityFromBool(false);
                                    }
                                    // Back to the home slot. For the second semifinal row, the
                                    // home team is at 2 and the away team at 3, x returns to 2 for
                                    // the scores, and it ends at 4.
                                    x = t;
                                    //Scores
                                    scores_demie[x][0].Text = score_h.ToString();
                                    scores_demie[x + 1][0].Text = score_a.ToString();
                                    // Both scores start green and only the loser turns red. With
                                    // 78 to 80 the home score turns red; with a tie such as 80 to
                                    // 80 the else branch also turns the home score red.
                                    scores_demie[x][0].Foreground = Utils.BrushFromColor(Colors.Green);
                                    scores_demie[x + 1][0].Foreground = Utils.BrushFromColor(Colors.Green);
                                    if (score_h > score_a)
                                    {
                                        scores_demie[x + 1][0].Foreground = Utils.BrushFromColor(Colors.Red);
                                    }
                                    else
                                    {
                                        scores_demie[x][0].Foreground = Utils.BrushFromColor(Colors.Red);
                                    }
                                    // A score of 0 is hidden rather than shown as 0, so a match
                                    // with no recorded points shows no figure on that side.
                                    if (score_h == 0)
                                    {
                                        scores_demie[x][0].Visibility = Utils.GetVisibilityFromBool(false);
                                    }
                                    if (score_a == 0)
                                    {
                                        scores_demie[x + 1][0].Visibility = Utils.GetVisibilityFromBool(false);
                                    }
                                    // The match id in Tag is what playoffs_MouseDown reads when
                                    // the score is clicked.
                                    scores_demie[x][0].Tag = match.match_id;
                                    scores_demie[x + 1][0].Tag = match.match_id;
                                    scores_demie[x][0].MouseDown += playoffs_MouseDown;
                                    scores_demie[x + 1][0].MouseDown += playoffs_MouseDown;
                                    // Two increments skip past the pair just filled, ready for the
                                    // next semifinal row.
                                    x++;
                                    x++;
                                    break;
                                // The third-place game has a single pair of slots; y restarts at
                                // 0, so another tour 2 row overwrites this one.
                                case 2:
                                    y = 0;
                                    try
                                    {
                                        // image5 and image6 are the home and away logos of the
                                        // third-place game.
                                        image5.Source =
                                               Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_home.abrev_logo));
                                        image5.Tag = equipe_home.IdEquipe;
                                        image5.MouseDown += _cl._clicImageEquipe;
                                        image5.Visibility = Utils.GetVisibilityFromBool(true);
                                    }
                                    catch
                                    {
                                        image5.Visibility = Utils.GetVisibilityFromBool(false);
                                    }
                                    try
                                    {
                                        image6.Tag = equipe_away.IdEquipe;
                                        image6.MouseDown += _cl._clicImageEquipe;
                                        image6.Source =
                                               Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_away.abrev_logo));
                                        image6.Visibility = Utils.GetVisibilityFromBool(true);
                                    }
                                    catch
                                    {
                                        image6.Visibility = Utils.GetVisibilityFromBool(false);
                                    }
                                    equipes_petite_finale[y].Inlines.Clear();
                                    equipes_petite_finale[y].Tag = equipe_home.IdEquipe;
                                    equipes_petite_finale[y].Inlines.Add(
                                        Utils.GetXamlHyperlink("abcdef", new[] {"abcdef"},
                                                               new[] {equipe_home.NomCourtEquipe},
                                                               new RoutedEventHandler[] {_cl._clicequipeRouted},
                                                               new[] {equipe_home.IdEquipe}));
                                    // Moves from the home slot to the away slot.
                                    y++;
                                    equipes_petite_finale[y].Inlines.Clear();
                                    equipes_petite_finale[y].Tag = equipe_away.IdEquipe;
                                    equipes_petite_finale[y].Inlines.Add(
                                        Utils.GetXamlHyperlink("abcdef", new[] {"abcdef"},
                                                               new[] {equipe_away.NomCourtEquipe},
                                                               new RoutedEventHandler[] {_cl._clicequipeRouted},
                                                               new[] {equipe_away.IdEquipe}));
                                    y++;
                                    // Resets y to the home slot so the score writes below address
                                    // the pair as y and y + 1.
                                    y = 0;
                                    //Scores
                                    score_petite_finale[y][0].Text = score_h.ToString();
                                    score_petite_finale[y + 1][0].Text = score_a.ToString();
                                    // Same colouring rule as the semifinals: the loser turns red,
                                    // and on a tie the home score turns red.
                                    score_petite_finale[y][0].Foreground = Utils.BrushFromColor(Colors.Green);
                                    score_petite_finale[y + 1][0].Foreground = Utils.BrushFromColor(Colors.Green);
                                    if (score_h > score_a)
                                    {
                                        score_petite_finale[y + 1][0].Foreground = Utils.BrushFromColor(Colors.Red);
                                    }
                                    else
                                    {
                                        score_petite_finale[y][0].Foreground = Utils.BrushFromColor(Colors.Red);
                                    }
                                    // Zero scores are hidden here too.
                                    if (score_h == 0)
                                    {
                                        score_petite_finale[y][0].Visibility = Utils.GetVisibilityFromBool(false);
                                    }
                                    if (score_a == 0)
                                    {
                                        score_petite_finale[y + 1][0].Visibility = Utils.GetVisibilityFromBool(false);
                                    }
                                    // The match id lets a click on either score open this match's
                                    // stats.
                                    score_petite_finale[y][0].Tag = match.match_id;
                                    score_petite_finale[y + 1][0].Tag = match.match_id;
                                    score_petite_finale[y][0].MouseDown += playoffs_MouseDown;
                                    score_petite_finale[y + 1][0].MouseDown += playoffs_MouseDown;
                                    break;
                                // The final, reached by any tour value other than 0 and 2; its
                                // single pair is overwritten by each such row.
                                default:
                                    y = 0;
                                    try
                                    {
                                        // image_dom and image_away are the home and away logos of
                                        // the final.
                                        image_dom.Source =
                                           Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(equipe_home.abrev_logo));
                                        image_dom.Tag = equipe_home.IdEquipe;
                                        image_dom.MouseDown += _cl._clicImageEquipe;
                                        image_dom.Visibility = Utils.GetVisibilityFromBool(true);
                                    }
                                    catch
                                    {
                                        image_dom.Visibility = Utils.GetVisibilityFromBool(false);
                                    }
                                    try
                                    {
                                        image_away.Tag = equipe_away.IdEquipe;
                                        image_away.MouseDown += _cl._clicImageEquipe;
                                        image_away.Source =
                                            Utils.GetImageSourceFromString(
                                                Equipes_SVC.GetLinkLogo(equipe_away.abrev_logo));
                                        image_away.Visibility = Utils.GetVisibilityFromBool(true);
                                    }
                                    catch
                                    {
                                        image_away.Visibility = Utils.GetVisibilityFromBool(false);
                                    }
                                    // Home team link for the final, in slot 0.
                                    equipes_finale[y].Inlines.Clear();
                                    equipes_finale[y].Tag = equipe_home.IdEquipe;
                                    equipes_finale[y].Inlines.Add(
                                        Utils.GetXamlHyperlink("abcdef", new[] {"abcdef"},
                                                               new[] {equipe_home.NomCourtEquipe},
                                                               new RoutedEventHandler[] {_cl._clicequipeRouted},
                                                               new[] {equipe_home.IdEquipe}));
                                    y++;
                                    equipes_finale[y].Inlines.Clear();
                                    equipes_finale[y].Tag = equipe_away.IdEquipe;
                                    equipes_finale[y].Inlines.Add(
                                        Utils.GetXamlHyperlink("abcdef", new[] {"abcdef"},
                                                               new[] {equipe_away.NomCourtEquipe},
                                                               new RoutedEventHandler[] {_cl._clicequipeRouted},
                                                               new[] {equipe_away.IdEquipe}));
                                    y++;
                                    // Resets y to the home slot before the scores are written.
                                    y = 0;
                                    //Scores
                                    scores_finale[y][0].Text = score_h.ToString();
                                    scores_finale[y + 1][0].Text = score_a.ToString();
                                    // The loser turns red, and the home score turns red on a tie.
                                    scores_finale[y][0].Foreground = Utils.BrushFromColor(Colors.Green);
                                    scores_finale[y + 1][0].Foreground = Utils.BrushFromColor(Colors.Green);
                                    if (score_h > score_a)
                                    {
                                        scores_finale[y + 1][0].Foreground = Utils.BrushFromColor(Colors.Red);
                                    }
                                    else
                                    {
                                        scores_finale[y][0].Foreground = Utils.BrushFromColor(Colors.Red);
                                    }
                                    // A zero score is hidden.
                                    if (score_h == 0)
                                    {
                                        scores_finale[y][0].Visibility = Utils.GetVisibilityFromBool(false);
                                    }
                                    if (score_a == 0)
                                    {
                                        scores_finale[y + 1][0].Visibility = Utils.GetVisibilityFromBool(false);
                                    }
                                    // Both score blocks carry the match id for playoffs_MouseDown.
                                    scores_finale[y][0].Tag = match.match_id;
                                    scores_finale[y + 1][0].Tag = match.match_id;
                                    scores_finale[y][0].MouseDown += playoffs_MouseDown;
                                    scores_finale[y + 1][0].MouseDown += playoffs_MouseDown;
                                    break;
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // The row's error is logged and the loop moves on to the next row.
                        Monitoring.Exception("Probleme chargement match F4 EL,", e);
                    }
                }
                // Releases the reader and the command, then closes the connection once every row
                // has been read.
                dr.Dispose();
                cmd.Dispose();
                con.Close();
            }
            catch (Exception e)
            {
                // Errors outside the row loop, such as opening the connection or running the
                // query, are logged here.
                Monitoring.Exception("Probleme pour remplir le final 4 euroleague,", e);
            }
        }

        /// <summary>
        /// Opens the stats for the match whose id is stored in the clicked score's Tag.
        /// </summary>
        private void playoffs_MouseDown(object sender, MouseButtonEventArgs e)
        {
            var k = (TextBlock) sender;
            try
            {
                // Matchi must be set before the stats handler runs, since that handler is called
                // with null arguments. A Tag that is not a boxed int throws here.
                frmSaisiesBoutons.Matchi = (int) k.Tag;
                // Delegates to the calendar view's stats handler, which is called without a sender
                // or event data.
                _cl._clicstats(null, null);
            }
            catch
            {
                // On any failure, including one thrown by the stats handler, Matchi is reset to 0.
                frmSaisiesBoutons.Matchi = 0;
            }
        }
    }
}
