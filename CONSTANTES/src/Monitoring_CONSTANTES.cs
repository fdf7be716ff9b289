/*
 * Monitoring labels for the start and end of a function.
 */
namespace CONSTANTES
{
    public class Monitoring_CONSTANTES
    {
        public const string DebutFonction = "Debut fonction";
        public const string FinFonction = "Fin fonction";
    }
}
