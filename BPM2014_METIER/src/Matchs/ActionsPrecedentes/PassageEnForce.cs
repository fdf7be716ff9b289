using System;
using System.Reflection;
using BPM2014_METIER.Matchs.ActionsFutures;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.ActionsPrecedentes
{
    /// <summary>
    /// Après un possible le jeu présente quelques instant d'attente.
    /// </summary>
    [Serializable]
    public class PassageEnForce : ActionTerminee
    {
        public PassageEnForce(bool isTermine, Joue.MatchJoue _parent)
            : base(isTermine, _parent)
        {
        }

        /// <summary>
        /// Only switches possession and returns null, so no inbound or other follow-up is scheduled
        /// here.
        /// </summary>
        public override ActionFuture FaireFinAction()
        {
            ActionFuture actionFutureASerParametree = null;

            try
            {
                //0)On inverse le point de vue
                //donc les actions de départ pour les adversaires.
                Parent.Score.InverserPossession();
            }
            catch (Exception ee)
            {

                Monitoring.Exception(ee, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return actionFutureASerParametree;
        }


    }
}
