/*
 * Carries the context that movement helpers such as Position.GetPositionDeplacement read: the
 * player concerned, his teammates and opponents, the parent match, his team's rank and per-team
 * attack direction flags.
 */
using System.Collections.Generic;
using BPM2014_METIER.Matchs.Joue;

namespace BPM2014_METIER.Matchs.Reqs
{
    public class ReqFaitTonBoulot
    {
        #region Attributs

        /// <summary>
        /// Both player lists start empty rather than null, so their counts can be read before they
        /// are filled.
        /// </summary>
        public ReqFaitTonBoulot()
        {
            JoueursDeMonEquipe = new List<JoueurMatchJoue>();
            JoueursAdverses = new List<JoueurMatchJoue>();
        }

        /// <summary>
        /// True only when the teammate list holds exactly five players; four or six give false.
        /// </summary>
        public bool IsJoueurConcerneRemplacant()
        {
            if (JoueursDeMonEquipe.Count == 5)
                return true;
            return false;
        }

        public JoueurMatchJoue JoueurConcerne { get; set; }

        /// <summary>
        /// Rang de l'équipe pour savoir si notre joueur est sur la première ou deuxième équipe
        /// </summary>
        public int RangEquipeDuJoueurConcerne { get; set; }

        public List<JoueurMatchJoue> JoueursDeMonEquipe { get; set; }

        public List<JoueurMatchJoue> JoueursAdverses { get; set; }

        public MatchJoue Parent { get; set; }

        public bool[] AttaqueADroite{ get; set; }

        #endregion
    }
}
