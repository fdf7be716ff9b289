namespace CONSTANTES.Championnats
{
    public class Eurocup_CONSTANTES
    {
        /// <summary>
        /// Eurocup has no Final Four phase, so playoffs is the last phase code.
        /// </summary>
        public const int PHASE_SR = 0;
        public const int PHASE_TOP16 = 1;
        public const int PHASE_PLAYOFFS = 2;

        /// <summary>
        /// 8 groups of 4 is 32 regular season teams; 4 groups of 4 is 16 in Top 16.
        /// </summary>
        public const int NB_GROUPE_SR = 8;
        public const int NB_GROUPE_TOP16 = 4;

        //Important de laisser le nb equipe par groupe à 4 pour le SR
        public const int NB_EQUIPE_GROUPE_SR = 4;
        public const int NB_EQUIPE_GROUPE_TOP16 = 4;

        public const int NB_EQUIPE_PLAYOFFS = 8;

        //Important de laisser le nb matchs équipes si différent de 2 (valeur initiale) pour le SR
        public const int NB_MATCHS_EQUIPE_SR = 2;
        public const int NB_MATCHS_EQUIPE_TOP16 = 2;
        public const int NB_MATCHS_EQUIPE_PLAYOFFS = 3;

        /// <summary>
        /// Playoff rounds count from 0 here, while NCAA rounds count from 1.
        /// </summary>
        public const int PLAYOFFS_TOUR_QUARTS = 0;
        public const int PLAYOFFS_TOUR_DEMIES = 1;
        public const int PLAYOFFS_TOUR_FINALE = 2;
    }
}
