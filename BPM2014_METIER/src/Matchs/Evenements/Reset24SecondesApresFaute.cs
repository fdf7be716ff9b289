/*
 * Resets the shot clock after a foul, with a floor. A Horloge24 below 14000 is raised to exactly
 * 14000, and any other value gets the full reset. The class has no access modifier, so it is
 * usable only inside this assembly.
 */
using BPM2014_METIER.Matchs.Joue;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.Evenements
{
    [System.Serializable]
    class Reset24SecondesApresFaute : Event
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        public Reset24SecondesApresFaute()
        {

        }

        /// <summary>
        /// Applique l'event
        /// </summary>
        /// <param name="match"></param>
        public override void AppliquerLEvenement(MatchJoue match)
        {
            base.AppliquerLEvenement(match);
            // Example: 9000 becomes 14000, while 20000 goes through ResetTempsRestant24Secondes.
            if (match.Score.Horloge24 < 14000)
            {
                match.Score.Horloge24 = 14000;
            }
            else
            {
                match.Score.ResetTempsRestant24Secondes();
            }
        }
    }
}
