/*
 * Serializable network packet carrying a played match, tagged with packet type 14.
 */
using System;
using BPM2014_METIER.Matchs.Joue;

namespace BPM2014
{
    [Serializable]
    public class SerialisationInfoMatch : Classes.Serialisation
    {
        public MatchJoue m { get; private set; }
        public SerialisationInfoMatch(MatchJoue _m) : base((Classes.TypePaquet)14)
        {
            m = _m;
        }
    }

}
