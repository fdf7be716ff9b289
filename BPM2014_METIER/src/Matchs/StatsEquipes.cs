/*
 * Stores team-named totals for the same shooting and tally counters as Statistiques, without a
 * time value, and raises PropertyChanged so bound views refresh. Naming is inverted: private
 * fields carry the plain names and the public properties carry a leading underscore, except
 * Points, whose field is _points. Notification strings use those underscore property names, so
 * bindings must target them. Each setter raises its own name plus the ratio strings and
 * percentages derived from it. Those derived values are recomputed from the fields on every read.
 */
using System;
using System.ComponentModel;

namespace BPM2014_METIER.Matchs
{
    /// <summary>
    /// The counters take part in binary serialization; the event below is excluded, so it is null
    /// after deserialization until handlers are attached again.
    /// </summary>
    [Serializable]
    public class StatsEquipes : INotifyPropertyChanged
    {
        /// <summary>
        /// The field: target is needed because the attribute must reach the compiler-generated
        /// delegate field behind this field-like event.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Copies the delegate to a local before testing it, so an unsubscribe on another thread
        /// cannot null it between the check and the call.
        /// </summary>
        protected void OnPropertyChanged(string name)
        {
            PropertyChangedEventHandler handler = PropertyChanged;

            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
           #region Attributs
        /// <summary>
        /// Backing fields. Apart from _points, they share their names with Statistiques' public
        /// properties but are private here. The derived getters below read them directly rather
        /// than through the underscore properties.
        /// </summary>
        int _points;
        int TirTente;
        int TirReussi;
        int TroisPtsTente;
        int TroisPtsReussi;
        int LfTente;
        int LfReussi;
        int RebondDef;
        int RebondOff;
        int Contre;
        int PasseDecisive;
        int Interception;
        int Faute;
        int FauteProvoquee;
        int BallePerdue;
        int Eval;
        #endregion
        #region Constructeurs
        /// <summary>
        /// Nothing to initialise: every counter starts at the int default of 0, which the
        /// percentage getters treat as no attempts and report as 0.
        /// </summary>
        public StatsEquipes()
        {
        }
        #endregion
        #region Properties
        public int Points
        {
            get { return _points; }
            // The value check keeps repeated assignments of an unchanged total from raising
            // events.
            set { if (value != _points)
            {
                    _points = value;
                    OnPropertyChanged("Points");
                }
            }
        }
        public int _TirTente
        {
            get { return TirTente; }
            set
            {
                // Compares against the property getter, which returns the same field, so it
                // behaves exactly like comparing with TirTente.
                if (value != _TirTente)
                {
                    TirTente = value;
                    OnPropertyChanged("_TirTente");
                    // The ratio string and the percentage both depend on this count, so their
                    // names are raised with it.
                    OnPropertyChanged("_2pts");
                    OnPropertyChanged("_Pourcentage2pts");
                }
            }
        }
        public int _TirReussi
        {
            get { return TirReussi; }
            set
            {
                if (value != _TirReussi)
                {
                    TirReussi = value;
                    OnPropertyChanged("_TirReussi");
                    OnPropertyChanged("_2pts");
                    OnPropertyChanged("_Pourcentage2pts");
                }
            }
        }
        public int _TroisPtsTente
        {
            get { return TroisPtsTente; }
            set
            {
                if (value != _TroisPtsTente)
                {
                    TroisPtsTente = value;
                    OnPropertyChanged("_TroisPtsTente");
                    OnPropertyChanged("_2pts");
                    OnPropertyChanged("_3pts");
                    OnPropertyChanged("_Pourcentage2pts");
                    OnPropertyChanged("_Pourcentage3pts");
                }
            }
        }
        public int _TroisPtsReussi
        {
            get { return TroisPtsReussi; }
            set
            {
                if (value != _TroisPtsReussi)
                {
                    TroisPtsReussi = value;
                    OnPropertyChanged("_TroisPtsReussi");
                    OnPropertyChanged("_2pts");
                    OnPropertyChanged("_3pts");
                    OnPropertyChanged("_Pourcentage2pts");
                    OnPropertyChanged("_Pourcentage3pts");
                }
            }
        }
        public int _LfTente 
        {
            get { return LfTente; }
            set
            {
                if (value != _LfTente)
                {
                    LfTente = value;
                    OnPropertyChanged("_LfTente");
                    OnPropertyChanged("_Lf");
                    OnPropertyChanged("_PourcentageLf");
                }
            }
        }
        public int _LfReussi
        {
            get { return LfReussi; }
            set
            {
                if (value != _LfReussi)
                {
                    LfReussi = value;
                    OnPropertyChanged("_LfReussi");
                    OnPropertyChanged("_Lf");
                    OnPropertyChanged("_PourcentageLf");
                }
            }
        }
        public int _RebondDef
        {
            get { return RebondDef; }
            set
            {
                if (value != _RebondDef)
                {
                    RebondDef = value;
                    OnPropertyChanged("_RebondDef");
                }
            }
        }
        public int _RebondOff
        {
            get { return RebondOff; }
            set
            {
                if (value != _RebondOff)
                {
                    RebondOff = value;
                    OnPropertyChanged("_RebondOff");
                }
            }
        }
        public int _Contre
        {
            get { return Contre; }
            set
            {
                // This setter compares with the field directly, while the others go through their
                // getter; both read the same stored value.
                if (value != Contre)
                {
                    Contre = value;
                    OnPropertyChanged("_Contre");
                }
            }
        }
        public int _PasseDecisive
        {
            get { return PasseDecisive; }
            set
            {
                if (value != _PasseDecisive)
                {
                    PasseDecisive = value;
                    OnPropertyChanged("_PasseDecisive");
                }
            }
        }
        public int _Interception
        {
            get { return Interception; }
            set
            {
                if (value != _Interception)
                {
                    Interception = value;
                    OnPropertyChanged("_Interception");
                }
            }
        }
        public int _Faute
        {
            get { return Faute; }
            set
            {
                if (value != _Faute)
                {
                    Faute = value;
                    OnPropertyChanged("_Faute");
                }
            }
        }
        public int _FauteProvoquee
        {
            get { return FauteProvoquee; }
            set
            {
                if (value != _FauteProvoquee)
                {
                    FauteProvoquee = value;
                    OnPropertyChanged("_FauteProvoquee");
                }
            }
        }
        public int _BallePerdue
        {
            get { return BallePerdue; }
            set
            {
                if (value != _BallePerdue)
                {
                    BallePerdue = value;
                    OnPropertyChanged("_BallePerdue");
                }
            }
        }

        public int _Eval
        {
            get { return Eval; }
            set
            {
                if (value != _Eval)
                {
                    Eval = value;
                    // Stored as given; no getter here derives it from the other totals.
                    OnPropertyChanged("_Eval");
                }
            }
        }
        /// <summary>
        /// Propriété de type string pour les 2 points
        /// </summary>
        public string _2pts
        {
            // String concatenation converts the ints, so 12 made of 30 attempts shows "12/30".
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
        /// Propriété de type string pour les lancers franc
        /// </summary>
        public string _Lf
        {
            get { return LfReussi + "/" + LfTente; }
        }
        #endregion
        #region Fonction
        /// <summary>
        /// Propriété de type double pour le % des lancers francs
        /// </summary>
        public double _PourcentageLf
        {
            get
            {
                double pourcentage = 0;
                // With zero attempts the getter returns 0 instead of the NaN or infinity that
                // double division would give.
                if (LfTente > 0)
                {
                    // Casting LfReussi to double before dividing avoids integer division. For
                    // example, 5 of 7 gives 71.43, which rounds to 71.
                    pourcentage = 100 * ((double)LfReussi / LfTente);
                    pourcentage = Math.Round(pourcentage, 0);
                }
                return pourcentage;
            }
        }
        /// <summary>
         /// Propriété de type double pour le % de tir de 2
         /// </summary>
        public double _Pourcentage2pts
        {
            get
            {
                double pourcentage = 0;
                if (_TirTente > 0)
                {
                    // Unlike the Statistiques version, this rounds to a whole number, so 7 of 9
                    // shows 78 rather than 77.8.
                    pourcentage = 100 * ((double)TirReussi / (double)_TirTente);
                    pourcentage = Math.Round(pourcentage, 0);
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
                    pourcentage = 100 * ((double)TroisPtsReussi / (double)TroisPtsTente);
                    // Math.Round's default rounds midpoints to even: 1 of 8 (12.5) shows 12 and 5
                    // of 8 (62.5) shows 62.
                    pourcentage = Math.Round(pourcentage,0);
                }
                return pourcentage;
            }
        }
        #endregion
    }
}
