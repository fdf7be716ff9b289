/*
 * Builds one team's match sheet. The constructor looks up the team by id, chooses shirt and text
 * colours by home or away, loads up to twelve players from the team's statistics rows for the
 * match, and attaches a coach. Team totals in Stats come from the players. CalculerStat rebuilds
 * them by summing each player's Statistiques through AddStat. CalculerEvaluation then recomputes
 * each player's evaluation and replaces the team Eval with their sum, overwriting the Eval that
 * AddStat added.
 */
using System;
using System.Collections.Generic;
using System.Windows.Media;
using Transverse.Helper;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Coachs;
using BPM2014.SVC;
using System.Data.SqlServerCe;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Coachs;

namespace BPM2014
{
    public class Equipe_stats
    {
        /// <summary>
        /// Both colours stay white when the team lookup throws before the colour step runs.
        /// </summary>
        Color _couleurMaillot = Colors.White;
        #region CouleurMaillot
        public Color CouleurMaillot
        {
            get { return _couleurMaillot; }
            set { _couleurMaillot = value; }
        }
        #endregion
        Color _couleurTexte = Colors.White;
        #region CouleurTexte
        public Color CouleurTexte
        {
            get { return _couleurTexte; }
            set { _couleurTexte = value; }
        }
        #endregion
        private BPM2014_METIER.Equipes.Equipe _equipe;
        #region _Equipe
        public BPM2014_METIER.Equipes.Equipe _Equipe
        {
            get { return _equipe; }
            set { _equipe = value; }
        }
        #endregion
        public int NbJoueurs;
        public int[] PourcentageSysteme;
        /// <summary>
        /// Fixed at twelve slots. NbJoueurs says how many slots at the front are filled, and the
        /// loops below read only those.
        /// </summary>
        JoueurMatch[] _joueurs = new JoueurMatch[12];
        StatsEquipes _stats = new StatsEquipes();
        #region Joueurs
        public JoueurMatch[] Joueurs
        {
            get { return _joueurs; }
            set { _joueurs = value; }
        }
        #endregion
        #region Stats
        public StatsEquipes Stats
        {
            get { return _stats; }
            set { _stats = value; }
        }
        #endregion
        public int RebondOff ;
        public BPM2014_METIER.Matchs.CoachMatch Coach;
        /// <summary>
        /// Errors while loading the team or its players are logged and swallowed, so the
        /// constructor does not throw. The object may be left with default colours or fewer
        /// players.
        /// </summary>
        public Equipe_stats(SqlCeConnection connev, int Idt, int home, int match_id)
        {
            List<WELVIVO.DYN_stat> Stats;
            int j;
            try
            {
                _equipe = Equipes_SVC.RechercherEquipeParId(Idt, false);
                
                // on charge les couleurs par defaut
                try
                {
                    // When home is 0, the shirt uses couleur_home and the text uses couleur_away;
                    // any other value swaps the two.
                    if (home == 0)
                    {
                        // FromArgb reads the stored int as packed alpha, red, green and blue
                        // bytes.
                        _couleurMaillot = Utils.ConvertDrawingToMediaColor(System.Drawing.Color.FromArgb(_equipe.couleur_home));
                        _couleurTexte = Utils.ConvertDrawingToMediaColor(System.Drawing.Color.FromArgb(_equipe.couleur_away));
                    }
                    else
                    {
                        _couleurTexte = Utils.ConvertDrawingToMediaColor(System.Drawing.Color.FromArgb(_equipe.couleur_home));
                        _couleurMaillot = Utils.ConvertDrawingToMediaColor(System.Drawing.Color.FromArgb(_equipe.couleur_away));
                    }
                }
                catch
                {
                    // Reached when the colour conversion throws, such as when the lookup returned
                    // a null team. The shirt is blue when home is 0 and red otherwise, with white
                    // text in both cases.
                    if (home == 0)
                    {
                        _couleurMaillot = Colors.Blue;
                        _couleurTexte = Colors.White;
                    }
                    else
                    {
                        _couleurMaillot = Colors.Red;
                        _couleurTexte = Colors.White;
                    }
                }
                NbJoueurs = 0;
                Stats = Statistiques_SVC.RechercherStatistiquesEquipeMatch(_equipe.IdEquipe, match_id);
                for (j = 0; j < Stats.Count; j++)
                {
                    // Rows beyond the twelfth are skipped. With 14 rows, NbJoueurs ends at 12 and
                    // the last two players are not loaded.
                    if (NbJoueurs < 12)
                    {
                        _joueurs[NbJoueurs] = new JoueurMatch(Joueurs_SVC.RechercherJoueurParId(Stats[j].id_joueur, false), 0);
                        NbJoueurs++;
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Erreur Create équipe ", ex);
            }
            // Runs outside the try; if the team lookup failed and _equipe is null, the default
            // coach below is used.
            Coach Coach_sql = _equipe != null ? Coachs_SVC.RechercherCoachParId(_equipe.CoachId) : null;
            if (Coach_sql != null)
            {
                try
                {
                    try
                    {
                        int test = Coach_sql.type_jeu;
                    }
                    catch
                    {
                    }
                    Coach = new CoachMatch(Coach_sql);
                }
                catch
                {
                }
            }
            else
            {
                // Fallback coach named from the localized STAFF_ENTRAINEUR resource, used when no
                // coach record is found.
                Coach = new CoachMatch(0, MemoireLangue.Langue.GetStringFromResources("STAFF_ENTRAINEUR"), "", 1,1,1980,1, 2, 5, 7, 3, 5, 5, 5);
            }
        }
        /// <summary>
        /// Adds each counter of one player's Statistiques into the running team totals without
        /// resetting them first, so passing the same player twice counts that player twice.
        /// </summary>
        public void AddStat(Statistiques n)
        {
            _stats._BallePerdue += n.BallePerdue;
            _stats._Contre += n.Contre;
            _stats._Eval += n.Eval;
            _stats._Faute += n.Faute;
            _stats._FauteProvoquee += n.FauteProvoquee;
            _stats._Interception += n.Interception;
            _stats._LfReussi += n.LfReussi;
            _stats._LfTente += n.LfTente;
            _stats._PasseDecisive += n.PasseDecisive;
            _stats.Points += n.Points;
            _stats._RebondDef += n.RebondDef;
            _stats._RebondOff += n.RebondOff;
            _stats._TirReussi += n.TirReussi;
            _stats._TirTente += n.TirTente;
            _stats._TroisPtsReussi += n.TroisPtsReussi;
            _stats._TroisPtsTente += n.TroisPtsTente;
        }
        public void CalculerStat()
        {
            // A fresh StatsEquipes is created first so repeated calls do not pile onto the old
            // totals. Players whose Stats is null are skipped.
            _stats = new StatsEquipes();
            for (int i = 0; i < NbJoueurs; i++)
            {
                if (_joueurs[i].Stats != null)
                    AddStat(_joueurs[i].Stats);
            }
        }
        public void CalculerEvaluation()
        {
            // Eval is zeroed and re-summed rather than accumulated. Unlike CalculerStat, this loop
            // does not skip null Stats, so every filled slot needs Stats set.
            _stats._Eval = 0;
            for (int i = 0; i < NbJoueurs; i++)
            {
                _joueurs[i].CalculerEvaluation();
                _stats._Eval += _joueurs[i].Stats.Eval;
            }
        }
    }
}
