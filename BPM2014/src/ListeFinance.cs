/*
 * Holds one finance entry: an amount, a caption and a background brush. Values are set at
 * construction and can be replaced through the properties. PrixStr formats the amount with the
 * abbreviated currency for display.
 */
using System;
using System.Windows.Media;

namespace BPM2014
{

    public class ListeFinance
    {
        public ListeFinance(double _prix, string _legende, Brush _Backcolor)
        {
            this._Backcolor = _Backcolor;
            this._legende = _legende;
            this._prix = _prix;            
        }
      
        double _prix;
        public double Prix
        {
            get
            {
                return this._prix;
            }
            set
            {
                this._prix = value;
            }
        }

        string _legende;
        public string Legende
        {
            get
            {
                return this._legende;
            }
            set
            {
                this._legende = value;
            }
        }

        Brush _Backcolor;
        public Brush BackColor
        {
            get
            {
                return this._Backcolor;
            }
            set
            {
                this._Backcolor = value;
            }
        }

        /// <summary>
        /// Rounds the amount to a whole number with Math.Round, which by default sends midpoints to
        /// the even neighbour, so 2.5 becomes 2. It then formats the whole number with Utils.Pointf
        /// and appends the currency abbreviation. The "+ " prefix is tested against the unrounded
        /// value, so 1234.6 gets it and shows 1235, and 0.3 also gets it even though it rounds to
        /// 0. Zero and negative amounts get no prefix.
        /// </summary>
        public string PrixStr
        {
            get
            {
                string _result = "";
                if (this.Prix > 0)
                {
                    _result = "+ ";
                }
                return _result + Transverse.Helper.Utils.Pointf(Convert.ToInt64(Math.Round(this._prix, 0))) + " " + Calculs.DeviseStrAbrev(); ;
            }
        }


    }
}
