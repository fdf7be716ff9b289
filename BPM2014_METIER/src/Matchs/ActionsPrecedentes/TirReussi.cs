using BPM2014_METIER.Matchs.ActionsFutures;
using BPM2014_METIER.Matchs.Joue;
using static BPM2014_METIER.Matchs.Joue.Bruitage;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using MemoireLangue;
using System;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.ActionsPrecedentes
{
    /// <summary>
    /// Ends a made shot. It animates the ball into the rim, records the stats, gives the ball to
    /// the other team and starts the inbound after a basket.
    /// </summary>
    [Serializable]
    public class TirReussi : ActionTerminee
    {
        #region Constructor
        public TirReussi(bool isTermine, MatchJoue _parent)
            : base(isTermine, _parent)
        {

        }
        #endregion

        #region Methodes
        /// <summary>
        /// The order is fixed: the flight and replacement first, then the stats, then the
        /// possession flip. The flip must happen before the inbound action is built for the team
        /// that now has the ball.
        /// </summary>
        public override ActionsFutures.ActionFuture FaireFinAction()
        {
            Monitoring.Info("", "début tirReussi");
            ActionFuture suiteTemp = null;
            try
            {
                GererPositions();

                this.AjouterLesStatistiques();
                Parent.Score.InverserPossession();

               // gere ce qui se lance suite à ça
                suiteTemp = new RemiseEnJeuApresTirReussi(Parent);
                // This sets EtatDuMatch to CONSTANTE_REMISE_EN_JEU for every made shot.
                Parent.EtatDuMatch = MatchJoue.CONSTANTE_REMISE_EN_JEU;

            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            Monitoring.Info("", "fin tirReussi");
            return suiteTemp;
        }



        /// <summary>
        /// Calcule la trajectoire de la balle et replace les joueurs
        /// </summary>
        private void GererPositions()
        {
            try
            {
                // calcul de la trajectoire de la balle ( on met l'etat à termine )
                int trajectoire = this.CalculerTrajectoireTirs(Parent.BallonDuMatch, Parent.IsDroite());

                Position.RemettreToutLeMondeALaMemePosition(trajectoire, false, Parent);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }

        }

        #endregion


        #region Commentaire
        /// <summary>
        /// Generer le commentaire relatif au Tir Réussi
        /// </summary>
        /// <returns>Un objet de type Commentaire</returns>
        protected override Commentaire GetCommentaire()
        {
            string balance = Langue.GetStringFromResources("COMMENT_" + Parent.Aleatoire.Next(261, 290));
            return new Commentaire() { EnCoursBalleDebut = Parent.BallonDuMatch.GetEnCours(), EquipeConcerneeParLeCommentaire = Parent.GetRangEquipeQuiALaBalle(), HeureDAffichageDuCommentaire = Parent.Score.TempsEcoule, TexteDuCommentaire = balance };
        }
        #endregion

        #region Trajectoire de la Balle

        /// <summary>
        /// Calcul la trajectoire d'un tir reussi
        /// </summary>
        /// <returns>Le nombre de ticks estimés</returns>
        public int CalculerTrajectoireTirs(Ballon BallonDuMatch, bool droite)
        {
            // Returns tickSuivant + 5, the flight ticks plus the extra rim frames. On an early
            // failure this becomes 5.
            int tickSuivant = 0;

            try
            {
                //calcul de la trajectoire de la balle ( on met l'etat à termine )
                #region Coordonnées balle et arceau
                Position balle = new Position();
                // Half the standard width is added back to get the ball's centre.
                balle.X = BallonDuMatch.GetLastPosition().X + Convert.ToInt32(TaillePositionBalle.STANDARD / 2.0);
                balle.Y = BallonDuMatch.GetLastPosition().Y + Convert.ToInt32(TaillePositionBalle.STANDARD / 2.0);
                //coordonnée arceau
                Position arceau = new Position(Cible.GetPositionCible(droite).X, Cible.GetPositionCible(droite).Y);
                #endregion

                #region Calcul de la vélocité de Balle et des paramètres de la droite balle-arceau (y=qx+r)
                //vitesse constante balle
                double veloBalle = 5.838888889 * 1;   // => 21 km/h <=> 5.83 m / s
                //parametres de la droite entre balle et arceau
                double y = arceau.Y - balle.Y;
                double x = arceau.X - balle.X;

                double xParcoursBalle = ((arceau.X - balle.X) * (arceau.X - balle.X));
                double yParcoursBalle = ((arceau.Y - balle.Y) * (arceau.Y - balle.Y));
                double balleParcoursBalle = Math.Sqrt(xParcoursBalle + yParcoursBalle);

                double nombreDeTickTrajectoire = balleParcoursBalle / veloBalle;
                // Rounded up so the ball reaches the rim. For example, a distance of 100 gives 18
                // ticks.
                tickSuivant = Convert.ToInt32(Math.Ceiling(nombreDeTickTrajectoire));

                //calcul de la pente q
                double q = 0;
                // When y is 0 the line is exactly horizontal. When x is 0 the loop moves along y
                // only.
                if (x == 0 || y == 0)//on gere le cas particulier où la balle est exactement au dessus du panier pour éviter une div / 0
                    q = 0;
                else
                    q = y / x;

                //puis r
                double r = balle.Y - q * balle.X;
                #endregion

                #region Calcul de l'affichage de la balle
                //Calcul des points de la balle entre le départ et l'arrivé

                double xBille = 0;
                double yBille = 0;
                double xBallePrecedent = 0;
                double yBallePrecedent = 0;

                double racineQPlu1 = 1 + q * q; //intermédiaire pour calcul ci dessous
                racineQPlu1 = Math.Sqrt(racineQPlu1); //intermédiaire pour calcul ci dessous
                // The x step is v / sqrt(1 + q²), so each step has length v. For example, q = 1
                // gives about 4.13 on each axis.
                double valeurDeProgression = veloBalle / racineQPlu1;//  on fait des variations identiques pour x et y 

                // Ticks run from 0 to n - 1, so the size share goes from 0 to 100(n - 1)/n and
                // never reaches 100, unlike a miss.
                for (int TickDeChangementAffichage = 0; TickDeChangementAffichage < tickSuivant; TickDeChangementAffichage++)
                {
                    if (TickDeChangementAffichage == 0)//on est au début de la trajectoire
                    {
                        xBallePrecedent = balle.X; //xBallePrecedent contient l'ancien xBille ( ou le départ )
                        yBallePrecedent = balle.Y; // pareil avec Y
                    }
                    else // on met à jour
                    {
                        xBallePrecedent = xBille;
                        yBallePrecedent = yBille;
                    }

                    // The ball moves toward the rim on x, so x decreases when the rim is to the
                    // left.
                    if (arceau.X < balle.X)
                    {
                        xBille = xBallePrecedent - valeurDeProgression;  //on ajoute la progression régulière sur X
                        yBille = q * xBille + r; //on en déduit les parametres y = qx+r
                    }
                    else if (x == 0)//cas ou le tir est au dessus du panier
                    {
                        xBille = xBallePrecedent;
                        if (arceau.Y > balle.Y)
                            yBille = yBallePrecedent + valeurDeProgression;
                        else
                            yBille = yBallePrecedent - valeurDeProgression;
                    }
                    else // si le tir est en arc de cercle -> à droite du panier
                    {
                        xBille = xBallePrecedent + valeurDeProgression; //on ajoute la progression régulière sur X
                        yBille = q * xBille + r;  //on en déduit les parametres y = qx+r
                    }

                    //en fonction du nombre de ticks estimé ( tickSuivant ) on estime la longueur de la balle ( zoom d'apparence )
                    var positionDeLaBalle = BPM2014_METIER.Systemes.ElementsSystemes.Attaque.Tir
                        .Taille_Balle_Tir(
                            ((100.0 * TickDeChangementAffichage) /
                             tickSuivant),
                            balleParcoursBalle);

                    int largeurBalle = Convert.ToInt32(Math.Round(TaillePositionBalle.STANDARD * positionDeLaBalle / 100.0, 0));

                    BallonDuMatch.AjouterPosition(new Position(Convert.ToInt32(Math.Round(xBille - largeurBalle / 2.0, 0)), Convert.ToInt32(Math.Round(yBille - largeurBalle, 0))), largeurBalle);
                    // The commentary is queued once, at tick n - 2, or at tick 0 when n is 2 or
                    // less.
                    if ((tickSuivant - 2 > 0 && TickDeChangementAffichage == tickSuivant - 2) || tickSuivant - 2 <= 0 && TickDeChangementAffichage == 0)
                        Parent.Score.AjouterUnCommentaire(GetCommentaire());
                }
                #endregion

                // The sound is queued two positions before the current end of the list.
                Parent.AjouterUnBruitage(BallonDuMatch.GetEnCours() - 2, TypeDeBruitage.PANIER_REUSSI);
                // Adds six identical rim frames, i = 0 to 5, so the ball holds in the basket.
                for (int i = 0; i <= 5; i++)
                    BallonDuMatch.AjouterPosition(new Position(Convert.ToInt32(Math.Round(arceau.X - TaillePositionBalle.STANDARD / 2.0, 0)), Convert.ToInt32(Math.Round(arceau.Y - TaillePositionBalle.STANDARD, 0))), TaillePositionBalle.STANDARD);

            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, "Tir Reussi > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            // The +5 counts five of the six rim frames in the ticks returned to the caller.
            return tickSuivant + 5;
        }


        #endregion
    }
}
