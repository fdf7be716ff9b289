/*
 * Declares the NCAA calendar data-access class, which has no members.
 */
namespace BPM2014.DAO.Calendriers
{
    public class NCAA_Calendrier_DAO
    {
    }
}
