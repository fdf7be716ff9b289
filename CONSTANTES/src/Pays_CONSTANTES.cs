/*
 * Country codes; only the USA nationality value, 2, is defined.
 */
namespace CONSTANTES
{
    public class Pays_CONSTANTES
    {
        public const int NATIONALITE_USA = 2;
    }
}
