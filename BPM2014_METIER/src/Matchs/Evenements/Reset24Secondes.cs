/*
 * Restarts the 24-second count on the match score by calling ResetTempsRestant24Secondes.
 * Interception and free-throw rebounds rely on this reset.
 */
using BPM2014_METIER.Matchs.Joue;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.Evenements
{
    [System.Serializable]
    public class Reset24Secondes : Event
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public Reset24Secondes()
        {

        }

        /// <summary>
        /// Applique l'event
        /// </summary>
        /// <param name="match"></param>
        public override void AppliquerLEvenement(MatchJoue match)
        {
            // The base Event implementation does nothing; the call only keeps the usual override
            // chain.
            base.AppliquerLEvenement(match);
            match.Score.ResetTempsRestant24Secondes();
        }
    }
}
