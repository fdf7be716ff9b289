/*
 * Holds one team's league statistics for display: games played, wins, losses, attack and defense
 * figures, rank and per-category figures, plus the Equipe looked up from its id. The constructor
 * copies every value and turns the three shooting percentages into display strings with a "%"
 * suffix, or "-" with the number reset to 0 when the value is zero or negative. Most properties
 * have setters for editing after construction; Attaque, Defense, Victoire, Defaite and Equipe are
 * read-only.
 */
using BPM2014.SVC.Equipes;
using BPM2014_METIER.Equipes;
using MemoireLangue;

namespace BPM2014
{
    public class StatLiguesEquipe
    {
        /// <summary>
        /// Team id, public and set by the constructor; also the key used to look up _equipe.
        /// </summary>
        public int _id_equipe;
        Equipe _equipe;
        int _mj;
        int _victoire;
        int _defaite;
        double _attaque;
        double _defense;
        int _position;
        double _pts;
        double _2pts;
        /// <summary>
        /// Display forms of the shooting percentages, built in the constructor and returned by
        /// DeuxPts, TroisPts and Lf.
        /// </summary>
        string _2ptsStr;
        double _3pts;
        string _3ptsStr;
        double _lf;
        string _lfStr;
        double _reb;
        double _int;
        double _pd;
        double _contre;
        double _bp;
        /// <summary>
        /// Not a constructor parameter, so it stays 0 until Min is set.
        /// </summary>
        double _min;
        double _ev;

        /// <summary>
        /// The parameters shadow the fields, so the tests below read the parameters and the resets
        /// go through this. Concatenating a double uses the current culture: 45.5 becomes "45.5%"
        /// or "45,5%", while 0 or a negative value becomes "-" and the stored number 0.
        /// </summary>
        public StatLiguesEquipe(int _id_equipe, int _mj, int _victoire, int _defaite, double _attaque, double _defense, int _position, double _pts, double _2pts, double _3pts, double _lf, double _reb, double _int, double _pd, double _contre, double _bp, double _ev)
        {
            this._ev = _ev;
            this._bp = _bp;
            this._contre = _contre;
            this._pd = _pd;
            this._int = _int;
            this._reb = _reb;
            this._lf = _lf;
            this._3pts = _3pts;
            this._2pts = _2pts;
            this._pts = _pts;
            this._position = _position;
            this._defense = _defense;
            this._attaque = _attaque;
            this._defaite = _defaite;
            this._victoire = _victoire;
            this._mj = _mj;
            this._id_equipe = _id_equipe;
            // The team is fetched once here through Equipes_SVC; Equipe returns whatever this call
            // gives back.
            this._equipe = Equipes_SVC.RechercherEquipeParId(_id_equipe, false);
            if (_2pts > 0)
            {
                _2ptsStr = _2pts + "%";
            }
            else
            {
                this._2pts = 0;
                _2ptsStr = "-";
            }
            if (_3pts > 0)
            {
                _3ptsStr = _3pts + "%";
            }
            else
            {
                this._3pts = 0;
                _3ptsStr = "-";
            }
            if (_lf > 0)
            {
                _lfStr = _lf + "%";
            }
            else
            {
                this._lf = 0;
                _lfStr = "-";
            }
        }

        public double Defense
        {
            get
            {
                return _defense;
            }
        }

        public double Attaque
        {
            get
            {
                return _attaque;
            }
        }

        /// <summary>
        /// Wins and losses are stored as int but exposed as double.
        /// </summary>
        public double Defaite
        {
            get
            {
                return _defaite;
            }
        }

        public double Victoire
        {
            get
            {
                return _victoire;
            }
        }

        public int Position
        {
            get
            {
                return _position;
            }
            set { _position = value; }
        }

        public int MJ
        {
            get
            {
                return _mj;
            }
            set { _mj = value; }
        }

        public double Points
        {
            get
            {
                return _pts;
            }
            set { _pts = value; }
        }

        /// <summary>
        /// Returns the display string, not the number; setting it does not change _3pts. DeuxPts
        /// and Lf work the same way.
        /// </summary>
        public string TroisPts
        {
            get
            {
                return _3ptsStr;
            }
            set { _3ptsStr = value; }
        }

        public string DeuxPts
        {
            get
            {
                return _2ptsStr;
            }
            set { _2ptsStr = value; }
        }

        public string Lf
        {
            get
            {
                return _lfStr;
            }
            set { _lfStr = value; }
        }

        public double Rebonds
        {
            get
            {
                return _reb;
            }
            set { _reb = value; }
        }

        public double Interception
        {
            get
            {
                return _int;
            }
            set { _int = value; }
        }

        public double Pd
        {
            get
            {
                return _pd;
            }
            set { _pd = value; }
        }

        public double Contre
        {
            get
            {
                return _contre;
            }
            set { _contre = value; }
        }

        public double Bp
        {
            get
            {
                return _bp;
            }
            set { _bp = value; }
        }

        public double Min
        {
            get
            {
                return _min;
            }
            set { _min = value; }
        }
        public double Evaluation
        {
            get
            {
                return _ev;
            }
            set { _ev = value; }
        }

        public Equipe Equipe
        {
            get
            {
                return this._equipe;
            }
        }
    }
}
