/*
 * Shows home-attendance and gate-money statistics for one team, either as a season summary or for
 * one past match. The constructor loads the team's past matches once, and the context menu and
 * both views read that shared list. _id_match picks the view. A value of 0 gives the summary with
 * a line series of fill rates; it is the start value and also the Tag of the first menu entry. Any
 * other value gives the match view with two pie charts. Menu clicks set _id_match and call remplir
 * again, so charts built on the first call are updated in place afterwards.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using BPM2014.Comparaisons;
using WELVIVO;
using BPM2014_METIER.Calendrier;
using BPM2014.SVC;
using LinesSeriesCustom;
using PieChartCustom;
using MemoireLangue;
using Transverse;
using Helper = Transverse.Helper;

namespace BPM2014.Modules.equipe
{
    /// <summary>
    /// Logique d'interaction pour statistiques_affluences_UC.xaml
    /// </summary>
    public partial class statistiques_affluences_UC : UserControl
    {
        /// <summary>
        /// The match list must be loaded and sorted before remplirContexteMenu and remplir run,
        /// because both index into it. A failure is reported to monitoring and leaves the control
        /// partly filled instead of propagating to the caller.
        /// </summary>
        public statistiques_affluences_UC(int id_equipe)
        {
            try
            {
                InitializeComponent();

                _idt = id_equipe;

                bouton_contexte.Content = Langue.GetStringFromResources("STATISTIQUES_BOUTON_MATCHS");

                _listeMatchs = Calendrier_SVC.RechercherMatchPasses(_idt);

                // Sorted with ComparaisonCalendriers.TrierMatchsParDateDesc; the menu entries and
                // the summary points follow this order.
                _listeMatchs.Sort(ComparaisonCalendriers.TrierMatchsParDateDesc);

                remplirContexteMenu();

                remplir();
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        #region Champs

        /// <summary>
        /// Team whose home matches are listed; set once by the constructor.
        /// </summary>
        private int _idt;

        /// <summary>
        /// Selected match id, where 0 means the all-matches summary; it starts at 0, so the
        /// constructor's remplir shows the summary.
        /// </summary>
        private int _id_match;

        private List<CalendrierMatch> _listeMatchs;

        PieChart_UC _pcDepenses;

        PieChart_UC _pcRevenus;

        /// <summary>
        /// Line series of the summary, built on its first display and then refreshed through
        /// Update.
        /// </summary>
        LinesSeries_UC _lsAffluence;

        #endregion Champs

        #region Méthodes

        private void remplirContexteMenu()
        {
            try
            {
                // Cleared first so that a repeat call does not append a second copy of the
                // entries.
                contexte_liste_matchs.Items.Clear();
                contexte_liste_matchs.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");

                // This entry carries Tag 0, which remplir reads as the summary, so a match id of 0
                // could never reach the match view.
                MenuItem item1 = new MenuItem();
                item1.Tag = 0;
                item1.Click += new RoutedEventHandler(mi_Click);
                item1.Header = Langue.GetStringFromResources("STATISTIQUES_AFFLUENCE_TOUS");
                item1.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                contexte_liste_matchs.Items.Add(item1);

                for (int i = 0; i < _listeMatchs.Count; i++)
                {
                    // Away matches are skipped, so the menu lists only the home games that have
                    // attendance. Header: short date in the current culture, a dash, then the away
                    // team's short name.
                    if (_listeMatchs[i].equipeHome == _idt)
                    {
                        MenuItem item = new MenuItem();
                        item.Header = _listeMatchs[i].date.ToString("d", System.Globalization.CultureInfo.CurrentCulture) + " - " + SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(_listeMatchs[i].equipeAway, false);
                        item.Tag = _listeMatchs[i].match_id;
                        item.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                        item.Click += new RoutedEventHandler(mi_Click);
                        contexte_liste_matchs.Items.Add(item);
                    }
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        void mi_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                // The sender is cast to MenuItem and its Tag converted to int. A failed cast or
                // conversion is reported and the view is left as it was.
                MenuItem item = (MenuItem)sender;
                _id_match = Convert.ToInt32(item.Tag);
                remplir();
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        private void remplir()
        {
            if (_id_match == 0)
                remplirTousLesMatchs();
            else
                remplirDernierMatch();
        }

        private void remplirDernierMatch()
        {
            try
            {
                // If no entry carries _id_match, index stays 0 and the first entry of the list is
                // shown; with duplicates the last one wins. On an empty list the indexing below
                // throws and the catch reports it.
                int index = 0;

                for (int i = 0; i < _listeMatchs.Count; i++)
                {
                    if (_listeMatchs[i].match_id == _id_match)
                    {
                        index = i;
                    }
                }

                grid_details_dernier_match.Visibility = Visibility.Visible;
                grid_details_tous_les_matchs.Visibility = Visibility.Collapsed;

                textblock_titre_dernier_match.Text = _listeMatchs[index].date.ToString("d", System.Globalization.CultureInfo.CurrentCulture) + " - " + SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(_listeMatchs[index].equipeAway, false);
                // Texts are blanked first so that, when the match has no attendance record, the
                // values of the previous selection do not stay on screen.
                textblock_affluence.Text = "";
                textblock_affluence_value.Text = "";
                textblock_balance.Text = "";
                textblock_balance_value.Text = "";


                DYN_salle_affluence affluence = SVC.Equipes.Salle_SVC.getDetailsAffluence(_listeMatchs[index].match_id);

                List<Tuple<string, double>> depenses = new List<Tuple<string, double>>();
                List<Tuple<string, double>> recettes = new List<Tuple<string, double>>();

                // Without a record both lists stay empty and the pie charts get no slices.
                if (affluence != null)
                {
                    recettes.Add(new Tuple<string, double>(Langue.GetStringFromResources("SALLE_BOUTIQUE"), affluence.boutique_recettes.Value));
                    recettes.Add(new Tuple<string, double>(Langue.GetStringFromResources("SALLE_BUVETTE"), affluence.buvette_recettes.Value));
                    recettes.Add(new Tuple<string, double>(Langue.GetStringFromResources("SALLE_BILLET"), affluence.Places_recettes.Value));

                    depenses.Add(new Tuple<string, double>(Langue.GetStringFromResources("SALLE_BOUTIQUE"), affluence.entretien_boutiques_recettes.Value));
                    depenses.Add(new Tuple<string, double>(Langue.GetStringFromResources("SALLE_BUVETTE"), affluence.entretien_buvette_recettes.Value));
                    depenses.Add(new Tuple<string, double>(Langue.GetStringFromResources("SALLE_BILLET"), affluence.entretien_tribunes_recettes.Value));
                    depenses.Add(new Tuple<string, double>(Langue.GetStringFromResources("SALLE_ANIM"), affluence.animations_recettes.Value));

                    textblock_affluence.Text = Langue.GetStringFromResources("SALLE_AFFLUENCE") + " :";
                    // Fill rate example: 4500 spectators in 6000 seats gives 75.0 after rounding
                    // to one decimal.
                    double pourcent = 100d * (double)affluence.total_affluence.Value / (double)affluence.total_places_salle.Value;
                    pourcent = System.Math.Round(pourcent, 1);
                    // #nb in the resource text is replaced by the raw attendance, then the rate is
                    // appended in brackets.
                    textblock_affluence_value.Text = Langue.GetStringFromResources("SALLE_REMPLISSAGE").Replace("#nb", "" + affluence.total_affluence) + " (" + pourcent + " %)";

                    textblock_balance.Text = Langue.GetStringFromResources("FINANCE_BILAN") + " :";
                    // Balance is in_recettes plus out_recettes rounded to two decimals. For
                    // example, 1200 + (-1500) = -300 is shown in red; zero and above are shown in
                    // green.
                    double balance = System.Math.Round(affluence.in_recettes.Value + affluence.out_recettes.Value, 2);
                    textblock_balance_value.Text = Helper.Utils.Pointf(balance) + " " + Calculs.DeviseStrAbrev();
                    if (balance >= 0)
                        textblock_balance_value.Foreground = Helper.Utils.BrushFromColor(Colors.Green);
                    else
                        textblock_balance_value.Foreground = Helper.Utils.BrushFromColor(Colors.Red);
                }

                // Only _pcDepenses is tested because both charts are created together; after that,
                // each call only pushes new slices to both.
                if (_pcDepenses == null)
                {
                    _pcDepenses = new PieChart_UC(Langue.GetStringFromResources("FINANCE_ACHAT"), Langue.GetStringFromResources("FINANCE_MONTANT"), depenses, Calculs.DeviseStrAbrev());
                    _pcRevenus = new PieChart_UC(Langue.GetStringFromResources("FINANCE_RECETTE"), Langue.GetStringFromResources("FINANCE_MONTANT"), recettes, Calculs.DeviseStrAbrev());
                    grid_pie_chart_depenses.Children.Add(_pcDepenses);
                    grid_pie_chart_revenus.Children.Add(_pcRevenus);
                }
                else
                {
                    _pcRevenus.Update(recettes);
                    _pcDepenses.Update(depenses);
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        private void remplirTousLesMatchs()
        {
            try
            {
                grid_details_dernier_match.Visibility = Visibility.Collapsed;
                grid_details_tous_les_matchs.Visibility = Visibility.Visible;

                textblock_titre_tous_matchs.Text = Langue.GetStringFromResources("SALLE_AFFLUENCE_MOYENNE");
                textblock_affluence.Text = "";
                textblock_affluence_value.Text = "";
                textblock_balance.Text = "";
                textblock_balance_value.Text = "";

                double balance = 0d;
                double mali = 0d;
                int nbMatchs = 0;

                List<KeyValuePair<string, double>> affluences = new List<KeyValuePair<string, double>>();

                // Walks the list in its sorted order and takes only home matches that have an
                // attendance record. Each one adds a point labelled with the away team's short
                // name and a month-day date.
                for (int i = 0; i < _listeMatchs.Count; i++)
                {
                    if (_listeMatchs[i].equipeHome == _idt)
                    {
                        DYN_salle_affluence affluence = SVC.Equipes.Salle_SVC.getDetailsAffluence(_listeMatchs[i].match_id);
                        if (affluence != null)
                        {
                            double pourcent = 100d * (double)affluence.total_affluence.Value / (double)affluence.total_places_salle.Value;
                            pourcent = System.Math.Round(pourcent, 1);
                            affluences.Add(new KeyValuePair<string, double>(SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(_listeMatchs[i].equipeAway, false)
                                + " - " + _listeMatchs[i].date.ToString("m", System.Globalization.CultureInfo.CurrentCulture), pourcent));
                            // Balance is summed over the counted matches and rounded only once,
                            // after the loop.
                            balance += affluence.in_recettes.Value + affluence.out_recettes.Value;

                            double pourcentMoyen = 100d * (double)affluence.total_affluence.Value / (double)affluence.total_places_salle.Value;
                            pourcentMoyen = System.Math.Round(pourcentMoyen, 1);
                            // Running mean of the rounded rates: with 80 then 60, mali goes 80,
                            // then (80*1+60)/2 = 70. nbMatchs counts only matches with a record,
                            // so with none mali stays 0 and "0 %" is shown.
                            mali = ((mali * nbMatchs) + pourcentMoyen) / (nbMatchs + 1);
                            nbMatchs++;
                        }

                    }
                }

                mali = System.Math.Round(mali, 1);

                textblock_affluence.Text = Langue.GetStringFromResources("SALLE_AFFLUENCE") + " :";
                textblock_affluence_value.Text = mali + " %";

                balance = System.Math.Round(balance, 2);

                textblock_balance.Text = Langue.GetStringFromResources("FINANCE_BILAN") + " :";
                textblock_balance_value.Text = Helper.Utils.Pointf(balance) + " " + Calculs.DeviseStrAbrev();
                if (balance >= 0)
                    textblock_balance_value.Foreground = Helper.Utils.BrushFromColor(Colors.Green);
                else
                    textblock_balance_value.Foreground = Helper.Utils.BrushFromColor(Colors.Red);

                if (_lsAffluence == null)
                {
                    // The 0 and 100 bounds match the range of the percentages fed in. The control
                    // is built once and refreshed through Update on later calls.
                    _lsAffluence = new LinesSeries_UC("", "", "", 0d, 100d, affluences, true, "%", true, false);
                    grid_line_series.Children.Add(_lsAffluence);
                }
                else
                {
                    _lsAffluence.Update(affluences);
                }
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, GetType() + " > " + System.Reflection.MethodInfo.GetCurrentMethod());
            }
        }

        #endregion Méthodes

        #region Evènements

        private void bouton_contexte_Click(object sender, RoutedEventArgs e)
        {
            // The menu is attached to the button on each click before opening. Its placement
            // rectangle starts at the button's screen origin, 14 wide and one unit shorter than
            // the button. Placement is Bottom, and both offsets are reset to 0.
            bouton_contexte.ContextMenu = contexte_liste_matchs;
            ContextMenuService.SetPlacement(bouton_contexte.ContextMenu, System.Windows.Controls.Primitives.PlacementMode.Bottom);
            Point origine = bouton_contexte.PointToScreen(new Point(0d, 0d));
            ContextMenuService.SetPlacementRectangle(bouton_contexte.ContextMenu, new Rect(origine.X, origine.Y, 14d, bouton_contexte.ActualHeight - 1d));
            ContextMenuService.SetHorizontalOffset(bouton_contexte.ContextMenu, 0d);
            ContextMenuService.SetVerticalOffset(bouton_contexte.ContextMenu, 0d);
            contexte_liste_matchs.IsOpen = true;
        }

        #endregion Evènements           
    }
}
