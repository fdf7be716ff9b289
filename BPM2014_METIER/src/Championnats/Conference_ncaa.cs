/*
 * Wraps one NCAA conference row as read-only values: the reader constructor copies the id,
 * division, name, pool count and preliminary-tournament flag, and the properties only return them.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;

using Transverse;

namespace BPM2014_METIER.Championnats
{
    /// <summary>
    /// classe permettant d'attribuer aux championnats ce qui appartient aux conférences de NCAA
    /// </summary>
    public class Conference_ncaa
    {
        #region variables
        private int _id;
        private int _division;
        private string _nom;
        private int _nb_poule;
        private bool _tournoi_preliminaire;
        #endregion
        #region propriétés

        public int Id
        {
            get { return _id; }
        }



        public int Division
        {
            get { return _division; }
        }

        public string Nom
        {
            get { return _nom; }
        }

        public int NbPoule
        {
            get { return _nb_poule; }
        }
        public bool TournoiPreliminaire
        {
            get { return _tournoi_preliminaire; }
        }
        #endregion
        #region Constructeurs
        /// <summary>
        /// A l'init du jeu
        /// </summary>
        /// <param name="r"></param>
        public Conference_ncaa(IDataReader r)
        {
            try
            {
                _id = Convert.ToInt32(r["id"]);
                _division = Convert.ToInt32(r["division"]);
                _nom = Convert.ToString(r["nom"]);
                _nb_poule = Convert.ToInt32(r["nb_poule"]);
                // Convert.ToBoolean accepts a stored boolean, a number where non-zero is true, or
                // the strings True and False.
                _tournoi_preliminaire = Convert.ToBoolean(r["tournoi_preliminaire"]);
            }
            catch (Exception e)
            {
                // On any failure a message goes to the console, and the fields not yet read keep
                // their defaults of 0, null or false.
                Console.WriteLine("Probleme dans le constructeur des conférences NCAA,", e);
            }

        }
        #endregion
    }
}
