/*
 * Lists the professional clubs that have no coach and lets the player apply to the selected one.
 * The constructor sets the texts and styles, then Remplir fills the grid from
 * Equipes_SVC.RechercherEquipeSansCoachs. The button schedules an EnvoyerPostulation event for the
 * next day, carrying the chosen club's id.
 */
using System;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using MemoireLangue;
using BPM2014_METIER.Equipes;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Equipes;
using CONSTANTES.Equipes;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour rechercher_club.xaml
    /// A coach without a club lists the clubs without a coach and applies to one through his
    /// agent: the application is an "envoyer_postulation" event, answered the next day by
    /// Coachs_SVC.envoyerPostulation.
    /// </summary>
    public partial class rechercher_club : UserControl
    {
        /// <summary>
        /// Rebuilt by each call to Remplir and set as the grid's source.
        /// </summary>
        public ObservableCollection<ClubSansCoach> _Data { get; set; }

        public rechercher_club()
        {
            InitializeComponent();
            textBlock_titre.Text = Langue.GetStringFromResources("RECHERCHER_CLUB_TITRE");
            textBlock_info.Text = Langue.GetStringFromResources("RECHERCHER_CLUB_INFO");
            dataGrid1.Columns[0].Header = Langue.GetStringFromResources("RECHERCHER_CLUB_NOM_EQUIPE");
            dataGrid1.Columns[1].Header = Langue.GetStringFromResources("RECHERCHER_CLUB_NOM_CHAMPIONNAT");
            ressource_design.InitialiserBouton(button_postuler, Langue.GetStringFromResources("RECHERCHER_CLUB_POSTULER"));
            ressource_design.InitialiserDataGrid(dataGrid1);
            Remplir();
        }

        public void Remplir()
        {
            try
            {
                _Data = new ObservableCollection<ClubSansCoach>();
                foreach (Equipe e in Equipes_SVC.RechercherEquipeSansCoachs())
                {
                    // Only professional teams attached to a championship are listed; teams with
                    // ChampionnatId 0 or less are left out. The championship name is looked up
                    // once per listed team.
                    if (e.TypeEquipe == Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO && e.ChampionnatId > 0)
                        _Data.Add(new ClubSansCoach(e.IdEquipe, e.NomCourtEquipe, Championnats_SVC.RechercherChampionnatParId(e.ChampionnatId).NomChamp));
                }
                dataGrid1.ItemsSource = _Data;
            }
            catch (Exception ex)
            {
                // A failure leaves the grid on its previous source, because ItemsSource is set
                // only after the whole list is built.
                Monitoring.Exception("Probleme pour lister les clubs sans coach", ex);
            }
        }

        private void button_postuler_Click(object sender, RoutedEventArgs e)
        {
            // Without a selected row, an error pop-up is shown and nothing is scheduled.
            if (dataGrid1.SelectedIndex < 0)
            {
                frmSaisiesBoutons.Afficher_pop_up(1, Langue.GetStringFromResources("RECHERCHER_CLUB_ERREUR_SELECTION"), Langue.GetStringFromResources("POPUP_ERREUR"));
                return;
            }
            // The event is dated one day after the current game date; AddDays handles month and
            // year ends, so 31 December gives 1 January of the next year.
            DateTime d = Memoire.Partie.Partie_Memoire.DateActuelle.AddDays(1);
            // The selected club's Id is passed as the event's last argument.
            SVC.Evenements_SVC.AjouterEvenement(0, d.Day, d.Month, d.Year, new Metier.Evenements.EnvoyerPostulation(), ((ClubSansCoach)dataGrid1.SelectedItem).Id);
            frmSaisiesBoutons.Afficher_pop_up(1, Langue.GetStringFromResources("RECHERCHER_CLUB_POSTULATION_OK"), Langue.GetStringFromResources("POPUP_INFO"));
        }
    }

    /// <summary>
    /// One grid row: the club's id, used for the application, and the two names shown.
    /// </summary>
    public class ClubSansCoach
    {
        public ClubSansCoach(int id, string nomEquipe, string nomChampionnat)
        {
            Id = id;
            NomEquipe = nomEquipe;
            NomChampionnat = nomChampionnat;
        }
        public int Id { get; set; }
        public string NomEquipe { get; set; }
        public string NomChampionnat { get; set; }
    }
}
