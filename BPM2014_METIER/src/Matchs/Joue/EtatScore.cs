namespace BPM2014_METIER.Matchs.Joue
{
    /// <summary>
    /// Etat du score à un tick du match (ScoreMatch.AjouterEtatScoreActuel) : points, horloges et
    /// fautes d'équipe, relu par le tableau d'affichage.
    /// </summary>
    [System.Serializable]
    public class EtatScore
    {
        public EtatScore(int pointsHome, int pointsAway)
        {
            _pointsHome = pointsHome;
            _pointsAway = pointsAway;
        }

        private int _pointsHome;
        private int _pointsAway;

        public int GetPointsHome()
        {
            return _pointsHome;
        }

        public int GetPointsAway()
        {
            return _pointsAway;
        }

        public int TempsRestantSurLes24Secondes { get; set; }
        public int TempsRestantDansLeQuartTemps { get; set; }
        public int TempsEcoule { get; set; }
        public int QuartTempsActuel { get; set; }
        public int FauteHome { get; set; }
        public int FauteAway { get; set; }
    }
}
