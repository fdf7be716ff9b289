/*
 * Lists one team's players for a match and lets the user plan substitutions by clicking grid rows.
 * Rows 0 to 4 are the five court positions and later rows are bench players. Each row's
 * SourcePoste image shows its state: position image, click image, transparent, or injury icon. A
 * first click stores the row in futur_changement, and a second click on another row calls
 * PreparerRemplacement. That method records the pairing in the match score's Changement array for
 * the user's team, or swaps two bench rows together with fatigue and tactic lines in Match_UC. The
 * grid view is refreshed by hand after image changes.
 */
using System;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Matchs;
using System.IO;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Reflection;
using System.Windows.Data;

namespace BPM2014
{
    /// <summary>
    /// Interaction logic for EffectifMatch.xaml
    /// </summary>
    public partial class EffectifMatch : UserControl
    {
        #region Variables
        /// <summary>
        /// Index into _infoMatch.Equipes; clicks are acted on only when it equals Score.UserId.
        /// </summary>
        int _indexEquipe;
        /// <summary>
        /// Grid rows in display order; a row's position here is the index used in Changement and in
        /// the Match_UC swaps.
        /// </summary>
        public ObservableCollection<JoueurMatchJoue> _Data;
        /// <summary>
        /// Shared match state; substitution plans are written straight into its Score.Changement.
        /// </summary>
        MatchJoue _infoMatch;
        /// <summary>
        /// Owning match control, used for fatigue and tactic swaps and for the timeout check.
        /// </summary>
        Match_UC _match;

        #endregion
        #region Constructeur

        public EffectifMatch(int index_equipe, MatchJoue M, Match_UC match)
        {
            try
            {
                _infoMatch = M;
                _match = match;

                _indexEquipe = index_equipe;

                this.InitializeComponent();

                ressource_design.InitialiserDataGrid(dataGrid1);

                // With FauteMax equal to 6, column 4 gains 15 units taken from column 2, keeping
                // the summed width of the two columns unchanged.
                if (M.Score.FauteMax == 6)
                {
                    dataGrid1.Columns[4].Width = new DataGridLength(dataGrid1.Columns[4].Width.Value + 15);
                    dataGrid1.Columns[2].Width = new DataGridLength(dataGrid1.Columns[2].Width.Value - 15);
                }

                RemplirDatagrid();
            }
            catch (Exception exc)
            {
                Transverse.Helper.Monitoring.Exception(exc, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }
            
        }
      

        #endregion

        #region Gestion Dtagrid
        public void RemplirDatagrid()
        {
            try
            {
                // ItemsSource is set to null before Items.Clear because WPF refuses to clear Items
                // while an ItemsSource is in use.
                this.DataContext = this;
                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();
                int i = 0;

                frmSaisiesBoutons.Joueuri = 0;

                // The new collection holds the same player objects, so any SourcePoste already set
                // on them carries over; null slots below NbJoueur are skipped, which moves later
                // players up one row.
                _Data = new ObservableCollection<JoueurMatchJoue>();

                while (i < _infoMatch.Equipes[_indexEquipe].NbJoueur)
                {
                    if (_infoMatch.Equipes[_indexEquipe].Joueurs[i] != null)
                        _Data.Add(_infoMatch.Equipes[_indexEquipe].Joueurs[i]);

                    i++;
                }

                dataGrid1.ItemsSource = _Data;

                dataGrid1.Cursor = System.Windows.Input.Cursors.Hand;
            }
            catch (Exception exc)
            {
                Transverse.Helper.Monitoring.Exception(exc, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }

        }

        #endregion

        #region Gestion Evenement

        /// <summary>
        /// Drives the two-click substitution flow; futur_changement is -1 between plans and holds
        /// the first clicked row otherwise.
        /// </summary>
        private void dataGrid1_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            string moi;

            try
            {
                // Clearing the selection at the end raises this event again with nothing selected,
                // and this check turns that second call into a no-op.
                if (dataGrid1.SelectedItems.Count > 0)
                {

                    #region change Equipe si pasbon

                    // Clicks on the other team's grid are discarded.
                    if (_indexEquipe != _infoMatch.Score.UserId)
                    {
                        dataGrid1.SelectedItems.Clear();
                        dataGrid1.UnselectAll();
                    }
                    #endregion
                    #region Changement
                    else if (futur_changement < 0)
                    {
                        // Click image this row would carry as a position; a row already showing
                        // it, or the bench click image poste_6_click, is part of a pending plan
                        // and this click cancels it.
                        moi = (Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + (dataGrid1.SelectedIndex + 1) + "_click.bmp");
                        if (_Data[dataGrid1.SelectedIndex].SourcePoste == moi ||
                            _Data[dataGrid1.SelectedIndex].SourcePoste == Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_6_click.bmp")
                        {
                            //cancel changement
                            AnnulerRemplacement(dataGrid1.SelectedIndex);
                            futur_changement = -1;

                            dataGrid1.UnselectAll();
                        }
                        else
                        {
                            // A row with Blesse equal to 2 cannot start a plan; its injury icon is
                            // put back instead.
                            if (_Data[dataGrid1.SelectedIndex].Blesse != 2)
                            {
                                if (dataGrid1.SelectedIndex < 5)
                                    _Data[dataGrid1.SelectedIndex].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + (dataGrid1.SelectedIndex + 1) + "_click.bmp";
                                else
                                    _Data[dataGrid1.SelectedIndex].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_6_click.bmp";

                                // Example: clicking row 2 shows poste_3_click and stores 2 here
                                // until the next click.
                                futur_changement = dataGrid1.SelectedIndex;
                            }
                            else
                            {
                                //le joueur est deja blessé
                                SetBlesse(Convert.ToInt32(_Data[dataGrid1.SelectedIndex].ObjetJoueur.EtatCivil.IdJoueur));
                                futur_changement = -1;
                                dataGrid1.UnselectAll();
                            }
                        }
                    }
                    else if ((dataGrid1.SelectedItems.Count == 1) && (futur_changement >= 0))
                    {
                        // Clicking the same row twice only restores its image; no Changement entry
                        // has been written for it yet.
                        if (futur_changement == dataGrid1.SelectedIndex)
                        {
                            ResetImageDuJoueur(dataGrid1.SelectedIndex);
                            futur_changement = -1;
                        }
                        else
                        {
                            // A second click on a row with Blesse 2 does nothing and leaves
                            // futur_changement set, so the first row stays armed.
                            if (_Data[dataGrid1.SelectedIndex].Blesse != 2)
                            {
                                PreparerRemplacement();
                                futur_changement = -1;
                            }
                        }
                    }
                    #endregion

                    dataGrid1.SelectedItems.Clear();
                    dataGrid1.UnselectAll();

                    // Refresh makes the grid re-read the SourcePoste values changed above.
                    CollectionViewSource.GetDefaultView(dataGrid1.ItemsSource).Refresh();

                }
            }
            catch (Exception exc)
            {
                Transverse.Helper.Monitoring.Exception(exc, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }
        }

        #endregion

        #region Changement

        /// <summary>
        /// Undoes every pending pairing involving row p: its own slot when p is a position, and any
        /// position whose entry equals p+1. Example: Changement[user][2] == 7 pairs position 2 with
        /// row 6; cancelling row 6 finds i = 2 and resets both.
        /// </summary>
        void AnnulerRemplacement(int p)
        {
            try
            {
                int i = 0;

                if (p <= 4)
                    if (_infoMatch.Score.Changement[_infoMatch.Score.UserId][p] > 0)
                        ResetRemplacant(p, _infoMatch.Score.Changement[_infoMatch.Score.UserId][p] - 1);

                while (i <= 4)
                {
                    if (_infoMatch.Score.Changement[_infoMatch.Score.UserId][i] == p + 1)
                        ResetRemplacant(i, p);

                    i++;
                }

                // The final image uses the grid's selected row rather than p; the selection
                // handler passes that same index.
                if (dataGrid1.SelectedIndex < 5)
                    _Data[dataGrid1.SelectedIndex].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + (dataGrid1.SelectedIndex + 1) + ".bmp";
                else
                    _Data[dataGrid1.SelectedIndex].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\transp.png";
            }
            catch (Exception exc)
            {
                Transverse.Helper.Monitoring.Exception(exc, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Clears one pairing: index1 gets back its position image and index2 becomes transparent,
        /// with an injury icon overriding either. The Changement slot is zeroed only when index1 is
        /// a position.
        /// </summary>
        void ResetRemplacant(int index1, int index2)
        {
            try
            {
                int id = index1 + 1;
                _Data[index1].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + (id) + ".bmp";

                _Data[index2].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\transp.png";

                if (_Data[index2].Blesse == 2)
                    SetBlesse(Convert.ToInt32(_Data[index2].ObjetJoueur.EtatCivil.IdJoueur));

                if (_Data[index2].Blesse == 2)
                    SetBlesse(Convert.ToInt32(_Data[index2].ObjetJoueur.EtatCivil.IdJoueur));

                if (index1<5)
                    _infoMatch.Score.Changement[_infoMatch.Score.UserId][index1] = 0;
            }
            catch (Exception exc)
            {
                Transverse.Helper.Monitoring.Exception(exc, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Matches by player id rather than by row, so the icon follows the player wherever the row
        /// sits, and it overwrites any click image.
        /// </summary>
        public void SetBlesse(int id_joueur)
        {
            try
            {
                for (int i = 0; i < _Data.Count; i++)
                {
                    if (Convert.ToInt32(_Data[i].ObjetJoueur.EtatCivil.IdJoueur) == id_joueur)
                        _Data[i].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\icones\\blessure_2.bmp";
                }
            }
            catch (Exception exc)
            {
                Transverse.Helper.Monitoring.Exception(exc, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }

        }



        /// <summary>
        /// Default look of a row: poste_n for positions 0 to 4 (n = index + 1), transparent for the
        /// bench.
        /// </summary>
        void ResetImageDuJoueur(int index)
        {
            try
            {
                if (index < 5)
                    _Data[index].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + (index + 1) + ".bmp";
                else
                    _Data[index].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\transp.png";
            }
            catch (Exception exc)
            {
                Transverse.Helper.Monitoring.Exception(exc, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// -1 means no first click is pending; otherwise it is the grid row chosen first.
        /// </summary>
        int futur_changement = -1;

        /// <summary>
        /// Applies the second click to the row stored in futur_changement; the caller sets
        /// futur_changement back to -1 afterwards. The four branches cover bench-bench,
        /// position-position, position-bench and bench-position pairs.
        /// </summary>
        void PreparerRemplacement()
        {
            try
            {
                int first = futur_changement;
                int second = dataGrid1.SelectedIndex;

                // Two bench rows are swapped outright rather than planned; pending entries
                // pointing to either row are cleared first because those rows are about to move.
                if (first > 4 && second > 4)
                {
                    int k = 0;

                    while (k <= 4)
                    {
                        // Entries are 1-based, so row 6 matches the value 7.
                        if (_infoMatch.Score.Changement[_infoMatch.Score.UserId][k] == first + 1 || _infoMatch.Score.Changement[_infoMatch.Score.UserId][k] == second + 1)
                        {
                            int id = k + 1;
                            _Data[k].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + id + ".bmp";
                            _Data[first].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\transp.png";
                            _Data[second].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\transp.png";

                            if (_Data[k].Blesse == 2)
                                SetBlesse(Convert.ToInt32(_Data[k].ObjetJoueur.EtatCivil.IdJoueur));

                            if (_Data[first].Blesse == 2)
                                SetBlesse(Convert.ToInt32(_Data[first].ObjetJoueur.EtatCivil.IdJoueur));

                            if (_Data[second].Blesse == 2)
                                SetBlesse(Convert.ToInt32(_Data[second].ObjetJoueur.EtatCivil.IdJoueur));

                            _infoMatch.Score.Changement[_infoMatch.Score.UserId][k] = 0;
                        }
                        k++;
                    }

                    JoueurMatchJoue temp = _Data[second];
                    JoueurMatchJoue first1 = _Data[first];

                    // Assigning by index raises a Replace notification on the
                    // ObservableCollection, so the grid shows the swap without being rebuilt.
                    _Data[first] = temp;
                    _Data[second] = first1;

                    // Fatigue and both tactic tables are swapped with the same indexes so they
                    // stay aligned with the rows.
                    _match.Fatigue.Inverser(first, second);
                    _match.TactiquesDefensives.InverserLignes(first, second);
                    _match.TactiquesOffensives.InverserLignes(first, second);


                    ResetImageDuJoueur(first);
                    ResetImageDuJoueur(second);
                }
                else if (first <= 4 && second <= 4)
                {
                    // Both starters must be neither expelled nor at FauteMax fouls; otherwise
                    // nothing changes and the click is dropped.
                    if (!_Data[first].IsExpulse && !_Data[second].IsExpulse)
                        if (_Data[second].Stats.Faute < _infoMatch.Score.FauteMax && _Data[first].Stats.Faute < _infoMatch.Score.FauteMax)
                        {
                            // The higher position index always stores the lower one, e.g. first 3
                            // and second 1 give Changement[user][3] = 2, so a pair is held in one
                            // slot only.
                            if (second < first)
                            {
                                if (_infoMatch.Score.Changement[_infoMatch.Score.UserId][first] > 0)
                                {
                                    int indextochange = _infoMatch.Score.Changement[_infoMatch.Score.UserId][first] - 1;

                                    // An earlier plan on the same slot is undone first: its row
                                    // returns to poste_n when the stored value is a position (1 to
                                    // 5), else to transparent.
                                    if (_infoMatch.Score.Changement[_infoMatch.Score.UserId][first] <= 5)
                                        _Data[indextochange].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + _infoMatch.Score.Changement[_infoMatch.Score.UserId][first] + ".bmp";
                                    else
                                        _Data[indextochange].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\transp.png";

                                    if (_Data[indextochange].Blesse == 2)
                                        SetBlesse(Convert.ToInt32(_Data[indextochange].ObjetJoueur.EtatCivil.IdJoueur));
                                }

                                _infoMatch.Score.Changement[_infoMatch.Score.UserId][first] = second + 1;
                            }
                            else
                            {
                                if (_infoMatch.Score.Changement[_infoMatch.Score.UserId][second] > 0)
                                {
                                    int indextochange = _infoMatch.Score.Changement[_infoMatch.Score.UserId][second] - 1;

                                    if (_infoMatch.Score.Changement[_infoMatch.Score.UserId][second] <= 5)
                                        _Data[indextochange].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + _infoMatch.Score.Changement[_infoMatch.Score.UserId][second] + ".bmp";
                                    else
                                        _Data[indextochange].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\transp.png";

                                    if (_Data[indextochange].Blesse == 2)
                                        SetBlesse(Convert.ToInt32(_Data[indextochange].ObjetJoueur.EtatCivil.IdJoueur));
                                }

                                _infoMatch.Score.Changement[_infoMatch.Score.UserId][second] = first + 1;
                            }
                            int ifirst = first + 1;
                            int isecond = second + 1;

                            _Data[first].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + ifirst + "_click.bmp";
                            _Data[second].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + isecond + "_click.bmp";

                            if (_Data[first].Blesse == 2)
                                SetBlesse(Convert.ToInt32(_Data[first].ObjetJoueur.EtatCivil.IdJoueur));

                            if (_Data[second].Blesse == 2)
                                SetBlesse(Convert.ToInt32(_Data[second].ObjetJoueur.EtatCivil.IdJoueur));

                            // During a timeout (TempsMortEnCours == 1) the plan is applied at once
                            // through the static Match_UC._match instance.
                            if(_match.TempsMortEnCours==1)
                                Match_UC._match.GererChangements();
                        }
                }
                else if (first <= 4 && second > 4)
                {
                    // Only the incoming bench player is checked for expulsion and fouls; the
                    // leaving starter may be in any state.
                    if (!_Data[second].IsExpulse)
                        if (_Data[second].Stats.Faute < _infoMatch.Score.FauteMax)
                        {
                            if (_infoMatch.Score.Changement[_infoMatch.Score.UserId][first] > 0)
                            {
                                int indextochange = _infoMatch.Score.Changement[_infoMatch.Score.UserId][first] - 1;

                                if (_infoMatch.Score.Changement[_infoMatch.Score.UserId][first] <= 5)
                                    _Data[indextochange].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + _infoMatch.Score.Changement[_infoMatch.Score.UserId][first] + ".bmp";
                                else
                                    _Data[indextochange].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\transp.png";

                                if (_Data[indextochange].Blesse == 2)
                                    SetBlesse(Convert.ToInt32(_Data[indextochange].ObjetJoueur.EtatCivil.IdJoueur));
                            }
                            // Example: first 1 and second 7 give Changement[user][1] = 8; the
                            // bench row shows poste_6_click whatever its index.
                            _infoMatch.Score.Changement[_infoMatch.Score.UserId][first] = second + 1;
                            int ifirst = first+1;

                            _Data[first].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + (ifirst) + "_click.bmp";
                            _Data[second].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_6_click.bmp";

                            if (_Data[first].Blesse == 2)
                                SetBlesse(Convert.ToInt32(_Data[first].ObjetJoueur.EtatCivil.IdJoueur));

                            if (_Data[second].Blesse == 2)
                                SetBlesse(Convert.ToInt32(_Data[second].ObjetJoueur.EtatCivil.IdJoueur));

                            if (_match.TempsMortEnCours == 1)
                                Match_UC._match.GererChangements();
                        }
                }
                else if (first > 4 && second <= 4)
                {
                    // Mirror of the previous branch with the bench row clicked first; the pairing
                    // is still stored under the position's slot.
                    if (!_Data[first].IsExpulse && _Data[first].Stats.Faute < _infoMatch.Score.FauteMax)
                    {
                        if (_infoMatch.Score.Changement[_infoMatch.Score.UserId][second] > 0)
                        {
                            int indextochange = _infoMatch.Score.Changement[_infoMatch.Score.UserId][second] - 1;

                            if (_infoMatch.Score.Changement[_infoMatch.Score.UserId][second] <= 5)
                                _Data[indextochange].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + _infoMatch.Score.Changement[_infoMatch.Score.UserId][second] + ".bmp";
                            else
                                _Data[indextochange].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\transp.png";

                            if (_Data[indextochange].Blesse == 2)
                                SetBlesse(Convert.ToInt32(_Data[indextochange].ObjetJoueur.EtatCivil.IdJoueur));
                        }

                        _infoMatch.Score.Changement[_infoMatch.Score.UserId][second] = first + 1;
                        int isecond = second + 1;

                        _Data[second].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + (isecond) + "_click.bmp";
                        _Data[first].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_6_click.bmp";

                        if (_Data[second].Blesse == 2)
                            SetBlesse(Convert.ToInt32(_Data[second].ObjetJoueur.EtatCivil.IdJoueur));

                        if (_Data[first].Blesse == 2)
                            SetBlesse(Convert.ToInt32(_Data[first].ObjetJoueur.EtatCivil.IdJoueur));

                        if (_match.TempsMortEnCours == 1)
                            Match_UC._match.GererChangements();
                    }
                }
            }
            catch (Exception exc)
            {
                Transverse.Helper.Monitoring.Exception(exc, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Restores the default images on all rows, reapplying injury icons, then refreshes; the
        /// Changement entries stay as they are.
        /// </summary>
        public void ResetPostes()
        {
            try
            {
                for (int x = 0; x < _Data.Count; x++)
                {
                    if (x <= 4)
                        _Data[x].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\design\\match\\poste_" + (x + 1) + ".bmp";
                    else
                        _Data[x].SourcePoste = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\transp.png";

                    if (_Data[x].Blesse == 2)
                        SetBlesse(Convert.ToInt32(_Data[x].ObjetJoueur.EtatCivil.IdJoueur));
                }

                Update();
            }
            catch (Exception exc)
            {
                Transverse.Helper.Monitoring.Exception(exc, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }
        }

        #endregion

        #region Getter/Setter

        /// <summary>
        /// Called after SourcePoste changes so the grid re-reads every row.
        /// </summary>
        public void Update()
        {
            CollectionViewSource.GetDefaultView(dataGrid1.ItemsSource).Refresh();
        }




        #endregion
    }

}
