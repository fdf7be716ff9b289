using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using MemoireLangue;
using BPM2014.SVC;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Championnats;
using BPM2014_METIER;
using BPM2014_METIER.Calendrier;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour dernierejournee.xaml
    /// The results of a league's last played matchday. The league is changed from the menu of
    /// button3, which ticks checkBox1 for the window's history, as stat_ligue does.
    /// </summary>
    public partial class dernierejournee : UserControl
    {
        private int IDL;

        public ObservableCollection<LigneDerniereJournee> _Data { get; set; }

        public dernierejournee(int idl)
        {
            InitializeComponent();
            IDL = idl > 0 ? idl : frmSaisiesBoutons.LigueJoueur;
            ressource_design.InitialiserBouton(button3, Langue.GetStringFromResources("SOUS_MENU_CHAMP"));
            ressource_design.InitialiserDataGrid(dataGrid1);
            // No text names the score: its column (2) stays without a header
            dataGrid1.Columns[0].Header = Langue.GetStringFromResources("DATE");
            dataGrid1.Columns[1].Header = Langue.GetStringFromResources("CALENDRIER_DOMICILE");
            dataGrid1.Columns[3].Header = Langue.GetStringFromResources("CALENDRIER_EXTERIEUR");
            Calculs.RemplirContextChampionnats(context1, mi2_click, 0, true, true);
            Remplir();
        }

        /// <summary>
        /// The last matchday is the round (journe) of the latest match of the league with a result,
        /// among the season's matches (the archived ones are not read); matches with no round
        /// number (0) are grouped by their date instead.
        /// </summary>
        public void Remplir()
        {
            try
            {
                textBlock1.Text = Langue.GetStringFromResources("SOUS_MENU_LAST") + " : " + Championnats_SVC.RechercherChampionnatParId(IDL).NomChamp;
                _Data = new ObservableCollection<LigneDerniereJournee>();
                List<CalendrierMatch> matchs = Calendrier_SVC.RechercherMatchParChampionnat(IDL);
                matchs.Sort((a, b) => a.date.CompareTo(b.date));
                // Le dernier match joué, cherché depuis la fin
                CalendrierMatch dernier = matchs.FindLast(cm => cm.date <= Memoire.Partie.Partie_Memoire.DateActuelle && Calendrier_SVC.RechercherCountResultat(cm.match_id) > 0);
                if (dernier != null)
                {
                    foreach (CalendrierMatch cm in matchs)
                    {
                        if ((dernier.journe > 0 && cm.journe == dernier.journe)
                            || (dernier.journe == 0 && cm.date.Date == dernier.date.Date))
                        {
                            string score = "-";
                            if (Calendrier_SVC.RechercherCountResultat(cm.match_id) > 0)
                            {
                                int[] res = Calendrier_SVC.RechercherResultatMatch(cm.match_id);
                                score = res[0] + " - " + res[1];
                            }
                            _Data.Add(new LigneDerniereJournee(cm.match_id, cm.date, Equipes_SVC.RechercherNomCourtEquipe(cm.equipeHome), score, Equipes_SVC.RechercherNomCourtEquipe(cm.equipeAway)));
                        }
                    }
                }
                dataGrid1.ItemsSource = _Data;
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour remplir la derniere journee", ex);
            }
        }

        private void button3_Click(object sender, RoutedEventArgs e)
        {
            button3.ContextMenu = context1;
            context1.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            context1.PlacementTarget = button3;
            context1.IsOpen = true;
        }

        private void mi2_click(object sender, RoutedEventArgs e)
        {
            IDL = Convert.ToInt32(((MenuItem)sender).Tag);
            frmSaisiesBoutons.LigueIDLooked = IDL;
            checkBox1.IsChecked = true;
            checkBox1.IsChecked = false;
            Remplir();
        }

        // A click on a result opens the box score of that match.
        private void dataGrid1_MouseLeftButtonUp(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (dataGrid1.SelectedIndex >= 0)
            {
                frmSaisiesBoutons.Matchi = ((LigneDerniereJournee)dataGrid1.SelectedItem).IdMatch;
                frmSaisiesBoutons._This.afficher_stats(null, null);
            }
        }
    }

    public class LigneDerniereJournee
    {
        public LigneDerniereJournee(int idMatch, DateTime date, string nomHome, string score, string nomAway)
        {
            IdMatch = idMatch;
            DateStr = date.ToString("d", System.Globalization.CultureInfo.CurrentCulture);
            NomHome = nomHome;
            Score = score;
            NomAway = nomAway;
        }
        public int IdMatch { get; set; }
        public string DateStr { get; set; }
        public string NomHome { get; set; }
        public string Score { get; set; }
        public string NomAway { get; set; }
    }
}
