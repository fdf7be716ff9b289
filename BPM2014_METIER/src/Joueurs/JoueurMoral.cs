/*
 * Carries three morale parts and a fitness value as doubles, plus one date, each read and written
 * through a matching property with no checks.
 */
using System;
using System.Data.SqlServerCe;
using Transverse.Helper;

namespace BPM2014_METIER.Joueurs
{
    /// <summary>
    /// Morale components and fitness of a player. The class only stores them; the date of the last
    /// physical session is kept alongside.
    /// </summary>
    [Serializable]
    public class JoueurMoral
    {
        #region "Attributs"
        /// <summary>
        /// Separate from the ids in the other player classes, so it must be set on its own.
        /// </summary>
        private int joueur_id;
        /// <summary>
        /// The three morale parts are stored apart; this class never combines them into one figure
        /// and never bounds them.
        /// </summary>
        private double moral_poste;
        private double moral_entrainement;
        private double moral_tempsjeu;
        private double joueur_forme;
        /// <summary>
        /// A DateTime field defaults to DateTime.MinValue, so DernierPhysique reads as that until a
        /// date is assigned.
        /// </summary>
        private DateTime _dernierPhysique;

        public int IdJoueur
        {
            get { return joueur_id; }
            set { joueur_id = value; }
        }
        public double Moral_poste
        {
            get { return moral_poste; }
            set { moral_poste = value; }
        }
        public double Moral_entrainement
        {
            get { return moral_entrainement; }
            set { moral_entrainement = value; }
        }
        public double Moral_tempsjeu
        {
            get { return moral_tempsjeu; }
            set { moral_tempsjeu = value; }
        }
        public double JoueurForme
        {
            get { return joueur_forme; }
            set { joueur_forme = value; }
        }
        public DateTime DernierPhysique
        {
            get { return _dernierPhysique; }
            set { _dernierPhysique = value; }
        }
        #endregion
    }
}
