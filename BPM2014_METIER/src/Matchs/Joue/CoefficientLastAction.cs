/*
 * Pairs a CoefficientLastActionType with an elapsed-time value; both are set by the constructor
 * and stay writable afterwards.
 */
namespace BPM2014_METIER.Matchs.Joue
{
    using System;

    [Serializable]
    public class CoefficientLastAction
    {
        public CoefficientLastAction(int temps, CoefficientLastActionType _type)
        {
            this.Type = _type;
            this.TempsEcoule = temps;
        }

        public CoefficientLastActionType Type { get; set; }

        public int TempsEcoule { get; set; }
    }
}
