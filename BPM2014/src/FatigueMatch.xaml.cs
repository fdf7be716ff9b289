/*
 * Displays one team's players from a played match in a data grid with localized column headers and
 * tooltips, and lets callers swap two rows. The constructor stores the match and team index,
 * labels the columns, then calls RemplirDatagrid to build _Data from that team's non-null player
 * slots. Inverser swaps two entries of _Data and rebinds the grid. _Data is the state shared by
 * both methods: RemplirDatagrid replaces it with a new collection, and Inverser reorders it in
 * place. Each method logs its own exceptions instead of throwing them.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Reflection;
using BPM2014_METIER.Joueurs;
using MemoireLangue;
using Transverse.Helper;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Matchs;
namespace BPM2014
{
    /// <summary>
    /// Interaction logic for FatigueMatch.xaml
    /// </summary>
    public partial class FatigueMatch : UserControl
    {
        /// <summary>
        /// Chooses which entry of _M.Equipes is listed. It is set only in the constructor, so one
        /// control always shows the same team.
        /// </summary>
        private int _indexEquipe;
        private MatchJoue _M;//le match
        /// <summary>
        /// Holds the rows bound to the grid. RemplirDatagrid replaces it with a new instance, so a
        /// reference kept from an earlier fill no longer tracks the grid.
        /// </summary>
        public ObservableCollection<BPM2014_METIER.Matchs.Joue.JoueurMatchJoue> _Data;
        /// <summary>
        /// The fields are assigned before anything else because RemplirDatagrid, called at the end
        /// of setup, reads _M and _indexEquipe.
        /// </summary>
        public FatigueMatch(int index_equipe, MatchJoue M)
        {
            this._M = M;
            this._indexEquipe = index_equipe;
            InitializeComponent();
            // All setup shares one try block. If any step fails, for example a grid with fewer
            // than 35 columns, the error is logged and RemplirDatagrid is never reached, so the
            // grid stays empty.
            try
            {
                //infobulle 
                string[] infosbulle = {
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_NOM")
                                      ,Langue.GetStringFromResources("LISTE_AFFICHAGE_AGE")
                                      ,Langue.GetStringFromResources("LISTE_AFFICHAGE_NAT")
                                      ,Langue.GetStringFromResources("LISTE_AFFICHAGE_POSTE")
                                      ,Langue.GetStringFromResources("LISTE_AFFICHAGE_TAILLE")
                                      ,Langue.GetStringFromResources("LISTE_AFFICHAGE_EQUIPE"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_VALEUR")
                                      ,Langue.GetStringFromResources("LISTE_AFFICHAGE_3PTS"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_2PTS")
                                      ,Langue.GetStringFromResources("LISTE_AFFICHAGE_LF"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_DINT"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_DEXT")
                                      ,Langue.GetStringFromResources("LISTE_AFFICHAGE_INT"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_RDEF"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_ROFF")
                                      ,Langue.GetStringFromResources("LISTE_AFFICHAGE_DRI"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_PAS"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_PEN")
                                      ,Langue.GetStringFromResources("LISTE_AFFICHAGE_CON"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_TINT"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_COL")
                                      ,Langue.GetStringFromResources("LISTE_AFFICHAGE_SF"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_PLA"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_INF")
                                      ,Langue.GetStringFromResources("LISTE_AFFICHAGE_VIT"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_END"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_DET")
                                      ,Langue.GetStringFromResources("LISTE_AFFICHAGE_PUI"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_EXP"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_CRE")
                                      ,Langue.GetStringFromResources("LISTE_AFFICHAGE_PLO"),
                                      Langue.GetStringFromResources("LISTE_AFFICHAGE_ACC"),
                                      Langue.GetStringFromResources("FATIGUE"),
                                      Langue.GetStringFromResources("COMPOSITION_MORAL")
                                      };

                // Short headers, in the same order as the tooltip texts above. The loop reads both
                // arrays with the same index, so the two must stay equal in length and aligned: 34
                // entries each.
                string[] colonne = {
                                      Langue.GetStringFromResources("LISTE_COLONNE_NOM")
                                      ,Langue.GetStringFromResources("LISTE_COLONNE_AGE")
                                      ,Langue.GetStringFromResources("LISTE_COLONNE_NAT")
                                      ,Langue.GetStringFromResources("LISTE_COLONNE_POSTE")
                                      ,Langue.GetStringFromResources("LISTE_COLONNE_TAILLE")
                                      ,Langue.GetStringFromResources("LISTE_COLONNE_EQUIPE"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_VALEUR")
                                      ,Langue.GetStringFromResources("LISTE_COLONNE_3PTS"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_2PTS")
                                      ,Langue.GetStringFromResources("LISTE_COLONNE_LF"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_DINT"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_DEXT")
                                      ,Langue.GetStringFromResources("LISTE_COLONNE_INT"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_RDEF"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_ROFF")
                                      ,Langue.GetStringFromResources("LISTE_COLONNE_DRI"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_PAS"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_PEN")
                                      ,Langue.GetStringFromResources("LISTE_COLONNE_CON"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_TINT"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_COL")
                                      ,Langue.GetStringFromResources("LISTE_COLONNE_SF"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_PLA"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_INF")
                                      ,Langue.GetStringFromResources("LISTE_COLONNE_VIT"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_END"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_DET")
                                      ,Langue.GetStringFromResources("LISTE_COLONNE_PUI"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_EXP"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_CRE")
                                      ,Langue.GetStringFromResources("LISTE_COLONNE_PLO"),
                                      Langue.GetStringFromResources("LISTE_COLONNE_ACC"),
                                      Langue.GetStringFromResources("FATIGUE"),
                                      Langue.GetStringFromResources("COMPOSITION_MORAL")
                                      };

                //nom des colonnes
                dataGrid1.Columns[0].Header = "";
                
                //nom des colonnes
                for (int i=0;i<colonne.Length;i++)
                {
                    // The index is offset by one because column 0 has no title. Entry 0 (name)
                    // lands on column 1 and entry 33 (morale) on column 34.
                    dataGrid1.Columns[i+1].Header = colonne[i];
                    // Each column gets its own ToolTip object holding the long label that matches
                    // its short header.
                    ToolTip t = new ToolTip();
                    t.Content = infosbulle[i];
                    ToolTipService.SetToolTip(dataGrid1.Columns[i + 1], t);
                }
                
                RemplirDatagrid();

            }
            catch (Exception e)
            {
                // Logs the failure with the type and method name rather than rethrowing, so the
                // control is still created when setup fails.
                Monitoring.Exception(e, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        public void RemplirDatagrid()
        {
            try
            {

                // Bindings in the markup resolve against this control itself.
                this.DataContext = this;
                // The ItemsSource is detached before Items.Clear because WPF throws
                // InvalidOperationException when Items is modified while an ItemsSource is in use.
                this.dataGrid1.ItemsSource = null;
                this.dataGrid1.Items.Clear();

                int i = 0;
                _Data = new ObservableCollection<JoueurMatchJoue>();
                // Walks the first NbJoueur slots of the team and skips null ones. For example,
                // with NbJoueur = 5 and slot 2 empty, the grid shows 4 rows in slot order 0, 1, 3,
                // 4.
                while (i < _M.Equipes[_indexEquipe].NbJoueur)
                {
                    if (_M.Equipes[_indexEquipe].Joueurs[i] != null)
                    {
                        _Data.Add(_M.Equipes[_indexEquipe].Joueurs[i]);
                       
                    }
                    i++;
                }
                // The grid is bound only after the collection is complete.
                this.dataGrid1.ItemsSource = _Data;
                this.dataGrid1.Cursor = Cursors.Hand;
            }
            catch (System.Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            
        }

        /// <summary>
        /// i and j are positions in _Data, not team slots. After empty slots are skipped the two
        /// can differ, as in the example above. Only the display collection is reordered; the
        /// match's team array is left as it is. When i equals j, nothing changes.
        /// </summary>
        public void Inverser(int i, int j)
        {
            try
            {
                this.DataContext = this;
                // Detaching the source and attaching it again after the swap makes the grid
                // rebuild its rows.
                this.dataGrid1.ItemsSource = null;
                JoueurMatchJoue temp = _Data[i];
                JoueurMatchJoue temp1 = _Data[j];
                _Data[i] = temp1;
                _Data[j] = temp;
                this.dataGrid1.ItemsSource = _Data;
            }
            catch (System.Exception e)
            {
                // If i or j is out of range, the error is logged after ItemsSource was already
                // cleared, so the grid stays empty until the next RemplirDatagrid.
                Monitoring.Exception(e, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            
        }

        private void dataGrid1_MouseEnter(object sender, MouseEventArgs e)
        {
            // Gives the grid keyboard focus as soon as the pointer enters it.
            this.dataGrid1.Focus();
        }





    }
}
