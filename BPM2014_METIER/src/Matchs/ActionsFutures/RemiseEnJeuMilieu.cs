/*
 * Declares a restart action whose MettreEnPlaceLAction has an empty body: it queues no objectives,
 * picks no Systeme and leaves EtatDuMatch unchanged.
 */
using BPM2014_METIER.Matchs.Evenements;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.ActionsFutures
{
    [System.Serializable]
    public class RemiseEnJeuMilieu : ActionFuture
    {
        public RemiseEnJeuMilieu(Joue.MatchJoue _parent)
            : base(_parent)
        {
        }
        public override void MettreEnPlaceLAction()
        {
           
        }
    }
}
