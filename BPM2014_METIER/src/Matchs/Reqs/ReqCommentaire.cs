/*
 * Groups a match player, that player's team rank and the parent MatchJoue.
 */
using BPM2014_METIER.Matchs.Joue;

namespace BPM2014_METIER.Matchs.Reqs
{
    public class ReqCommentaire
    {
        public JoueurMatchJoue JoueurConcerne { get; set; }
        public int RangEquipeDuJoueurConcerne { get; set; }
        public MatchJoue Parent { get; set; }
    }
}
