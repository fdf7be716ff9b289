using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using BPM2014.Modules.matchs.IHM;
using BPM2014.Modules.matchs.IHM.Tactiques;
using BPM2014_METIER.Matchs.Joue;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Le match en direct : héberge les panneaux de Modules/matchs/IHM, fait avancer le MatchJoue
    /// au rythme de Timer1 et enregistre le résultat à la fin.
    /// </summary>
    public partial class Match_UC : UserControl
    {
        /// <summary>Le match en cours (lu par les panneaux, remplacé par ThreadClientMatch en réseau).</summary>
        public static MatchJoue _match;

        public DispatcherTimer Timer1 = new DispatcherTimer();
        public int TempsMortEnCours = 0;
        public int SauvegardeSystemeVitesse = 1;

        public TerrainMatch Terrain;
        public VitesseMatch Vitesse;
        public EffectifMatch[] Effectif = new EffectifMatch[2];
        public FatigueMatch Fatigue;
        public TactiquesOffMatch TactiquesOffensives;
        public TactiquesDefMatch TactiquesDefensives;

        private readonly int _idMatch;

        public Match_UC(int id_match)
        {
            InitializeComponent();
            _idMatch = id_match;
        }

        public void MajInterfaceApresChangements()
        {
        }

        public static void MajDonneesReseau(bool recu)
        {
        }

        private void button_temps_mort_Click(object sender, RoutedEventArgs e)
        {
        }

        private void button_fin_Click(object sender, RoutedEventArgs e)
        {
        }
    }
}
