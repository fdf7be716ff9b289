/*
 * Injury type codes, from 0 for none to 2 for IMPORTANTE.
 */
namespace CONSTANTES
{
    public class Blessures_CONSTANTES
    {
        public const int TYPE_BLESSURE_AUCUNE = 0;
        public const int TYPE_BLESSURE_LEGERE = 1;
        public const int TYPE_BLESSURE_IMPORTANTE = 2;
    }
}
