using System;
using System.Reflection;
using Transverse.Helper;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
namespace BPM2014_METIER.Matchs.ActionsFutures
{
    /// <summary>
    /// Action future de type fin du match
    /// </summary>
    [Serializable]
    public class FinDuMatch : ActionFuture
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FinDuMatch"/> class.
        /// </summary>
        /// <param name="_parent">Le _parent.</param>
        public FinDuMatch(MatchJoue _parent) : base(_parent) { }

        /// <summary>
        /// Methode qui sera surchargé pour definir les actions particulieres de mise en place de la fin du match
        /// exemple: les positions à changer , les commentaires ,les statistiques à mettre à jour , etc....
        /// </summary>
        public override void MettreEnPlaceLAction()
        {
            // Errors are logged and swallowed, so the state can be left half updated if the second
            // assignment fails.
            try
            {
                //Le match est termine
                Parent.EtatDuMatch = MatchJoue.CONSTANTE_MATCH_TERMINE;
                // The score is flagged as finished as well as the match state, so both carry the
                // end of the match.
                Parent.Score.IsMatchTermine = true;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
                
            }
        }
    }
}
