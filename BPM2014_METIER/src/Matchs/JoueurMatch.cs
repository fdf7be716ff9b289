/*
 * Tracks one player's state during a match: the underlying Joueur, a starting-five value, form,
 * expulsion flag and accumulated statistics. Statistics grow through AddStat, which adds
 * per-action counters, and through AddMinutes for playing time. CalculerEvaluation then derives
 * the evaluation score and a man-of-the-match value from those totals, so it should run after the
 * counters are complete. The Joueur and the Statistiques object are fixed for the object's
 * lifetime and are exposed read-only, but the statistics are updated in place. Initialiser and
 * InitialiserEspoir are empty hooks at this level.
 */
namespace BPM2014_METIER.Matchs
{
    using BPM2014_METIER.Joueurs;
    using System;
    using System.Reflection;

    [Serializable]
    public class JoueurMatch : Humain
    {
        private Joueur _joueur;
        private Statistiques _stats;
        private bool _isExpulse;
        private int _formeJoueur;
        private int _cinqDepart;

        /// <summary>
        /// Starts with fresh statistics, form 0 and no expulsion; any exception is logged through
        /// Transverse.Helper.Monitoring.Exception and not rethrown.
        /// </summary>
        public JoueurMatch(Joueur _j, int cinq)
        {
            try
            {
                this._joueur = _j;
                this._cinqDepart = cinq;
                this._stats = new Statistiques();
                this._isExpulse = false;
                this._formeJoueur = 0;
            }
            catch (Exception c)
            {
                Transverse.Helper.Monitoring.Exception(c, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Minutes are only added here; AddStat does not copy Minute.
        /// </summary>
        public void AddMinutes(int temps_passe)
        {
            this.Stats.Minute += temps_passe;
        }

        /// <summary>
        /// A null argument is ignored; otherwise each counter, including Eval, is added to this
        /// player's running totals.
        /// </summary>
        public void AddStat(Statistiques _stats)
        {
            if (_stats != null)
            {
                this.Stats.BallePerdue += _stats.BallePerdue;
                this.Stats.Contre += _stats.Contre;
                this.Stats.Eval += _stats.Eval;
                this.Stats.Faute += _stats.Faute;
                this.Stats.FauteProvoquee += _stats.FauteProvoquee;
                this.Stats.Interception += _stats.Interception;
                this.Stats.LfReussi += _stats.LfReussi;
                this.Stats.LfTente += _stats.LfTente;
                this.Stats.PasseDecisive += _stats.PasseDecisive;
                this.Stats.Points += _stats.Points;
                this.Stats.RebondDef += _stats.RebondDef;
                this.Stats.RebondOff += _stats.RebondOff;
                this.Stats.TirReussi += _stats.TirReussi;
                this.Stats.TirTente += _stats.TirTente;
                this.Stats.TroisPtsReussi += _stats.TroisPtsReussi;
                this.Stats.TroisPtsTente += _stats.TroisPtsTente;
            }
        }

        /// <summary>
        /// Replaces Eval rather than adding to it, so any Eval summed through AddStat is
        /// overwritten. Example: Points 20, RebondDef 5, RebondOff 2, PasseDecisive 4, Interception
        /// 1, Contre 1 gives 33; missed shots (15-7) plus missed free throws (4-3) take off 9,
        /// giving 24; BallePerdue 3 leaves Eval 21, and valeurHommeDuMatch becomes 21 + 0.3×20 =
        /// 27.
        /// </summary>
        public void CalculerEvaluation()
        {
            this.Stats.Eval = (((this.Stats.Points + this.Stats.RebondDef) + this.Stats.RebondOff) + this.Stats.PasseDecisive + ((this.Stats.Interception + this.Stats.Contre) - ((this.Stats.TirTente - this.Stats.TirReussi) + (this.Stats.LfTente - this.Stats.LfReussi)))) - this.Stats.BallePerdue;
            this.Stats.valeurHommeDuMatch = this.Stats.Eval + (0.3 * this.Stats.Points);
        }

        public virtual void Initialiser()
        {
        }

        public virtual void InitialiserEspoir()
        {
        }

        public int CinqDepart
        {
            get
            {
                return this._cinqDepart;
            }
            set
            {
                this._cinqDepart = value;
            }
        }

        public int FormeJoueur
        {
            get
            {
                return this._formeJoueur;
            }
            set
            {
                this._formeJoueur = value;
            }
        }

        public bool IsExpulse
        {
            get
            {
                return this._isExpulse;
            }
            set
            {
                this._isExpulse = value;
            }
        }

        /// <summary>
        /// Has no setter, so the Joueur passed to the constructor cannot be swapped later.
        /// </summary>
        public Joueur ObjetJoueur
        {
            get
            {
                return this._joueur;
            }
        }

        /// <summary>
        /// Has no setter; callers change the returned Statistiques object in place rather than
        /// replacing it.
        /// </summary>
        public Statistiques Stats
        {
            get
            {
                return this._stats;
            }
        }
    }
}
