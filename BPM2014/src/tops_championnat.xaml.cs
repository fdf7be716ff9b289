/*
 * Hosts the statistics-leaders view of a league by choosing one of five sub-controls from the
 * league's competition id and putting it alone in grid_tops. The click handlers and league passed
 * to the constructor are kept in public fields, and each sub-control gets this instance, through
 * which those fields are reachable.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CONSTANTES.Championnats;

namespace BPM2014
{
    /// <summary>
    /// Interaction logic for tops_championnat.xaml
    /// </summary>
    public partial class tops_championnat : UserControl
    {
        public ligue _ligue;

        public RoutedEventHandler _clicHyperlinkJoueur;
        public MouseButtonEventHandler _clicImageJoueur;

        public tops_championnat(int idl, RoutedEventHandler ClicHyperlinkJoueur, MouseButtonEventHandler ClicImageJoueur, ligue ligue1)
        {
            InitializeComponent();

            // The handlers and _ligue are assigned before ChargerTops, so they are already set
            // when the sub-controls are built with this instance.
            _clicHyperlinkJoueur = ClicHyperlinkJoueur;
            _clicImageJoueur = ClicImageJoueur;

            _ligue = ligue1;

            ChargerTops();
        }

        private void ChargerTops()
        {
            // The id is read from _ligue.cp, so _ligue must be set and not null before this runs.
            int liguee = _ligue.cp.id;

            if (liguee == Championnats_CONSTANTES.ID_EUROLEAGUE) // euroleague
            {
                tops_euroleague tl = new tops_euroleague(this);
                // The grid is cleared before adding, so only one leaders view is shown at a time.
                // Any id not matching the four special cases gets the regular-championship view.
                grid_tops.Children.Clear();
                grid_tops.Children.Add(tl);
            }
            else // id = 49 eurocup
            if (liguee == Championnats_CONSTANTES.ID_EUROCUP)
            {
                tops_eurocup tl = new tops_eurocup(this);
                grid_tops.Children.Clear();
                grid_tops.Children.Add(tl);
            }
            else // id = 50 euro challenge
            if (liguee == Championnats_CONSTANTES.ID_EUROCHALLENGE)
            {
                tops_eurochallenge tl = new tops_eurochallenge(this);
                grid_tops.Children.Clear();
                grid_tops.Children.Add(tl);
            }
            else // id = 44 NBA
            if (liguee == Championnats_CONSTANTES.ID_NBA)
            {
                tops_NBA tl = new tops_NBA(this);
                grid_tops.Children.Clear();
                grid_tops.Children.Add(tl);
            }
            else // autres ligue : championnat régulier
            {
                tops_championnat_regulier tcr = new tops_championnat_regulier(this);
                grid_tops.Children.Clear();
                grid_tops.Children.Add(tcr);
            }
        }
    }
}
