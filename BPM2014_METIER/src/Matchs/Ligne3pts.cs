using BPM2014_METIER.Systemes.ElementsSystemes;

namespace BPM2014_METIER.Matchs
{
    /// <summary>
    /// Sorts shots by the distance from the player's centre to the target basket, in court units.
    /// </summary>
    public static class Ligne3pts
    {
        private static  int _distanceTirs3pts = 100;
        public static int DistanceTirs3pts
        {
            get { return _distanceTirs3pts; }
        }

        private static int _distanceTirsInterieurs = 40;
        public static int DistanceTirsInterieurs
        {
            get { return _distanceTirsInterieurs; }
        }

        /// <summary>
        /// Méthode qui retourne un boolean si le tir recquiert trois points ou non
        /// </summary>
        /// <param name="_joueurPosition">Position du joueur</param>
        /// <param name="droite">L'équipe qui tire est sur le coté droit ?</param>
        /// <returns>Yes, if shoot is 3pts.</returns>
        public static bool IsTirA3pts(Position _joueurPosition, bool droite)
        {
            var is3Pts = false;
            // The direction flag picks which basket is measured against, so it must match the side
            // the shooting team attacks.
            var distance = Position.RetourneDistanceEntreDeuxPositions(Position.GetPositionCentreJoueur(_joueurPosition), Cible.GetPositionCible(droite));
            // Strictly greater: a shot exactly 100 units out is not a three.
            if (distance > _distanceTirs3pts) is3Pts = true;
            
            return is3Pts;
        }

        /// <summary>
        /// Méthode qui retourne un boolen if the shoot is intérieur or not
        /// </summary>
        /// <param name="_joueurPosition">Position du joueur</param>
        /// <param name="droite">L'équipe qui tire est sur le coté droit ?</param>
        public static bool IsTirInterieur(Position _joueurPosition, bool droite)
        {
            var isInterieur = false;
            var distance = Position.RetourneDistanceEntreDeuxPositions(Position.GetPositionCentreJoueur(_joueurPosition), Cible.GetPositionCible(droite));
            // Strictly less than 40 counts as inside, so a shot between 40 and 100 inclusive is
            // neither a three nor inside.
            if (distance < _distanceTirsInterieurs) isInterieur = true;

            return isInterieur;
        }
    }
}
