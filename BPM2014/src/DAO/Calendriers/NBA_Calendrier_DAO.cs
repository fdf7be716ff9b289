/*
 * Declares the NBA calendar data-access class, which has no members.
 */
namespace BPM2014.DAO.Calendriers
{
    public class NBA_Calendrier_DAO
    {
    }
}
