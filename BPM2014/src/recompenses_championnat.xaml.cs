/*
 * Shows the awards panel for one league. The constructor stores the league and two player click
 * handlers, then picks one awards control from the league's competition id and places it in
 * grid_recompense. Each chosen control is built with this instance, so the stored fields must be
 * set before the choice is made.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BPM2014_METIER.Equipes;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour recompenses_championnat.xaml
    /// </summary>
    public partial class recompenses_championnat : UserControl
    {
        #region donnees

        /// <summary>
        /// League whose competition id decides which awards control is displayed.
        /// </summary>
        public ligue _ligue;
        /// <summary>
        /// Click handlers supplied by the caller and kept on this instance, which is the object
        /// handed to the awards control.
        /// </summary>
        public   RoutedEventHandler _clicHyperlinkJoueur;
        public   MouseButtonEventHandler _clicImageJoueur;
        #endregion


        #region sauvegarde

        /// <summary>
        /// constructeur : charge les récompenses de la ligue
        /// </summary>
        public recompenses_championnat(int idl, RoutedEventHandler ClicHyperlinkJoueur, MouseButtonEventHandler ClicImageJoueur, ligue ligue1)
        {
            InitializeComponent();
            _clicHyperlinkJoueur = ClicHyperlinkJoueur;
            _clicImageJoueur = ClicImageJoueur;
            _ligue = ligue1;
            ChargerRecompenses();

        }
       

        #endregion

        #region formation

        /// <summary>
        /// on charge le contrôle selon la compétition
        /// </summary>
        private void ChargerRecompenses()
        {
            // The competition id is compared with the integer value of the Euroleague, Eurocup,
            // Eurochallenge and NBA enum members in turn. Any other id falls through to the
            // regular-season awards control.
            int idc = _ligue.cp.id;
            if ((int)BPM2014_METIER.Enum.Enumere.virtuoseCompetition.Euroleague == idc)
            {
                recompenses_euroleague re = new recompenses_euroleague(this);
                // Clearing first leaves exactly one awards control in the grid.
                grid_recompense.Children.Clear();
                grid_recompense.Children.Add(re);
            }
            else if ((int)BPM2014_METIER.Enum.Enumere.virtuoseCompetition.Eurocup == idc)
            {
                recompenses_eurocup re = new recompenses_eurocup(this);
                grid_recompense.Children.Clear();
                grid_recompense.Children.Add(re);
            }
            else if ((int)BPM2014_METIER.Enum.Enumere.virtuoseCompetition.Eurochallenge == idc)
            {
                recompenses_eurochallenge re = new recompenses_eurochallenge(this);
                grid_recompense.Children.Clear();
                grid_recompense.Children.Add(re);
            }
            else if ((int)BPM2014_METIER.Enum.Enumere.virtuoseCompetition.NBA == idc)
            {
                recompenses_NBA re = new recompenses_NBA(this);
                grid_recompense.Children.Clear();
                grid_recompense.Children.Add(re);
            }
            else
            {
                recompenses_championnat_regulier re = new recompenses_championnat_regulier(this);
                grid_recompense.Children.Clear();
                grid_recompense.Children.Add(re);
            }
        }
       

        #endregion    
    }
}
