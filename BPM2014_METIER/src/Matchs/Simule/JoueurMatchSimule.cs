/*
 * Derives from JoueurMatch and adds no state or behaviour of its own.
 */
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Matchs;

namespace BPM2014_METIER.Matchs.Simule
{
    public class JoueurMatchSimule:JoueurMatch
    {
        /// <summary>
        /// Passes both arguments unchanged to the JoueurMatch constructor.
        /// </summary>
        public JoueurMatchSimule(Joueur _j, int cinq)
            : base(_j, cinq)
        {

        }
    }
}
