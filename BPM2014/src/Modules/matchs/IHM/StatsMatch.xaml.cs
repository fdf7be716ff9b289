/*
 * Shows one team's statistics from a played match in two WPF grids: one row per player in
 * dataGrid1 and a single team row in dataGrid2. The constructor stores the match and team index,
 * sets localized column headers and tooltips through Langue, styles both grids, then fills them.
 * RemplirDatagrid and RemplirDatagridCollectif each rebuild their collection from
 * _M.Equipes[_indexEquipe] and rebind it. Update only refreshes the existing bindings. Every
 * method catches exceptions and reports them to Helper.Monitoring instead of rethrowing.
 */
using System;
using System.Windows.Controls;
using BPM2014_METIER;
using System.Collections.ObjectModel;
using System.Reflection;
using BPM2014_METIER.Matchs.Joue;
using System.Windows;
using MemoireLangue;
using Transverse;
using Helper = Transverse.Helper;
using BPM2014_METIER.Matchs;
using System.Windows.Input;
using Transverse.Helper;
using System.Windows.Media.Animation;

namespace BPM2014.Modules.matchs.IHM
{
    /// <summary>
    /// Logique d'interaction pour StatsMatch.xaml
    /// </summary>
    public partial class StatsMatch : UserControl
    {

        /// <summary>
        /// Numéro de l'équipe utilisée pour remplir le tableau
        /// </summary>
        int _indexEquipe;
        /// <summary>
        /// Set once in the constructor; both fill methods read the team at _indexEquipe from it.
        /// </summary>
        MatchJoue _M;

        /// <summary>
        /// Replaced by a new collection on each RemplirDatagrid call, so grid rows follow the
        /// players present at that call.
        /// </summary>
        public ObservableCollection<JoueurMatchJoue> _Data;
        /// <summary>
        /// Holds exactly one team, so the team totals can be shown as a grid row.
        /// </summary>
        public ObservableCollection<EquipeMatchJoue> _DataEquipe;

        public StatsMatch(int index_equipe, MatchJoue M)
        {
            try
            {
                _M = M;
                _indexEquipe = index_equipe;
                InitializeComponent();
                this.dataGrid1.Columns[0].Header = "";
                this.dataGrid1.Columns[1].Header = Langue.GetStringFromResources("LISTE_COLONNE_NOM");

                // Columns 2 through 18 use keys built from their own index; column 5, for example,
                // reads STAT_COLONNE_5. The grid therefore needs at least 19 columns.
                for (int i = 2; i <= 18; i++)
                {
                    this.dataGrid1.Columns[i].Header = Langue.GetStringFromResources("STAT_COLONNE_" + i);
                }

                // The 18 texts are ordered to match columns 1 to 18.
                string[] toolTip = new string[]{
                    Langue.GetStringFromResources("LISTE_COLONNE_NOM"),
                    Langue.GetStringFromResources("STATS_POINTS"),
                    Langue.GetStringFromResources("CARRIERE_T_4"),
                    Langue.GetStringFromResources("STAT_PER2"),
                    Langue.GetStringFromResources("STATS_POINTS_3PTS"),
                    Langue.GetStringFromResources("STAT_PER3"),
                    Langue.GetStringFromResources("LISTE_AFFICHAGE_LF"), 
                    Langue.GetStringFromResources("STAT_PER1"),
                    Langue.GetStringFromResources("CARRIERE_T_8"),
                    Langue.GetStringFromResources("CARRIERE_T_9"),
                    Langue.GetStringFromResources("CARRIERE_T_11"),
                    Langue.GetStringFromResources("STATS_FAUTES"),
                    Langue.GetStringFromResources("STATS_FAUTES_PROV"),
                    Langue.GetStringFromResources("STATS_REBONDS_DEF"),
                    Langue.GetStringFromResources("STATS_REBONDS_OFF"),
                    Langue.GetStringFromResources("CARRIERE_T_10"),
                    Langue.GetStringFromResources("DERNIERE_EVAL"),
                    Langue.GetStringFromResources("CARRIERE_T_12")
                };

                for (int i = 0; i < toolTip.Length; i++)
                {
                    ToolTip tltp = new ToolTip();
                    tltp.Content = toolTip[i];
                    // The i + 1 offset skips the unnamed column 0, so text 0 lands on column 1 and
                    // text 17 on column 18.
                    ToolTipService.SetToolTip(dataGrid1.Columns[i + 1], tltp);
                }

                ressource_design.InitialiserDataGrid(dataGrid1);
                ressource_design.InitialiserDataGrid(dataGrid2);
                RemplirDatagrid();
                RemplirDatagridCollectif();
            }
            catch (Exception e)
            {
                // The error is logged but not rethrown, so the control can be left half
                // initialized.
                Helper.Monitoring.Exception(e, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Re-reads the values of rows already bound. Players added to the team later do not
        /// appear, because _Data is a separate collection; call RemplirDatagrid for that.
        /// </summary>
        public void Update()
        {
            try
            {
                this.dataGrid1.Items.Refresh();
                this.dataGrid2.Items.Refresh();
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        public void RemplirDatagrid()
        {
            try
            {
                // Preparer le liage

                this.DataContext = this;

                // ItemsSource is cleared first because WPF throws when Items.Clear is called while
                // an ItemsSource is bound.
                this.dataGrid1.ItemsSource = null;
                this.dataGrid1.Items.Clear();

                // On rajoute chaque joueur dans une liste
                _Data = new ObservableCollection<JoueurMatchJoue>();                

                // The loop is bounded by NbJoueur, read through a cast to EquipeMatch, and null
                // slots are skipped. A team with NbJoueur 12 and two empty slots gives 10 rows.
                for (int numJoueur = 0; numJoueur < ((EquipeMatch)_M.Equipes[_indexEquipe]).NbJoueur; numJoueur++)
                {
                    if (_M.Equipes[_indexEquipe].Joueurs[numJoueur] != null)
                    _Data.Add(_M.Equipes[_indexEquipe].Joueurs[numJoueur]);
                }

                this.dataGrid1.ItemsSource = _Data;
                this.dataGrid1.Cursor = Cursors.Hand;
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        public void RemplirDatagridCollectif()
        {
            try
            {
                // Preparer le liage

                this.DataContext = this;

                // Same unbind-then-clear order as in RemplirDatagrid.
                this.dataGrid2.ItemsSource = null;
                this.dataGrid2.Items.Clear();

                _DataEquipe = new ObservableCollection<EquipeMatchJoue>();
                _DataEquipe.Add(_M.Equipes[_indexEquipe]);
                this.dataGrid2.ItemsSource = _DataEquipe;

                this.dataGrid2.Cursor = Cursors.Hand;
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
    }
}
