/*
 * ActionFuture subclass that hands its parent MatchJoue to the base constructor; its
 * MettreEnPlaceLAction override has an empty body.
 */
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Systemes.ElementsSystemes;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.ActionsFutures
{
    [System.Serializable]
    public class ContreAttaque : ActionFuture
    {
        public ContreAttaque(MatchJoue _parent) :
            base(_parent)
        {

        }

        public override void MettreEnPlaceLAction()
        {
        }
    }
}
