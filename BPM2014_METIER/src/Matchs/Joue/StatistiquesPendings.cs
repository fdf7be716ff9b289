/*
 * Links a player id and team rank to one statistics entry.
 */
namespace BPM2014_METIER.Matchs.Joue
{
    [System.Serializable]
    public class StatistiquesPendings
    {
        public int IdJoueur { get; set; }
        public int RangEquipe { get; set; }
        public Statistiques Stats { get; set; }
    }
}
