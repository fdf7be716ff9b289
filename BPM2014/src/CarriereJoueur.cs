/*
 * Turns one season of a player's statistics into display values, either from a database row read
 * through an IDataReader or from values passed in directly. Both constructors keep each shooting
 * percentage twice: as a number that drops to 0 when it is not positive, and as text that shows
 * "-" in that case or the value followed by "%". Only the second constructor looks the player up
 * through Joueurs_SVC, so Joueur stays null for objects built from a reader. Properties expose the
 * stored values, and MinStr formats Min each time it is read.
 */
#region

using System;
using BPM2014_METIER.Joueurs;
using System.Data;
using BPM2014.SVC.Joueurs;

#endregion

// BPM2014
namespace BPM2014
{
    public class CarriereJoueur
    {
        /// <summary>
        /// Public and settable from outside; the value-based constructor replaces whatever is
        /// passed for it with the team of the looked-up player.
        /// </summary>
        public int _id_equipe;
        public int _id_joueur;
        /// <summary>
        /// Filled only by the value-based constructor; null for objects read from a data reader.
        /// </summary>
        private Joueur _joueur;
        private string _saison;
        private string _nomClub;
        private int _mj;
        private double _pts;
        private double _2pts;
        /// <summary>
        /// The *Str fields are what the DeuxPts, TroisPts and Lf properties return; no property
        /// exposes the matching numeric fields.
        /// </summary>
        private string _2ptsStr;
        private double _3pts;
        private string _3ptsStr;
        private double _lf;
        private string _lfStr;
        private double _reb;
        private double _int;
        private double _pd;
        private double _contre;
        private double _bp;
        private double _min;
        private double _ev;

        /// <summary>
        /// Expects the columns saison_debut, saison_fin, nom_court_equipe, mj, pts, deuxpts,
        /// troispts, LF, Reb, RebOff, Interception, passe, contre, Bp, Min and Eval; a DBNull in
        /// any date or numeric column makes the Convert call throw. Every decimal statistic except
        /// pts is rounded to one place.
        /// </summary>
        public CarriereJoueur(IDataReader r)
        {
            // The season label is the month and year of each bound, in MM/yyyy form, joined by " -
            // ".
            _saison = Convert.ToDateTime(r["saison_debut"]).ToString("MM/yyyy") + " - " +
                            Convert.ToDateTime(r["saison_fin"]).ToString("MM/yyyy");
            _nomClub = Convert.ToString(r["nom_court_equipe"]);
            _mj = Convert.ToInt32(r["mj"]);
            _pts = Convert.ToDouble(r["pts"]);
            // Example: 47.26 is stored as 47.3 and shown as "47.3%", with the decimal separator of
            // the current culture; 0 or a negative value is stored as 0 and shown as "-". troispts
            // and LF below follow the same rule.
            if (Convert.ToDouble(r["deuxpts"]) > 0)
            {
                _2pts = Math.Round(Convert.ToDouble(r["deuxpts"]), 1);
                _2ptsStr = Math.Round(Convert.ToDouble(r["deuxpts"]), 1) + "%";
            }
            else
            {
                _2pts = 0;
                _2ptsStr = "-";
            }

            if (Convert.ToDouble(r["troispts"]) > 0)
            {
                _3pts = Math.Round(Convert.ToDouble(r["troispts"]), 1);
                _3ptsStr = Math.Round(Convert.ToDouble(r["troispts"]), 1) + "%";
            }
            else
            {
                _3pts = 0;
                _3ptsStr = "-";
            }

            if (Convert.ToDouble(r["LF"]) > 0)
            {
                _lf = Math.Round(Convert.ToDouble(r["LF"]), 1);
                _lfStr = Math.Round(Convert.ToDouble(r["LF"]), 1) + "%";
            }
            else
            {
                _lf = 0;
                _lfStr = "-";
            }

            // Total rebounds are Reb plus RebOff, added before rounding: 4.26 + 1.32 = 5.58 gives
            // 5.6.
            _reb = Math.Round(Convert.ToDouble(r["Reb"]) + Convert.ToDouble(r["RebOff"]), 1);
            _int = Math.Round(Convert.ToDouble(r["Interception"]), 1);
            _pd = Math.Round(Convert.ToDouble(r["passe"]), 1);
            _contre = Math.Round(Convert.ToDouble(r["contre"]), 1);
            _bp = Math.Round(Convert.ToDouble(r["Bp"]), 1);
            _min = Math.Round(Convert.ToDouble(r["Min"]), 1);
            _ev = Math.Round(Convert.ToDouble(r["Eval"]), 1);
        }

        /// <summary>
        /// Takes statistics already computed and does not round them, then loads the player by id;
        /// the team id passed in is only kept until that lookup.
        /// </summary>
        public CarriereJoueur(int _id_equipe, string _saison, string _nomClub, int _mj, double _pts, double _2pts,
            double _3pts, double _lf, double _reb, double _int, double _pd, double _contre, double _bp, double _min,
            double _ev, int id_joueur)
        {
            this._ev = _ev;
            this._min = _min;
            this._bp = _bp;
            this._contre = _contre;
            this._pd = _pd;
            this._int = _int;
            this._reb = _reb;
            this._lf = _lf;
            this._3pts = _3pts;
            this._2pts = _2pts;
            this._pts = _pts;
            this._mj = _mj;
            this._nomClub = _nomClub;
            this._saison = _saison;
            this._id_equipe = _id_equipe;

            _id_joueur = id_joueur;
            // The next line reads EtatCivil.IdEquipe from the returned player, so a null result
            // here raises a NullReferenceException in the constructor.
            _joueur = Joueurs_SVC.RechercherJoueurParId(_id_joueur, false);
            this._id_equipe = _joueur.EtatCivil.IdEquipe;

            // Here _2pts is the constructor parameter, which shadows the field; the field already
            // holds the same value, so both stay in step. Positive values become unrounded "x%"
            // text, others become 0 and "-".
            if (_2pts > 0)
                _2ptsStr = _2pts + "%";
            else
            {
                this._2pts = 0;
                _2ptsStr = "-";
            }

            if (this._3pts > 0)
                _3ptsStr = this._3pts + "%";
            else
            {
                this._3pts = 0;
                _3ptsStr = "-";
            }

            if (this._lf > 0)
                _lfStr = this._lf + "%";
            else
            {
                this._lf = 0;
                _lfStr = "-";
            }
        }

        public string Saison { get { return _saison; } set { _saison = value; } }
        public string Nom { get { return _nomClub; } set { _nomClub = value; } }
        public int MJ { get { return _mj; } set { _mj = value; } }
        public double Points { get { return _pts; } set { _pts = value; } }
        public string TroisPts { get { return _3ptsStr; } set { _3ptsStr = value; } }
        public string DeuxPts { get { return _2ptsStr; } set { _2ptsStr = value; } }
        public string Lf { get {return _lfStr;} set {_lfStr = value;} }
        public double Rebonds { get { return _reb; } set { _reb = value; } }
        public double Interception { get { return _int; } set { _int = value; } }
        public double Pd { get { return _pd; } set { _pd = value; } }
        public double Contre { get { return _contre; } set { _contre = value; } }
        public double Bp { get { return _bp; } set { _bp = value; } }
        public double Min { get { return _min; } set { _min = value; } }

        /// <summary>
        /// Splits Min into whole 60000 units and a remainder in whole 1000 units, padding the
        /// second part with a zero below 10. Example: Min = 125400 gives 2 and 5400, shown as "2  :
        /// 05"; Min = 754321 gives 12 and 34321, shown as "12  :  34".
        /// </summary>
        public string MinStr
        {
            get
            {
                string computedPattern = "";
                int heures = Convert.ToInt32(Math.Floor(((Decimal) Min)/60000));
                // The remainder is rounded to a whole number first and then divided as an integer,
                // so the thousands part truncates: 5999 gives 5.
                int minutes = Convert.ToInt32(Math.Round(Min - (heures*60000), 0))/1000;
                if (minutes < 10)
                {
                    computedPattern = heures.ToString() + "  :  0" + minutes.ToString();
                }
                else
                {
                    computedPattern = heures.ToString() + "  :  " + minutes.ToString();
                }

                return computedPattern;
            }
        }

        public double Evaluation { get { return _ev; } set { _ev = value; } }

        public Joueur Joueur { get { return _joueur; } }
    }
}
