/*
 * Handles a timeout. It stops the game clock, posts the timeout commentary, charges the timeout to
 * the team that asked for it and clears the pending request. It then re-places the players and
 * returns a side inbound as the next action. The clock is stopped first, so the commentary and
 * bookkeeping run while the time is frozen. Each method logs its own exceptions and leaves the
 * result null on failure.
 */
using BPM2014_METIER.Matchs.ActionsFutures;
using BPM2014_METIER.Matchs.Evenements;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Systemes.ElementsSystemes;
using MemoireLangue;
using System;
using System.Reflection;

namespace BPM2014_METIER.Matchs.ActionsPrecedentes
{
    /// <summary>
    /// Un temps mort
    /// </summary>
    [Serializable]
    public class TempsMort : ActionTerminee
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="isTermine"></param>
        public TempsMort(bool isTermine, MatchJoue _parent)
            : base(isTermine, _parent)
        {
        }

        /// <summary>
        /// Execute les derniers points d'œuvre avant la fin de l'action
        /// </summary>
        public override ActionFuture FaireFinAction()
        {
            // Null only if an exception is logged before GererPositions returns.
            ActionFuture result = null;
            try
            {
                // Stopping the time first means the TempsEcoule values read for the commentary and
                // for DernierTempsMort are the frozen ones.
                new StopperLeDefilementDuTemps().AppliquerLEvenement(base.Parent);
                base.Parent.Score.AjouterUnCommentaire(this.GetCommentaire());
                this.SOccuperDesActionsPendantLeTempsMort();
                result = this.GererPositions();
                // The match state is set after the next action has been built, whatever
                // GererPositions returned.
                base.Parent.EtatDuMatch = 2;
            }
            catch (Exception exception)
            {
                Transverse.Helper.Monitoring.Exception(exception, ((this.GetType() + " > ") + MethodBase.GetCurrentMethod()));
            }
            return result;
        }

        /// <summary>
        /// Fait les petits trucs comme augmenter le temps mort demandé, ou le passer a null si jamais demandé
        /// comptabilise aussi le temps defilé    
        /// </summary>
        private void SOccuperDesActionsPendantLeTempsMort()
        {
            try
            {
                // TempsMortDemande holds the rank of the requesting team, and that team's count is
                // decremented.
                base.Parent.Score.EnleverUnTempsMort(base.Parent.Score.TempsMortDemande);
                // Only the computer-run team gets DernierTempsMort stamped with the elapsed time.
                if (base.Parent.Score.TempsMortDemande == base.Parent.Score.GetRangIA())
                {
                    base.Parent.Equipes[base.Parent.Score.GetRangIA()].DernierTempsMort = base.Parent.Score.TempsEcoule;
                }
                // Cleared to -1 once handled, so the same request is not charged twice.
                base.Parent.Score.TempsMortDemande = -1;
            }
            catch (Exception exception)
            {
                Transverse.Helper.Monitoring.Exception(exception, ((this.GetType() + " > ") + MethodBase.GetCurrentMethod()));
            }
        }

        /// <summary>
        /// Gere les positions
        /// </summary>
        /// <returns></returns>
        private ActionFuture GererPositions()
        {
            ActionFuture result = null;
            try
            {
                this.RemettreLesMemesPositions();
                // Play resumes with a side inbound after every timeout.
                result = new RemiseEnJeuCote(base.Parent);
            }
            catch (Exception exception)
            {
                Transverse.Helper.Monitoring.Exception(exception, ((this.GetType() + " > ") + MethodBase.GetCurrentMethod()));
            }
            return result;
        }

        /// <summary>
        /// Remettre les memes positions
        /// </summary>
        private void RemettreLesMemesPositions()
        {
            try
            {
                // Unlike the other actions shown, the second argument is true here.
                Position.RemettreToutLeMondeALaMemePosition(1, true, base.Parent);
            }
            catch (Exception exception)
            {
                Transverse.Helper.Monitoring.Exception(exception, ((this.GetType() + " > ") + MethodBase.GetCurrentMethod()));
            }
        }

        /// <summary>
        /// Recup le commentaire
        /// </summary>
        /// <returns></returns>
        protected override Commentaire GetCommentaire()
        {
            // A single fixed key, with no random variant and no name substitution.
            string stringFromResources = Langue.GetStringFromResources("TEMPS_MORT");
            return new Commentaire
            {
                EnCoursBalleDebut = base.Parent.BallonDuMatch.GetEnCours(),
                EquipeConcerneeParLeCommentaire = base.Parent.GetRangEquipeQuiALaBalle(),
                HeureDAffichageDuCommentaire = base.Parent.Score.TempsEcoule,
                TexteDuCommentaire = stringFromResources
            };
        }
    }
}
