/*
 * Carries a player name, a score and a brush. CompareTo orders instances by Player using an
 * ordinal, case-insensitive comparison.
 */
using System;
using System.Windows.Media;

namespace BPM2014
{
    public class ScoreData : IComparable
    {
        public string Player { get; set; }

        public double Score { get; set; }

        public Brush GradeColor { get; set; }
        public int CompareTo(object obj)
        {
            return String.Compare(Player, (obj as ScoreData).Player,
                StringComparison.OrdinalIgnoreCase);
        }
    }
}
