using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Systemes.ElementsSystemes;
using System;
using System.Collections.Generic;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs
{
    /// <summary>
    /// Objet servant à réprésenter le ballon lors d'un match
    /// </summary>
    [Serializable]
    public class Ballon
    {
        /// <summary>
        /// Largeur de la balle en vol (passes), celle de la balle standard.
        /// </summary>
        public const int ANGLE_RELATIF_BALLON = TaillePositionBalle.STANDARD;

        #region Getter/Setter
        /// <summary>
        /// This field is not tied to the position list below.
        /// </summary>
        private Position _positionActuelle;
        public Position PositionActuelle
        {
            get
            {
                return _positionActuelle;
            }
            set
            {
                _positionActuelle = value;
            }
        }
        public JoueurMatchJoue JoueurQuiPossedeLaBalle { get; set; }
        /// <summary>
        /// The two lists run in parallel: the same index is the same tick. AjouterPosition and
        /// SupprimerLesXPremiers must always change both.
        /// </summary>
        private List<Position> _ListeDesPositions { get; set; }
        private List<int> _listeLargeurBalle { get; set; }

        #endregion
        #region Constructor
        public Ballon()
        {
            _ListeDesPositions = new List<Position>();
            _listeLargeurBalle = new List<int>();
        }
        #endregion

        /// <summary>
        /// Retourne la position de la balle à partir de la position du joueur
        /// </summary>
        /// <param name="_positionJoueur"></param>
        /// <param name="droite"></param>
        /// <returns></returns>
        public static Position GetPositionBalleFromJoueur(Position _positionJoueur, bool droite)
        {
            // Starts as a copy, so the player's Position is never changed.
            var position = new Position {X = _positionJoueur.X, Y = _positionJoueur.Y};
            try
            {
                if (droite)
                {
                    // On the right side the ball sits 15 to the right of the player (22 - 7). On
                    // the left side it sits 7 to the left. It is always 4 lower.
                    position.X = (_positionJoueur.X) + 22 - 7;
                    position.Y = (_positionJoueur.Y) + 4;
                }
                else
                {
                    position.X = (_positionJoueur.X) - 7;
                    position.Y = (_positionJoueur.Y) + 4;
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, "Ballon > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return position;
        }
        /// <summary>
        /// Ajoute une position à la trajectoire
        /// </summary>
        /// <param name="position"></param>
        public void AjouterPosition(Position position, int largeur_balle)
        {
            _ListeDesPositions.Add(position);
            _listeLargeurBalle.Add(largeur_balle);
        }
        /// <summary>
        /// Retourne une position en fonction du tick
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public Position GetPositionFromTicks(int key)
        {
            // Past the end this returns a fixed (-50, -50) position instead of throwing.
            // GetLargeurBalleFromTicks has no such guard.
            if (_ListeDesPositions.Count > key)
                return _ListeDesPositions[key];
            else
                return new Position(-50, -50);
        }

        public int GetLargeurBalleFromTicks(int key)
        {
            return _listeLargeurBalle[key];
        }

        /// <summary>
        /// Retourne la dernière position de la balle
        /// </summary>
        /// <returns></returns>
        public Position GetLastPosition()
        {
            // Throws if no position has been added yet.
            return _ListeDesPositions[_ListeDesPositions.Count - 1];
        }

        public int GetLastLargeurBalle()
        {
            return _listeLargeurBalle[_listeLargeurBalle.Count - 1];
        }


        /// <summary>
        /// REtourne le nombre d'éléments dans la trajectoire   
        /// </summary>
        /// <returns></returns>
        public int GetEnCours()
        {
            // This is the index that the next added position will take. Callers use it minus 2 to
            // time sounds.
            return _ListeDesPositions.Count;
        }
        /// <summary>
        /// Supprimer les x premieres positions, quand on a envoyé les info
        /// </summary>
        public virtual void SupprimerLesXPremiers(int nbASupprimer)
        {
            try
            {
                // RemoveRange checks its range before removing anything. A count too large throws
                // on the first call, so both lists stay aligned.
                _ListeDesPositions.RemoveRange(0, nbASupprimer);
                _listeLargeurBalle.RemoveRange(0, nbASupprimer);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
    }
    /// <summary>
    /// La cible au basket
    /// </summary>
    public static class Cible
    {
        /// <summary>
        /// This is the left rim. The right rim is mirrored across the court width of 404, so x =
        /// 404 - 24 = 380.
        /// </summary>
        private static Position position = new Position() { X = 24, Y = 134 };
        /// <summary>
        /// retourne la position de la cible
        /// </summary>
        /// <param name="droite">insfluence le resultat</param>
        /// <returns>La Position de la cible</returns>
        public static Position GetPositionCible(bool droite)
        {
            // The right side gets a new Position each call. The left side returns the shared
            // static instance, so callers must not modify it.
            if (droite == true)
                return new Position(404 /*Largeur du terrain*/ - position.X,
                    position.Y); // on revient de l autre cote
            else
                return position; //position de la cible
        }
    }
}
