/*
 * Shows the NCAA playoff bracket for one conference of the current championship and season: eight
 * quarter-final slots, four semi-final slots and two final slots, each holding a team link and a
 * score. The constructor fills the conference menu and calls Remplir. Remplir reads the rows of
 * DYN_playoff_correspondance, hides the rounds that have no rows yet, then writes team names and
 * scores into the slot arrays. Choosing a conference in the menu changes id_conference and calls
 * Remplir again. Clicking a score stores its match id in frmSaisiesBoutons.Matchi and calls the
 * stats handler of the calendrier_ligue.
 */
using BPM2014.SVC.Championnats;
using BPM2014.SVC;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Equipes;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using Transverse.Helper;
using WELVIVO;
using BPM2014.SVC.Equipes;
using CommonControls;

namespace BPM2014.Modules.championnat.NCAA
{
    /// <summary>
    /// Logique d'interaction pour Playoffs_ncaa_uc.xaml
    /// </summary>
    public partial class Playoffs_ncaa_uc : UserControl
    {
        /// <summary>
        /// Conference used in every query of Remplir; stays 1 until mi_Click stores the Tag of a
        /// chosen menu item.
        /// </summary>
        private int id_conference = 1;
        /// <summary>
        /// Quarter-final team slots in pairs: slots 0 and 1 hold the two teams of idm 1, slots 2
        /// and 3 those of idm 2, and so on.
        /// </summary>
        private TextBlock[] equipes_quart;
        /// <summary>
        /// One row per team slot, one cell per game of the series, indexed by match - 1; each row
        /// here holds a single cell, so only match 1 has a place to be shown.
        /// </summary>
        private TextBlock[][] scores_quart;
        /// <summary>
        /// Semi-final slots, paired the same way as the quarter-final ones: four slots, so idm 1
        /// and 2.
        /// </summary>
        private TextBlock[] equipes_demie;
        private TextBlock[][] scores_demie;
        /// <summary>
        /// Final slots: one pair only, so the final always writes at index 0 and 1.
        /// </summary>
        private TextBlock[] equipes_finale;
        private TextBlock[][] scores_finale;

        /// <summary>
        /// Supplies the championship id and rules, plus the click handlers given to team links,
        /// logos and scores.
        /// </summary>
        private calendrier_ligue _cl;
        /// <summary>
        /// Maps the named TextBlocks of the layout into the slot arrays, localises the labels,
        /// builds the conference menu and draws the bracket once.
        /// </summary>
        public Playoffs_ncaa_uc(calendrier_ligue cl)
        {
            _cl = cl;
            InitializeComponent();
            // The order of this array fixes where each pair lands: index 2*idm-2 and the next one.
            equipes_quart = new TextBlock[8] { textBlock1, textBlock2, textBlock3, textBlock4, textBlock5, textBlock6, textBlock7, textBlock8 };
            // Score cell of team slot i is scores_quart[i][0]; a new array here must keep the same
            // length as equipes_quart, since AfficherMatchs and CacherMatchs read [i] and [i+1]
            // together.
            scores_quart = new TextBlock[8][] { new TextBlock[] { textBlock13 }, new TextBlock[] { textBlock18 }, new TextBlock[] { textBlock23 }, new TextBlock[] { textBlock28 }, new TextBlock[] { textBlock33 }, new TextBlock[] { textBlock38 }, new TextBlock[] { textBlock43 }, new TextBlock[] { textBlock48 } };

            equipes_demie = new TextBlock[4] { textBlock9, textBlock10, textBlock11, textBlock12 };
            scores_demie = new TextBlock[4][] { new TextBlock[] { textBlock53 }, new TextBlock[] { textBlock58 }, new TextBlock[] { textBlock63 }, new TextBlock[] { textBlock68 } };

            equipes_finale = new TextBlock[2] { textBlock73, textBlock74 };
            scores_finale = new TextBlock[2][] { new TextBlock[] { textBlock75 }, new TextBlock[] { textBlock80 } };
            // Round titles come from the language resources, with " :" appended.
            textBlock_quart.Text = MemoireLangue.Langue.GetStringFromResources("PLAYOFF_QUART") + " :";
            textBlock_demie.Text = MemoireLangue.Langue.GetStringFromResources("PLAYOFF_DEMI") + " :";
            textBlock_finale.Text = MemoireLangue.Langue.GetStringFromResources("PLAYOFF_FINALE") + " :";
            button_conference.Content = MemoireLangue.Langue.GetStringFromResources("CONFERENCE");
            // Cleared before filling so the menu only holds the conferences loaded below.
            contextMenu1.Items.Clear();
            // Both styles are looked up in the resources of frmSaisiesBoutons._This, so that form
            // must exist before this control is built.
            contextMenu1.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");

            // One menu item per conference returned; the item keeps the conference id in Tag for
            // mi_Click.
            List<BPM2014_METIER.Championnats.Conference_ncaa> lConf = Ncaa_SVC.getConferencesNCAA(1);
            for (int i = 0; i < lConf.Count; i++)
            {
                MenuItem mi = new MenuItem();
                mi.Header = lConf[i].Nom;
                mi.Click += new RoutedEventHandler(mi_Click);
                mi.Tag = lConf[i].Id;
                mi.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                contextMenu1.Items.Add(mi);
            }
            // First draw uses the default id_conference of 1.
            this.Remplir();
        }
        /// <summary>
        /// Redraws the whole bracket for id_conference: resets score visibility, picks the deepest
        /// round that has rows, fills every slot from the database, then hides score pairs with
        /// equal text. Any exception is logged and the method stops where it failed.
        /// </summary>
        public void Remplir()
        {
            try
            {
                // Shows again the score pairs that CacherMatchs hid on the last pass, since it
                // runs before the new scores are written.
                this.AfficherMatchs();
                textBlock1_nom_conf.Text = Ncaa_SVC.getConferenceNCAAById(id_conference).Nom;
                // Opened here and closed at the end; every query below shares it.
                SqlCeConnection cnxBDD = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cnxBDD.Open(); // ouverture connexion
                // a counts the rounds reached: 3 if a row with tour 3 exists, else 2 if a row with
                // tour 2 exists, else 1. Example: rows only for tours 1 and 2 give 3, then 2, so
                // Cacher(2) hides the final.
                int a = 3;
                IDbCommand cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_playoff_correspondance WHERE conference=" + id_conference + " AND id_championnat=" + _cl._championnats.id + " AND tour=" + 3 + " AND annee=" + Calculs.GetAnneeDebut(), cnxBDD);
                int count = Convert.ToInt32(cmd.ExecuteScalar());
                // No tour 3 row yet, so test tour 2 before lowering a again.
                if (count == 0)
                {
                    a--;
                    cmd = new SqlCeCommand("SELECT COUNT(*) FROM DYN_playoff_correspondance WHERE conference=" + id_conference + " AND  id_championnat=" + _cl._championnats.id + " AND tour=" + 2 + " AND annee=" + Calculs.GetAnneeDebut(), cnxBDD);
                    count = Convert.ToInt32(cmd.ExecuteScalar());
                    if (count == 0)
                    {
                        a--;
                    }
                }
                cmd.Dispose();
                // Hides the rounds not reached before any slot is filled, and the score cells
                // beyond the game counts in the rules.
                this.Cacher(a);
                // Rows come by round, then by game number, so within a series the row with match 1
                // comes first and sets the team Tags that the later checks read.
                cmd = new SqlCeCommand("SELECT match_id, tour,idm, match FROM DYN_playoff_correspondance WHERE conference=" + id_conference + " AND  id_championnat=" + _cl._championnats.id + " AND annee=" + Calculs.GetAnneeDebut() + " ORDER BY tour ASC, match ASC", cnxBDD);
                IDataReader dr = cmd.ExecuteReader(); //création d'un datareader avec la requête sélection							
                int idx_quart = 0;
                int idx_demie = 0;
                int idx_finale = 0;
                // Counts all rows read, even those whose match is not found, to decide whether the
                // grid is shown.
                int count1 = 0;
                while (dr.Read()) //lecture des lignes
                {
                    count1++;
                    int tour_match = Convert.ToInt32(dr["tour"]);
                    // match_id is cast straight to int, so the column must hold an int.
                    int idMatch = (int)dr["match_id"];
                    CalendrierMatch m = Calendrier_SVC.RechercherMatchFromId(idMatch);
                    // A row whose match is not found is skipped and its slots keep their old
                    // content.
                    if (m != null)
                    {
                        Equipe eq1 = Equipes_SVC.RechercherEquipeParId(m.equipeHome, false);
                        Equipe eq2 = Equipes_SVC.RechercherEquipeParId(m.equipeAway, false);

                        // res[0] is taken as the home score and res[1] as the away score.
                        int[] res = Calendrier_SVC.RechercherResultatMatch(idMatch);
                        int scoreHome = res[0];
                        int scoreAway = res[1];

                        if (tour_match == 1)
                        {
                            // idm picks the pair of slots: idm 1 gives 0, idm 3 gives 4 and 5.
                            idx_quart = 2 * (int)dr["idm"] - 2;

                            // Only game 1 writes the team names; later games of the same series
                            // reuse the Tags set here.
                            if ((int)dr["match"] == 1)// match1 <=> afficher les équipes
                            {
                                equipes_quart[idx_quart].Inlines.Clear();
                                // The Tag holds the team id so later games can find which slot
                                // holds the home team.
                                equipes_quart[idx_quart].Tag = eq1.IdEquipe;
                                string[] varProp = { "abcdef" };
                                string[] varVal = { eq1.NomCourtEquipe };

                                // The team name is shown as a link calling _cl._clicequipeRouted
                                // with the team id.
                                equipes_quart[idx_quart].Inlines.Add(Utils.GetXamlHyperlink("abcdef", varProp, varVal, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { eq1.IdEquipe }));
                                idx_quart++;

                                equipes_quart[idx_quart].Inlines.Clear();
                                equipes_quart[idx_quart].Tag = eq2.IdEquipe;
                                varProp = new string[] { "abcdef" };
                                varVal = new string[] { eq2.NomCourtEquipe };

                                equipes_quart[idx_quart].Inlines.Add(Utils.GetXamlHyperlink("abcdef", varProp, varVal, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { eq2.IdEquipe }));
                                idx_quart++;
                            }

                            // idx_quart was moved on by the name writing above, so it is reset to
                            // the top slot of the pair.
                            idx_quart = 2 * (int)dr["idm"] - 2;

                            // The home team of this game can differ from the team shown on top;
                            // comparing the Tag with equipeHome puts each score next to its own
                            // team. A null Tag, when game 1 of the pair was not read, makes this
                            // cast throw and Remplir stops in its catch.
                            if (((int)equipes_quart[idx_quart].Tag == m.equipeHome)) // pour positionner les score au bon endroit
                            {
                                scores_quart[idx_quart][(int)dr["match"] - 1].Text = scoreHome.ToString();
                                scores_quart[idx_quart + 1][(int)dr["match"] - 1].Text = scoreAway.ToString();

                                // Both cells start green, then the loser is turned red.
                                scores_quart[idx_quart][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                                scores_quart[idx_quart + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);

                                // A tie fails this test, so the home side is the one turned red.
                                if (scoreHome > scoreAway)
                                {
                                    scores_quart[idx_quart + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                                else
                                {
                                    scores_quart[idx_quart][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                            }
                            else // si inversion
                            {
                                // Inverted case: the home team sits in the lower slot, so its
                                // score goes at idx_quart + 1.
                                scores_quart[idx_quart + 1][(int)dr["match"] - 1].Text = scoreHome.ToString();
                                scores_quart[idx_quart][(int)dr["match"] - 1].Text = scoreAway.ToString();

                                scores_quart[idx_quart][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                                scores_quart[idx_quart + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);

                                // Here the away team is on top, so a home win turns the top cell
                                // red; a tie again reddens the home side.
                                if (scoreHome > scoreAway)
                                {
                                    scores_quart[idx_quart][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                                else
                                {
                                    scores_quart[idx_quart + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                            }
                            // The score cells keep the match id for playoffs_MouseDown.
                            scores_quart[idx_quart][(int)dr["match"] - 1].Tag = m.match_id;
                            scores_quart[idx_quart + 1][(int)dr["match"] - 1].Tag = m.match_id;
                            // Removing before adding keeps one handler per cell when Remplir runs
                            // more than once.
                            scores_quart[idx_quart][(int)dr["match"] - 1].MouseDown -= new MouseButtonEventHandler(playoffs_MouseDown);
                            scores_quart[idx_quart + 1][(int)dr["match"] - 1].MouseDown -= new MouseButtonEventHandler(playoffs_MouseDown);
                            scores_quart[idx_quart][(int)dr["match"] - 1].MouseDown += new MouseButtonEventHandler(playoffs_MouseDown);
                            scores_quart[idx_quart + 1][(int)dr["match"] - 1].MouseDown += new MouseButtonEventHandler(playoffs_MouseDown);
                        }
                        else if (tour_match == 2)
                        {
                            // Same layout rule as the quarter-finals: idm 2 gives slots 2 and 3.
                            idx_demie = 2 * (int)dr["idm"] - 2;

                            if ((int)dr["match"] == 1)// match1 <=> afficher les équipes
                            {
                                equipes_demie[idx_demie].Inlines.Clear();
                                equipes_demie[idx_demie].Tag = eq1.IdEquipe;
                                string[] varProp = { "abcdef" };
                                string[] varVal = { eq1.NomCourtEquipe };

                                equipes_demie[idx_demie].Inlines.Add(Utils.GetXamlHyperlink("abcdef", varProp, varVal, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { eq1.IdEquipe }));
                                idx_demie++;

                                equipes_demie[idx_demie].Inlines.Clear();
                                equipes_demie[idx_demie].Tag = eq2.IdEquipe;
                                varProp = new string[] { "abcdef" };
                                varVal = new string[] { eq2.NomCourtEquipe };

                                equipes_demie[idx_demie].Inlines.Add(Utils.GetXamlHyperlink("abcdef", varProp, varVal, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { eq2.IdEquipe }));
                                idx_demie++;

                            }

                            idx_demie = 2 * (int)dr["idm"] - 2;
                            // Same home-team check as for the quarter-finals, with the same rule
                            // on a null Tag.
                            if (((int)equipes_demie[idx_demie].Tag == m.equipeHome)) // pour positionner les score au bon endroit
                            {
                                scores_demie[idx_demie][(int)dr["match"] - 1].Text = scoreHome.ToString();
                                scores_demie[idx_demie + 1][(int)dr["match"] - 1].Text = scoreAway.ToString();

                                scores_demie[idx_demie][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                                scores_demie[idx_demie + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);

                                if (scoreHome > scoreAway)
                                {
                                    scores_demie[idx_demie + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                                else
                                {
                                    scores_demie[idx_demie][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                            }
                            else // si inversion
                            {
                                scores_demie[idx_demie + 1][(int)dr["match"] - 1].Text = scoreHome.ToString();
                                scores_demie[idx_demie][(int)dr["match"] - 1].Text = scoreAway.ToString();

                                scores_demie[idx_demie][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                                scores_demie[idx_demie + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);

                                if (scoreHome > scoreAway)
                                {
                                    scores_demie[idx_demie][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                                else
                                {
                                    scores_demie[idx_demie + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                            }
                            scores_demie[idx_demie][(int)dr["match"] - 1].Tag = m.match_id;
                            scores_demie[idx_demie + 1][(int)dr["match"] - 1].Tag = m.match_id;
                            scores_demie[idx_demie][(int)dr["match"] - 1].MouseDown -= new MouseButtonEventHandler(playoffs_MouseDown);
                            scores_demie[idx_demie + 1][(int)dr["match"] - 1].MouseDown -= new MouseButtonEventHandler(playoffs_MouseDown);
                            scores_demie[idx_demie][(int)dr["match"] - 1].MouseDown += new MouseButtonEventHandler(playoffs_MouseDown);
                            scores_demie[idx_demie + 1][(int)dr["match"] - 1].MouseDown += new MouseButtonEventHandler(playoffs_MouseDown);
                        }
                        else // finale
                        {
                            // The final has a single pair, so the index is fixed at 0 whatever idm
                            // holds.
                            idx_finale = 0;
                            if ((int)dr["match"] == 1)// match1 <=> afficher les équipes
                            {
                                // Each logo has its own try so a failed load hides only that image
                                // and the names are still written.
                                try
                                {
                                    image_dom.Source = Utils.GetImageSourceFromString(BPM2014.SVC.Equipes.Equipes_SVC.GetLinkLogo(eq1.abrev_logo));
                                    image_dom.Tag = eq1.IdEquipe;
                                    // Remove then add keeps a single logo click handler across
                                    // redraws.
                                    image_dom.MouseDown -= _cl._clicImageEquipe;
                                    image_dom.MouseDown += _cl._clicImageEquipe;
                                    image_dom.Visibility = Utils.GetVisibilityFromBool(true);
                                }
                                catch
                                {
                                    image_dom.Visibility = Utils.GetVisibilityFromBool(false);
                                }

                                try
                                {
                                    image_away.Tag = eq2.IdEquipe;
                                    image_away.MouseDown -= _cl._clicImageEquipe;
                                    image_away.MouseDown += _cl._clicImageEquipe;
                                    image_away.Source = Utils.GetImageSourceFromString(BPM2014.SVC.Equipes.Equipes_SVC.GetLinkLogo(eq2.abrev_logo));
                                    image_away.Visibility = Utils.GetVisibilityFromBool(true);
                                }
                                catch
                                {
                                    image_away.Visibility = Utils.GetVisibilityFromBool(false);
                                }


                                // Team names in the final follow the same link layout as the other
                                // rounds.
                                equipes_finale[idx_finale].Inlines.Clear();
                                equipes_finale[idx_finale].Tag = eq1.IdEquipe;
                                string[] varProp = { "abcdef" };
                                string[] varVal = { eq1.NomCourtEquipe };

                                equipes_finale[idx_finale].Inlines.Add(Utils.GetXamlHyperlink("abcdef", varProp, varVal, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { eq1.IdEquipe }));
                                idx_finale++;


                                equipes_finale[idx_finale].Inlines.Clear();
                                equipes_finale[idx_finale].Tag = eq2.IdEquipe;
                                varProp = new string[] { "abcdef" };
                                varVal = new string[] { eq2.NomCourtEquipe };
                                equipes_finale[idx_finale].Inlines.Add(Utils.GetXamlHyperlink("abcdef", varProp, varVal, new RoutedEventHandler[] { _cl._clicequipeRouted }, new int[] { eq2.IdEquipe }));
                                idx_finale++;

                            }

                            // Reset after the name writing moved it to 2.
                            idx_finale = 0;

                            // Scores in the final follow the same home-team check and colour rule
                            // as the other rounds.
                            if (((int)equipes_finale[idx_finale].Tag == m.equipeHome)) // pour positionner les score au bon endroit
                            {
                                scores_finale[idx_finale][(int)dr["match"] - 1].Text = scoreHome.ToString();
                                scores_finale[idx_finale + 1][(int)dr["match"] - 1].Text = scoreAway.ToString();

                                scores_finale[idx_finale][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                                scores_finale[idx_finale + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);

                                if (scoreHome > scoreAway)
                                {
                                    scores_finale[idx_finale + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                                else
                                {
                                    scores_finale[idx_finale][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                            }
                            else // si inversion
                            {
                                scores_finale[idx_finale + 1][(int)dr["match"] - 1].Text = scoreHome.ToString();
                                scores_finale[idx_finale][(int)dr["match"] - 1].Text = scoreAway.ToString();

                                scores_finale[idx_finale][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);
                                scores_finale[idx_finale + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Green);

                                if (scoreHome > scoreAway)
                                {
                                    scores_finale[idx_finale][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                                else
                                {
                                    scores_finale[idx_finale + 1][(int)dr["match"] - 1].Foreground = Utils.BrushFromColor(Colors.Red);
                                }
                            }
                            scores_finale[idx_finale][(int)dr["match"] - 1].Tag = m.match_id;
                            scores_finale[idx_finale + 1][(int)dr["match"] - 1].Tag = m.match_id;
                            scores_finale[idx_finale][(int)dr["match"] - 1].MouseDown -= new MouseButtonEventHandler(playoffs_MouseDown);
                            scores_finale[idx_finale + 1][(int)dr["match"] - 1].MouseDown -= new MouseButtonEventHandler(playoffs_MouseDown);
                            scores_finale[idx_finale][(int)dr["match"] - 1].MouseDown += new MouseButtonEventHandler(playoffs_MouseDown);
                            scores_finale[idx_finale + 1][(int)dr["match"] - 1].MouseDown += new MouseButtonEventHandler(playoffs_MouseDown);
                        }
                    }
                } // fin du while
                // Reader and command are released before the visibility steps, which need no more
                // rows.
                dr.Dispose();
                cmd.Dispose();

                // The whole bracket grid stays hidden when no row exists for this conference,
                // championship and season.
                if (count1 > 0)
                {
                    grid_tours_playoffs.Visibility = Visibility.Visible;
                }
                else
                {
                    grid_tours_playoffs.Visibility = Visibility.Hidden;
                }
                // Runs after all scores are written, hiding each score pair whose two cells hold
                // the same text.
                this.CacherMatchs();
                cnxBDD.Close();// fermeture connexion
            }
            catch (Exception ex)
            {
                // Logged with Monitoring; the controls keep whatever was written before the
                // failure.
                Monitoring.Exception("Probleme pour remplir les playoffs à 8 de la ncaa,", ex);
            }
        }
        /// <summary>
        /// Sends a click on a score cell to the stats view: the cell's Tag holds the match id
        /// written by Remplir.
        /// </summary>
        private void playoffs_MouseDown(object sender, MouseButtonEventArgs e)
        {
            TextBlock selectedTextBlock = (TextBlock)sender;

            try
            {
                // A cell never filled has no Tag, so this cast throws and the catch sets Matchi to
                // 0.
                frmSaisiesBoutons.Matchi = (int)selectedTextBlock.Tag;
                _cl._clicstats(null, null);
            }
            catch
            {
                // Also reached when _clicstats throws, leaving Matchi at 0.
                frmSaisiesBoutons.Matchi = 0;
            }
        }
        /// <summary>
        /// avancement is the number of rounds reached, 1 to 3; 3 keeps every round shown and only
        /// the score limits are applied.
        /// </summary>
        public void Cacher(int avancement)
        {
            // Shows the semi-final and final slots first so an earlier call that hid them is
            // undone.
            this.AfficherTours();
            // Example: 2 means semi-finals exist but no final, so only the final is hidden.
            if (avancement == 2)
            {
                this.CacherFinale();
            }
            else if (avancement == 1)
            {
                this.CacherDemie();
                this.CacherFinale();
            }
            this.CacherScore();
        }
        /// <summary>
        /// Makes the final title and every semi-final and final slot and score visible; the logos
        /// are left as they are.
        /// </summary>
        private void AfficherTours()
        {
            textBlock_finale.Visibility = Utils.GetVisibilityFromBool(true);
            for (int i = 0; i < equipes_demie.Length; i++)
            {
                equipes_demie[i].Visibility = Utils.GetVisibilityFromBool(true);
                for (int j = 0; j < scores_demie[i].Length; j++)
                {
                    scores_demie[i][j].Visibility = Utils.GetVisibilityFromBool(true);
                }
            }
            for (int i = 0; i < equipes_finale.Length; i++)
            {
                equipes_finale[i].Visibility = Utils.GetVisibilityFromBool(true);
                for (int j = 0; j < scores_finale[i].Length; j++)
                {
                    scores_finale[i][j].Visibility = Utils.GetVisibilityFromBool(true);
                }
            }
        }
        /// <summary>
        /// Hides the final title, both final slots with their scores and both logos.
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
            // Logos are hidden here; Remplir shows them again only when a final row has a loadable
            // logo.
            image_dom.Visibility = Utils.GetVisibilityFromBool(false);
            image_away.Visibility = Utils.GetVisibilityFromBool(false);
        }
        /// <summary>
        /// Hides the four semi-final slots and their score cells; the title of the round stays
        /// shown.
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
        /// Hides the score cells whose game number goes past the number of games allowed by the
        /// rules.
        /// </summary>
        public void CacherScore()
        {

            // playoff_match applies to the quarter and semi-final series.
            int supprimer_match = _cl._championnats.regles.playoff_match;
            for (int i = 0; i < equipes_quart.Length; i++)
            {
                for (int j = 0; j < scores_quart[i].Length; j++)
                {
                    // j + 1 is the game number: with playoff_match = 1 the only cell, j = 0, stays
                    // shown; with 0 it is hidden.
                    if (j + 1 > supprimer_match)
                    {
                        scores_quart[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }

            for (int i = 0; i < equipes_demie.Length; i++)
            {
                for (int j = 0; j < scores_demie[i].Length; j++)
                {
                    if (j + 1 > supprimer_match)
                    {
                        scores_demie[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }

            // The final uses its own game count from the rules.
            supprimer_match = _cl._championnats.regles.playoff_finale;


            for (int i = 0; i < equipes_finale.Length; i++)
            {
                for (int j = 0; j < scores_finale[i].Length; j++)
                {
                    if (j + 1 > supprimer_match)
                    {
                        scores_finale[i][j].Visibility = Utils.GetVisibilityFromBool(false);
                    }
                }
            }
        }
        /// <summary>
        /// Shows again every score pair whose two cells hold the same text, undoing CacherMatchs
        /// before Remplir writes new scores.
        /// </summary>
        public void AfficherMatchs()
        {
            for (int i = 0; i < equipes_quart.Length; i += 2)
            {
                for (int j = 0; j < scores_quart[i].Length; j++)
                {
                    // Slots are read in pairs i and i + 1, which is why the loop steps by 2.
                    if (scores_quart[i][j].Text == scores_quart[i + 1][j].Text)
                    {
                        scores_quart[i][j].Visibility = Utils.GetVisibilityFromBool(true);
                        scores_quart[i + 1][j].Visibility = Utils.GetVisibilityFromBool(true);
                    }
                }
            }

            for (int i = 0; i < equipes_demie.Length; i += 2)
            {
                for (int j = 0; j < scores_demie[i].Length; j++)
                {
                    if (scores_demie[i][j].Text == scores_demie[i + 1][j].Text)
                    {
                        scores_demie[i][j].Visibility = Utils.GetVisibilityFromBool(true);
                        scores_demie[i + 1][j].Visibility = Utils.GetVisibilityFromBool(true);
                    }
                }
            }

            for (int i = 0; i < equipes_finale.Length; i += 2)
            {
                for (int j = 0; j < scores_finale[i].Length; j++)
                {
                    if (scores_finale[i][j].Text == scores_finale[i + 1][j].Text)
                    {
                        scores_finale[i][j].Visibility = Utils.GetVisibilityFromBool(true);
                        scores_finale[i + 1][j].Visibility = Utils.GetVisibilityFromBool(true);
                    }
                }
            }
        }

        /// <summary>
        /// Hides each score pair whose two cells hold the same text, for example both empty or both
        /// "0"; the team names stay shown.
        /// </summary>
        public void CacherMatchs()
        {
            for (int i = 0; i < equipes_quart.Length; i += 2)
            {
                for (int j = 0; j < scores_quart[i].Length; j++)
                {
                    // A pair with equal text is hidden whole so a single score is never shown
                    // alone.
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
        /// Opens the conference menu built in the constructor.
        /// </summary>
        private void button_groupe_sr2_Click(object sender, RoutedEventArgs e)
        {
            contextMenu1.IsOpen = true;
        }
        /// <summary>
        /// Switches the bracket to the conference picked in the menu and redraws it.
        /// </summary>
        private void mi_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mi = (MenuItem)sender;

            // The Tag was set to the conference id in the constructor; Convert.ToInt32 reads it
            // back.
            id_conference = Convert.ToInt32(mi.Tag);
            try
            {
                // Opened and closed around the redraw; Remplir opens its own connection for its
                // queries.
                SqlCeConnection cnxBDD = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cnxBDD.Open(); // ouverture connexion

                // Runs with the new id_conference, so every query and the conference label follow
                // the chosen item.
                this.Remplir();

                cnxBDD.Close();// fermeture connexion
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour changer la conférence du des playoffs de NCAA,", ex);
            }
        }
    }
}
