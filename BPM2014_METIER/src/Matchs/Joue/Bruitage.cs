/*
 * Describes a sound to play during a match: its kind, an in-progress counter and a duration in
 * milliseconds. It also keeps a shared list of the dribble sound kinds.
 */
namespace BPM2014_METIER.Matchs.Joue
{
    [System.Serializable]
    public class Bruitage
    {
        /// <summary>
        /// Ordered from the slowest dribble to the fastest, so an index into this array selects a
        /// dribble pace.
        /// </summary>
        public static TypeDeBruitage[] DRIBBLES = new TypeDeBruitage[] { TypeDeBruitage.DRIBBLE_TRES_LENT, TypeDeBruitage.DRIBBLE_LENT, TypeDeBruitage.DRIBBLE_NORMAL, TypeDeBruitage.DRIBBLE_RAPIDE, TypeDeBruitage.DRIBBLE_TRES_RAPIDE };

        public TypeDeBruitage TypeDeBruitageAFaire { get; set; }

        public int EnCoursDuBruitage { get; set; }

        public int DureeEnMs { get; set; }

        public enum TypeDeBruitage
        {
            PANIER_REUSSI,
            PANIER_RATE,
            DRIBBLE_TRES_LENT,
            DRIBBLE_LENT,
            DRIBBLE_NORMAL,
            DRIBBLE_RAPIDE,
            DRIBBLE_TRES_RAPIDE,
            SIFFLET_FAUTE,
            FIN_QUARTTEMPS,
            RECEPTION_PASSE,
            INTERCEPTION,
            CONTRE
        }
    }
}
