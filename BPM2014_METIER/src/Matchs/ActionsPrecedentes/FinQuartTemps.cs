using System;
using BPM2014_METIER.Matchs.ActionsFutures;
using Transverse.Helper;
using BPM2014_METIER.Matchs.Joue;
namespace BPM2014_METIER.Matchs.ActionsPrecedentes
{
    /// <summary>
    /// Action terminé de fin de quart temps
    /// </summary>
    [Serializable]
    public class FinQuartTemps : ActionTerminee
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="isTermine">est ce que l'action est fini ou non , là elle ne l'est pas</param>
        /// <param name="_parent">le match que l'on simule</param>
        public FinQuartTemps(bool isTermine , MatchJoue _parent)
            : base(isTermine , _parent)
        {
        }
        /// <summary>
        /// fait la fin de l'action
        /// </summary>
        /// <returns>renvoit l'action future adéquate</returns>
        public override ActionFuture FaireFinAction()
        {
            ActionFuture action = null;
            try
            {
                // on regarde combien de quart temps se sont passés jusqu'à maintenant dans le match
                int quartTempsActuel = this.Parent.Score.GetQuartTempsActuel();
                // selon le quart temps actuel et le score, on relance le jeu ou on termine le match
                if (quartTempsActuel == 0)
                {
                    // Quarter 0 restarts with a centre jump ball and no substitutions, unlike the
                    // later quarters.
                    this.Parent.Score.ResetLesInformationsDebutQuartTemps(false);
                    action = new EntreDeuxMilieuDeTerrain(Parent);
                    this.Parent.EtatDuMatch = 0;
                }
                else if (quartTempsActuel <= 3)
                {
                    this.Parent.GererChangements();
                    this.Parent.Score.ResetLesInformationsDebutQuartTemps(false);
                    action = new RemiseEnJeuFond(Parent);
                    this.Parent.EtatDuMatch = 1;
                }
                else if (quartTempsActuel == 4 && Parent.Score.GetPointsHome() != Parent.Score.GetPointsAway())
                {
                    this.Parent.GererChangements();
                    action = new FinDuMatch(Parent);
                    this.Parent.EtatDuMatch = 5;
                }
                else if (Parent.Score.GetPointsHome() != Parent.Score.GetPointsAway())
                {
                    this.Parent.GererChangements();
                    action = new FinDuMatch(Parent);
                    this.Parent.EtatDuMatch = 5;
                }
                // sinon c'est le cas des ex-aequo
                else
                {
                    // A tie after the fourth quarter or any overtime resets with true, then
                    // restarts with a baseline throw-in.
                    this.Parent.Score.ResetLesInformationsDebutQuartTemps(true);
                    action = new RemiseEnJeuFond(Parent);
                    this.Parent.EtatDuMatch = 1;
                }
                
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex , this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return action;
        }
    }
}
