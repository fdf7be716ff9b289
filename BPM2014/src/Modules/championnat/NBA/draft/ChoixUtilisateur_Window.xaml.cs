/*
 * Backs the window where the user makes one draft pick for a team. The constructor loads a full
 * Joueur for each remaining JoueurAptitudes entry and fills the 32 grid column headers and
 * tooltips. It also shows the pick's round, position and team, then calls remplir to bind the
 * rows. The user can choose a player, which saves the pick, calls the contract step and removes
 * that player from the shared remaining list. The user can instead hand the pick to
 * Nba_SVC.ChoisirJoueurDraft. Both paths close the window.
 */
using System.Windows.Controls;
using BPM2014.DAO.Championnats;
using BPM2014.SVC.Championnats;
using MemoireLangue;
using System.Collections.ObjectModel;
using BPM2014.SVC.Joueurs;
using BPM2014.DOMAINES.Championnats;
using WELVIVO;

namespace BPM2014.Modules.championnat.NBA.draft
{
    public partial class ChoixUtilisateur_Window
    {
        /// <summary>
        /// Grid rows are rebuilt by remplir. Row i is built from _listeJoueurs[i].
        /// </summary>
        public ObservableCollection<ListeRechercheJoueur> _Data;
        private DYN_draft_pick _ddp;
        /// <summary>
        /// This is the caller's own list object, so removing a drafted player here also changes it
        /// for the caller.
        /// </summary>
        private System.Collections.Generic.List<BPM2014_METIER.Joueurs.JoueurAptitudes> _listeJoueursRestants;
        /// <summary>
        /// Parallel to _listeJoueursRestants: index i in each refers to the same player, because
        /// both are filled in the same order.
        /// </summary>
        private System.Collections.Generic.List<BPM2014_METIER.Joueurs.Joueur> _listeJoueurs;

        /// <summary>
        /// Holds 32 full column names used as tooltips. Index i matches CorrespondanceAbrev[i] and
        /// grid column i.
        /// </summary>
        string[] CorrespondanceAffichage = new string[]
        {
            Langue.GetStringFromResources("LISTE_AFFICHAGE_NOM"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_AGE"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_NAT"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_POSTE"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_TAILLE"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_EQUIPE"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_VALEUR"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_3PTS"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_2PTS"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_LF"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_DINT"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_DEXT"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_INT"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_RDEF"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_ROFF"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_DRI"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_PAS"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_PEN"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_CON"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_TINT"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_COL"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_SF"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_PLA"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_INF"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_VIT"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_END"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_DET"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_PUI"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_EXP"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_CRE"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_PLO"),
            Langue.GetStringFromResources("LISTE_AFFICHAGE_ACC"),
        };
        /// <summary>
        /// Holds 32 short column headers in the same order as CorrespondanceAffichage.
        /// </summary>
        string[] CorrespondanceAbrev = new string[]
        {
                Langue.GetStringFromResources("LISTE_COLONNE_NOM"),
                Langue.GetStringFromResources("LISTE_COLONNE_AGE"),
                Langue.GetStringFromResources("LISTE_COLONNE_NAT"),
                Langue.GetStringFromResources("LISTE_COLONNE_POSTE"),
                Langue.GetStringFromResources("LISTE_COLONNE_TAILLE"),
                Langue.GetStringFromResources("LISTE_COLONNE_EQUIPE"),
                Langue.GetStringFromResources("LISTE_COLONNE_VALEUR"),
                Langue.GetStringFromResources("LISTE_COLONNE_3PTS"),
                Langue.GetStringFromResources("LISTE_COLONNE_2PTS"),
                Langue.GetStringFromResources("LISTE_COLONNE_LF"),
                Langue.GetStringFromResources("LISTE_COLONNE_DINT"),
                Langue.GetStringFromResources("LISTE_COLONNE_DEXT"),
                Langue.GetStringFromResources("LISTE_COLONNE_INT"),
                Langue.GetStringFromResources("LISTE_COLONNE_RDEF"),
                Langue.GetStringFromResources("LISTE_COLONNE_ROFF"),
                Langue.GetStringFromResources("LISTE_COLONNE_DRI"),
                Langue.GetStringFromResources("LISTE_COLONNE_PAS"),
                Langue.GetStringFromResources("LISTE_COLONNE_PEN"),
                Langue.GetStringFromResources("LISTE_COLONNE_CON"),
                Langue.GetStringFromResources("LISTE_COLONNE_TINT"),
                Langue.GetStringFromResources("LISTE_COLONNE_COL"),
                Langue.GetStringFromResources("LISTE_COLONNE_SF"),
                Langue.GetStringFromResources("LISTE_COLONNE_PLA"),
                Langue.GetStringFromResources("LISTE_COLONNE_INF"),
                Langue.GetStringFromResources("LISTE_COLONNE_VIT"),
                Langue.GetStringFromResources("LISTE_COLONNE_END"),
                Langue.GetStringFromResources("LISTE_COLONNE_DET"),
                Langue.GetStringFromResources("LISTE_COLONNE_PUI"),
                Langue.GetStringFromResources("LISTE_COLONNE_EXP"),
                Langue.GetStringFromResources("LISTE_COLONNE_CRE"),
                Langue.GetStringFromResources("LISTE_COLONNE_PLO"),
                Langue.GetStringFromResources("LISTE_COLONNE_ACC"),
        };
        /// <summary>
        /// The pick and the remaining list are stored before InitializeComponent. The header and
        /// text setup after it needs the named controls to exist.
        /// </summary>
        public ChoixUtilisateur_Window(ref DYN_draft_pick ddp, System.Collections.Generic.List<BPM2014_METIER.Joueurs.JoueurAptitudes> listeJoueursRestants)
        {
            this._ddp = ddp;
            _listeJoueursRestants = listeJoueursRestants;
            InitializeComponent();
            _listeJoueurs = new System.Collections.Generic.List<BPM2014_METIER.Joueurs.Joueur>();
            // Each player is looked up by Joueur_id, one call per entry, so _listeJoueurs ends up
            // with the same count and order as the input list.
            for (int i = 0; i < listeJoueursRestants.Count; i++)
            {
                _listeJoueurs.Add(Joueurs_SVC.RechercherJoueurParId(listeJoueursRestants[i].Joueur_id, false));
            }
            // The fixed bound of 32 matches the length of both string arrays. It assumes the grid
            // defines at least 32 columns, with column i showing field i.
            for (int i = 0; i < 32; i++)
            {
                dataGridView1.Columns[i].Header = CorrespondanceAbrev[i];

                ToolTip till_tooltip = new ToolTip();
                till_tooltip.Content = CorrespondanceAffichage[i];
                System.Windows.Controls.ToolTipService.SetToolTip(dataGridView1.Columns[i], till_tooltip);
            }
            button3_choisir.Content = Langue.GetStringFromResources("DRAFTER_JOUEUR");
            button3_simuler_tour.Content = Langue.GetStringFromResources("DRAFTER_SIMULER_TOUR");
            textBlock35.Text = Langue.GetStringFromResources("DRAFT_CHOOSE_TITLE");
            // Round, position and team ID are read through .Value, so each must hold a value when
            // the window opens.
            textBlock_rang.Text = Langue.GetStringFromResources("TRADE_DRAFT_TOUR_TOOL") + " : "+ddp.tour.Value;
            textBlock_position.Text = Langue.GetStringFromResources("TRADE_DRAFT_POSITION_TOOL") + " : " + ddp.position.Value;
            textBlock_nom_equipe.Text = BPM2014.SVC.Equipes.Equipes_SVC.RechercherNomCourtEquipe(ddp.idt.Value, false);
            remplir();
        }

        /// <summary>
        /// Clearing ItemsSource first detaches the old collection, then a new ObservableCollection
        /// is bound. The loop count comes from _listeJoueursRestants, which relies on it matching
        /// _listeJoueurs in length.
        /// </summary>
        private void remplir()
        {
            dataGridView1.ItemsSource = null;
            this._Data = new ObservableCollection<ListeRechercheJoueur>();

            for (int i = 0; i < _listeJoueursRestants.Count; i++)
            {
                _Data.Add(new ListeRechercheJoueur(_listeJoueurs[i], false));
            }
            
            dataGridView1.ItemsSource = _Data;
            // Starting with no selection and the choose button hidden means a player must be
            // picked before confirming. Selection changes can show the button again.
            dataGridView1.SelectedIndex = -1;
            button3_choisir.Visibility = System.Windows.Visibility.Hidden;
        }

        /// <summary>
        /// This handler only makes the button visible. It never hides it when the selection is
        /// cleared.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
             if (dataGridView1.SelectedIndex > -1)
             {
                 button3_choisir.Visibility = System.Windows.Visibility.Visible;
             }
        }

        /// <summary>
        /// Nothing happens unless the confirmation pop-up returns true. Cancelling leaves the pick,
        /// the list and the window unchanged.
        /// </summary>
        private void button3_choisir_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (frmSaisiesBoutons.Afficher_pop_up(0, Langue.GetStringFromResources("DRAFT_CONFIRMATION"), Langue.GetStringFromResources("DRAFT_CONFIRMATION_TITLE")) == true)
            {
                // The default collection view is moved to the selected index, and its CurrentItem
                // is read to get the selected row's ListeRechercheJoueur.
                System.ComponentModel.ICollectionView ic = System.Windows.Data.CollectionViewSource.GetDefaultView(dataGridView1.ItemsSource);
                ic.MoveCurrentToPosition(dataGridView1.SelectedIndex);
                ListeRechercheJoueur recherche = (ListeRechercheJoueur)ic.CurrentItem;

                // The chosen player's IdJoueur is written into the stored pick before it is saved,
                // so the saved pick and the contract call both see the choice.
                _ddp.joueur_choisi = recherche.Joueur.EtatCivil.IdJoueur;

                // The pick is saved through NBA_DAO first, and the contract step gets the same
                // updated _ddp after that.
                NBA_DAO.ModifierDraftPick(_ddp, false);
                Nba_DOMAINE.EnvoyerContratAuJoueurDrafte(_ddp);

                int positionJoueur = 0;

                // Finds the chosen player's index in the remaining list by Joueur_id. If the ID
                // appears more than once, the last match wins.
                for (int i = 0; i < _listeJoueursRestants.Count; i++)
                {
                    if (_listeJoueursRestants[i].Joueur_id == _ddp.joueur_choisi)
                    {
                        positionJoueur = i;
                    }
                }
                
                if (positionJoueur > -1)_listeJoueursRestants.RemoveAt(positionJoueur);
                
                // The window closes only after the save, the contract call and the list update
                // have run.
                this.Close();
            }
        }

        /// <summary>
        /// This hands the pick and the remaining list to Nba_SVC by reference, so that service can
        /// change or replace the window's fields. The window then closes without using them again.
        /// </summary>
        private void button3_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Nba_SVC.ChoisirJoueurDraft(ref _listeJoueursRestants,ref _ddp);
            this.Close();
        }
    }
}
