/*
 * Holds a player's last action as a value paired with an elapsed time, both set once by the
 * constructor.
 */
namespace BPM2014_METIER.Matchs.Joue
{
    [System.Serializable]
    public class LastActionJoueur
    {
        public int Valeur { get; set; }
        public int TempsEcoule { get; set; }

        public LastActionJoueur(int valeur, int time)
        {
            this.Valeur = valeur;
            this.TempsEcoule = time;
        }
    }
}
