/*
 * NCAA codes: four phases in the order declared, playoff size, playoff rounds numbered from 1,
 * March Madness rounds, and a conference marker.
 */
namespace CONSTANTES.Championnats
{

    public class NCAA_CONSTANTES
    {
        public const int PHASE_REGULIERE_1 = 0;
        public const int PHASE_REGULIERE_2 = 1;
        public const int PHASE_PLAYOFFS = 2;
        public const int PHASE_MARCH_MADNESS = 3;


        public const int NB_EQUIPE_PLAYOFFS = 8;


        public const int PLAYOFFS_TOUR_QUART = 1;
        public const int PLAYOFFS_TOUR_DEMIES = 2;
        public const int PLAYOFFS_TOUR_FINALE = 3;

        /// <summary>
        /// March Madness rounds count up from 1 for the round of 32 to 6 for the final, and are
        /// declared here in reverse.
        /// </summary>
        public const int MARCH_MADNESS_TOUR_FINALE = 6;
        public const int MARCH_MADNESS_TOUR_DEMIES = 5;
        public const int MARCH_MADNESS_TOUR_QUART = 4;
        public const int MARCH_MADNESS_TOUR_8 = 3;
        public const int MARCH_MADNESS_TOUR_16 = 2;
        public const int MARCH_MADNESS_TOUR_32 = 1;

        public const int MARCH_MADNESS_CONFERENCE = 100 ;

    }
}
