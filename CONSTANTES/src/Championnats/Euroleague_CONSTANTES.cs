/*
 * Euroleague structure: phase codes 0 to 4 in the order declared, group and team counts, matches
 * per team in each phase, and Final Four round codes.
 */
namespace CONSTANTES.Championnats
{
    public class Euroleague_CONSTANTES
    {
        public const int PHASE_PRELIM = 0;
        public const int PHASE_SR = 1;
        public const int PHASE_TOP16 = 2;
        public const int PHASE_PLAYOFFS = 3;
        public const int PHASE_F4 = 4;

        /// <summary>
        /// Four SR groups of 6 give 24 teams, and two TOP16 groups of 8 give 16.
        /// </summary>
        public const int NB_GROUPE_SR = 4;
        public const int NB_GROUPE_TOP16 = 2;

        public const int NB_EQUIPE_PRELIM = 8;
        public const int NB_EQUIPE_GROUPE_SR = 6;
        public const int NB_EQUIPE_GROUPE_TOP16 = 8;

        public const int NB_EQUIPE_PLAYOFFS = 8;

        //Important de laisser le nb matchs équipes si différent de 2 (valeur initiale) pour le SR
        public const int NB_MATCHS_EQUIPE_SR = 2;
        public const int NB_MATCHS_EQUIPE_TOP16 = 2;
        /// <summary>
        /// Playoffs count 5 matches per team, against 2 in the group phases.
        /// </summary>
        public const int NB_MATCHS_EQUIPE_PLAYOFFS = 5;

        public const int F4_TOUR_DEMIES = 0;
        public const int F4_TOUR_FINALE = 1;
        public const int F4_TOUR_PETITE_FINALE = 2;
    }
}
