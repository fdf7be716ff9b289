using BPM2014_METIER.Matchs.ActionsFutures;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.ActionsPrecedentes
{
    /// <summary>
    /// Une faute sur le lancer franc
    /// C'est une action terminée car on peut
    /// minuter les conséquences.
    /// </summary>
    [System.Serializable]
    public class FauteLF : ActionTerminee
    {
        public FauteLF(bool isTermine, Joue.MatchJoue _parent)
            : base(isTermine, _parent)
        {
        }

        /// <summary>
        /// Always returns null and leaves IsTerminee unchanged, so nothing follows this action.
        /// </summary>
        public override ActionFuture FaireFinAction()
        {
            ActionFuture actionFutureASerParametree = null;

            return actionFutureASerParametree;
        }


    }
}
