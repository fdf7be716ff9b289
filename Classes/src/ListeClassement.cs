/*
 * A serializable list of ranking entries with two counters, NbPlages and PositionJ, both starting
 * at 0.
 */
using System;
using System.Collections.Generic;

namespace Classes
{
    [Serializable]
    public class ListeClassement
    {
        private List<Classement> _listC;

        public List<Classement> ListC
        {
            get { return _listC; }
            set { _listC = value; }
        }

        private int _nbPlages;

        public int NbPlages
        {
            get { return _nbPlages; }
            set { _nbPlages = value; }
        }

        private int _positionJ;

        public int PositionJ
        {
            get { return _positionJ; }
            set { _positionJ = value; }
        }

        public ListeClassement()
        {
            _listC = new List<Classement>();
            _nbPlages = 0;
            _positionJ = 0;
        }

        /// <summary>
        /// The copy shares the source's List instance, not a copy, so entries added or removed
        /// through either object show in both.
        /// </summary>
        public ListeClassement(ListeClassement _c)
        {
            this._listC = _c.ListC;
            this._nbPlages = _c.NbPlages;
            this._positionJ = _c.PositionJ;
        }
    }
}
