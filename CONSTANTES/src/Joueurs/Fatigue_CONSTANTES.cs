/*
 * Fatigue source codes starting at 1: training, match, injury.
 */
namespace CONSTANTES.Joueurs
{
    public class Fatigue_CONSTANTES
    {
        public const int TYPE_FATIGUE_ENTRAINEMENT = 1;
        public const int TYPE_FATIGUE_MATCH = 2;
        public const int TYPE_FATIGUE_BLESSURE = 3;
    }
}
