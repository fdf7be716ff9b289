/*
 * Restarts the game clock: it sets IsTempsDefileActuellement on the match score to true. It undoes
 * StopperLeDefilementDuTemps.
 */
using BPM2014_METIER.Matchs.Joue;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.Evenements
{
    [System.Serializable]
    public class RemettreTempsADefiler : Event
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public RemettreTempsADefiler()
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
            match.Score.IsTempsDefileActuellement = true;
        }
    }
}
