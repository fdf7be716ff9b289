/*
 * A comparison delegate that orders match player entries by their man-of-the-match value.
 */
using System;
using BPM2014_METIER.Matchs;

namespace BPM2014.Comparaisons
{
    public class ComparaisonStatistiques
    {
        #region TrierStatistiquesParValeurHommeDuMatchDesc

        /// <summary>
        /// Highest valeurHommeDuMatch first; the first element after sorting is the top candidate.
        /// </summary>
        public static Comparison<JoueurMatch> TrierStatistiquesParValeurHommeDuMatchDesc = delegate(JoueurMatch p1,
                                                                                                    JoueurMatch p2)
        {
            int desc = -1;
            return desc*(p1.Stats.valeurHommeDuMatch.CompareTo(p2.Stats.valeurHommeDuMatch));
        };

        #endregion TrierStatistiquesParValeurHommeDuMatchDesc
    }
}
