/*
 * Builds the user team's defence panel for a played match, with a combo box of six defence types
 * and a grid of the user team's players. The constructor fills the label, the combo items and the
 * grid headers from language resources. It then selects the team's stored defence type and fills
 * the grid. Every grid fill goes through RemplirTableau, which rebuilds _Data from the non-null
 * entries of the team's Joueurs array, so a swap made by InverserLignes lasts only until the next
 * refill. A new combo choice writes the type and a timestamp onto the team, resets four defender
 * posts in the parent's roster, then refills.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using CONSTANTES.Joueurs;
using System.Reflection;
using Transverse;
using BPM2014_METIER.Matchs.Joue;

namespace BPM2014.Modules.matchs.IHM.Tactiques
{
    /// <summary>
    /// Interaction logic for TactiquesDefMatch.xaml
    /// </summary>
    public partial class TactiquesDefMatch : UserControl
    {
        /// <summary>
        /// Match being played; its user team is looked up again through Equipes[Score.UserId] on
        /// every access rather than being cached.
        /// </summary>
        MatchJoue _M;
        /// <summary>
        /// Items shown in the grid; each RemplirTableau replaces it with a new collection, so a
        /// reference taken earlier stops matching the grid.
        /// </summary>
        public ObservableCollection<BPM2014_METIER.Matchs.Joue.JoueurMatchJoue> _Data { get; set; }
        /// <summary>
        /// Parent match control; the selection handler reaches its Effectif roster to set defender
        /// posts.
        /// </summary>
        Match_UC _match;
        /// <summary>
        /// Constructeur du tableau des défenses
        /// </summary>
        /// <param name="M"></param>
        /// <param name="match"></param>
        public TactiquesDefMatch(MatchJoue M, Match_UC match)
        {
            try
            {
                // Both fields must be set before the stored defence is selected below, because
                // that selection raises comboBox_defense_SelectionChanged, which reads them.
                _M = M;
                _match = match;
                InitializeComponent();

                label_def.Text = MemoireLangue.Langue.GetStringFromResources("TYPE_DEFENSE_MATCH");
                // chargement des différents types de défenses
                try
                {
                    // The position in this array is the value kept in TypeDefense, and the
                    // selection handler branches on these same values 0 to 5.
                    String[] TypeDefense = new String[6];
                    for (int i = 0; i <= 5; i++)
                    {
                        switch (i)
                        {
                            case 0:
                                TypeDefense[i] = MemoireLangue.Langue.GetStringFromResources("NEWSYS_INDIV_DEMI");
                                break;
                            case 1:
                                TypeDefense[i] = MemoireLangue.Langue.GetStringFromResources("NEWSYS_INDIV_TOUT");
                                break;
                            case 2:
                                TypeDefense[i] = MemoireLangue.Langue.GetStringFromResources("NEWSYS_ZONE_23");
                                break;
                            case 3:
                                TypeDefense[i] = MemoireLangue.Langue.GetStringFromResources("NEWSYS_ZONE_32");
                                break;
                            case 4:
                                TypeDefense[i] = MemoireLangue.Langue.GetStringFromResources("NEWSYS_ZONE_131");
                                break;
                            case 5:
                                TypeDefense[i] = MemoireLangue.Langue.GetStringFromResources("ZONE_PRESS");
                                break;
                        }
                    }
                    ressource_design.InitialiserComboBox(comboBox_defense, TypeDefense);
                    // The selected index equals the team's TypeDefense, so the handler that this
                    // raises skips the update and only refills the grid.
                    comboBox_defense.SelectedIndex = _M.Equipes[_M.Score.UserId].TypeDefense;
                }
                catch (Exception e)
                {
                    // Logged without rethrowing, so the headers and the grid are still built.
                    Transverse.Helper.Monitoring.Exception("Probleme dans les défenses " , e);
                }

                // Declared outside the loop so the catch can report the column index that failed.
                int i1 = 0;
                ressource_design.InitialiserDataGrid(dataGrid1);
                try
                {
                    for (; i1 < dataGrid1.Columns.Count; i1++)
                    {
                        // Headers are keyed by column position, so the third column gets
                        // LIST2_MATCH_2.
                        dataGrid1.Columns[i1].Header = MemoireLangue.Langue.GetStringFromResources("LIST2_MATCH_" + i1.ToString());
                    }
                }
                catch (Exception e)
                {
                    Transverse.Helper.Monitoring.Exception(e, "Pb List_match2 " + e.Message + i1.ToString());
                }
                // création du tableau
                RemplirTableau();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Null slots are skipped: with NbJoueur 12 and two null slots the grid shows 10 rows, and
        /// a grid row index then differs from the player's index in Joueurs.
        /// </summary>
        private void RemplirTableau()
        {
            try
            {
                // vide le tableau
                dataGrid1.ItemsSource = null;
                // ItemsSource must be cleared first, because WPF refuses changes to Items while an
                // ItemsSource is bound.
                dataGrid1.Items.Clear();
                // Makes the control its own binding source so XAML bindings can resolve _Data.
                this.DataContext = this;
                
                _Data = new ObservableCollection<BPM2014_METIER.Matchs.Joue.JoueurMatchJoue>();
                for (int i = 0; i < _M.Equipes[_M.Score.UserId].NbJoueur; i++)
				{
                    if (_M.Equipes[_M.Score.UserId].Joueurs[i] != null)
                    {
                        _Data.Add(_M.Equipes[_M.Score.UserId].Joueurs[i]);
                    }
                }
                dataGrid1.ItemsSource = _Data;
                this.DataContext = this;
                dataGrid1.UpdateLayout();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
		
		/// <summary>
		/// Swaps two rows by their grid positions in _Data, not by Joueurs indices. An index out of
		/// range throws after ItemsSource was set to null, so the grid stays empty until the next
		/// refill.
		/// </summary>
		public void InverserLignes(int i, int j)
		{
			try
            {
			    // Detaching and reattaching the source makes the grid re-read both swapped rows.
			    dataGrid1.ItemsSource = null;
				BPM2014_METIER.Matchs.Joue.JoueurMatchJoue tempJoueur = _Data[i];
                BPM2014_METIER.Matchs.Joue.JoueurMatchJoue tempJoueur2 = _Data[j];
				_Data[i] = tempJoueur2;
                _Data[j] = tempJoueur;
				dataGrid1.ItemsSource = _Data;
                dataGrid1.UpdateLayout();
			    this.DataContext = this;
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
		}

        #region EVENT

        /// <summary>
        /// détacte un changement des défenses dans la combobox
        /// </summary>
        private void comboBox_defense_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // An index of -1 (nothing selected) or a repeat of the current type skips the
                // update.
                if (comboBox_defense.SelectedIndex >= 0 && _M.Equipes[_M.Score.UserId].TypeDefense != comboBox_defense.SelectedIndex)
                {
                    // Only when the type really changes, so reselecting the same defence (or the
                    // tab built again) keeps the earlier timestamp and the posts chosen.
                    _M.Equipes[_M.Score.UserId].DernierChangementDefense = _M.Score.TempsEcoule;
                    _M.Equipes[_M.Score.UserId].TypeDefense = comboBox_defense.SelectedIndex;
                    // Each branch gives the first four roster entries posts 1 to 4 in order, so
                    // entry 0 gets post 1 and entry 3 gets post 4. A roster with fewer than four
                    // entries throws here after TypeDefense has already changed, and the exception
                    // is logged.
                    if (_M.Equipes[_M.Score.UserId].TypeDefense <= 1)
                    {
                        // positionnement des 1er au 4e joueur                                                              
                        for (int i = 0; i < 4; i++)
                        {
                            _match.Effectif[_M.Score.UserId]._Data[i].DefenseurPoste = i + 1;
                        }
                    }
                    if (_M.Equipes[_M.Score.UserId].TypeDefense == 2 || _M.Equipes[_M.Score.UserId].TypeDefense == 5)// zone 2-3
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            _match.Effectif[_M.Score.UserId]._Data[i].DefenseurPoste = i + 1;
                        }
                    }
                    if (_M.Equipes[_M.Score.UserId].TypeDefense == 3)// zone 3-2
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            _match.Effectif[_M.Score.UserId]._Data[i].DefenseurPoste = i + 1;
                        }
                    }
                    if (_M.Equipes[_M.Score.UserId].TypeDefense == 4)// zone 1-3-1
                    {
                        for (int i = 0; i < 4; i++)
                        {
                            _match.Effectif[_M.Score.UserId]._Data[i].DefenseurPoste = i + 1;
                        }
                    }
                }
                // Runs on every selection event, including ones that changed nothing.
                RemplirTableau();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
		}

        /// <summary>
        /// Public entry point that lets other panels refill this grid.
        /// </summary>
        public void List2Refresh()
        {
            try
            {
                RemplirTableau();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
           
        }
        #endregion

    }
}
