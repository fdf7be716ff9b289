/*
 * Holds one display row for a country in the new-game screen: its id, name, a division count, a
 * flag image path, and two flags for a deletion checkbox's value and whether that checkbox is
 * enabled. The constructor sets every value, and each property only reads or writes its backing
 * field.
 */
using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Reflection;

namespace BPM2014
{
    public class New_Partie_class
    {
        public New_Partie_class(String aNomPays, int Nb,String abrev, int aid, bool aval, bool aenabl)
        {
            _id = aid;
            _NomPays = aNomPays;
            _NbDiv = Nb;
            // The flag path is the running assembly's folder plus images\pays\ and the
            // abbreviation, e.g. abbreviation FRA gives <assembly folder>\images\pays\FRA.png; the
            // file's existence is not checked.
            _imgsource = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\images\\pays\\" + abrev + ".png";
            _Suppr = aval;
            _supprEnable = aenabl;
        }

        private String _imgsource;
        private String _NomPays;
        private int _NbDiv;
        private bool _Suppr;
        private int _id;
        private bool _supprEnable;

        public String NomPays { get { return _NomPays; } set { _NomPays = value; } }
        public int NbDiv { get { return _NbDiv; } set { _NbDiv = value; } }
        public String imgsource { get { return _imgsource; } set { _imgsource = value; } }
        public Boolean Suppr { get { return _Suppr; } set { _Suppr = value; } }
        public Int32 Id { get { return _id; } set { _id = value; } }
        /// <summary>
        /// CaseEnable exposes _supprEnable, which is the aenabl constructor argument.
        /// </summary>
        public Boolean CaseEnable { get { return _supprEnable; } set { _supprEnable = value; } }
    }
}
