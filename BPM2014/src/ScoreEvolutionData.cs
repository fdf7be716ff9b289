using System.Windows.Media;

namespace BPM2014
{
    /// <summary>
    /// One point of the score chart of a match (ScoreEvolutionMatch): the elapsed time, the team's
    /// points at that time (the series' DependentValuePath) and the team's colour.
    /// </summary>
    public class ScoreEvolutionData
    {
        public int Temps { get; set; }
        public int Score { get; set; }
        public Brush Couleur { get; set; }

        public ScoreEvolutionData(int temps, int score, Brush couleur)
        {
            Temps = temps;
            Score = score;
            Couleur = couleur;
        }
    }
}
