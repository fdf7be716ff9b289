/*
 * A search checkbox with a label. Its value is copied into the shared
 * frmSaisiesBoutons.CorrespondanceTrue table at position Index.
 */
using System;

namespace BPM2014
{
    public class ListeCasesRecherche
    {
        int _index = 0;
        string _legende;
        bool _valeur;

        public ListeCasesRecherche(int ainddex, string legende, bool val )
        {
            _index = ainddex;
            _legende = legende;
            _valeur = val;
        }

        public int Index
        {
            get { return _index; }
            set { _index = value; }
        }
        public string Legende
        {
            get { return _legende; }
            set { _legende = value; }
        }
        public bool Valeur
        {
            get { return _valeur; }
            // Only this setter writes to the shared table. The constructor does not, so the table
            // changes only when Valeur is assigned after construction, and Index must be a valid
            // position in it.
            set { 
                _valeur = value;
                frmSaisiesBoutons.CorrespondanceTrue[_index] = value; }
        }
    }
}
