/*
 * Phase codes for a regular league: PHASE_SR 0, playoffs 1.
 */
namespace CONSTANTES.Championnats
{

    public class ChampionnatRegulier_CONSTANTES
    {
        public const int PHASE_SR = 0;
        public const int PHASE_PLAYOFFS = 1;
    }
}
