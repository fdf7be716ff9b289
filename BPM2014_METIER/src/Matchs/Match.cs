/*
 * Base for a match tied to a calendar entry, plus static helpers for team ranks and pitch
 * coordinates. The rank helpers treat 0 as home and 1 as away, matching Rangs. The coordinate
 * helpers mirror a position by subtracting it from an offset equal to a field limit minus the
 * object's radius: 22 for a player and 12 for the ball. The half-pitch test splits the field at X
 * 206 and reads the attack direction per rank from the request. Every static helper logs any
 * exception through Monitoring.Exception and then returns its initial default.
 */
using System;
using BPM2014_METIER.Calendrier;
using Transverse.Helper;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Matchs.Reqs;

namespace BPM2014_METIER.Matchs
{
    [Serializable]
    public abstract class Match
    {
        /// <summary>
        /// Rangs des deux équipes d'un match (index de Equipes).
        /// </summary>
        public enum Rangs
        {
            /// <summary>
            /// These values double as array indexes, for example into req.AttaqueADroite.
            /// </summary>
            RANG_EQUIPE_HOME = 0,
            RANG_EQUIPE_AWAY = 1
        }

        /// <summary>
        /// The calendar entry this match plays. The constructor sets it, and ObjetMatch can replace
        /// it later.
        /// </summary>
        private CalendrierMatch _objetMatch;
        public CalendrierMatch ObjetMatch
        {
            get { return _objetMatch; }
            set { _objetMatch = value; }
        }

        public Match(CalendrierMatch cm)
        {
            try
            {
                _objetMatch = cm;
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Returns 1 for rank 0 and 0 for any other value, so an out-of-range rank such as 5 maps
        /// to the home rank.
        /// </summary>
        public static int GetEquipeAutre(int rang_equipe)
        {
            int intEquipeBallon = 0;
            if (rang_equipe == 0)
                intEquipeBallon = 1;
            else
                intEquipeBallon = 0;
            return intEquipeBallon;
        }

        /// <summary>
        /// True when the reference position lies in the half the attacking team heads toward: X
        /// above 206 if it attacks right, X at or below 206 otherwise, so X exactly 206 counts as
        /// the left half. Returns false if an exception is logged.
        /// </summary>
        public static bool IsPositionDansDemiTerrainOffensif(ReqFaitTonBoulot req, int rang_equipe_attaquante, BPM2014_METIER.Systemes.ElementsSystemes.Position _posDeReference)
        {
            bool result = false;
            try
            {

                //Vérification des positions des fourmis
                if (req.AttaqueADroite[rang_equipe_attaquante])
                    if (_posDeReference.X > 206d)
                        result = true;
                    else
                        result = false;
                else
                    if (_posDeReference.X <= 206d)
                        result = true;
                    else
                        result = false;
            }
            catch (Exception e) { Monitoring.Exception(e, "Match > " + System.Reflection.MethodBase.GetCurrentMethod()); }
            return result;
        }

        /// <summary>
        /// Mirrors both axes: x = (404 − r) − X and y = (265 − r) − Y, where r is 12 for the ball
        /// and 22 otherwise. For the ball at (100, 50) this gives 392 − 100 = 292 and 253 − 50 =
        /// 203.
        /// </summary>
        public static Position InverserCoordonnees(Position _position, bool balle)
        {
            // A copy of the input, returned as it is if the calculation throws.
            Position position = new Position(_position.X, _position.Y);
            try
            {

                int sensVecteur = -1;
                double rayonFourmi = 22d;
                if (balle)
                    rayonFourmi = 12d;

                // Both offsets are already whole numbers, so Convert.ToInt32 keeps them exact: 392
                // or 382 for X, and 253 or 243 for Y.
                int p1 = Convert.ToInt32(404d - rayonFourmi);
                int p2 = Convert.ToInt32(265d - rayonFourmi);
                double x = 0d;
                double y = 0d;
                if (balle)
                {
                    x = p1 + sensVecteur * _position.X;
                    y = p2 + sensVecteur * _position.Y;
                    position = new Position(x, y);
                }
                else
                {
                    x = p1 + sensVecteur * _position.X;
                    y = p2 + sensVecteur * _position.Y;
                    position = new Position(x, y);
                }

            }
            catch (Exception e) { Monitoring.Exception(e, "Match > " + System.Reflection.MethodBase.GetCurrentMethod()); }
            return position;
        }

        /// <summary>
        /// Same mirroring as InverserCoordonnees, but on X only, with Y copied. A player at X 100
        /// gives 382 − 100 = 282.
        /// </summary>
        public static Position InverserCoordonneesX(Position _position, bool balle)
        {
            Position position = new Position(_position.X, _position.Y);
            try
            {

                int sensVecteur = -1;
                double rayonFourmi = 22d;
                if (balle)
                    rayonFourmi = 12d;

                int p1 = Convert.ToInt32(404d - rayonFourmi);
                double x = 0d;
                double y = 0d;
                if (balle)
                {
                    x = p1 + sensVecteur * _position.X;
                    y = _position.Y;
                    position = new Position(x, y);
                }
                else
                {
                    x = p1 + sensVecteur * _position.X;
                    y = _position.Y;
                    position = new Position(x, y);
                }

            }
            catch (Exception e) { Monitoring.Exception(e, "Match > " + System.Reflection.MethodBase.GetCurrentMethod()); }
            return position;
        }
    }
}
