/*
 * Court size constants; the half-court width 206 exceeds half of 404, which is 202.
 */
namespace CONSTANTES.Matchs
{
    public class Terrain_CONSTANTES
    {
        public const int DimensionDemiTerrainLargeur = 206;
        public const int DimensionTerrainLargeur = 404;
        public const int DimensionTerrainHauteur = 265;
        public const int DimensionXMin = 33;
        public const int DimensionYMin = 32;
    }
}
