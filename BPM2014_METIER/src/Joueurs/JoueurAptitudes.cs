/*
 * Holds one player's five position aptitudes, two handedness figures, average and value as plain
 * read/write fields keyed by a player id, with no range checks on any setter. Two read-only
 * properties are computed on each read: Poste copies the aptitudes into a new array, and
 * SalaireEstime is derived from Valeur. The class is marked Serializable, so all of these private
 * fields are part of the serialized form.
 */
using System;

namespace BPM2014_METIER.Joueurs
{
    /// <summary>
    /// Position aptitudes, handedness, and the player's average and value.
    /// </summary>
    [Serializable]
    public class JoueurAptitudes
    {

        /// <summary>
        /// Only links the record to a player; nothing here checks that the id exists or is unique.
        /// </summary>
        private int _joueur_id;

        private int aptitude_meneur;

        private int aptitude_arriere;

        private int aptitude_ailier;

        private int aptitude_interieur;

        private int aptitude_pivot;

        /// <summary>
        /// Handedness figures are plain ints; any value, including negatives, is stored as given.
        /// </summary>
        private int main_droite;

        private int main_gauche;

        private double _moyenne;
        private long _valeur;

        public int Joueur_id
        {
            get { return _joueur_id; }
            set { _joueur_id = value; }
        }
        public int Aptitude_meneur
        {
            get { return aptitude_meneur; }
            set { aptitude_meneur = value; }
        }
        public int Aptitude_arriere
        {
            get { return aptitude_arriere; }
            set { aptitude_arriere = value; }
        }
        public int Aptitude_ailier
        {
            get { return aptitude_ailier; }
            set { aptitude_ailier = value; }
        }
        public int Aptitude_interieur
        {
            get { return aptitude_interieur; }
            set { aptitude_interieur = value; }
        }
        public int Aptitude_pivot
        {
            get { return aptitude_pivot; }
            set { aptitude_pivot = value; }
        }
        /// <summary>
        /// Index 0 is always left at 0 so that positions 1 to 5 match the numbers used by the value
        /// calculation.
        /// </summary>
        public int[] Poste
        {
            get
            {
                // A new array is built on every read, so writing into the returned array never
                // changes the aptitude fields; use the setters instead.
                int[] v = new int[6];
                v[1] = aptitude_meneur;
                v[2] = aptitude_arriere;
                v[3] = aptitude_ailier;
                v[4] = aptitude_interieur;
                v[5] = aptitude_pivot;
                return v;
            }
            
        }
        public int Main_droite
        {
            get { return main_droite; }
            set { main_droite = value; }
        }
        public int Main_gauche
        {
            get { return main_gauche; }
            set { main_gauche = value; }
        }
        public double Moyenne
        {
            get { return _moyenne; }
            set { _moyenne = value; }
        }
        public Int64 Valeur
        {
            get { return _valeur; }
            set { _valeur = value; }
        }
        /// <summary>
        /// Valeur is 13 times the base figure, so dividing by 13 and by 12 gives a monthly amount:
        /// 1 560 000 gives 10 000.
        /// </summary>
        public Double SalaireEstime
        {
            // Dividing by 13.0 and 12.0 keeps the result fractional, so 1 560 001 gives about 10
            // 000.0064 instead of being truncated; a negative Valeur gives a negative salary.
            get { return Valeur / 13.0 / 12.0; }
        }

    }
}
