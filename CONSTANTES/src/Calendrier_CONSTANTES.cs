/*
 * Calendar match codes: the archive flag and the friendly-match type.
 */
namespace CONSTANTES
{

    public class Calendrier_CONSTANTES
    {
        public const int MATCH_ARCHIVE = 1;
        public const int TYPE_MATCH_AMICAL = 2;
    }
}
