/*
 * Builds a Final Four bracket view for the season returned by Calculs.GetAnneeDebut(). The
 * constructor collects XAML text blocks and images into arrays grouped by round, localizes the
 * section headers and calls Remplir. Remplir reads that year's rows from a SQL Server Compact
 * table in round order and looks up each match and both of its teams through the service classes.
 * It then writes team hyperlinks, logos and colored scores into the semi-final (round 0),
 * third-place (round 2) or final (any other round) slots. Team links and logos send clicks to
 * handlers on the calendrier_ligue passed in, and score clicks go through playoffs_MouseDown with
 * the match id stored in the score's Tag.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Data;
using Classes;
using System.Data.SqlServerCe;
using System.Data.SqlClient;
using BPM2014;
using Transverse.Helper;
using WELVIVO;
using Transverse;
using MemoireLangue;
using BPM2014.SVC.Equipes;
using BPM2014_METIER.Equipes;
using BPM2014.SVC;

namespace BPM2014
{
    public partial class final4_eurochallenge : UserControl
    {
        /// <summary>
        /// Four team-name slots for the two semi-finals, filled in pairs: home then away of the
        /// first semi, then home then away of the second.
        /// </summary>
        TextBlock[] equipes_demie;
        /// <summary>
        /// One score block per semi-final team, indexed in parallel with equipes_demie, so index i
        /// shows the goals of the team named at index i.
        /// </summary>
        TextBlock[][] scores_demie;
        /// <summary>
        /// Two team-name slots for the final, home at 0 and away at 1.
        /// </summary>
        TextBlock[] equipes_finale;
        /// <summary>
        /// Score blocks for the final, parallel to equipes_finale.
        /// </summary>
        TextBlock[][] scores_finale;

        /// <summary>
        /// Logos for the four semi-final teams, parallel to equipes_demie; the final and
        /// third-place logos use their own named images instead.
        /// </summary>
        Image[] logos_equipe;

        /// <summary>
        /// Supplies the click handlers wired to team links, logos and scores, so it must be set
        /// before Remplir runs.
        /// </summary>
        calendrier_ligue _cl;


        /// <summary>
        /// Score blocks for the third-place match, parallel to equipes_petite_finale.
        /// </summary>
        TextBlock[][] score_petite_finale;
        /// <summary>
        /// Team-name slots for the third-place match, home at 0 and away at 1.
        /// </summary>
        TextBlock[] equipes_petite_finale;

        /// <summary>
        /// The league calendar is stored first because Remplir, called at the end, wires its
        /// handlers onto the controls.
        /// </summary>
        public final4_eurochallenge(calendrier_ligue cl)
        {
            _cl = cl;
            this.InitializeComponent();

            // The slot arrays must be built after InitializeComponent, which creates the named
            // controls, and before Remplir, which indexes them.
            equipes_demie = new TextBlock[] { this.textBlock9, this.textBlock10, this.textBlock11, this.textBlock12 };

            // Each inner array holds a single block, so every access in Remplir uses [0].
            scores_demie = new TextBlock[][] 
            { 
                new TextBlock[] { this.textBlock53 }, 
                new TextBlock[] { this.textBlock58 }, 
                new TextBlock[] { this.textBlock63 }, 
                new TextBlock[] { this.textBlock68 } 
            };

            logos_equipe = new Image[] { this.image1, this.image2, this.image3, this.image4 };


            equipes_finale = new TextBlock[] { this.textBlock73, this.textBlock74 };

            scores_finale = new TextBlock[][] 
            { 
                new TextBlock[] { this.textBlock75 }, 
                new TextBlock[] { this.textBlock80 }, 
            };


            score_petite_finale = new TextBlock[][] 
            {
                new TextBlock[] { this.textBlock4 },
                new TextBlock[] { this.textBlock13 }
            };
            equipes_petite_finale = new TextBlock[] { this.textBlock2, this.textBlock3 };

            // Header labels come from the language resources with a trailing colon appended.
            this.textBlock_demie.Text = Langue.GetStringFromResources("PLAYOFF_DEMI") + " :";
            this.textBlock_finale.Text = Langue.GetStringFromResources("PLAYOFF_FINALE") + " :";
            this.textBlock_petite_finale.Text = Langue.GetStringFromResources("PETITE_FINALE") + " :";
            // Runs only after all arrays and headers are ready, since it fills the slots by index.
            Remplir();
        }

        /// <summary>
        /// Reads this season's Final Four rows and fills the slots for each round; the semi-final
        /// arrays have four slots, so at most two round-0 rows fit.
        /// </summary>
        public void Remplir()
        {

            try
            {


                // Reads from the local SQL Server Compact database; the reader, command and
                // connection are released only after every row has been read.
                SqlCeConnection cn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cn.Open();
                // Ordering by tour puts the round-0 semi-finals first, so they fill slots 0–1 and
                // then 2–3 in row order.
                SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM DYN_eurochallenge_final4 WHERE annee=@annee ORDER BY tour ASC", cn);
                // Only rows whose annee equals the start year of the current season are read.
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());
                IDataReader rd = cmd.ExecuteReader();

                // j walks the four semi-final slots and k walks the two slots of whichever
                // single-match round is being filled.
                int j = 0;
                int k = 0;
                while (rd.Read())
                {
                    // Convert.ToInt32 accepts any numeric column type here, while id_match below
                    // is unboxed directly and must already be an int.
                    int k_tour = Convert.ToInt32(rd["tour"]);
                    int match_id = (int)rd["id_match"];
                    // The row only stores a match id; the home and away team ids come from the
                    // calendar match.
                    BPM2014_METIER.Calendrier.CalendrierMatch cmi = BPM2014.SVC.Calendrier_SVC.RechercherMatchFromId(match_id);
                    // A row whose match cannot be found is skipped, leaving its slots as they were
                    // in the XAML.
                    if (cmi != null)
                    {
                        // e is the home team and ee the away team; both are used for names, logos
                        // and the ids placed in Tags.
                        Equipe e = Equipes_SVC.RechercherEquipeParId(cmi.equipeHome, false);
                        Equipe ee = Equipes_SVC.RechercherEquipeParId(cmi.equipeAway, false);
                        // The first element is shown beside the home team and the second beside
                        // the away team.
                        int[] tt = Calendrier_SVC.RechercherResultatMatch(match_id);
                        int buts = tt[0];
                        int buts2 = tt[1];


                        // Round 0 is a semi-final and consumes two consecutive semi-final slots;
                        // for the second semi j starts at 2.
                        if (k_tour == 0)
                        {
                            // Keeps the home team's slot index, because j is advanced to place the
                            // away team and must be rewound before writing the scores.
                            int k2 = j;
                            this.equipes_demie[j].Inlines.Clear();
                            this.equipes_demie[j].Tag = e.IdEquipe;
                            // The team name becomes a hyperlink that calls _cl._clicequipeRouted
                            // with the team id.
                            this.equipes_demie[j].Inlines.Add(
                                Transverse.Helper.Utils.GetXamlHyperlink(
                                    "abcdef",
                                    new string[] { "abcdef" },
                                    new string[] { e.NomCourtEquipe, },
                                    new RoutedEventHandler[] { _cl._clicequipeRouted },
                                    new System.Int32[] { e.IdEquipe }
                                    )
                                );

                            // A failed logo load only hides that logo and does not stop the rest
                            // of the row from being filled.
                            try
                            {
                                this.logos_equipe[j].Source = Transverse.Helper.Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(e.abrev_logo));
                                this.logos_equipe[j].Tag = e.IdEquipe;
                                this.logos_equipe[j].MouseDown += new MouseButtonEventHandler(_cl._clicImageEquipe);

                                this.logos_equipe[j].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
                            }
                            catch
                            {
                                // Here Source is assigned before Tag and the click handler, so
                                // when loading the logo throws, this image gets no Tag or handler
                                // from this row.
                                this.logos_equipe[j].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                            }
                            // Moves to the away team's slot, e.g. from 0 to 1 for the first semi
                            // or from 2 to 3 for the second.
                            j++;
                            this.equipes_demie[j].Inlines.Clear();
                            this.equipes_demie[j].Tag = ee.IdEquipe;
                            this.equipes_demie[j].Inlines.Add(
                                Transverse.Helper.Utils.GetXamlHyperlink(
                                    "abcdef",
                                    new string[] { "abcdef" },
                                    new string[] { ee.NomCourtEquipe, },
                                    new RoutedEventHandler[] { _cl._clicequipeRouted },
                                    new System.Int32[] { ee.IdEquipe }
                                    )
                                );

                            try
                            {
                                // Tag and the click handler are set before Source, so they remain
                                // even if loading the logo throws and the image is hidden.
                                this.logos_equipe[j].Tag = ee.IdEquipe;
                                this.logos_equipe[j].MouseDown += new MouseButtonEventHandler(_cl._clicImageEquipe);
                                this.logos_equipe[j].Source = Transverse.Helper.Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(ee.abrev_logo));
                                this.logos_equipe[j].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
                            }
                            catch
                            {
                                this.logos_equipe[j].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                            }




                            // Rewinds to the home slot so the scores land at j and j + 1 beside
                            // the names just written.
                            j = k2;
                            // Scores take the same pair of slots as the team names: slot j for the
                            // home team and j + 1 for the away team.
                            this.scores_demie[j][0].Text = buts.ToString();
                            this.scores_demie[j + 1][0].Text = buts2.ToString();
                            this.scores_demie[j][0].Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Green);
                            this.scores_demie[j + 1][0].Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Green);
                            // Both scores start green and the loser is repainted red; with equal
                            // goals, such as 0–0 or 70–70, the else branch paints the home score
                            // red.
                            if (buts > buts2)
                            {
                                this.scores_demie[j + 1][0].Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
                            }
                            else
                            {
                                this.scores_demie[j][0].Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
                            }
                            // A score of zero is hidden instead of being shown as 0, for either
                            // team independently.
                            if (buts == 00)
                            {
                                this.scores_demie[j][0].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                            }
                            if (buts2 == 00)
                            {
                                this.scores_demie[j + 1][0].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                            }

                            // Both score blocks carry the match id so a click on either opens the
                            // same match in playoffs_MouseDown.
                            this.scores_demie[j][0].Tag = cmi.match_id;
                            this.scores_demie[j + 1][0].Tag = cmi.match_id;

                            // Handlers are added with +=, so each call to Remplir adds another
                            // subscription to the same blocks.
                            this.scores_demie[j][0].MouseDown += new MouseButtonEventHandler(playoffs_MouseDown);
                            this.scores_demie[j + 1][0].MouseDown += new MouseButtonEventHandler(playoffs_MouseDown);

                            // Adds two to the home slot index, moving from pair 0–1 to pair 2–3
                            // for the next semi-final row.
                            j++;
                            j++;
                        }
                        else if (k_tour == 2)
                        {

                            // Round 2 is the third-place match; it always writes to slots 0 and 1
                            // of its arrays, so a later round-2 row overwrites an earlier one.
                            k = 0;
                            try
                            {
                                // The third-place logos use two separately named images, image5
                                // for home and image6 for away, and each is hidden if its load
                                // throws.
                                this.image5.Source = Transverse.Helper.Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(e.abrev_logo));
                                this.image5.Tag = e.IdEquipe;
                                this.image5.MouseDown += new MouseButtonEventHandler(_cl._clicImageEquipe);
                                this.image5.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
                            }
                            catch
                            {
                                this.image5.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                            }




                            try
                            {
                                this.image6.Tag = ee.IdEquipe;
                                this.image6.MouseDown += new MouseButtonEventHandler(_cl._clicImageEquipe);
                                this.image6.Source = Transverse.Helper.Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(ee.abrev_logo));
                                this.image6.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
                            }
                            catch
                            {
                                this.image6.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                            }



                            // Home team link at slot 0, then the away team at slot 1 after k is
                            // incremented.
                            this.equipes_petite_finale[k].Inlines.Clear();
                            this.equipes_petite_finale[k].Tag = e.IdEquipe;
                            this.equipes_petite_finale[k].Inlines.Add(
                                Transverse.Helper.Utils.GetXamlHyperlink(
                                    "abcdef",
                                    new string[] { "abcdef" },
                                    new string[] { e.NomCourtEquipe, },
                                    new RoutedEventHandler[] { _cl._clicequipeRouted },
                                    new System.Int32[] { e.IdEquipe }
                                    )
                                );
                            k++;
                            this.equipes_petite_finale[k].Inlines.Clear();
                            this.equipes_petite_finale[k].Tag = ee.IdEquipe;
                            this.equipes_petite_finale[k].Inlines.Add(
                                Transverse.Helper.Utils.GetXamlHyperlink(
                                    "abcdef",
                                    new string[] { "abcdef" },
                                    new string[] { ee.NomCourtEquipe, },
                                    new RoutedEventHandler[] { _cl._clicequipeRouted },
                                    new System.Int32[] { ee.IdEquipe }
                                    )
                                );
                            k++;

                            // k is reset so the scores are written to the same 0 and 1 slots as
                            // the names.
                            k = 0;
                            this.score_petite_finale[k][0].Text = buts.ToString();
                            this.score_petite_finale[k + 1][0].Text = buts2.ToString();
                            this.score_petite_finale[k][0].Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Green);
                            this.score_petite_finale[k + 1][0].Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Green);
                            // Same coloring as the semi-finals: a higher home score paints the
                            // away score red, and otherwise the home score is painted red.
                            if (buts > buts2)
                            {
                                this.score_petite_finale[k + 1][0].Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
                            }
                            else
                            {
                                this.score_petite_finale[k][0].Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
                            }
                            // A score of zero is hidden here as well.
                            if (buts == 00)
                            {
                                this.score_petite_finale[k][0].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                            }
                            if (buts2 == 00)
                            {
                                this.score_petite_finale[k + 1][0].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                            }

                            this.score_petite_finale[k][0].Tag = cmi.match_id;
                            this.score_petite_finale[k + 1][0].Tag = cmi.match_id;

                            this.score_petite_finale[k][0].MouseDown += new MouseButtonEventHandler(playoffs_MouseDown);
                            this.score_petite_finale[k + 1][0].MouseDown += new MouseButtonEventHandler(playoffs_MouseDown);
                        }
                        else
                        {
                            // Any round other than 0 or 2 is treated as the final and fills
                            // image_dom, image_away and the two final slots.
                            k = 0;
                            try
                            {
                                this.image_dom.Source = Transverse.Helper.Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(e.abrev_logo));
                                this.image_dom.Tag = e.IdEquipe;
                                this.image_dom.MouseDown += new MouseButtonEventHandler(_cl._clicImageEquipe);
                                this.image_dom.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
                            }
                            catch
                            {
                                this.image_dom.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                            }




                            try
                            {
                                this.image_away.Tag = ee.IdEquipe;
                                this.image_away.MouseDown += new MouseButtonEventHandler(_cl._clicImageEquipe);
                                this.image_away.Source = Transverse.Helper.Utils.GetImageSourceFromString(Equipes_SVC.GetLinkLogo(ee.abrev_logo));
                                this.image_away.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(true);
                            }
                            catch
                            {
                                this.image_away.Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                            }



                            this.equipes_finale[k].Inlines.Clear();
                            this.equipes_finale[k].Tag = e.IdEquipe;
                            this.equipes_finale[k].Inlines.Add(
                                Transverse.Helper.Utils.GetXamlHyperlink(
                                    "abcdef",
                                    new string[] { "abcdef" },
                                    new string[] { e.NomCourtEquipe, },
                                    new RoutedEventHandler[] { _cl._clicequipeRouted },
                                    new System.Int32[] { e.IdEquipe }
                                    )
                                );
                            k++;
                            this.equipes_finale[k].Inlines.Clear();
                            this.equipes_finale[k].Tag = ee.IdEquipe;
                            this.equipes_finale[k].Inlines.Add(
                                Transverse.Helper.Utils.GetXamlHyperlink(
                                    "abcdef",
                                    new string[] { "abcdef" },
                                    new string[] { ee.NomCourtEquipe, },
                                    new RoutedEventHandler[] { _cl._clicequipeRouted },
                                    new System.Int32[] { ee.IdEquipe }
                                    )
                                );
                            k++;

                            k = 0;
                            // Final scores: slot 0 for the home team and slot 1 for the away team,
                            // as with the names above.
                            this.scores_finale[k][0].Text = buts.ToString();
                            this.scores_finale[k + 1][0].Text = buts2.ToString();
                            this.scores_finale[k][0].Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Green);
                            this.scores_finale[k + 1][0].Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Green);
                            // A higher home score paints the away score red; equal or lower paints
                            // the home score red, and the other stays green.
                            if (buts > buts2)
                            {
                                this.scores_finale[k + 1][0].Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
                            }
                            else
                            {
                                this.scores_finale[k][0].Foreground = Transverse.Helper.Utils.BrushFromColor(Colors.Red);
                            }
                            if (buts == 00)
                            {
                                this.scores_finale[k][0].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                            }
                            if (buts2 == 00)
                            {
                                this.scores_finale[k + 1][0].Visibility = Transverse.Helper.Utils.GetVisibilityFromBool(false);
                            }

                            this.scores_finale[k][0].Tag = cmi.match_id;
                            this.scores_finale[k + 1][0].Tag = cmi.match_id;

                            this.scores_finale[k][0].MouseDown += new MouseButtonEventHandler(playoffs_MouseDown);
                            this.scores_finale[k + 1][0].MouseDown += new MouseButtonEventHandler(playoffs_MouseDown);
                        }
                    }
                }
                // Closing here is reached only when every row was processed; an exception jumps to
                // the catch below without reaching these calls.
                rd.Dispose();
                cmd.Dispose();
                cn.Close();
            }
            catch (Exception e)
            {
                // Any exception from the query, the lookups or slot indexing ends the filling and
                // is logged, leaving later slots unfilled.
                Monitoring.Exception("Probleme pour remplir le final 4 eurochallenge,", e);
            }

        }
        /// <summary>
        /// Score click handler: passes the match id stored in the clicked block's Tag to the
        /// league's stats view.
        /// </summary>
        private void playoffs_MouseDown(object sender, MouseButtonEventArgs e)
        {
            TextBlock tb = (TextBlock)sender;
            try
            {
                // The match id is handed over through frmSaisiesBoutons.Matchi before the stats
                // handler is called with null sender and arguments.
                frmSaisiesBoutons.Matchi = (int)tb.Tag;
                _cl._clicstats(null, null);
            }
            catch
            {
                // If the Tag is null or not an int, or if the stats handler throws, Matchi is
                // reset to 0.
                frmSaisiesBoutons.Matchi = 0;
            }
            return;
        }
    }
}
