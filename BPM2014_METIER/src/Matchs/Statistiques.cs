/*
 * Holds one set of match statistics counters: points, two-point, three-point and free-throw
 * attempts and makes, rebounds, blocks, assists, steals, fouls, turnovers, a rating value and a
 * time value. Each settable property stores its value and raises PropertyChanged only when that
 * value actually changes. It raises it for itself and for the read-only display properties derived
 * from it, so bound views refresh ratio strings and percentages without separate notification. The
 * derived properties are recomputed from the stored counters on every read and keep no state of
 * their own. The class is serializable, but its event is excluded, so a deserialized instance
 * starts with no subscribers.
 */
using System;
using System.ComponentModel;
using Transverse;

namespace BPM2014_METIER.Matchs
{
    /// <summary>
    /// Binary serialization copies every field, including the public valeurHommeDuMatch field at
    /// the end of the class; the event is kept out by the field-targeted NonSerialized attribute,
    /// which must target the compiler-generated backing field of the event.
    /// </summary>
    [Serializable]
    public class Statistiques : INotifyPropertyChanged
    {
        /// <summary>
        /// Implementation d'INotifyPropertyChanged
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged with the given name. The name is not checked, so it must match a
        /// public property exactly for a binding to react. After deserialization the event field is
        /// null until something subscribes again, and the null test below tolerates that.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            // Copying the delegate into a local first means a subscriber removing itself on
            // another thread between the null test and the call cannot make the invocation hit
            // null.
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
        #region Attributs

        /// <summary>
        /// Time value in milliseconds: _MinuteStr divides it by 60000 to get minutes and by 1000 to
        /// get seconds.
        /// </summary>
        private int _minute;
        private int _points;
        private int _tirTente;
        private int _tirReussi;
        private int _troisPtsTente;
        private int _troisPtsReussi;
        private int _lfTente;
        private int _lfReussi;
        private int _rebondDef;
        private int _rebondOff;
        private int _contre;
        private int _passeDecisive;
        private int _interception;
        private int _faute;
        private int _fauteProvoquee;
        private int _ballePerdue;
        /// <summary>
        /// Stored exactly as callers set it; nothing in this class derives it from the other
        /// counters.
        /// </summary>
        private int _eval;
        #endregion
        #region Properties
        /// <summary>
        /// Propriété les minutes en Int
        /// </summary>
        public int Minute
        {
            get { return _minute; }
            set
            {
                // The equality guard stops events when a caller writes the same value again; every
                // setter in the class follows this pattern.
                if (this._minute != value)
                {
                    this._minute = value;
                    OnPropertyChanged("Minute");
                    // _MinuteStr is computed from Minute, so its name must be raised here too, or
                    // a view bound to it would keep showing the old time.
                    OnPropertyChanged("_MinuteStr");
                }
            }
        }
        /// <summary>
        /// Propriété les minutes en String
        /// </summary>
        public string _MinuteStr
        {
            get
            {
                string minutesecondes = "";
                // The decimal literal makes the division exact before Math.Floor. For example,
                // Minute = 125400 gives min = 2, and sec = (125400 - 120000) / 1000 = 5 by integer
                // division, dropping the leftover 400 ms. The result is "2  :  05".
                int min = Convert.ToInt32(Math.Floor(Minute / 60000m));
                int sec = (Minute - (min * 60000)) / 1000;
                // Seconds below ten get a leading zero so the seconds part is always two digits;
                // the spaces around the colon are part of the returned text.
                if (sec < 10)
                {
                    minutesecondes = min.ToString() + "  :  0" + sec.ToString();
                }
                else
                {
                    minutesecondes =min.ToString() + "  :  " + sec.ToString();
                }
                return minutesecondes;
            }
        }
        public int Points
        {
            get { return _points; }
            set
            {
                if (this._points != value)
                {
                    this._points = value;
                    OnPropertyChanged("Points");
                }
            }
        }
        public int TirTente
        {
            get { return _tirTente; }
            set
            {
                if (this._tirTente != value)
                {
                    this._tirTente = value;
                    OnPropertyChanged("TirTente");
                    // Both the percentage and the made/attempted string read this counter, so both
                    // names are raised along with its own.
                    OnPropertyChanged("_Pourcentage2pts");
                    OnPropertyChanged("_2pts");
                }
            }
        }
        public int TirReussi
        {
            get { return _tirReussi; }
            set
            {
                if (this._tirReussi != value)
                {
                    this._tirReussi = value;
                    OnPropertyChanged("TirReussi");
                    OnPropertyChanged("_Pourcentage2pts");
                    OnPropertyChanged("_2pts");
                }
            }
        }

        public int TroisPtsTente
        {
            get { return _troisPtsTente; }
            set
            {
                if (this._troisPtsTente != value)
                {
                    this._troisPtsTente = value;
                    OnPropertyChanged("TroisPtsTente");
                    OnPropertyChanged("_Pourcentage3pts");
                    OnPropertyChanged("_Pourcentage2pts");
                    OnPropertyChanged("_2pts");
                    OnPropertyChanged("_3pts");
                }
            }
        }
        public int TroisPtsReussi
        {
            get { return _troisPtsReussi; }
            set
            {
                if (this._troisPtsReussi != value)
                {
                    this._troisPtsReussi = value;
                    OnPropertyChanged("TroisPtsReussi");
                    OnPropertyChanged("_Pourcentage3pts");
                    OnPropertyChanged("_Pourcentage2pts");
                    OnPropertyChanged("_2pts");
                    OnPropertyChanged("_3pts");
                }
            }
        }
        /// <summary>
        /// Propriété de type string pour les 2 points
        /// </summary>
        public string _2pts
        {
            // Shows made over attempted as text, e.g. 4 made of 9 attempts reads "4/9"; no
            // percentage is involved.
            get { return TirReussi + "/" + TirTente; }
        }
        /// <summary>
        /// Propriété de type string pour les 3 points
        /// </summary>
        public string _3pts
        {
            get { return TroisPtsReussi + "/" + TroisPtsTente; }
        }
        /// <summary>
        /// Propriété de type double pour le % de tir de 2
        /// </summary>
        public double _Pourcentage2pts
        {
            get
            {
                double pourcentage = 0;
                // With zero attempts the getter returns 0; without this guard, double division
                // would yield NaN (0 made) or infinity rather than throw.
                if (_tirTente > 0)
                {
                    // Casting the divisor to double forces floating-point division; with ints
                    // alone, 7 / 9 would be 0.
                    double divison = TirReussi / (double)TirTente;
                    pourcentage = 100 * divison;
                    // Rounded to one decimal here, while the three-point and free-throw
                    // percentages round to whole numbers. For example, 7 of 9 gives 77.777... and
                    // shows as 77.8.
                    pourcentage = Math.Round(pourcentage, 1);
                }
                return pourcentage;
            }
        }
        /// <summary>
        /// Propriété de type double pour le % des tir de 3 points
        /// </summary>
        public double _Pourcentage3pts
        {
            get
            {
                double pourcentage = 0;
                if (TroisPtsTente > 0)
                {
                    double divison = TroisPtsReussi / (double)TroisPtsTente;
                    pourcentage = 100 * divison;
                    // Math.Round without a mode rounds midpoints to even, so 1 made of 8 (12.5)
                    // becomes 12 while 3 of 8 (37.5) becomes 38.
                    pourcentage = Math.Round(pourcentage, 0);
                }
                return pourcentage;
            }
        }
        public int LfTente
        {
            get { return _lfTente; }
            set
            {
                if (this._lfTente != value)
                {
                    this._lfTente = value;
                    OnPropertyChanged("LfTente");
                    OnPropertyChanged("_PourcentageLf");
                    OnPropertyChanged("_Lf");
                }
            }
        }
        public int LfReussi
        {
            get { return _lfReussi; }
            set
            {
                if (this._lfReussi != value)
                {
                    this._lfReussi = value;
                    OnPropertyChanged("LfReussi");
                    OnPropertyChanged("_PourcentageLf");
                    OnPropertyChanged("_Lf");
                }
            }
        }
        /// <summary>
        /// Propriété de type string pour les lancers franc
        /// </summary>
        public string _Lf
        {
            // Reads the backing field for makes and the property for attempts; both return the
            // stored counters, so the result is the same either way.
            get { return _lfReussi + "/" + LfTente; }
        }
        /// <summary>
        /// Propriété de type double pour le % des lancers francs
        /// </summary>
        public double _PourcentageLf
        {
            get
            {
                double pourcentage = 0;
                if (LfTente > 0)
                {
                    // For example, 2 of 3 free throws gives 66.666..., which rounds to 67.
                    double divison = _lfReussi / (double)LfTente;
                    pourcentage = 100 * divison;
                    pourcentage = Math.Round(pourcentage, 0);
                }
                return pourcentage;
            }
        }
        public int RebondDef
        {
            get { return _rebondDef; }
            set
            {
                if (this._rebondDef != value)
                {
                    this._rebondDef = value;
                    OnPropertyChanged("RebondDef");
                }
            }
        }
        public int RebondOff
        {
            get { return _rebondOff; }
            set
            {
                if (this._rebondOff != value)
                {
                    this._rebondOff = value;
                    OnPropertyChanged("RebondOff");
                }
            }
        }
        public int Contre
        {
            get { return _contre; }
            set
            {
                if (this._contre != value)
                {
                    this._contre = value;
                    OnPropertyChanged("Contre");
                }
            }
        }
        public int PasseDecisive
        {
            get { return _passeDecisive; }
            set
            {
                if (this._passeDecisive != value)
                {
                    this._passeDecisive = value;
                    OnPropertyChanged("PasseDecisive");
                }
            }
        }
        public int Interception
        {
            get { return _interception; }
            set
            {
                if (this._interception != value)
                {
                    this._interception = value;
                    OnPropertyChanged("Interception");
                }
            }
        }
        public int Faute
        {
            get { return _faute; }
            set
            {
                if (this._faute != value)
                {
                    this._faute = value;
                    OnPropertyChanged("Faute");
                }
            }
        }
        public int FauteProvoquee
        {
            get { return _fauteProvoquee; }
            set
            {
                if (this.FauteProvoquee != value)
                {
                    this._fauteProvoquee = value;
                    OnPropertyChanged("FauteProvoquee");
                }
            }
        }
        public int BallePerdue
        {
            get { return _ballePerdue; }
            set
            {
                if (this._ballePerdue != value)
                {
                    this._ballePerdue = value;
                    OnPropertyChanged("BallePerdue");
                }
            }
        }
        public int Eval
        {
            get { return _eval; }
            set
            {
                if (this._eval != value)
                {
                    this._eval = value;
                    OnPropertyChanged("Eval");
                }
            }
        }
        #endregion
        /// <summary>
        /// Valeur du calcul pour déterminer l'homme du match
        /// </summary>
        public double valeurHommeDuMatch;
    }
}
