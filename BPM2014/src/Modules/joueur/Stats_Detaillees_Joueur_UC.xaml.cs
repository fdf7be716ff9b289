/*
 * Shows one player's detailed statistics, either as season averages over every past match or for
 * one chosen match, with a chart whose kind the user picks from a context menu. The constructor
 * loads the player's past matches and opens in the season view. Picking an entry in the matches
 * menu sets _id_match and re-runs remplirDonnees, which sends control to remplirTousLesMatchs or
 * remplirUnMatch. The season path fills the average fields and the per-match series lists before
 * its chart method reads them, so that order must hold. Each path rebuilds the data menu with
 * handlers for its own chart method, and the chosen chart types are kept when the user moves
 * between matches.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Transverse.Helper;
using System.Windows.Media.Animation;
using BPM2014.SVC;
using BPM2014_METIER.Calendrier;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using WELVIVO;
using System.Windows.Documents;
using System.Globalization;
using MemoireLangue;
using Memoire;
using CONSTANTES;
using PieChartCustom;
using LinesSeriesCustom;

namespace BPM2014.Modules.joueur
{
    /// <summary>
    /// Logique d'interaction pour Stats_Detaillees_Joueur_UC.xaml
    /// </summary>
    public partial class Stats_Detaillees_Joueur_UC : UserControl
    {
        /// <summary>
        /// _idj is the player whose statistics are shown and is fixed by the constructor. _id_match
        /// is the selected match, where 0 stands for the season view; as an int field it starts at
        /// 0, so the first display is the season view.
        /// </summary>
        private int _idj, _id_match;
        /// <summary>
        /// Holds the player's past matches as returned by Calendrier_SVC. It feeds the matches
        /// menu, the season loop and the lookup in remplirScore, and is loaded once per control in
        /// remplirNouveauJoueur.
        /// </summary>
        private List<CalendrierMatch> _listeMatchs;
        /// <summary>
        /// Holds the statistics row for the selected match. remplirUnMatch sets it, and
        /// remplirGraphiqueUnMatch reads it again each time the user changes the chart type.
        /// </summary>
        private DYN_stat _statMatch;
        /// <summary>
        /// Holds the player's full name, which is used in the title and as the player's slice label
        /// in the single-match charts.
        /// </summary>
        private string _nomComplet="";
        /// <summary>
        /// Holds the pie chart currently shown in single-match mode; it is replaced on every
        /// redraw.
        /// </summary>
        private PieChart_UC _pcUnMatch;
        /// <summary>
        /// Holds the season chart choice taken from the menu tags, from -1 (pie of average
        /// contributions) to 9 (minutes series). It is never set before the first draw, so it
        /// starts at 0, which is the evaluation line series.
        /// </summary>
        private int _typeGraphiqueTousLesMatchs;
        /// <summary>
        /// Holds the single-match chart choice. It starts at -1, which is the evaluation breakdown
        /// pie, and that case needs no team statistics. Values 0 to 9 compare the player with the
        /// rest of the team.
        /// </summary>
        private int _typeGraphiqueUnMatch=-1;

        //Valeurs moyennes pour tous les matchs
        private int _nb_match;
        /// <summary>
        /// These fields hold running sums while remplirTousLesMatchs loops and hold averages over
        /// _nb_match once it finishes. _minutes keeps the raw minute value until it is displayed.
        /// </summary>
        private double _points, _evaluation, _pd, _reb_def, _reb_off, _rebonds, _contres, _interception, _balles_perdues, _minutes;
        /// <summary>
        /// Free throw, field goal and three-point percentages, averaged over only the matches where
        /// the player attempted that kind of shot.
        /// </summary>
        private double _pourcent1, _pourcent2, _pourcent3;
        /// <summary>
        /// Each *_keys list has one (label, value) pair per counted match, in the order of
        /// _listeMatchs. The label is the date and the opponent's short name. These pairs are the
        /// points of the season line charts.
        /// </summary>
        private List<KeyValuePair<string, double>> _evaluations_keys;
        private List<KeyValuePair<string, double>> _points_keys;
        private List<KeyValuePair<string, double>> _pd_keys;
        private List<KeyValuePair<string, double>> _reb_def_keys;
        private List<KeyValuePair<string, double>> _reb_off_keys;
        private List<KeyValuePair<string, double>> _rebonds_keys;
        private List<KeyValuePair<string, double>> _contres_keys;
        private List<KeyValuePair<string, double>> _balles_perdues_keys;
        private List<KeyValuePair<string, double>> _interception_keys;
        private List<KeyValuePair<string, double>> _minutes_keys;

        /// <summary>
        /// Builds the control for player idj. InitializeComponent must run first because every
        /// later line uses named XAML elements.
        /// </summary>
        public Stats_Detaillees_Joueur_UC(int idj)
        {
            _idj = idj;
            InitializeComponent();
            
            // The two buttons open the data-type menu and the matches menu; only their captions
            // are set here.
            bouton_contexte_donnees.Content = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_TYPE_GRAPHIQUE");
            bouton_contexte.Content = Langue.GetStringFromResources("STATISTIQUES_BOUTON_MATCHS");
            
            // Loads everything for the player and draws the season view, because _id_match is
            // still 0 at this point.
            remplirNouveauJoueur();
        }

        /// <summary>
        /// Rebuilds the matches menu. The first entry is tagged 0 and selects the season view.
        /// Every other entry is tagged with a match_id, and mi_Click reads that tag.
        /// </summary>
        private void remplirContexteMenuMatchs()
        {
            try
            {
                // The menu is cleared first so that calling this again does not stack duplicate
                // entries.
                contexte_liste_matchs.Items.Clear();
                contexte_liste_matchs.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");

                MenuItem mitem_tous = new MenuItem();
                // Tag 0 is how remplirDonnees tells the season view apart from a single match.
                mitem_tous.Tag = 0;
                mitem_tous.Click += new RoutedEventHandler(mi_Click);
                mitem_tous.Header = Langue.GetStringFromResources("STATISTIQUES_AFFLUENCE_TOUS");
                mitem_tous.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                contexte_liste_matchs.Items.Add(mitem_tous);

                // Entries follow the order of _listeMatchs. Each header is the date in the current
                // culture's short format, then the home and away short names joined by the
                // localized "versus" word.
                for (int i = 0; i < _listeMatchs.Count; i++)
                {
                    MenuItem mitem = new MenuItem();
                    mitem.Header = _listeMatchs[i].date.ToString("d", CultureInfo.CurrentCulture) + " - " + Equipes_SVC.RechercherNomCourtEquipe(_listeMatchs[i].equipeHome, false) + " " + Langue.GetStringFromResources("CALENDRIER_VERSUS") + " " + Equipes_SVC.RechercherNomCourtEquipe(_listeMatchs[i].equipeAway, false);
                    mitem.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    mitem.Tag = _listeMatchs[i].match_id;
                    mitem.Click += new RoutedEventHandler(mi_Click);
                    contexte_liste_matchs.Items.Add(mitem);
                }
            }
            catch (Exception ex)
            {
                // Failures in building the menu are logged and not rethrown, so the control stays
                // usable with whatever entries were added.
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }

        }

        /// <summary>
        /// Builds the data-type menu for single-match mode. Tag -1 is the evaluation breakdown pie.
        /// Tags 0 to 9 are the player-versus-rest-of-team comparisons, and the switch in
        /// remplirGraphiqueUnMatch must keep matching these values.
        /// </summary>
        private void remplirContexteMenuUnMatch()
        {
            try
            {
                // Shares contexte_liste_donnees with the season menu, so whichever mode filled it
                // last decides which handler the data button triggers.
                contexte_liste_donnees.Items.Clear();
                contexte_liste_donnees.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");

                MenuItem mitemR1 = new MenuItem();
                mitemR1.Header = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_DETAIL_EVALUATION");
                mitemR1.Click += new RoutedEventHandler(mi_UnMatch_Click);
                mitemR1.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                // -1 is also the starting value of _typeGraphiqueUnMatch, so this entry matches
                // the chart shown first.
                mitemR1.Tag = -1;
                contexte_liste_donnees.Items.Add(mitemR1);

                MenuItem mitemR6 = new MenuItem();
                mitemR6.Header = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_EVALUATION");
                mitemR6.Click += new RoutedEventHandler(mi_UnMatch_Click);
                mitemR6.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                mitemR6.Tag = 0;
                contexte_liste_donnees.Items.Add(mitemR6);

                MenuItem mitemR2 = new MenuItem();
                mitemR2.Header = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_POINTS");
                mitemR2.Click += new RoutedEventHandler(mi_UnMatch_Click);
                mitemR2.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                mitemR2.Tag = 1;
                contexte_liste_donnees.Items.Add(mitemR2);

                MenuItem mitemR3 = new MenuItem();
                mitemR3.Header = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_ASSISTS");
                mitemR3.Click += new RoutedEventHandler(mi_UnMatch_Click);
                mitemR3.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                mitemR3.Tag = 2;
                contexte_liste_donnees.Items.Add(mitemR3);

                MenuItem mitemR5 = new MenuItem();
                mitemR5.Header = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_RDEF");
                mitemR5.Click += new RoutedEventHandler(mi_UnMatch_Click);
                mitemR5.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                mitemR5.Tag = 3;
                contexte_liste_donnees.Items.Add(mitemR5);

                MenuItem mitemR7 = new MenuItem();
                mitemR7.Header = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_ROFF");
                mitemR7.Click += new RoutedEventHandler(mi_UnMatch_Click);
                mitemR7.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                mitemR7.Tag = 4;
                contexte_liste_donnees.Items.Add(mitemR7);

                MenuItem mitemR8 = new MenuItem();
                mitemR8.Header = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_REB");
                mitemR8.Click += new RoutedEventHandler(mi_UnMatch_Click);
                mitemR8.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                mitemR8.Tag = 5;
                contexte_liste_donnees.Items.Add(mitemR8);

                MenuItem mitemR9 = new MenuItem();
                mitemR9.Header = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_STEAL");
                mitemR9.Click += new RoutedEventHandler(mi_UnMatch_Click);
                mitemR9.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                mitemR9.Tag = 6;
                contexte_liste_donnees.Items.Add(mitemR9);

                MenuItem mitemR10 = new MenuItem();
                mitemR10.Header = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_CONTRE");
                mitemR10.Click += new RoutedEventHandler(mi_UnMatch_Click);
                mitemR10.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                mitemR10.Tag = 7;
                contexte_liste_donnees.Items.Add(mitemR10);

                MenuItem mitemR11 = new MenuItem();
                mitemR11.Header = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_TURNOVER");
                mitemR11.Click += new RoutedEventHandler(mi_UnMatch_Click);
                mitemR11.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                mitemR11.Tag = 8;
                contexte_liste_donnees.Items.Add(mitemR11);

                MenuItem mitemR12 = new MenuItem();
                mitemR12.Header = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_MINUTES");
                mitemR12.Click += new RoutedEventHandler(mi_UnMatch_Click);
                mitemR12.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                mitemR12.Tag = 9;
                contexte_liste_donnees.Items.Add(mitemR12);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Builds the season data-type menu from a fixed list of 11 localized labels. The menu
        /// order sets the tags that remplirGraphiqueTousLesMatchs switches on.
        /// </summary>
        private void remplirContexteMenuTousLesMatches()
        {
            try
            {
                contexte_liste_donnees.Items.Clear();
                contexte_liste_donnees.Style = (Style)frmSaisiesBoutons._This.FindResource("StyleContext");
                // The order of these labels matters: the first gets tag -1 (average evaluation
                // breakdown pie) and the next ten get 0 to 9, matching the evaluation, points,
                // assists, defensive rebounds, offensive rebounds, rebounds, steals, blocks,
                // turnovers and minutes cases of the chart switch.
                string[] noms = { Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_DETAIL_EVALUATION_MOYENNE"),
                Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_EVAL"),
                Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_POINTS"),
                Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_PD"),
                Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_REBDEF"),
                Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_REBOFF"),
                Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_REB"),
                Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_INTER"),
                Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_BLOCKS"),
                Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_BP"),
                Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_MIN")};
                // The tag starts at -1 and goes up by one per label. For example, the third label
                // (points evolution) gets tag 1, which is case 1 of remplirGraphiqueTousLesMatchs.
                int tag = -1;
                for (int i = 0; i < noms.Length; i++)
                {
                    MenuItem mitem = new MenuItem();
                    mitem.Header = noms[i];
                    mitem.Style = (Style)frmSaisiesBoutons._This.FindResource("MenuItemStyle");
                    mitem.Tag = tag;
                    mitem.Click += new RoutedEventHandler(mi_TousLesMatchs_Click);
                    contexte_liste_donnees.Items.Add(mitem);
                    tag++;
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Handles a click in the matches menu: the entry's tag becomes the selected match and the
        /// whole display is refilled.
        /// </summary>
        private void mi_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mitem = (MenuItem)sender;
            // The tag is stored as an object holding an int, so Convert.ToInt32 reads it back. A
            // value of 0 means the season view.
            _id_match = Convert.ToInt32(mitem.Tag);
            remplirDonnees();
        }

        /// <summary>
        /// Handles a single-match data entry by storing its tag as the chart type and redrawing
        /// only the pie chart. The text blocks and _statMatch stay as they are.
        /// </summary>
        private void mi_UnMatch_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mitem = (MenuItem)sender;
            _typeGraphiqueUnMatch = Convert.ToInt32(mitem.Tag);
            remplirGraphiqueUnMatch();
        }

        /// <summary>
        /// Handles a season data entry by storing its tag and redrawing only the season chart from
        /// the averages and series already computed.
        /// </summary>
        private void mi_TousLesMatchs_Click(object sender, RoutedEventArgs e)
        {
            MenuItem mitem = (MenuItem)sender;
            _typeGraphiqueTousLesMatchs = Convert.ToInt32(mitem.Tag);
            remplirGraphiqueTousLesMatchs();
        }

        /// <summary>
        /// Loads the player-level data once: past matches, photo, full name, matches menu and
        /// title. Then it draws the current selection.
        /// </summary>
        private void remplirNouveauJoueur()
        {
            try
            {
                // This list drives every later step; if it is empty the season view shows zero
                // averages and empty series.
                _listeMatchs = Calendrier_SVC.RechercherMatchPassesJoueur(_idj);

                //Verification de disponibilité de la photo du joueur
                try
                {
                    // The photo is made visible before loading, so a player who had a photo stays
                    // consistent. Any failure in finding or decoding the image hides the photo
                    // instead of stopping the load.
                    photo.Visibility = System.Windows.Visibility.Visible;
                    photo.Source = Utils.GetImageSourceFromString(Joueurs_SVC.RechercherLienPhoto(_idj));
                }
                catch { photo.Visibility = System.Windows.Visibility.Hidden; }

                //Remplissage du menu contextuel
                _nomComplet = Joueurs_SVC.RechercherNomCompletJoueur(_idj, false);
                // Must run after _listeMatchs is loaded, because it builds one entry per match.
                remplirContexteMenuMatchs();
                // The localized title holds a "#j1" placeholder that is replaced with the player's
                // full name.
                textBlock1.Text = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_TITRE").Replace("#j1", _nomComplet);
                    // With _id_match at its default of 0, this first draw is always the season
                    // view.
                    remplirDonnees();
                
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Sends control to the season view when _id_match is 0 and to the single-match view for
        /// any other value.
        /// </summary>
        private void remplirDonnees()
        {
            if (_id_match == 0)
            {
                remplirTousLesMatchs();
            }
            else
            {
                remplirUnMatch();
            }
        }

        /// <summary>
        /// Computes season totals, averages and per-match series over the past matches where the
        /// player has minutes greater than zero. It also splits averages by wins and defeats, fills
        /// the text blocks, then draws the chart and rebuilds the menu.
        /// </summary>
        private void remplirTousLesMatchs()
        {
            try
            {
                // The season layout shows the win and defeat lines and the season title, and hides
                // the match score grid that single-match mode uses.
                textblock_moyenne_def.Visibility = System.Windows.Visibility.Visible;
                textblock_moyenne_vic.Visibility = System.Windows.Visibility.Visible;
                textblock_stats_def.Visibility = System.Windows.Visibility.Visible;
                textblock_stats_vic.Visibility = System.Windows.Visibility.Visible;
                grid_score_match.Visibility = System.Windows.Visibility.Hidden;
                textblock_titre_match.Visibility = System.Windows.Visibility.Visible;
                textblock_titre_match.Text = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_MOYENNE_SAISON");
                
                textblock_moyenne_vic.Text = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_VICTOIRES")+" :";
                textblock_moyenne_def.Text = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_DEFAITES")+" :";

                // Every accumulator and series is reset here, so choosing the season view again
                // recomputes from scratch instead of adding to earlier sums.
                _nb_match = 0;
                _points = 0;
                _evaluation = 0;
                _pd = 0;
                _reb_def = 0;
                _reb_off = 0;
                _rebonds = 0;
                _contres = 0;
                _interception = 0;
                _balles_perdues = 0;
                _minutes = 0;
                _pourcent1 = 0;
                _pourcent2 = 0;
                _pourcent3 = 0;
                // New lists are created instead of cleared. A chart built earlier keeps the list
                // it was given, and the new data goes into fresh lists.
                _evaluations_keys = new List<KeyValuePair<string, double>>();
                _points_keys = new List<KeyValuePair<string, double>>();
                _pd_keys = new List<KeyValuePair<string, double>>();
                _reb_def_keys = new List<KeyValuePair<string, double>>();
                _reb_off_keys = new List<KeyValuePair<string, double>>();
                _contres_keys = new List<KeyValuePair<string, double>>();
                _balles_perdues_keys = new List<KeyValuePair<string, double>>();
                _interception_keys = new List<KeyValuePair<string, double>>();
                _minutes_keys = new List<KeyValuePair<string, double>>();
                _rebonds_keys = new List<KeyValuePair<string, double>>();

                // Totals for matches the player's team won, and the number of such matches.
                double pointsM = 0, pdM = 0, rebM = 0, contM = 0, intM = 0, balM = 0, minM = 0, evalM = 0;
                int nb_victoires = 0;

                // The same totals for all matches that were not wins. Equal scores fail both win
                // tests and are counted here.
                double pointsMD = 0, pdMD = 0, rebMD = 0, contMD = 0, intMD = 0, balMD = 0, minMD = 0, evalMD = 0;
                int nb_defaites = 0;

                // These count the matches with attempts for each shot type. Each percentage
                // average is divided by its own count, not by _nb_match.
                double pourc1 = 0, pourc2 = 0, pourc3 = 0;

                // Statistics are fetched one match at a time. Matches with no row are skipped, and
                // so are rows whose minute is zero or null, because a lifted comparison with null
                // is false.
                for (int i = 0; i < _listeMatchs.Count; i++)
                {
                    DYN_stat stat = Statistiques_SVC.RechercherStatistiquesJoueurMatch(_idj, _listeMatchs[i].match_id);
                    if (stat != null)
                    {
                        if (stat.minute > 0)
                        {
                            _points += stat.points.Value;
                            _evaluation += stat.evaluation.Value;
                            _pd += stat.passe_decisive.Value;
                            _reb_def += stat.rebond_def.Value;
                            _reb_off += stat.rebond_off.Value;
                            // Total rebounds are built as offensive plus defensive, so _rebonds
                            // always equals _reb_off + _reb_def before averaging.
                            _rebonds += stat.rebond_off.Value + stat.rebond_def.Value;
                            _contres += stat.contre.Value;
                            _interception += stat.interception.Value;
                            _balles_perdues += stat.balle_perdue.Value;
                            _minutes += stat.minute.Value;

                            //Pourcentages
                            if (stat.lf_tente > 0 && stat.lf_tente != null)
                            {
                                // Each match adds its own success rate. For example, 2 of 2 in one
                                // match (100) and 1 of 4 in another (25) average to 62.5. Pooling
                                // the shots instead would give 3 of 6, which is 50.
                                _pourcent1 += 100.0 * stat.lf_reussi.Value / stat.lf_tente.Value;
                                pourc1++;
                            }

                            if (stat.tir_tente > 0 && stat.tir_tente != null)
                            {
                                _pourcent2 += 100.0 * stat.tir_reussi.Value / stat.tir_tente.Value;
                                pourc2++;
                            }

                            if (stat.trois_pts_tente > 0 && stat.trois_pts_tente != null)
                            {
                                _pourcent3 += 100.0 * stat.trois_pts_reussi.Value / stat.trois_pts_tente.Value;
                                pourc3++;
                            }

                            //Victoire ou Defaite
                            int hometemp = _listeMatchs[i].equipeHome;
                            int awaytemp = _listeMatchs[i].equipeAway;
                            // hometemp and awaytemp are oriented toward the player: if the stat's
                            // team is not the listed home team, they are swapped. After this,
                            // hometemp is the player's team and awaytemp is the opponent.
                            if (stat.id_equipe.Value != hometemp)
                            {
                                hometemp = _listeMatchs[i].equipeAway;
                                awaytemp = _listeMatchs[i].equipeHome;
                            }

                            // score[0] is compared as the home team's score and score[1] as the
                            // away team's.
                            int[] score = Calendrier_SVC.RechercherResultatMatch(stat.match_id);
                            // A win is recorded when the home side scored more and the player's
                            // team is home, or when the away side scored more and it is away. For
                            // example, a score of 80 to 75 with the player's team away counts as a
                            // defeat.
                            if ((score[0] > score[1] && hometemp == _listeMatchs[i].equipeHome) || (score[1] > score[0] && hometemp == _listeMatchs[i].equipeAway))
                            {
                                pointsM += stat.points.Value;
                                evalM += stat.evaluation.Value;
                                pdM += stat.passe_decisive.Value;
                                rebM += stat.rebond_off.Value + stat.rebond_def.Value;
                                contM += stat.contre.Value;
                                intM += stat.interception.Value;
                                balM += stat.balle_perdue.Value;
                                minM += stat.minute.Value;
                                nb_victoires++;
                            }
                            else
                            {
                                pointsMD += stat.points.Value;
                                evalMD += stat.evaluation.Value;
                                pdMD += stat.passe_decisive.Value;
                                rebMD += stat.rebond_off.Value + stat.rebond_def.Value;
                                contMD += stat.contre.Value;
                                intMD += stat.interception.Value;
                                balMD += stat.balle_perdue.Value;
                                minMD += stat.minute.Value;
                                nb_defaites++;
                            }

                            // The label shows the match date and the opponent's short name, taken
                            // from awaytemp after the swap, so it never names the player's own
                            // team.
                            string affichage_date = _listeMatchs[i].date.ToString("d", CultureInfo.CurrentCulture)+" - " + Equipes_SVC.RechercherNomCourtEquipe(awaytemp, false);
                            _evaluations_keys.Add(new KeyValuePair<string,double>(affichage_date,stat.evaluation.Value));
                            _points_keys.Add(new KeyValuePair<string, double>(affichage_date, stat.points.Value));
                            _pd_keys.Add(new KeyValuePair<string, double>(affichage_date, stat.passe_decisive.Value));
                            _reb_def_keys.Add(new KeyValuePair<string, double>(affichage_date, stat.rebond_def.Value));
                            _reb_off_keys.Add(new KeyValuePair<string, double>(affichage_date, stat.rebond_off.Value));
                            _rebonds_keys.Add(new KeyValuePair<string, double>(affichage_date, stat.rebond_off.Value + stat.rebond_def.Value));
                            _contres_keys.Add(new KeyValuePair<string, double>(affichage_date, stat.contre.Value));
                            _balles_perdues_keys.Add(new KeyValuePair<string, double>(affichage_date, stat.balle_perdue.Value));
                            _interception_keys.Add(new KeyValuePair<string, double>(affichage_date, stat.interception.Value));
                            // Minutes for the series are divided by 60000 and rounded to one
                            // decimal. For example, a raw value of 1,830,000 becomes 30.5.
                            _minutes_keys.Add(new KeyValuePair<string, double>(affichage_date, Math.Round((double)stat.minute.Value / 60000, 1)));

                            // Only counted matches increase _nb_match, so averages ignore matches
                            // the player did not play in.
                            _nb_match++;
                        }
                    }
                }

                //Movennes totales
                if (_nb_match > 0)
                {
                    // The guard on _nb_match avoids dividing by zero. With no counted match, every
                    // average stays at 0.
                    _points /= _nb_match;
                    _evaluation /= _nb_match;
                    _pd /= _nb_match;
                    _reb_def /= _nb_match;
                    _reb_off /= _nb_match;
                    _rebonds /= _nb_match;
                    _contres /= _nb_match;
                    _interception /= _nb_match;
                    _balles_perdues /= _nb_match;
                    _minutes /= _nb_match;
                    // A percentage whose shot type was never attempted stays at 0 instead of being
                    // divided by zero.
                    _pourcent1 = pourc1 > 0 ? _pourcent1 / pourc1 : 0;
                    _pourcent2 = pourc2 > 0 ? _pourcent2 / pourc2 : 0;
                    _pourcent3 = pourc3 > 0 ? _pourcent3 / pourc3 : 0;

                    // Season averages are rounded to two decimals before display and before the
                    // pie chart uses them.
                    _points = Math.Round(_points, 2);
                    _evaluation = Math.Round(_evaluation, 2);
                    _pd = Math.Round(_pd, 2);
                    _reb_def = Math.Round(_reb_def, 2);
                    _reb_off = Math.Round(_reb_off, 2);
                    _rebonds = Math.Round(_rebonds, 2);
                    _contres = Math.Round(_contres, 2);
                    _interception = Math.Round(_interception, 2);
                    _balles_perdues = Math.Round(_balles_perdues, 2);
                    _minutes = Math.Round(_minutes, 2);
                    _pourcent1 = Math.Round(_pourcent1, 2);
                    _pourcent2 = Math.Round(_pourcent2, 2);
                    _pourcent3 = Math.Round(_pourcent3, 2);
                    
                }

                //Moyennes victoires
                if (nb_victoires > 0)
                {
                    // Win averages are rounded to one decimal, unlike the season averages.
                    pointsM /= nb_victoires;
                    evalM /= nb_victoires;
                    pdM /= nb_victoires;
                    rebM /= nb_victoires;
                    contM /= nb_victoires;
                    intM /= nb_victoires;
                    balM /= nb_victoires;
                    minM /= nb_victoires;

                    pointsM = Math.Round(pointsM,1);
                    evalM = Math.Round(evalM, 1);
                    pdM = Math.Round(pdM, 1);
                    rebM = Math.Round(rebM, 1);
                    contM = Math.Round(contM, 1);
                    intM = Math.Round(intM, 1);
                    balM = Math.Round(balM, 1);
                    // Minutes are converted here after averaging. For example, a mean raw value of
                    // 1,500,000 becomes 25.0.
                    minM = Math.Round(minM / 60000, 1);

                    // Builds one comma-separated line of value-and-label pairs in a fixed order:
                    // points, assists, rebounds, blocks, turnovers, steals, minutes and
                    // evaluation.
                    textblock_stats_vic.Text = pointsM.ToString() + " " +Langue.GetStringFromResources("CARRIERE_3") +", ";
                    textblock_stats_vic.Text += pdM.ToString() + " " + Langue.GetStringFromResources("CARRIERE_9") + ", ";
                    textblock_stats_vic.Text += rebM.ToString() + " " + Langue.GetStringFromResources("CARRIERE_T_7") + ", ";
                    textblock_stats_vic.Text += contM.ToString() + " " + Langue.GetStringFromResources("CARRIERE_10") + ", ";
                    textblock_stats_vic.Text += balM.ToString() + " " + Langue.GetStringFromResources("CARRIERE_11") + ", ";
                    textblock_stats_vic.Text += intM.ToString() + " " + Langue.GetStringFromResources("CARRIERE_8") + ", ";
                    textblock_stats_vic.Text += minM.ToString() + " " + Langue.GetStringFromResources("CARRIERE_12") + ", ";
                    textblock_stats_vic.Text += evalM.ToString() + " " + Langue.GetStringFromResources("CARRIERE_13");
                }
                else
                {
                    // With no wins the line is emptied, so text from an earlier fill is not left
                    // behind.
                    textblock_stats_vic.Text = "";
                }

                //Moyennes defaites
                if (nb_defaites > 0)
                {
                    pointsMD /= nb_defaites;
                    evalMD /= nb_defaites;
                    pdMD /= nb_defaites;
                    rebMD /= nb_defaites;
                    contMD /= nb_defaites;
                    intMD /= nb_defaites;
                    balMD /= nb_defaites;
                    minMD /= nb_defaites;

                    pointsMD = Math.Round(pointsMD, 1);
                    evalMD = Math.Round(evalMD, 1);
                    pdMD = Math.Round(pdMD, 1);
                    rebMD = Math.Round(rebMD, 1);
                    contMD = Math.Round(contMD, 1);
                    intMD = Math.Round(intMD, 1);
                    balMD = Math.Round(balMD, 1);
                    minMD = Math.Round(minMD / 60000, 1);
                    
                    textblock_stats_def.Text = pointsMD.ToString() + " " + Langue.GetStringFromResources("CARRIERE_3") + ", ";
                    textblock_stats_def.Text += pdMD.ToString() + " " + Langue.GetStringFromResources("CARRIERE_9") + ", ";
                    textblock_stats_def.Text += rebMD.ToString() + " " + Langue.GetStringFromResources("CARRIERE_T_7") + ", ";
                    textblock_stats_def.Text += contMD.ToString() + " " + Langue.GetStringFromResources("CARRIERE_10") + ", ";
                    textblock_stats_def.Text += balMD.ToString() + " " + Langue.GetStringFromResources("CARRIERE_11") + ", ";
                    textblock_stats_def.Text += intMD.ToString() + " " + Langue.GetStringFromResources("CARRIERE_8") + ", ";
                    textblock_stats_def.Text += minMD.ToString() + " " + Langue.GetStringFromResources("CARRIERE_12") + ", ";
                    textblock_stats_def.Text += evalMD.ToString() + " " + Langue.GetStringFromResources("CARRIERE_13");
                }
                else
                {
                    // With no defeats the line is emptied for the same reason.
                    textblock_stats_def.Text = "";
                }

                //Remplissage des textblocks
                grid_contenu_stats.Visibility = System.Windows.Visibility.Visible;
                // The grid may have been hidden by remplirUnMatch for a match with no statistics,
                // so it is shown again here.
                textblock_points.Text = _points.ToString() + " " +Langue.GetStringFromResources("CARRIERE_3") ;
                textblock_pd.Text = _pd.ToString() + " " + Langue.GetStringFromResources("CARRIERE_9");
                textblock_reb_def.Text =_reb_def.ToString() + " " + Langue.GetStringFromResources("LISTE_GRAPH_RDEF");
                textblock_reb_off.Text = _reb_off.ToString() + " " + Langue.GetStringFromResources("LISTE_GRAPH_ROFF");
                // The season minutes average is still a raw value at this point and is converted
                // only for display. _minutes itself is left unconverted.
                double _minF = Math.Round(_minutes / 60000, 1);
                textblock_ctr.Text = _contres.ToString() + " " + Langue.GetStringFromResources("CARRIERE_10");
                textblock_bp.Text =_balles_perdues.ToString() + " " + Langue.GetStringFromResources("CARRIERE_11");
                textblock_int.Text =_interception.ToString() + " " + Langue.GetStringFromResources("CARRIERE_8");
                textblock_minutes.Text = _minF.ToString() + " " + Langue.GetStringFromResources("CARRIERE_12");
                textblock_pourcent1.Text = _pourcent1.ToString() + " % " + Langue.GetStringFromResources("CARRIERE_6");
                textblock_pourcent2.Text = _pourcent2.ToString() + " % " + Langue.GetStringFromResources("CARRIERE_4");
                textblock_pourcent3.Text = _pourcent3.ToString() + " % " + Langue.GetStringFromResources("CARRIERE_5");
                textblock_eval.Text = _evaluation.ToString()+" "+Langue.GetStringFromResources("CARRIERE_13");

                // The chart is drawn only after the averages and series above are ready. It uses
                // the season chart type last chosen, which is 0 before any choice.
                remplirGraphiqueTousLesMatchs();
                // Rebuilding the menu last gives contexte_liste_donnees season handlers again
                // after a visit to a single match.
                remplirContexteMenuTousLesMatches();
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Shows the selected match: it fetches the player's row, switches the layout to
        /// single-match mode, fills the text blocks from that row, then draws the score header and
        /// the pie chart.
        /// </summary>
        private void remplirUnMatch()
        {
            try
            {
                // _statMatch must be set before remplirGraphiqueUnMatch runs, because that method
                // reads it and its id_equipe.
                _statMatch = Statistiques_SVC.RechercherStatistiquesJoueurMatch(_idj, _id_match);

                // The single-match data menu is rebuilt even when there is no statistics row, so
                // the menu changes mode together with the layout.
                remplirContexteMenuUnMatch();

                textblock_moyenne_def.Visibility = System.Windows.Visibility.Hidden;
                textblock_moyenne_vic.Visibility = System.Windows.Visibility.Hidden;
                textblock_stats_def.Visibility = System.Windows.Visibility.Hidden;
                textblock_stats_vic.Visibility = System.Windows.Visibility.Hidden;
                grid_score_match.Visibility = System.Windows.Visibility.Visible;
                textblock_titre_match.Visibility = System.Windows.Visibility.Hidden;

                // Without a row for this match the stats grid is hidden, and neither the score
                // header nor the chart is redrawn.
                if (_statMatch != null)
                {
                    grid_contenu_stats.Visibility = System.Windows.Visibility.Visible;
                    // The stat fields are nullable. ToString on a null value gives an empty
                    // string, so a missing value shows just the label.
                    textblock_points.Text = _statMatch.points.ToString()+" "+Langue.GetStringFromResources("CARRIERE_3") ;
                    textblock_pd.Text = _statMatch.passe_decisive.ToString() + " " + Langue.GetStringFromResources("CARRIERE_9");
                    textblock_reb_def.Text = _statMatch.rebond_def.ToString() + " " + Langue.GetStringFromResources("LISTE_GRAPH_RDEF");
                    textblock_reb_off.Text = _statMatch.rebond_off.ToString() + " " + Langue.GetStringFromResources("LISTE_GRAPH_ROFF");
                    // The match's raw minute value is divided by 60000 and rounded to one decimal,
                    // the same conversion the season view uses.
                    double _minF = Math.Round((double)_statMatch.minute / 60000, 1);
                    textblock_ctr.Text= _statMatch.contre.ToString() + " " + Langue.GetStringFromResources("CARRIERE_10");
                    textblock_bp.Text=_statMatch.balle_perdue.ToString() + " " + Langue.GetStringFromResources("CARRIERE_11");
                    textblock_int.Text=_statMatch.interception.ToString() + " " + Langue.GetStringFromResources("CARRIERE_8");
                    textblock_minutes.Text = _minF.ToString() + " " + Langue.GetStringFromResources("CARRIERE_12");
                    // These locals hide the season percentage fields of the same names, so viewing
                    // a match leaves the stored season averages unchanged.
                    double _pourcent1 = 0;
                    // A percentage is computed only when attempts are greater than zero; otherwise
                    // it shows 0. For example, 5 made of 6 attempts gives 83.3.
                    if (_statMatch.lf_tente > 0 && _statMatch.lf_tente != null)
                        _pourcent1 = Math.Round((100.0 * _statMatch.lf_reussi.Value / _statMatch.lf_tente.Value), 1);
                    double _pourcent2 = 0;
                    if (_statMatch.tir_tente > 0 && _statMatch.tir_tente != null)
                        _pourcent2 = Math.Round((100.0 * _statMatch.tir_reussi.Value / _statMatch.tir_tente.Value), 1);
                    double _pourcent3 = 0;
                    if (_statMatch.trois_pts_tente > 0 && _statMatch.trois_pts_tente != null)
                        _pourcent3 = Math.Round((100.0 * _statMatch.trois_pts_reussi.Value / _statMatch.trois_pts_tente.Value), 1);
                    textblock_pourcent1.Text = _pourcent1.ToString() + " % " + Langue.GetStringFromResources("CARRIERE_6");
                    textblock_pourcent2.Text=_pourcent2.ToString() + " % " + Langue.GetStringFromResources("CARRIERE_4");
                    textblock_pourcent3.Text=_pourcent3.ToString() + " % " + Langue.GetStringFromResources("CARRIERE_5");
                    textblock_eval.Text = _statMatch.evaluation.ToString() + " " + Langue.GetStringFromResources("CARRIERE_13");
                    // The score header is filled before the chart. Both rely on _id_match matching
                    // an entry of _listeMatchs.
                    remplirScore();
                    remplirGraphiqueUnMatch();
                }
                else
                {
                    grid_contenu_stats.Visibility = System.Windows.Visibility.Hidden;
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }

        }

        /// <summary>
        /// Fills the match header: both team logos, which open the team on click, the score as a
        /// link to the match statistics, and the team names as links to team details.
        /// </summary>
        private void remplirScore()
        {
            try
            {
                CalendrierMatch match = null;
                // This is a linear search through the player's past matches. The loop does not
                // stop at the first hit, so if ids repeat, the last matching entry is used.
                for (int i = 0; i < _listeMatchs.Count; i++)
                {
                    if (_listeMatchs[i].match_id == _id_match)
                    {
                        match = _listeMatchs[i];
                    }
                }
                // The result array is read as home score first, then away score.
                int[] score = Calendrier_SVC.RechercherResultatMatch(_id_match);

                //Logos
                try
                {
                    // The team id goes in the image Tag so the shared click handler can tell which
                    // team was clicked.
                    image_home.Tag = match.equipeHome;
                    image_home.Source = Utils.GetImageSourceFromString(Equipes_SVC.RechercherAbrevLogoEquipe(match.equipeHome, false));
                    image_home.MouseDown += new System.Windows.Input.MouseButtonEventHandler(frmSaisiesBoutons._This.Equipe_Image_Clic);
                    image_home.Cursor = System.Windows.Input.Cursors.Hand;
                }
                catch
                {
                    // If the logo cannot be found or loaded, the image is hidden and the rest of
                    // the header is still filled.
                    image_home.Visibility = Utils.GetVisibilityFromBool(false);
                }

                try
                {
                    image_away.Tag = match.equipeAway;
                    image_away.Source = Utils.GetImageSourceFromString(Equipes_SVC.RechercherAbrevLogoEquipe(match.equipeAway, false));
                    image_away.MouseDown += new System.Windows.Input.MouseButtonEventHandler(frmSaisiesBoutons._This.Equipe_Image_Clic);
                    image_away.Cursor = System.Windows.Input.Cursors.Hand;
                }
                catch
                {
                    image_away.Visibility = Utils.GetVisibilityFromBool(false);
                }

                // Each text block's inlines are cleared before the new hyperlink is added, so
                // refilling shows a single link instead of adding more.
                textBlock_score.Inlines.Clear();
                textBlock_score.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { score[0] + "  -  " + score[1] }, new RoutedEventHandler[] { new RoutedEventHandler(frmSaisiesBoutons._This.afficher_stats_Hyperlink) }, new int[] { match.match_id }));

                textBlock_home.Inlines.Clear();
                textBlock_home.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { Equipes_SVC.RechercherNomCourtEquipe(match.equipeHome, false) }, new RoutedEventHandler[] { new RoutedEventHandler(frmSaisiesBoutons._This.afficher_equipe_detail_Hyperlink) }, new int[] { match.equipeHome }));

                textBlock_away.Inlines.Clear();
                textBlock_away.Inlines.Add(Utils.GetXamlHyperlink("abcdefg", new string[] { "abcdefg" }, new string[] { Equipes_SVC.RechercherNomCourtEquipe(match.equipeAway, false) }, new RoutedEventHandler[] { new RoutedEventHandler(frmSaisiesBoutons._This.afficher_equipe_detail_Hyperlink) }, new int[] { match.equipeAway }));
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Builds the single-match pie chart for _typeGraphiqueUnMatch. Case -1 splits the player's
        /// own output by statistic. Cases 0 to 8 compare the player's value with the sum for the
        /// rest of the team. Case 9 gives one slice per player with minutes.
        /// </summary>
        private void remplirGraphiqueUnMatch()
        {
            try
            {
                string gauche = "";
                string titre = "";
                string tooltip = "";
                List<Tuple<string,double>> droite = new List<Tuple<string,double>>();
                List<DYN_stat> listeStatsEquipe = null;
                
                // Team statistics are fetched only for the comparison types, because case -1 uses
                // the player's row alone.
                if(_typeGraphiqueUnMatch>-1)
                    listeStatsEquipe = Statistiques_SVC.RechercherStatistiquesEquipeMatch(_statMatch.id_equipe.Value, _id_match);
                switch (_typeGraphiqueUnMatch)
                {
                    // Only positive, non-null values become slices, so a zero statistic adds no
                    // empty slice to the pie.
                    case -1:
                        gauche = Langue.GetStringFromResources("DERNIERE_EVAL");

                        if (_statMatch.points > 0 && _statMatch.points != null)
                            droite.Add(new Tuple<string,double>(Langue.GetStringFromResources("CARRIERE_T_3"),_statMatch.points.Value));
                        if (_statMatch.rebond_def > 0 && _statMatch.rebond_def != null)
                            droite.Add(new Tuple<string, double>(Langue.GetStringFromResources("LISTE_GRAPH_RDEF"), _statMatch.rebond_def.Value));
                        if (_statMatch.rebond_off > 0 && _statMatch.rebond_off != null)
                            droite.Add(new Tuple<string, double>(Langue.GetStringFromResources("LISTE_GRAPH_ROFF"), _statMatch.rebond_off.Value));
                        if (_statMatch.passe_decisive > 0 && _statMatch.passe_decisive != null)
                            droite.Add(new Tuple<string, double>(Langue.GetStringFromResources("CARRIERE_T_9"), _statMatch.passe_decisive.Value));
                        if (_statMatch.interception > 0 && _statMatch.interception != null)
                            droite.Add(new Tuple<string, double>(Langue.GetStringFromResources("CARRIERE_T_8"), _statMatch.interception.Value));
                        if (_statMatch.contre > 0 && _statMatch.contre != null)
                            droite.Add(new Tuple<string, double>(Langue.GetStringFromResources("CARRIERE_T_10"), _statMatch.contre.Value));
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_DETAIL_EVALUATION");
                        break;
                    // The player's evaluation is set against the summed evaluation of every other
                    // row in the team's list, which means every row whose id_joueur differs from
                    // _idj.
                    case 0:
                        gauche = Langue.GetStringFromResources("DERNIERE_EVAL");
                        if (_statMatch.evaluation > 0 && _statMatch.evaluation != null)
                            droite.Add(new Tuple<string, double>(_nomComplet, _statMatch.evaluation.Value));
                        double sumEval = 0;
                        // This is the same pattern as cases 1 to 8: the player's row is skipped by
                        // id so it is not counted twice. A teammate total of zero or less adds no
                        // slice.
                        for (int i = 0; i < listeStatsEquipe.Count; i++)
                        {
                            if(listeStatsEquipe[i].id_joueur!=_idj)
                                sumEval += listeStatsEquipe[i].evaluation.Value;
                        }
                        if (sumEval > 0)
                            droite.Add(new Tuple<string, double>(Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_RESTE_EQUIPE"), sumEval));
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_EVALUATION");
                        break;
                    case 1:
                        gauche = Langue.GetStringFromResources("CARRIERE_3");
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_POINTS");
                        if (_statMatch.points > 0 && _statMatch.points != null)
                            droite.Add(new Tuple<string, double>(_nomComplet, _statMatch.points.Value));
                        double sumPoints = 0;
                        for (int i = 0; i < listeStatsEquipe.Count; i++)
                        {
                            if (listeStatsEquipe[i].id_joueur != _idj)
                                sumPoints += listeStatsEquipe[i].points.Value;
                        }
                        if (sumPoints > 0)
                            droite.Add(new Tuple<string, double>(Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_RESTE_EQUIPE"), sumPoints));
                        break;
                    case 2:
                        gauche = Langue.GetStringFromResources("CARRIERE_9");
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_ASSISTS");
                        if (_statMatch.passe_decisive > 0 && _statMatch.passe_decisive != null)
                            droite.Add(new Tuple<string, double>(_nomComplet, _statMatch.passe_decisive.Value));
                        double sumAssists = 0;
                        for (int i = 0; i < listeStatsEquipe.Count; i++)
                        {
                            if (listeStatsEquipe[i].id_joueur != _idj)
                                sumAssists += listeStatsEquipe[i].passe_decisive.Value;
                        }
                        if (sumAssists > 0)
                            droite.Add(new Tuple<string, double>(Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_RESTE_EQUIPE"), sumAssists));
                        break;
                    case 3:
                        gauche = Langue.GetStringFromResources("LISTE_GRAPH_RDEF");
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_RDEF");
                        if (_statMatch.rebond_def > 0 && _statMatch.rebond_def != null)
                            droite.Add(new Tuple<string, double>(_nomComplet, _statMatch.rebond_def.Value));
                        double sumRebonsDef = 0;
                        for (int i = 0; i < listeStatsEquipe.Count; i++)
                        {
                            if (listeStatsEquipe[i].id_joueur != _idj)
                                sumRebonsDef += listeStatsEquipe[i].rebond_def.Value;
                        }
                        if (sumRebonsDef > 0)
                            droite.Add(new Tuple<string, double>(Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_RESTE_EQUIPE"), sumRebonsDef));
                        break;
                    case 4:
                        gauche = Langue.GetStringFromResources("LISTE_GRAPH_ROFF");
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_ROFF");
                        if (_statMatch.rebond_off > 0 && _statMatch.rebond_off != null)
                            droite.Add(new Tuple<string, double>(_nomComplet, _statMatch.rebond_off.Value));
                        double sumRebonsOff = 0;
                        for (int i = 0; i < listeStatsEquipe.Count; i++)
                        {
                            if (listeStatsEquipe[i].id_joueur != _idj)
                                sumRebonsOff += listeStatsEquipe[i].rebond_off.Value;
                        }
                        if (sumRebonsOff > 0)
                            droite.Add(new Tuple<string, double>(Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_RESTE_EQUIPE"), sumRebonsOff));
                        break;
                    case 5:
                        gauche = Langue.GetStringFromResources("CARRIERE_7");
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_REB");
                        // The player's slice appears if either kind of rebound is positive. Its
                        // value is offensive plus defensive, the same sum used for teammates.
                        if((_statMatch.rebond_off>0 && _statMatch.rebond_off!=null) || (_statMatch.rebond_def>0 && _statMatch.rebond_def!=null))
                            droite.Add(new Tuple<string, double>(_nomComplet, _statMatch.rebond_off.Value+_statMatch.rebond_def.Value));
                        double sumRebonds =0;
                        for (int i = 0; i < listeStatsEquipe.Count; i++)
                        {
                            if(listeStatsEquipe[i].id_joueur!=_idj)
                                sumRebonds += listeStatsEquipe[i].rebond_off.Value + listeStatsEquipe[i].rebond_def.Value;
                        }
                        if (sumRebonds > 0)
                            droite.Add(new Tuple<string, double>(Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_RESTE_EQUIPE"), sumRebonds));
                        break;
                    case 6:
                        gauche = Langue.GetStringFromResources("CARRIERE_8");
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_STEAL");
                        if (_statMatch.interception > 0 && _statMatch.interception != null)
                            droite.Add(new Tuple<string, double>(_nomComplet, _statMatch.interception.Value));
                        double sumInter = 0;
                        for (int i = 0; i < listeStatsEquipe.Count; i++)
                        {
                            if (listeStatsEquipe[i].id_joueur != _idj)
                                sumInter += listeStatsEquipe[i].interception.Value;
                        }
                        if (sumInter > 0)
                            droite.Add(new Tuple<string, double>(Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_RESTE_EQUIPE"), sumInter));
                        break;
                    case 7:
                        gauche = Langue.GetStringFromResources("CARRIERE_10");
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_CONTRE");
                        if (_statMatch.contre > 0 && _statMatch.contre != null)
                            droite.Add(new Tuple<string, double>(_nomComplet, _statMatch.contre.Value));
                        double sumCont = 0;
                        for (int i = 0; i < listeStatsEquipe.Count; i++)
                        {
                            if (listeStatsEquipe[i].id_joueur != _idj)
                                sumCont += listeStatsEquipe[i].contre.Value;
                        }
                        if (sumCont > 0)
                            droite.Add(new Tuple<string, double>(Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_RESTE_EQUIPE"), sumCont));
                        break;
                    case 8:
                        gauche = Langue.GetStringFromResources("CARRIERE_11");
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_TURNOVER");
                        if (_statMatch.balle_perdue > 0 && _statMatch.balle_perdue != null)
                            droite.Add(new Tuple<string, double>(_nomComplet, _statMatch.balle_perdue.Value));
                        double sumBalP = 0;
                        for (int i = 0; i < listeStatsEquipe.Count; i++)
                        {
                            if (listeStatsEquipe[i].id_joueur != _idj)
                                sumBalP += listeStatsEquipe[i].balle_perdue.Value;
                        }
                        if (sumBalP > 0)
                            droite.Add(new Tuple<string, double>(Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_RESTE_EQUIPE"), sumBalP));
                        break;
                    case 9:
                        gauche = Langue.GetStringFromResources("CARRIERE_12");
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_COMPARAISON_MINUTES");
                        if (_statMatch.minute > 0 && _statMatch.minute != null)
                        {
                            double _minF = Math.Round((double)_statMatch.minute / 60000, 1);
                            droite.Add(new Tuple<string, double>(_nomComplet, _minF));
                        }
                        // Unlike the other cases, each teammate with minutes gets their own named
                        // slice instead of one summed slice. A teammate whose minutes round to 0.0
                        // is left out.
                        for (int i = 0; i < listeStatsEquipe.Count; i++)
                        {
                            if (listeStatsEquipe[i].id_joueur != _idj)
                            {
                                if (listeStatsEquipe[i].minute > 0 && listeStatsEquipe[i].minute != null)
                                {
                                    double _min = Math.Round((double)listeStatsEquipe[i].minute / 60000, 1);
                                    if(_min>0)
                                        droite.Add(new Tuple<string, double>(Joueurs_SVC.RechercherNomCompletJoueur(listeStatsEquipe[i].id_joueur, false), _min));
                                }
                            }
                        }
                        break;
                }
                
                textblock_titre_donnees.Text = tooltip;
                // A new pie is built on every call and replaces whatever the graph grid held, so
                // only one chart is ever shown.
                _pcUnMatch = new PieChartCustom.PieChart_UC("", gauche, droite, titre);
                grid_parent_graphique.Children.Clear();
                grid_parent_graphique.Children.Add(_pcUnMatch);

            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Affiche les graphs pour l'ensemble des matchs
        /// </summary>
        private void remplirGraphiqueTousLesMatchs()
        {
            try
            {
                // The grid is cleared first, because case -1 adds its pie directly while the other
                // cases only set line, which is added after the switch.
                grid_parent_graphique.Children.Clear();

                LinesSeries_UC line=null;
                string tooltip = "";

                // Case -1 draws a pie of the rounded season averages. Cases 0 to 9 draw a line
                // series over the matching *_keys list, with one point per counted match.
                switch (_typeGraphiqueTousLesMatchs)
                {
                    // Only averages greater than zero become slices. A player with no counted
                    // match therefore gets an empty pie.
                    case -1:
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_DETAIL_EVALUATION_MOYENNE");
                        List<Tuple<string, double>> piechart_data = new List<Tuple<string, double>>();
                        if(_points>0)
                            piechart_data.Add(new Tuple<string, double>(Langue.GetStringFromResources("CARRIERE_T_3"),_points));
                        if (_reb_def > 0)
                            piechart_data.Add(new Tuple<string, double>(Langue.GetStringFromResources("LISTE_GRAPH_RDEF"), _reb_def));
                        if (_reb_off > 0)
                            piechart_data.Add(new Tuple<string, double>(Langue.GetStringFromResources("LISTE_GRAPH_ROFF"), _reb_off));
                        if (_pd > 0)
                            piechart_data.Add(new Tuple<string, double>(Langue.GetStringFromResources("CARRIERE_T_9"), _pd));
                        if (_interception > 0)
                            piechart_data.Add(new Tuple<string, double>(Langue.GetStringFromResources("CARRIERE_T_8"), _interception));
                        if (_contres > 0)
                            piechart_data.Add(new Tuple<string, double>(Langue.GetStringFromResources("CARRIERE_T_10"), _contres));
                        PieChart_UC pc_tous = new PieChart_UC("", Langue.GetStringFromResources("DERNIERE_EVAL"), piechart_data, "");
                        grid_parent_graphique.Children.Add(pc_tous);
                        break;
                    case 0:
                        // Each series gets its own pair of numeric bounds. Evaluation is the only
                        // case whose lower value is negative, at -10.
                        line = new LinesSeries_UC("", "", "", -10, 45, _evaluations_keys, true, "", true, true);
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_EVAL");
                        break;
                    case 1:
                        line = new LinesSeries_UC("", "", "", 0, 50, _points_keys, true, "", true, true);
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_POINTS");
                        break;
                    case 2:
                        line = new LinesSeries_UC("", "", "", 0, 30, _pd_keys, true, "", true, true);
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_PD");
                        break;
                    case 3:
                        line = new LinesSeries_UC("", "", "", 0, 25, _reb_def_keys, true, "", true, true);
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_REBDEF");
                        break;
                    case 4:
                        line = new LinesSeries_UC("", "", "", 0, 25, _reb_off_keys, true, "", true, true);
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_REBOFF");
                        break;
                    case 5:
                        line = new LinesSeries_UC("", "", "", 0, 35, _rebonds_keys, true, "", true, true);
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_REB");
                        break;
                    case 6:
                        line = new LinesSeries_UC("", "", "", 0, 18, _interception_keys, true, "", true, true);
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_INTER");
                        break;
                    case 7:
                        line = new LinesSeries_UC("", "", "", 0, 18, _contres_keys, true, "", true, true);
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_BLOCKS");
                        break;
                    case 8:
                        line = new LinesSeries_UC("", "", "", 0, 18, _balles_perdues_keys, true, "", true, true);
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_BP");
                        break;
                    case 9:
                        line = new LinesSeries_UC("", "", "", 0, 60, _minutes_keys, true, "", true, true);
                        tooltip = Langue.GetStringFromResources("STATISTIQUES_DETAILLEES_EVOLUTION_MIN");
                        break;
                }

                textblock_titre_donnees.Text = tooltip;
                // line stays null for case -1 and for any tag without a case, so nothing more is
                // added then.
                if (line != null)
                {
                    grid_parent_graphique.Children.Add(line);
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        } 

        #region bouttons contexte
        /// <summary>
        /// Attaches the data-type menu to its button and opens it just below the button. The menu
        /// content is whichever mode filled contexte_liste_donnees last.
        /// </summary>
        private void bouton_contexte_donnees_Click_1(object sender, RoutedEventArgs e)
        {
            bouton_contexte_donnees.ContextMenu = this.contexte_liste_donnees;
            bouton_contexte_donnees.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;

            Point point = bouton_contexte_donnees.PointToScreen(new Point(0, 0));
            // The placement rectangle starts at the button's top-left corner in screen coordinates
            // and is as tall as the button less one pixel. With Bottom placement, the menu opens
            // under the button's lower edge.
            ContextMenuService.SetPlacementRectangle(bouton_contexte_donnees.ContextMenu, new Rect(point.X, point.Y, 14.0, bouton_contexte_donnees.ActualHeight - 1));

            ContextMenuService.SetHorizontalOffset(bouton_contexte_donnees.ContextMenu, 0);
            ContextMenuService.SetVerticalOffset(bouton_contexte_donnees.ContextMenu, 0);
            contexte_liste_donnees.IsOpen = true;
        }

        /// <summary>
        /// Opens the matches menu below its button with the same placement as the data-type button.
        /// </summary>
        private void bouton_contexte_Click(object sender, RoutedEventArgs e)
        {
            bouton_contexte.ContextMenu = this.contexte_liste_matchs;
            bouton_contexte.ContextMenu.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;

            Point point = bouton_contexte.PointToScreen(new Point(0, 0));
            ContextMenuService.SetPlacementRectangle(bouton_contexte.ContextMenu, new Rect(point.X, point.Y, 14.0, bouton_contexte.ActualHeight - 1));

            ContextMenuService.SetHorizontalOffset(bouton_contexte.ContextMenu, 0);
            ContextMenuService.SetVerticalOffset(bouton_contexte.ContextMenu, 0);
            contexte_liste_matchs.IsOpen = true;
        }
#endregion

    }
}
