/*
 * Pauses the game clock by setting IsTempsDefileActuellement on the match score to false.
 * TempsMort applies it before posting its commentary.
 */
using BPM2014_METIER.Matchs.Joue;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.Evenements
{
    [System.Serializable]
    public class StopperLeDefilementDuTemps : Event
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public StopperLeDefilementDuTemps()
        {

        }

        /// <summary>
        /// applique l'event
        /// </summary>
        /// <param name="match"></param>
        public override void AppliquerLEvenement(MatchJoue match)
        {
            // The base Event implementation does nothing; the call only keeps the usual override
            // chain.
            base.AppliquerLEvenement(match);
            match.Score.IsTempsDefileActuellement = false;
        }
    }
}
