/*
 * Lets the user pick one player or one draft pick owned by a given team and add it to a trade,
 * sending it to one of the other teams in that trade. The constructor works out which teams can
 * receive the asset. It keeps their ids in an array parallel to the destination combo box, so the
 * combo index selects the team id. Choosing the asset kind in the first combo box fills either the
 * player grid or the pick grid, leaving out assets the trade already holds. Validating adds the
 * chosen row to the trade and asks the parent envoyer_trade to close this panel and refresh;
 * cancelling closes it without a refresh.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using BPM2014.SVC.Joueurs;
using BPM2014_DAO;
using WELVIVO;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Championnats;
using BPM2014.Modules.championnat.NBA.draft;
using System.Collections.ObjectModel;
using System.Windows.Data;
using System.Collections.Generic;
using BPM2014_METIER.Championnats.NBA;
using Transverse.Helper;
using MemoireLangue;
using Memoire.Partie;
using BPM2014.Metier.Evenements;

namespace BPM2014
{
	/// <summary>
	/// Logique d'interaction pour ajouter_condition.xaml
	/// </summary>
	public partial class ajouter_condition : UserControl
	{
		/// <summary>
		/// Trade that AjouterJoueur and AjouterDraft modify, and that IsJoueurPresent and
		/// IsPickPresent check so assets already in it are hidden.
		/// </summary>
		private Trade_NBA _trade;
		/// <summary>
		/// Id of the team giving the asset: the source of every added asset and the team whose
		/// players and picks are listed.
		/// </summary>
		private int _idt;

        /// <summary>
        /// Rows of the player grid, rebuilt on every switch to the player choice; public so data
        /// binding can reach it.
        /// </summary>
        public ObservableCollection<JoueursEquipe> _Data
        {
            get;
            set;
        }
        /// <summary>
        /// Rows of the pick grid, rebuilt on every switch to the pick choice.
        /// </summary>
        public ObservableCollection<DatagridPicks> _DataPicks
        {
            get;
            set;
        }
        /// <summary>
        /// Team ids in the same order as the names in comboBox_equipe, so entry i is the
        /// destination for combo index i. Example: with idt equal to Idt2 and both Idt1 and Idt3
        /// set, the names are those of Idt1 then Idt3, so index 1 sends the asset to Idt3.
        /// </summary>
        private int[] _CorrespondanceEquipe;
        /// <summary>
        /// Parent trade screen, called back through fermerAjouterJoueur to close this panel.
        /// </summary>
        envoyer_trade _reference;

        /// <summary>
        /// Suffix appended to four tooltip resource keys; set to "_1" when getSexePartie returns 1
        /// so the variant strings are loaded.
        /// </summary>
        string femme = "";
        public ajouter_condition(Trade_NBA trade, int idt,envoyer_trade _ref)
        {
            _trade = trade;
            _reference = _ref;
            _idt = idt;
            InitializeComponent();
            if (MemoireService.getSexePartie() == 1)
                femme = "_1";
            ressource_design.InitialiserDataGrid(dataGrid_joueurs);
            
            ressource_design.InitialiserDataGrid(dataGrid_picks);
            ressource_design.InitialiserComboBox(comboBox1, new string[] { Langue.GetStringFromResources("TRADE_JOUEUR"), Langue.GetStringFromResources("TRADE_PICK") });

            // Both arrays start with two slots for a trade holding two teams besides idt; each
            // branch that finds only one other team replaces them with one-slot arrays, so the
            // combo box gets exactly one entry.
            string[] liste_nom = new string[2];
            _CorrespondanceEquipe = new int[2];
            // Find which trade slot idt occupies, then collect the other slots whose id is above
            // zero, keeping them in slot order 1, 2, 3.
            if (_trade.Idt1 == idt)
            {
                if (_trade.Idt2 > 0)
                {
                    if (_trade.Idt3 > 0)
                    {
                        liste_nom[0] = Equipes_SVC.RechercherNomCourtEquipe(_trade.Idt2);
                        _CorrespondanceEquipe[0] = _trade.Idt2;
                        liste_nom[1] = Equipes_SVC.RechercherNomCourtEquipe(_trade.Idt3);
                        _CorrespondanceEquipe[1] = _trade.Idt3;
                    }
                    else
                    {
                        liste_nom = new string[1];
                        _CorrespondanceEquipe = new int[1];
                        liste_nom[0] = Equipes_SVC.RechercherNomCourtEquipe(_trade.Idt2);
                        _CorrespondanceEquipe[0] = _trade.Idt2;
                    }
                }
                else
                    if (_trade.Idt3 > 0)
                    {
                        liste_nom = new string[1];
                        _CorrespondanceEquipe = new int[1];
                        liste_nom[0] = Equipes_SVC.RechercherNomCourtEquipe(_trade.Idt3);
                        _CorrespondanceEquipe[0] = _trade.Idt3;
                    }
            }
            else
                if (_trade.Idt2 == idt)
                {
                    if (_trade.Idt1 > 0)
                    {
                        if (_trade.Idt3 > 0)
                        {
                            liste_nom[0] = Equipes_SVC.RechercherNomCourtEquipe(_trade.Idt1);
                            _CorrespondanceEquipe[0] = _trade.Idt1;
                            liste_nom[1] = Equipes_SVC.RechercherNomCourtEquipe(_trade.Idt3);
                            _CorrespondanceEquipe[1] = _trade.Idt3;
                        }
                        else
                        {
                            liste_nom = new string[1];
                            _CorrespondanceEquipe = new int[1];
                            liste_nom[0] = Equipes_SVC.RechercherNomCourtEquipe(_trade.Idt1);
                            _CorrespondanceEquipe[0] = _trade.Idt1;
                        }
                    }
                    else
                        if (_trade.Idt3 > 0)
                        {
                            liste_nom = new string[1];
                            _CorrespondanceEquipe = new int[1];
                            liste_nom[0] = Equipes_SVC.RechercherNomCourtEquipe(_trade.Idt3);
                            _CorrespondanceEquipe[0] = _trade.Idt3;
                        }
                }
                else
                    if (_trade.Idt3 == idt)
                    {
                        if (_trade.Idt2 > 0)
                        {
                            if (_trade.Idt1 > 0)
                            {
                                liste_nom[0] = Equipes_SVC.RechercherNomCourtEquipe(_trade.Idt1);
                                _CorrespondanceEquipe[0] = _trade.Idt1;
                                liste_nom[1] = Equipes_SVC.RechercherNomCourtEquipe(_trade.Idt2);
                                _CorrespondanceEquipe[1] = _trade.Idt2;
                            }
                            else
                            {
                                liste_nom = new string[1];
                                _CorrespondanceEquipe = new int[1];
                                liste_nom[0] = Equipes_SVC.RechercherNomCourtEquipe(_trade.Idt2);
                                _CorrespondanceEquipe[0] = _trade.Idt2;
                            }
                        }
                        else
                            if (_trade.Idt1 > 0)
                            {
                                liste_nom = new string[1];
                                _CorrespondanceEquipe = new int[1];
                                liste_nom[0] = Equipes_SVC.RechercherNomCourtEquipe(_trade.Idt1);
                                _CorrespondanceEquipe[0] = _trade.Idt1;
                            }
                    }
            // Names go to the combo box in the same order as _CorrespondanceEquipe, which keeps
            // the index mapping aligned.
            ressource_design.InitialiserComboBox(comboBox_equipe, liste_nom);
            label_dest.Text = Langue.GetStringFromResources("TRADE_DESTINATION") + " :";
            // The player grid stays hidden until an asset kind is chosen; remplirJoueurs makes it
            // visible.
            dataGrid_joueurs.Visibility = Visibility.Hidden;
            // Headers are assigned by column index, so these indexes must match the column order
            // in the markup, and the grid needs at least eight columns.
            dataGrid_joueurs.Columns[0].Header = Langue.GetStringFromResources("LISTE_NOM");
            dataGrid_joueurs.Columns[2].Header = Langue.GetStringFromResources("LISTE_TAILLE");
            dataGrid_joueurs.Columns[1].Header = Langue.GetStringFromResources("LISTE_POSTE");
            dataGrid_joueurs.Columns[3].Header = Langue.GetStringFromResources("LISTE_NAT");
            dataGrid_joueurs.Columns[4].Header = Langue.GetStringFromResources("LISTE_AGE");
            dataGrid_joueurs.Columns[5].Header = Langue.GetStringFromResources("JOUEUR_DETAIL_SALAIRE");
            dataGrid_joueurs.Columns[6].Header = Langue.GetStringFromResources("TRADE_CONDITION_ADD_JOUEUR_ANNEE");
            dataGrid_joueurs.Columns[7].Header = Langue.GetStringFromResources("LISTE_NIVEAU");
            
            // Tooltip texts indexed 0 to 7 for the loop below; only the first four keys take the
            // femme suffix.
            String[] toolp = new String[]{Langue.GetStringFromResources("JOUEUR_DETAIL_NOM_JOUEUR"+femme),
                                                Langue.GetStringFromResources("JOUEUR_DETAIL_TAILLE_JOUEUR"+femme),
                                                Langue.GetStringFromResources("JOUEUR_DETAIL_POSTE_JOUEUR"+femme),
                                                Langue.GetStringFromResources("JOUEUR_DETAIL_NATIONALITE_JOUEUR"+femme),
                                                Langue.GetStringFromResources("JOUEUR_DETAIL_AGE_JOUEUR"),
                                                Langue.GetStringFromResources("JOUEUR_DETAIL_SALAIRE"),
                                                Langue.GetStringFromResources("TRADE_CONDITION_ADD_JOUEUR_ANNEE_TOOL"),
                                                Langue.GetStringFromResources("LISTE_NIVEAU")};

            // Each column i gets its own ToolTip built from toolp[i].
            for (int i = 0; i < 8; i++)
            {
                ToolTip t = new ToolTip();
                t.Content = toolp[i];
                ToolTipService.SetToolTip(dataGrid_joueurs.Columns[i], t);
            }
            string tool1 = Langue.GetStringFromResources("TRADE_DRAFT_ANNEE_TOOL");
            string tool2 = Langue.GetStringFromResources("TRADE_DRAFT_TOUR_TOOL");
            string tool3 = Langue.GetStringFromResources("TRADE_DRAFT_EQUIPE_TOOL");

            dataGrid_picks.Columns[0].Header = Langue.GetStringFromResources("TRADE_DRAFT_ANNEE");
            dataGrid_picks.Columns[1].Header = Langue.GetStringFromResources("TRADE_DRAFT_TOUR");
            dataGrid_picks.Columns[2].Header = Langue.GetStringFromResources("TRADE_DRAFT_EQUIPE");
           
        }

        /// <summary>
        /// Adds the selected asset once a destination and an asset kind are chosen and a row is
        /// selected; each missing choice shows its own error pop-up instead. Any exception is
        /// logged and the panel stays open.
        /// </summary>
        private void valider_condition_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            try
            {
                if (comboBox_equipe.SelectedIndex > -1 && comboBox1.SelectedIndex > -1)
                {
                    // Index 0 of comboBox1 is the player entry and index 1 the pick entry, in the
                    // order given to InitialiserComboBox in the constructor.
                    if (comboBox1.SelectedIndex == 0)//joueur
                    {
                        if (dataGrid_joueurs.SelectedIndex > -1)
                        {
                            // The selected index is turned into an item through the default view
                            // of the grid's source; sorting the grid applies to that same view, so
                            // the position matches the row shown as selected.
                            ICollectionView view = CollectionViewSource.GetDefaultView(dataGrid_joueurs.ItemsSource);
                            view.MoveCurrentToPosition(dataGrid_joueurs.SelectedIndex);
                            JoueursEquipe joueur = (JoueursEquipe)view.CurrentItem;
                            // The player goes from _idt to the team whose id sits at the same
                            // index in _CorrespondanceEquipe as the chosen destination name.
                            _trade.AjouterJoueur(joueur.Joueur, _idt, _CorrespondanceEquipe[comboBox_equipe.SelectedIndex]);
                            // Passing true makes the parent close this panel and refresh its team
                            // panels so the new asset appears.
                            _reference.fermerAjouterJoueur(true);
                        }
                        else
                            frmSaisiesBoutons.Afficher_pop_up(1,Langue.GetStringFromResources("TRADE_MESSAGE_CHOICE_JOUEUR"), Langue.GetStringFromResources("POPUP_ERREUR"));
                    }
                    else//Pick
                    {
                        if (dataGrid_picks.SelectedIndex > -1)
                        {
                            ICollectionView view = CollectionViewSource.GetDefaultView(dataGrid_picks.ItemsSource);
                            view.MoveCurrentToPosition(dataGrid_picks.SelectedIndex);
                            DatagridPicks pick = (DatagridPicks)view.CurrentItem;
                            // Picks are added by their id, with the same source and destination as
                            // players.
                            _trade.AjouterDraft(pick.Pick.id, _idt, _CorrespondanceEquipe[comboBox_equipe.SelectedIndex]);
                            _reference.fermerAjouterJoueur(true);
                        }
                        else
                            frmSaisiesBoutons.Afficher_pop_up(1,Langue.GetStringFromResources("TRADE_MESSAGE_CHOICE_DRAFT"), Langue.GetStringFromResources("POPUP_ERREUR"));
                    }
                }
                else
                    frmSaisiesBoutons.Afficher_pop_up(1,Langue.GetStringFromResources("TRADE_MESSAGE_CHOICE_NULL"), Langue.GetStringFromResources("POPUP_ERREUR"));
            }
            catch (Exception error)
            {
                Monitoring.Exception("Probleme pour valider une condition de trade,", error);
            }
        }

        /// <summary>
        /// Closes the panel without a refresh, as the trade was not changed.
        /// </summary>
        private void annuler_condition_MouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {

            _reference.fermerAjouterJoueur(false);
        }

        /// <summary>
        /// Any index other than 0, including -1, fills the pick grid.
        /// </summary>
        private void comboBox1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (comboBox1.SelectedIndex == 0)
                remplirJoueurs();
            else
                remplirPicks();
        }

        /// <summary>
        /// Shows the player grid and fills it with the players of _idt that are not already part of
        /// the trade.
        /// </summary>
        private void remplirJoueurs()
        {
            dataGrid_picks.Visibility = Visibility.Hidden;
            dataGrid_joueurs.Visibility = Visibility.Visible;
            // ItemsSource is cleared first because WPF refuses changes to Items while an
            // ItemsSource is bound.
            dataGrid_joueurs.ItemsSource = null;
            dataGrid_joueurs.Items.Clear();
            _Data = new ObservableCollection<JoueursEquipe>();
            try
            {
                // If this lookup or a row constructor throws, the error is logged and the grid
                // stays empty, since its source was cleared above.
                List<int> joueurs = Joueurs_SVC.RechercherJoueursIdEquipe(_idt);
                for (int i = 0; i < joueurs.Count; i++)
                {
                    // Players already in the trade are skipped, so the same player cannot be added
                    // twice.
                    if (!_trade.IsJoueurPresent(joueurs[i]))
                    {
                        JoueursEquipe p = new JoueursEquipe(joueurs[i], 0, 0, false);
                        _Data.Add(p);
                    }
                }
                dataGrid_joueurs.ItemsSource = null;
                dataGrid_joueurs.Items.Clear();
                // The finished collection is bound in one step rather than growing while
                // displayed.
                dataGrid_joueurs.ItemsSource = _Data;
                dataGrid_joueurs.UpdateLayout();
                // Makes this control the data context, so bindings can reach the public _Data and
                // _DataPicks properties.
                DataContext = this;
            }
            catch (Exception e)
            {

                Monitoring.Exception("Remplir les joueurs d'ajouter une condition a rencontré une erreur,", e);
            }

        }
        /// <summary>
        /// Shows the pick grid and fills it with the draft picks returned for _idt, each displayed
        /// with the short name of the team in its idt_initiale.
        /// </summary>
        private void remplirPicks()
        {
            dataGrid_picks.Visibility = Visibility.Visible;
            dataGrid_joueurs.Visibility = Visibility.Hidden;
            dataGrid_picks.ItemsSource = null;
            dataGrid_picks.Items.Clear();
            _DataPicks = new ObservableCollection<DatagridPicks>();
            try
            {
                List<DYN_draft_pick> draftpicks = Nba_SVC.rechercherDraftPickFromIdtNouveaux(_idt);
                
                for (int i = 0; i < draftpicks.Count; i++)
                {
                    // A pick is listed only if its year is set and lower than the current game
                    // year plus three, and the trade does not already hold it. Example: in game
                    // year Y, Y+2 passes and Y+3 is left out. A null year makes the lifted
                    // comparison false, so the pick is skipped.
                    if (draftpicks[i].annee < Partie_Memoire.DateActuelle.Year + 3 && draftpicks[i].annee.HasValue && !_trade.IsPickPresent(draftpicks[i]))
                        _DataPicks.Add(new DatagridPicks(draftpicks[i], Equipes_SVC.RechercherNomCourtEquipe(
                           draftpicks[i].idt_initiale.Value)));
                }
                dataGrid_picks.ItemsSource = null;
                dataGrid_picks.Items.Clear();
                dataGrid_picks.ItemsSource = _DataPicks;
                dataGrid_picks.UpdateLayout();
                DataContext = this;
            }
            catch (Exception e)
            {

                Monitoring.Exception("Remplir les picks d'ajouter une condition a rencontré une erreur,", e);
            }
        }
    }
}
