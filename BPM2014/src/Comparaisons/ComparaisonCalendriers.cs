/*
 * Two date-based sort delegates for match calendars, one ascending and one descending, for use
 * with List.Sort.
 */
using System;
using BPM2014_METIER.Calendrier;

namespace BPM2014.Comparaisons
{
    public class ComparaisonCalendriers
    {
        public static Comparison<CalendrierMatch> TrierMatchsParDateAsc = delegate(CalendrierMatch p1, CalendrierMatch p2)
        {
            return p1.date.CompareTo(p2.date);
        };

        public static Comparison<CalendrierMatch> TrierMatchsParDateDesc = delegate(CalendrierMatch p1, CalendrierMatch p2)
        {
            // Negating the comparison reverses the order.
            return -1 * p1.date.CompareTo(p2.date);
        };
    }
}
