/*
 * Handles a foul when its action ends. FaireFinAction applies StopperLeDefilementDuTemps, adds a
 * comment from GetCommentaire, and lets GererPositions reset positions and pick the follow-up. It
 * then sets EtatDuMatch to 2 and returns that follow-up. The three properties must be set
 * beforehand, since the comment and the free throws read them.
 */
using System;
using System.Reflection;
using BPM2014_METIER.Matchs.ActionsFutures;
using BPM2014_METIER.Matchs.Evenements;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.ActionsPrecedentes
{
    /// <summary>
    /// Faute de tir ou de joueur.
    /// </summary>
    [Serializable]
    public class Faute : ActionTerminee
    {
        /// <summary>
        /// One-based player number: GetCommentaire reads Joueurs[JoueurQuiFaitLaFaute - 1], so 1
        /// selects Joueurs[0].
        /// </summary>
        public int JoueurQuiFaitLaFaute { get; set; }
        /// <summary>
        /// Index into Parent.Equipes, read only by GetCommentaire.
        /// </summary>
        public int RangEquipeDuJoueurQuiFaitLaFaute { get; set; }
        /// <summary>
        /// Passed as the second argument of FaireLancersFrancs.
        /// </summary>
        public int JoueurQuiProvoqueLaFaute { get; set; }

        public Faute(bool isTermine, Joue.MatchJoue _parent)
            : base(isTermine, _parent)
        {
        }

        /// <summary>
        /// If a step throws, the exception is logged and whatever was already assigned is returned,
        /// so a failure before GererPositions gives null and leaves EtatDuMatch unchanged.
        /// </summary>
        public override ActionFuture FaireFinAction()
        {
            ActionFuture actionFutureASerParametree = null;
            try
            {
                //0)Arrêter le temps
                new StopperLeDefilementDuTemps().AppliquerLEvenement(this.Parent);

                //1)ajouter un commentaire
                this.Parent.Score.AjouterUnCommentaire(this.GetCommentaire());
                //2)repositionne toute l'équipe du joueur fauteur
                actionFutureASerParametree = GererPositions();

                //3)se mettre en situation 2
                this.Parent.EtatDuMatch = 2;
            }
            catch (Exception ee)
            {
                Monitoring.Exception(ee, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return actionFutureASerParametree;
        }

        private ActionFuture GererPositions()
        {
            ActionFuture objRetour = null;
            try
            {
                //0)Pour éviter les ralentissements moteurs des joueurs,
                //on remet en tout simplicité les joueurs sur leurs propres positions
                //sans utiliser le moteur
                RemettreLesMemesPositions();

                // Counts the fouls of GetRangEquipeQuiDefend, not of
                // RangEquipeDuJoueurQuiFaitLaFaute. With a count of 4 this gives
                // Reset24SecondesApresFaute and RemiseEnJeuCote; with 5 it gives Reset24Secondes
                // and FaireLancersFrancs with 2.
                if (Parent.Score.GetFautes(Parent.GetRangEquipeQuiDefend()) > 4)
                {
                    new Reset24Secondes().AppliquerLEvenement(Parent);
                    objRetour = new FaireLancersFrancs(2, JoueurQuiProvoqueLaFaute,Parent);
                }
                else
                {
                    new Reset24SecondesApresFaute().AppliquerLEvenement(Parent);
                    objRetour = new RemiseEnJeuCote(Parent);
                }

            }
            catch (Exception ee)
            {
                Monitoring.Exception(ee, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

            return objRetour;
        }

        private void RemettreLesMemesPositions()
        {
            try
            {
                // Puts players back directly, without the movement engine, before the follow-up
                // action is created.
                Position.RemettreToutLeMondeALaMemePosition(1, true, this.Parent);
            }
            catch (Exception ee)
            {
                Monitoring.Exception(ee, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        protected override Commentaire GetCommentaire()
        {
            // Next(161, 181) picks COMMENT_161 to COMMENT_180, since the upper bound is exclusive;
            // each '#' is replaced by the fouling player's Joueur_nom.
            String objRetour = MemoireLangue.Langue.GetStringFromResources("COMMENT_" + Parent.Aleatoire.Next(161, 181)).Replace("#", this.Parent.Equipes[RangEquipeDuJoueurQuiFaitLaFaute].Joueurs[JoueurQuiFaitLaFaute - 1].ObjetJoueur.EtatCivil.Joueur_nom);
            Commentaire commentaire = new Commentaire()
            {
                EnCoursBalleDebut = this.Parent.BallonDuMatch.GetEnCours(),
               EquipeConcerneeParLeCommentaire = this.Parent.GetRangEquipeQuiALaBalle(),
                HeureDAffichageDuCommentaire = this.Parent.Score.TempsEcoule,
                TexteDuCommentaire = objRetour
            };
            return commentaire;
        }
    }
}
