/*
 * Holds one championship history entry: an idl value, two team names, two ids, two image source
 * strings and a year. All of them are passed to the constructor and exposed through read-only
 * properties with no setters, so an entry cannot change once it is built.
 */
using System.Windows;
using System.Windows.Controls;

namespace BPM2014
{
    public class HistoriqueChampionnat
    {
        int idl;
        private string _nomEquipe;
        private string _nomEquipe2 ;
        private int _id1 ;
        private int _id2 ;
        private string _source1;
        private string _source2;
        private int annee;


       /// <summary>
       /// Copies each argument into the field of the same name. The this. prefix is needed because
       /// the parameters have the same names as the fields and hide them.
       /// </summary>
       public HistoriqueChampionnat(int idl, string _nomEquipe, string _nomEquipe2, int _id1, int _id2, string _source1, string _source2, int annee)
       {
               this._source2 = _source2;
               this._source1 = _source1;
               this._id2 = _id2;
               this._id1 = _id1;
               this._nomEquipe2 = _nomEquipe2;
               this._nomEquipe = _nomEquipe;
               this.idl  = idl;
               this.annee = annee;
         }
        #region Idl
        public int Idl
        {
            get
            {
                return idl;
            }
        }
        #endregion
        #region Id1
        public int Id1
        {
            get
            {
                return _id1;
            }
        }
        #endregion
        #region Id2
        public int Id2
        {
            get
            {
                return _id2;
            }
        }
        #endregion
        #region NomEquipe
        public string NomEquipe
        {
            get
            {
                return _nomEquipe;
            }
        }
        #endregion
        #region NomEquipe2
        public string NomEquipe2
        {
            get
            {
                return _nomEquipe2;
            }
        }
        #endregion
        #region imgsource
        /// <summary>
        /// imgsource returns _source1 and imgsource2 returns _source2, following the constructor's
        /// order for the two source arguments.
        /// </summary>
        public string imgsource
        {
            get
            {
                return _source1;
            }
        }
        #endregion
        #region imgsource2
        public string imgsource2
        {
            get
            {
                return _source2;
            }
        }
        #endregion
        #region Annee
        public int Annee
        {
            get
            {
                return annee;
            }
        }
        #endregion
    }
}
