/*
 * Ends a lost-ball action: FaireFinAction sets the inherited IsTerminee flag to false and returns
 * null instead of an ActionFuture.
 */
using BPM2014_METIER.Matchs.ActionsFutures;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.ActionsPrecedentes
{
    [System.Serializable]
    public class BallePerdue : ActionTerminee
    {
        public BallePerdue(bool isTermine, Joue.MatchJoue _parent)
            : base(isTermine, _parent)
        {
        }

        public override ActionFuture FaireFinAction()
        {
            ActionFuture actionFutureASerParametree = null;
            base.IsTerminee = false;
            return actionFutureASerParametree;
        }


    }
}
