/*
 * Closes an interception. FaireFinAction first posts a commentary line naming the intercepting
 * player. GererPositions then records statistics, hands possession to the other side, restarts the
 * 24-second count, re-places the players and puts the ball on the interceptor. Last, it builds a
 * SuiteInterception that carries the interceptor's rank and team. Each step logs its own
 * exceptions through Monitoring instead of throwing, so a failure shows up only as a null next
 * action.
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
    /// Finished interception action. JoueurQuiIntercepte and JoueurQuiPerdLaBalle are 1-based
    /// ranks, as the "- 1" in every Joueurs lookup below shows. RangEquipeDuJoueurQuiIntercepte
    /// indexes Parent.Equipes directly.
    /// </summary>
    [Serializable]
    public class Interception : ActionTerminee
    {
        /// <summary>
        /// Rang du joueur dans son equipe qui à fait l'interception
        /// </summary>
        public int JoueurQuiIntercepte { get; set; }

        /// <summary>
        /// Rang de l'equipe du joueur dans son equipe qui à fait l'interception
        /// </summary>
        public int RangEquipeDuJoueurQuiIntercepte { get; set; }

        /// <summary>
        /// Rang du joueur dans son equipe qui est victime de l'interception
        /// </summary>
        public int JoueurQuiPerdLaBalle { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="isTermine"></param>
        public Interception(bool isTermine, MatchJoue _parent)
            : base(isTermine, _parent)
        {

        }

        /// <summary>
        /// Execute les derniers points d'œuvre avant la fin de l'action
        /// </summary>
        public override ActionFuture FaireFinAction()
        {
            // Stays null when an exception is logged, so the caller must handle a null next
            // action.
            ActionFuture result = null;
            try
            {
                // The comment is built before GererPositions runs, so its ball tick, team and time
                // are read before possession is swapped.
                base.Parent.Score.AjouterUnCommentaire(this.GetCommentaire());
                result = this.GererPositions();
                // This runs even when GererPositions failed, because that method logs its own
                // exceptions and returns null rather than throwing.
                base.Parent.EtatDuMatch = 0;
            }
            catch (Exception exception)
            {
                Transverse.Helper.Monitoring.Exception(exception, ((this.GetType() + " > ") + MethodBase.GetCurrentMethod()));
            }
            return result;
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
                // Statistics are recorded before the possession swap, while the match still
                // reflects the state at the moment of the interception.
                this.AjouterLesStatistiques();
                base.Parent.Score.InverserPossession();
                // The shot clock restarts for the new attacking side right after the swap.
                new Reset24Secondes().AppliquerLEvenement(base.Parent);
                this.RemettreLesMemesPositions();
                // The next action gets the same rank and team, so the interceptor stays identified
                // across the two actions.
                result = new SuiteInterception(base.Parent)
                {
                    JoueurQuiFaitLInterception = this.JoueurQuiIntercepte,
                    RangEquipeDuJoueurQuiFaitLInterception = this.RangEquipeDuJoueurQuiIntercepte
                };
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
                Position.RemettreToutLeMondeALaMemePosition(1, false, base.Parent);
                // The ball is placed from the interceptor's last position; a rank of 0 or one past
                // the roster throws, and that exception is logged here.
                Position lastPosition = base.Parent.Equipes[this.RangEquipeDuJoueurQuiIntercepte].Joueurs[this.JoueurQuiIntercepte - 1].GetLastPosition();
                // Runs twice (i = 0 and 1), adding two identical ball positions of size 12.
                for (int i = 0; i <= 1; i++)
                {
                    base.Parent.BallonDuMatch.AjouterPosition(Ballon.GetPositionBalleFromJoueur(lastPosition, base.Parent.IsDroite()), 12);
                }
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
            // The key is built from a random number drawn between the two bounds. Each "#" in the
            // text is replaced by the interceptor's name.
            string stringFromResources = Langue.GetStringFromResources("COMMENT_" + base.Parent.Aleatoire.Next(0x8d, 0xa1)).Replace("#", base.Parent.Equipes[this.RangEquipeDuJoueurQuiIntercepte].Joueurs[this.JoueurQuiIntercepte - 1].ObjetJoueur.EtatCivil.Joueur_nom);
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
