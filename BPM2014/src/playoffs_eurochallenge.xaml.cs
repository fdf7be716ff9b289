using System.Windows.Controls;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour playoffs_eurochallenge.xaml
    /// The Eurochallenge quarter-finals of the season (series 1 to 4 of DYN_eurochallenge_playoffs,
    /// up to three games each); the final four has its own screen (final4_eurochallenge).
    /// </summary>
    public partial class playoffs_eurochallenge : UserControl
    {
        private calendrier_ligue _cl;

        public playoffs_eurochallenge(calendrier_ligue cl)
        {
            _cl = cl;
            InitializeComponent();
            TableauPlayoffs.Remplir(stackPanel_series, _cl, "SELECT id_match, match, match_nb FROM DYN_eurochallenge_playoffs WHERE annee=@annee ORDER BY match, match_nb",
                new string[] { "PLAYOFF_QUART" });
        }
    }
}
