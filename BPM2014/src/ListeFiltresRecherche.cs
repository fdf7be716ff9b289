/*
 * Holds one search filter row: a name, an operator, an end value and the row's position, plus the
 * paths of the minus icon pair shown on the row.
 */
using System;
using System.IO;
using System.Reflection;

namespace BPM2014
{
    public class ListeFiltresRecherche
    {
        string _nom;
        string _op;
        string _fin;

        string _AddList;
        string _AddListOver;

        int _index_filtre;

        public ListeFiltresRecherche(string nom, string op, string fin, int indexFiltre)
        {
            _nom = nom;
            _op = op;
            _fin = fin;
            _index_filtre = indexFiltre;

            // Both icon paths start from the folder of the running assembly, giving
            // <dir>\images\design\moins.png and moinsover.png, so every filter gets the minus
            // pair.
            _AddList = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "images" + "\\" + "design" + "\\" + "moins" + ".png";
            _AddListOver = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\" + "images" + "\\" + "design" + "\\" + "moinsover" + ".png";
        }

        /// <summary>
        /// The setter discards what it is given, so the position stays as the constructor set it.
        /// </summary>
        public int Index { get {return _index_filtre;} set { } }

        public string Nom
        {
            get { return _nom; }
            set { _nom = value; }
        }
        public string Operateur
        {
            get { return _op; }
            set { _op = value; }
        }
        public string Fin
        {
            get { return _fin; }
            set { _fin = value; }
        }

        public string ImgSource
        {
            get { return _AddList; }
            set { _AddList = value; }
        }
        public string ImgSourceOver
        {
            get { return _AddListOver; }
            set { _AddListOver = value; }
        }
    }
}
