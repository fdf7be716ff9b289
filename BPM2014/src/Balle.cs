/*
 * Holds a ball's movement state in public fields. These are three double coefficients, start time
 * and duration, the player holding the ball and the one receiving it, home and away values, and
 * start and reception coordinates. Initialise resets all of them.
 */
using System.Windows;

namespace BPM2014
{
    #region Balle
    public class Balle
    {
        public double CoeffxCarre;
        public double Coeffx;
        public double CoeffxOrdonne;
        public int DureeDeplacement;
        public int JoueurQuiRecoit;
        public int JoueurQuiALaBalle;
        public int DebutDeplacement;
        public int Home;
        public int Away;
        public int PositionXReception;
        public int PositionYReception;
        public int PositionXDebut;
        public int PositionYDebut;

        /// <summary>
        /// Sets all thirteen fields to zero, so a reused instance starts with no holder, no
        /// receiver and no movement.
        /// </summary>
        public void Initialise()
        {
            Coeffx = 0;
            CoeffxCarre = 0;
            CoeffxOrdonne = 0;
            DebutDeplacement = 0;
            DureeDeplacement = 0;
            JoueurQuiALaBalle = 0;
            JoueurQuiRecoit = 0;
            Home = 0;
            Away = 0;
            PositionXDebut = 0;
            PositionXReception = 0;
            PositionYDebut = 0;
            PositionYReception = 0;
        }
    }
        #endregion
}
