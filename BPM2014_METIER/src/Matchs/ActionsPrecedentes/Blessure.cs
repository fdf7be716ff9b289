using BPM2014_METIER.Matchs.ActionsFutures;
using BPM2014_METIER.Matchs.Joue;
namespace BPM2014_METIER.Matchs.ActionsPrecedentes
{
    /// <summary>
    /// void dire que l'on ne fait rien à la fin de l'action, car la blessure prend du temps à revenir
    /// </summary>
    [System.Serializable]
    public class Blessure : ActionTerminee
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="isTermine">si l'action est fini ou non</param>
        /// <param name="_parent">le match que l'on simule</param>
        public Blessure(bool isTermine , MatchJoue _parent)
            : base(isTermine , _parent)
        {
        }
        /// <summary>
        /// fait la fin de l'action
        /// mais là on ne compte pas le temps passé pour blessé le joueur, il le sera soit temporairement, soit défenitivement
        /// </summary>
        /// <returns>on renvoit null car l'action future autorise le joueur blessé à continuer à jouer</returns>
        public override ActionFuture FaireFinAction()
        {
            // No follow-up action is created, so play is not restarted from here.
            ActionFuture action = null;  
            return action;
        }
    }
}
