namespace CONSTANTES.Championnats
{
    public class Eurochallenge_CONSTANTES
    {
        /// <summary>
        /// Phase codes in play order: regular season, Top 16, playoffs, Final Four.
        /// </summary>
        public const int PHASE_SR = 0;
        public const int PHASE_TOP16 = 1;
        public const int PHASE_PLAYOFFS = 2;
        public const int PHASE_F4 = 3;

        /// <summary>
        /// 8 groups of 4 give 32 teams in the regular season, and 4 groups of 4 give 16 in Top 16.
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
    }
}
