using System;
using BPM2014_METIER.Matchs.ActionsFutures;
using Transverse.Helper;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Matchs.Joue;
namespace BPM2014_METIER.Matchs.ActionsPrecedentes
{
    /// <summary>
    /// Action terminée correspondant à la fin des 24 secondes de possession de l'équipe en attaque
    /// </summary>
    [Serializable]
    public class Fin24Secondes : ActionTerminee
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="isTermine">Si l'action et fini ou non, ici c'est le cas</param>
        /// <param name="_parent">le match que l'on simule</param>
        public Fin24Secondes(bool isTermine , MatchJoue _parent)
            : base( isTermine , _parent)
        { }
        /// <summary>
        /// fait la fin d'action
        /// </summary>
        /// <returns>renvoit la nouvelle action future, correspondant à l'équipe qui reprend balle</returns>
        public override ActionFuture FaireFinAction()
        {
            Monitoring.Info("","début 24secondes");
            ActionFuture action = null;
            try
            {
                // The comment is built before possession is inverted, so it names the team that
                // ran out of time.
                this.Parent.Score.AjouterUnCommentaire(GetCommentaire());
                this.GererPositions();
                // Possession must be flipped before the sideline throw-in is created so that the
                // other team inbounds.
                this.Parent.Score.InverserPossession();
                action = new RemiseEnJeuCote(Parent);
                // State 6 is set only after the throw-in action exists; on an exception the action
                // stays null and the state is unchanged.
                this.Parent.EtatDuMatch = 6;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex , this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            Monitoring.Info("", "fin 24secondes");
            return action;
        }
        /// <summary>
        /// gère les positions
        /// </summary>
        private void GererPositions()
        {
            try
            {
                // Players are reset in a single cycle, since play is stopped.
                Position.RemettreToutLeMondeALaMemePosition(1, true, this.Parent);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex , this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        protected override Commentaire  GetCommentaire()
        {
            string txt = "24s";
            Commentaire com = new Commentaire()
            {
                EnCoursBalleDebut = Parent.BallonDuMatch.GetEnCours(),
                EquipeConcerneeParLeCommentaire = Parent.GetRangEquipeQuiALaBalle(),
                HeureDAffichageDuCommentaire = Parent.Score.TempsEcoule,
                TexteDuCommentaire = txt
            };
            return com;
        }
    }
}
