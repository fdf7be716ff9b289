/*
 * Builds the user team's offence panel, with possession length, formation type, shot distance, a
 * player grid and a label showing the opponent's defence. The constructor fills the texts from
 * language resources and swaps in a variant formation text when the game's sex setting is 1. It
 * then restores the team's stored settings into the controls, fills the grid and shows the
 * opponent's defence. Each change handler writes its control's value straight back to the user
 * team in _M. The opponent label is read from the defence panel's combo box, reached through
 * _match, so that panel must exist with its combo filled before SetDefenseAdverse runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Collections.ObjectModel;
using CONSTANTES.Joueurs;
using System.Reflection;
using Transverse;
using BPM2014_METIER.Matchs.Joue;

namespace BPM2014.Modules.matchs.IHM
{
    /// <summary>
    /// Interaction logic for TactiquesOffMatch.xaml
    /// </summary>
    public partial class TactiquesOffMatch : UserControl
    {
        MatchJoue _M;
        public ObservableCollection<BPM2014_METIER.Matchs.Joue.JoueurMatchJoue> _Data { get; set; }
        Match_UC _match;
        /// <summary>
        /// Suffix added to one resource key: empty by default, or "_1" when the game's sex setting
        /// is 1, which turns TACTIQUE_FORMATION_1 into TACTIQUE_FORMATION_1_1.
        /// </summary>
        string femme = "";


        /// <summary>
        /// Constructeur du tableau des Offensive des attaques
        /// </summary>
        /// <param name="M"></param>
        /// <param name="match"></param>
        public TactiquesOffMatch(MatchJoue M, Match_UC match)
        {
            try
            {
                _M = M;
                _match = match;
                InitializeComponent();
                if (MemoireService.getSexePartie() == 1) femme = "_1";
                
                label19.Text = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_COL_POSSESSION");
                label20.Text = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_COL_TYPE");
                label21.Text = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_COL_DISTTIR");
                label47.Text = MemoireLangue.Langue.GetStringFromResources("DEFENSE_ADVERSE") + " :";
                
                
                // Declared outside the loop so the catch can report the column that failed.
                int i = 0;
                ressource_design.InitialiserDataGrid(dataGrid1);
                try
                {
                    for (; i < dataGrid1.Columns.Count; i++)
                    {
                        // These keys are LIST_MATCH_n, a separate set from the LIST2_MATCH_n keys
                        // used by the defence grid.
                        dataGrid1.Columns[i].Header = MemoireLangue.Langue.GetStringFromResources("LIST_MATCH_" + i.ToString());
                    }
                }
                catch (Exception e)
                {
                    Transverse.Helper.Monitoring.Exception(e, "Pb List_match1 " + e.Message + i.ToString());
                }
                //AUTRE
                String[] texte = new String[3];
                // The order of these texts gives the values stored in DureePossession, from 0 to
                // 2.
                texte[0] = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_POSSESSION_COURTE");
                texte[1] = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_POSSESSION_MOYENNE");
                texte[2] = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_POSSESSION_LONGUE");
                ressource_design.InitialiserComboBox(possession, texte);

                // The array is reused with two entries, so Type_formation takes the value 0 or 1.
                texte = new String[2];
                texte[0] = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_FORMATION_MODERNE");
                texte[1] = MemoireLangue.Langue.GetStringFromResources("TACTIQUE_FORMATION_1" + femme);
                ressource_design.InitialiserComboBox(type_formation, texte);
                // Placeholder that SetDefenseAdverse replaces; if that call fails, " - " stays.
                label48.Text = " - ";

                // on remet la num der formation

                try
                {
                    // The three assignments share one try, so if one throws, the ones after it are
                    // skipped; the grid is still filled afterwards.
                    type_formation.SelectedIndex = _M.Equipes[_M.Score.UserId].Type_formation;
                    possession.SelectedIndex = _M.Equipes[_M.Score.UserId].DureePossession;
                    distance_tir.Value = _M.Equipes[_M.Score.UserId].DistanceTirs;
                }
                catch (Exception e)
                {
                    Transverse.Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
                }

                // création du tableau
                RemplirTableau();

                // on met la défense adverse
                SetDefenseAdverse();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Same rebuild as the defence panel: the grid is detached, cleared, then bound to a new
        /// collection of the team's non-null players.
        /// </summary>
        private void RemplirTableau()
        {
            try
            {
                // vide le tableau
                dataGrid1.ItemsSource = null;
                dataGrid1.Items.Clear();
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
		/// Swaps two rows by grid position; an out-of-range index throws after the source was
		/// detached, leaving the grid empty until the next refill.
		/// </summary>
		public void InverserLignes(int i, int j)
		{
			try
            {
			    dataGrid1.ItemsSource = null;
				BPM2014_METIER.Matchs.Joue.JoueurMatchJoue tempJoueur = _Data[i];
                BPM2014_METIER.Matchs.Joue.JoueurMatchJoue tempJoueur2 = _Data[j];
				_Data[i] = tempJoueur2;
                _Data[j] = tempJoueur;
				dataGrid1.ItemsSource = _Data;
			    this.DataContext = this;
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
		}

        #region EVENT
        private void possession_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // -1 means nothing is selected, so it is never written as a possession length.
                if (possession.SelectedIndex > -1)
                {
                    try
                    {
                        _M.Equipes[_M.Score.UserId].DureePossession = possession.SelectedIndex;
                    }
                    catch (Exception ex)
                    {
                        Transverse.Helper.Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
                    }
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// détecte un changement du type de formation dans la combobox
        /// </summary>
        private void type_formation_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                if (type_formation.SelectedIndex > -1)
                {
                    _M.Equipes[_M.Score.UserId].Type_formation = type_formation.SelectedIndex;
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// affiche la défense de l'adversaire
        /// </summary>
        public void SetDefenseAdverse()
        {
            try
            {
                int i = 0;
                // Picks the other team of the two: UserId 0 gives opponent 1, and any other UserId
                // gives opponent 0.
                if (_M.Score.UserId == 0)
                    i = 1;
                // The opponent's TypeDefense is used as an index into the defence panel's combo
                // items, so the text shown matches that panel's order. A bad index or an item that
                // is not a ComboBoxItem throws, and the label keeps its previous text.
                ComboBoxItem comboBoxItem = (ComboBoxItem)_match.TactiquesDefensives.comboBox_defense.Items[_M.Equipes[i].TypeDefense];
                label48.Text = comboBoxItem.Content.ToString();
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }


        #endregion

        /// <summary>
        /// MAJ distance des tirs
        /// </summary>
        private void distance_tir_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                // Math.Round with no mode rounds halves to even, so a value of 12.5 is stored as
                // 12 and 13.5 as 14.
                _M.Equipes[_M.Score.UserId].DistanceTirs = Convert.ToInt32(Math.Round(distance_tir.Value, 0));
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        private void OnChecked(object sender, RoutedEventArgs e)
        {
            
        }

        /// <summary>
        /// Has no try of its own; RemplirTableau catches and logs its own errors.
        /// </summary>
        public void ListRefresh()
        {
            RemplirTableau();
        }
    }

}
