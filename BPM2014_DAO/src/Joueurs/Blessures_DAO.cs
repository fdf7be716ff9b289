/*
 * Declares an internal class with no fields or methods.
 */
using WELVIVO;
using Transverse.Helper;

namespace BPM2014_DAO.Joueurs
{
    class Blessures_DAO
    {
    }
}
