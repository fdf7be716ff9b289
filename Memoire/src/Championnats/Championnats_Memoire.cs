using BPM2014_METIER.Championnats;
namespace Memoire.Championnats
{
    /// <summary>
    /// Static holder for competitions; the three European competition slots stay null until their
    /// Init method runs, so getters can return null.
    /// </summary>
    public class Championnats_Memoire {

        public static int[] SimulationChampionnat;
        public static int[] CorrespondanceChampionnat;

        // Liste de tout les championnats que l'on joue du jeu
        public static Championnat[] LChamp;

        // Mis en memoire des différentes competitions
        protected static Championnat EuroleagueInfos = null;
        /// <summary>
        /// Each Init call replaces the previous value; passing null clears the slot.
        /// </summary>
        protected static Championnat EuroCupInfos = null;
        protected static Championnat EuroChallengeInfos = null;

        /// <summary>
        /// Returns the stored reference as is, so callers share and can change the same instance.
        /// </summary>
        public static Championnat GetEuroleagueInfo()
        {
            return EuroleagueInfos;
        }
        public static Championnat GetEuroCupInfo()
        {
            return EuroCupInfos;
        }
        public static Championnat GetEuroChallengeInfo()
        {
            return EuroChallengeInfos;
        }

        // Fonction qui mets en mémoire les infos de l'euro challenge
        public static void InitEuroChallengeInfos(Championnat championnat)
        {
            EuroChallengeInfos = championnat;
        } 
        // Fonction qui mets en mémoire les infos des l'euro cup
        public static void InitEuroCupInfos(Championnat championnat)
        {
            EuroCupInfos = championnat;
        }
        // Fonction qui mets en mémoire les infos des l'euroleage
        public static void InitEuroLeagueInfos(Championnat championnat)
        {
            EuroleagueInfos = championnat;
        }
    }
}
