/*
 * Serves as the abstract base for a team's in-match state: the Equipe it plays for, the coach in
 * charge, a player count and team-wide statistics. The constructor picks the coach: it wraps the
 * supplied Coach when the team has a positive CoachId and one was given, and otherwise falls back
 * to a fixed default coach. Player statistics are folded into the team totals through AddStat. The
 * evaluation, average and statistic calculation hooks do nothing at this level and only take
 * effect if a derived class overrides them.
 */
namespace BPM2014_METIER.Matchs
{
    using BPM2014_METIER.Coachs;
    using BPM2014_METIER.Equipes;
    using System;
    using System.Reflection;

    [Serializable]
    public abstract class EquipeMatch
    {
        private Equipe _objetEquipe;
        private CoachMatch _objetCoach;
        private int _nb_joueurs;
        private StatsEquipes _stats;

        /// <summary>
        /// Any exception raised here is logged through Transverse.Helper.Monitoring.Exception with
        /// the type and method name and is not rethrown, so the constructor still returns and
        /// fields set after the failure point keep their defaults.
        /// </summary>
        public EquipeMatch(Equipe _equipe, Coach _coach)
        {
            try
            {
                this._stats = new StatsEquipes();
                this._objetEquipe = _equipe;
                if (this._objetEquipe.CoachId > 0)
                {
                    Coach c = _coach;
                    if (c != null)
                    {
                        this.ObjetCoach = new CoachMatch(c);
                    }
                }
                // Reached both when the team has no positive CoachId and when _coach is null, so
                // ObjetCoach is always filled unless an exception occurred earlier.
                if (this._objetCoach == null)
                {
                    // Default coach named "Entraineur Adjoint" with id 0; the arguments follow
                    // CoachMatch's order, so the last three are coaching, sang-froid, then
                    // entrainement.
                    this._objetCoach = new CoachMatch(0, "Entraineur Adjoint", "", 1, 1, 0x7bc, 1, 2, 5, 7, 3, 5, 5, 5);
                }
            }
            catch (Exception h)
            {
                Transverse.Helper.Monitoring.Exception(h, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Adds each counter of n to the team totals; n must not be null. Minutes are not carried
        /// over, and NbJoueur is left unchanged.
        /// </summary>
        public void AddStat(Statistiques n)
        {
            this.Stats._BallePerdue += n.BallePerdue;
            this.Stats._Contre += n.Contre;
            this.Stats._Eval += n.Eval;
            this.Stats._Faute += n.Faute;
            this.Stats._FauteProvoquee += n.FauteProvoquee;
            this.Stats._Interception += n.Interception;
            this.Stats._LfReussi += n.LfReussi;
            this.Stats._LfTente += n.LfTente;
            this.Stats._PasseDecisive += n.PasseDecisive;
            this.Stats.Points += n.Points;
            this.Stats._RebondDef += n.RebondDef;
            this.Stats._RebondOff += n.RebondOff;
            this.Stats._TirReussi += n.TirReussi;
            this.Stats._TirTente += n.TirTente;
            this.Stats._TroisPtsReussi += n.TroisPtsReussi;
            this.Stats._TroisPtsTente += n.TroisPtsTente;
        }

        /// <summary>
        /// Empty in this base class; calling it has no effect unless a derived class overrides it.
        /// The same holds for CalculerMoyenne and CalculerStat below.
        /// </summary>
        public virtual void CalculerEvaluation(bool victoire)
        {
        }

        public virtual void CalculerMoyenne()
        {
        }

        public virtual void CalculerStat()
        {
        }

        public CoachMatch ObjetCoach
        {
            get
            {
                return this._objetCoach;
            }
            set
            {
                this._objetCoach = value;
            }
        }

        public Equipe ObjetEquipe
        {
            get
            {
                return this._objetEquipe;
            }
            set
            {
                this._objetEquipe = value;
            }
        }

        /// <summary>
        /// Never set by the constructor, so it reads 0 until assigned.
        /// </summary>
        public int NbJoueur
        {
            get
            {
                return this._nb_joueurs;
            }
            set
            {
                this._nb_joueurs = value;
            }
        }

        public StatsEquipes Stats
        {
            get
            {
                return this._stats;
            }
            set
            {
                this._stats = value;
            }
        }
    }
}
