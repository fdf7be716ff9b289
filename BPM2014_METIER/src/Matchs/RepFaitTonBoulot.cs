/*
 * Holds the serializable outcome of handling one player: the player handled, the finished previous
 * action and whether the goal was reached.
 */
using System;
using BPM2014_METIER.Matchs.Joue;
using System.Xml.Serialization;
using BPM2014_METIER.Matchs.ActionsPrecedentes;

namespace BPM2014_METIER.Matchs
{
    [Serializable]
    public class RepFaitTonBoulot
    {
        #region Attributs

        public JoueurMatchJoue JoueurTraite { get; set; }
        private ActionTerminee _actionRealisee;
        public bool IsAtteint { get; set; }

        public ActionTerminee ActionPrecedente
        {
            get { return _actionRealisee; }
            set
            {
                _actionRealisee = value;
            }
        }

        #endregion

        /// <summary>
        /// Starts with no previous action and the goal not reached; the player reference is stored
        /// as given.
        /// </summary>
        public RepFaitTonBoulot(JoueurMatchJoue _joueur)
        {
            JoueurTraite = _joueur;
            ActionPrecedente = null;
            IsAtteint = false;
        }
    }
}
