/*
 * Lists the players of one team in a grid and opens a player's sheet on click. The constructor
 * records the team id, labels the buttons and columns from the language resources, then calls
 * Remplir, which builds one row per player of the team.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using MemoireLangue;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour afficher_espoir.xaml
    /// The squad of a youth team. The window wires the three buttons to the team's detail,
    /// calendar and standings, which read frmSaisiesBoutons.Equipei; a click on a player opens his
    /// sheet (whose menu offers the contract and transfer actions).
    /// </summary>
    public partial class afficher_espoir : UserControl
    {
        private int _idEquipe;

        public ObservableCollection<ListeRechercheJoueur> _Data { get; set; }

        public afficher_espoir(int idEquipe)
        {
            InitializeComponent();
            _idEquipe = idEquipe;
            // Set in the constructor, so it already holds this team when any of the three buttons
            // is clicked.
            frmSaisiesBoutons.Equipei = idEquipe;
            button_equipe_detail.Tag = idEquipe;
            ressource_design.InitialiserBouton(button_equipe_detail, Langue.GetStringFromResources("ESPOIR_FICHE_1"));
            ressource_design.InitialiserBouton(button_calendrier, Langue.GetStringFromResources("SOUS_MENU_CALENDRIER"));
            ressource_design.InitialiserBouton(button_classement, Langue.GetStringFromResources("SOUS_MENU_CLASSEMENT"));
            ressource_design.InitialiserDataGrid(dataGridView1);
            // Headers are set by column index, so they must follow the column order of the grid's
            // markup.
            dataGridView1.Columns[0].Header = Langue.GetStringFromResources("LISTE_COLONNE_NOM");
            dataGridView1.Columns[1].Header = Langue.GetStringFromResources("LISTE_COLONNE_AGE");
            dataGridView1.Columns[2].Header = Langue.GetStringFromResources("LISTE_COLONNE_POSTE");
            dataGridView1.Columns[3].Header = Langue.GetStringFromResources("LISTE_COLONNE_TAILLE");
            dataGridView1.Columns[4].Header = Langue.GetStringFromResources("LISTE_COLONNE_VALEUR");
            Remplir();
        }

        /// <summary>
        /// Builds a new collection on each call and sets it as ItemsSource; on failure the error is
        /// logged and the grid keeps its previous rows.
        /// </summary>
        public void Remplir()
        {
            try
            {
                textBlock_titre.Text = Langue.GetStringFromResources("ESPOIR_EQUIPE") + " : " + Equipes_SVC.RechercherNomCourtEquipe(_idEquipe);
                _Data = new ObservableCollection<ListeRechercheJoueur>();
                foreach (BPM2014_METIER.Joueurs.Joueur j in Joueurs_SVC.RechercherJoueursEquipe(_idEquipe))
                {
                    _Data.Add(new ListeRechercheJoueur(j, false));
                }
                dataGridView1.ItemsSource = _Data;
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour remplir la liste des espoirs", ex);
            }
        }

        private void dataGridView1_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // SelectedIndex is -1 when no row is selected, and then nothing opens.
            if (dataGridView1.SelectedIndex >= 0)
            {
                // The detail handler is called with a null sender and null args; the player to
                // show is passed through the static Joueuri, set just before the call.
                frmSaisiesBoutons.Joueuri = ((ListeRechercheJoueur)dataGridView1.SelectedItem).Id;
                frmSaisiesBoutons._This.afficher_joueur_detail_liste(null, null);
            }
        }
    }
}
