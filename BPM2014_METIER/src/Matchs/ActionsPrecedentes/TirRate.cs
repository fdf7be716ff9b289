using BPM2014_METIER.Matchs.ActionsFutures;
using BPM2014_METIER.Matchs.Joue;
using static BPM2014_METIER.Matchs.Joue.Bruitage;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using MemoireLangue;
using System;
using System.Windows;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.ActionsPrecedentes
{
    /// <summary>
    /// Classe representant le faite de rater un tir, calcul la trajectoire de la balle en utilisant la methode CalculerTrajectoireTirs
    /// </summary>
    [Serializable]
    public class TirRate : ActionTerminee
    {
        #region Constructor

        /// <summary>
        /// Only passes the finished flag and the match to ActionTerminee.
        /// </summary>
        public TirRate(bool isTermine, MatchJoue _parent)
            : base(isTermine, _parent)
        {

        }
        #endregion

        #region Methodes

        /// <summary>
        /// The 24-second clock restarts on every miss, before the rebound is known. Both the
        /// offensive and the defensive outcome keep this reset.
        /// </summary>
        public override ActionsFutures.ActionFuture FaireFinAction()
        {
            Monitoring.Info("", "début tirRate");
            ActionFuture suiteTemp = null;
            try
            {
                GererPositions();

                // This follows GererPositions, which adds the flight frames and the miss
                // commentary first.
                Parent.Score.ResetTempsRestant24Secondes();
                suiteTemp = FaireLeRebond();

            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            Monitoring.Info("", "fin TirRate");
            return suiteTemp;
        }

        private ActionFuture FaireLeRebond()
        {
            ActionFuture suiteTemp = null;
            try
            {
                // Determiner le joueur qui prend le rebond
                int idJoueurQuiPrendLeRebon = RechercherLeJoueurQuiPrendLeRebond();
                #region Déterminer l'équipe à partir du joueur
                // Team 0 is the default and only team 1 is scanned. An unknown id, including the 0
                // returned on failure, is treated as team 0.
                int equipeQuiAttrapeLaBalle = 0;
                for (int i = 0; i < 5 && equipeQuiAttrapeLaBalle == 0; i++)
                    if (Parent.Equipes[1].Joueurs[i].ObjetJoueur.EtatCivil.IdJoueur == idJoueurQuiPrendLeRebon)
                        equipeQuiAttrapeLaBalle = 1;
                #endregion

                #region EnDefensif
                // On a defensive rebound possession flips. The clock was already reset in
                // FaireFinAction.
                if (Parent.GetRangEquipeQuiALaBalle() != equipeQuiAttrapeLaBalle)
                {
                    var suite = new RebondDefensif(Parent);
                    // The +1 turns the 0-based rank into the 1-based rank used by the follow-up
                    // action.
                    suite.JoueurQuiPrendLeRebond = Parent.Equipes[equipeQuiAttrapeLaBalle].RechercherRangJoueurAPartirDeLId(idJoueurQuiPrendLeRebon) + 1;
                    suite.RangEquipeDuJoueurQuiPrendLeRebond = equipeQuiAttrapeLaBalle;
                    suiteTemp = suite;
                    Parent.Score.InverserPossession();

                }
                #endregion

                #region EnOffensif
                else
                {
                    var suite = new RebondOffensif(Parent);
                    suite.JoueurQuiPrendLeRebond = Parent.Equipes[equipeQuiAttrapeLaBalle].RechercherRangJoueurAPartirDeLId(idJoueurQuiPrendLeRebon) + 1;
                    suite.RangEquipeDuJoueurQuiPrendLeRebond = equipeQuiAttrapeLaBalle;
                    suiteTemp = suite;

                }
                #endregion
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return suiteTemp;
        }

        /// <summary>
        /// Retourne le Id du joueur Qui Attrape le Rebond
        /// </summary>
        /// <returns></returns>
        private int RechercherLeJoueurQuiPrendLeRebond()
        {
            // Stays 0 if anything below throws.
            int retour = 0;
            try
            {
                // retourne la position de l'arceau
                Position arceau = Cible.GetPositionCible(Parent.IsDroite());

                int rangJoueur = 0;
                // tableau de note des joueurs
                double[] noteDesJoueurs = new double[10];

                #region Calcul de la note des joueurs de l'équipe qui possede le Ballon
                int equipeQuiALaBalle = Parent.GetRangEquipeQuiALaBalle();
                int equipeAutre = Match.GetEquipeAutre(equipeQuiALaBalle);

                // Slots 0-4 are the defending team and slots 5-9 the team that shot, at rank slot
                // - 5.
                for (; rangJoueur <= 9; rangJoueur++)
                {
                    // si on est sur l'equipe adverse
                    int rebond = 0;
                    int placement = 0;
                    int taille = 0;
                    int detente = 0;
                    int motivation = 0;
                    double bonus = 1;
                    Position position_du_joueur = null;
                    try
                    {
                        if (rangJoueur <= 4)
                        {
                            rebond = Parent.Equipes[equipeAutre].Joueurs[rangJoueur].ObjetJoueur.Attributs.RebondDefMatch;
                            placement = Parent.Equipes[equipeAutre].Joueurs[rangJoueur].ObjetJoueur.Attributs.PlacementMatch;
                            taille = Parent.Equipes[equipeAutre].Joueurs[rangJoueur].ObjetJoueur.EtatCivil.Taille;
                            detente = Parent.Equipes[equipeAutre].Joueurs[rangJoueur].ObjetJoueur.Attributs.DetenteMatch;
                            motivation = Parent.Equipes[equipeAutre].Joueurs[rangJoueur].ObjetJoueur.Attributs.MotivationMatch;
                            position_du_joueur = Parent.Equipes[equipeAutre].Joueurs[rangJoueur].GetLastPosition();
                        }
                        // si on est dans l'équipe qui lance le rebond
                        else
                        {
                            // pour ne pas etre bloqué par += 5;
                            int joueurQuiATire = rangJoueur - 5;
                            rebond = Parent.Equipes[equipeQuiALaBalle].Joueurs[joueurQuiATire].ObjetJoueur.Attributs.RebondOffMatch;
                            placement = Parent.Equipes[equipeQuiALaBalle].Joueurs[joueurQuiATire].ObjetJoueur.Attributs.PlacementMatch;
                            taille = Parent.Equipes[equipeQuiALaBalle].Joueurs[joueurQuiATire].ObjetJoueur.EtatCivil.Taille;
                            detente = Parent.Equipes[equipeQuiALaBalle].Joueurs[joueurQuiATire].ObjetJoueur.Attributs.DetenteMatch;
                            motivation = Parent.Equipes[equipeQuiALaBalle].Joueurs[joueurQuiATire].ObjetJoueur.Attributs.MotivationMatch;
                            position_du_joueur = Parent.Equipes[equipeQuiALaBalle].Joueurs[joueurQuiATire].GetLastPosition();
                            bonus = 0.96;
                        }

                    }

                    catch // si il n'est pas la on met de fausses valeurs
                    {
                        rebond = 9;
                        placement = 9;
                        taille = 195;
                        detente = 10;
                        motivation = 11;
                        bonus = 0.90;
                    }
                    try
                    {
                        // Unlike the block, no player is excluded here. The distance term is 10000
                        // / d / 1.5, so closeness counts twice as much. For example, d = 100 gives
                        // about 66.7, and d = 0 gives +infinity.
                        double distance = Position.RetourneDistanceEntreDeuxPositions(arceau, position_du_joueur);
                        distance = distance / 10000;
                        distance = 1 / distance;
                        distance /= 1.5;
                        //le bonus est ajouté pour l'equipe en attaque
                        noteDesJoueurs[rangJoueur] = distance
                            + bonus * ((rebond * 7 + placement * 2) + (taille * 4)
                            + (detente * 3) + (motivation * 2)
                            + Parent.Aleatoire.Next(0, 80) + Parent.Aleatoire.Next(0, 90) * 2)
                            + Parent.Aleatoire.Next(10, 90) * 2 + Parent.Aleatoire.Next(20, 50) + Parent.Aleatoire.Next(10, 60);
                    }
                    catch (Exception ex)
                    {
                        Monitoring.Exception("Erreur dorebond azzz:", ex);
                    }
                }
                #endregion
                // The strict > means ties go to the lowest slot, and all-zero notes give slot 0.
                int rangDuJoueurQuiAttrape = ChercherLaMeilleureNotePourLeRebond(noteDesJoueurs);
                if (rangDuJoueurQuiAttrape < 5)
                    retour = Parent.Equipes[equipeAutre].Joueurs[rangDuJoueurQuiAttrape].ObjetJoueur.EtatCivil.IdJoueur;
                else
                    retour = Parent.Equipes[equipeQuiALaBalle].Joueurs[rangDuJoueurQuiAttrape - 5].ObjetJoueur.EtatCivil.IdJoueur; ;


            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return retour;
        }


        /// <summary>
        /// Retourne le rang du joueur qui a la meilleure note
        /// </summary>
        private int ChercherLaMeilleureNotePourLeRebond(double[] tab)
        {
            try
            {
                int rangDuCurseur = 0;
                // noteMax starts at 0, so a slot must score above 0 to be chosen.
                int gagnant = 0;
                double noteMax = 0;
                // on parcours la tableau
                for (; rangDuCurseur < tab.Length; rangDuCurseur++)
                    //si l'element est plus grand que le nombre max
                    if (tab[rangDuCurseur] > noteMax)
                    {
                        // l'element devient le nombre le plus grand , le jouer qui a cette note evidemment augmente aussi
                        gagnant = rangDuCurseur;
                        noteMax = tab[rangDuCurseur];
                    }
                //on retourne le rang du joueur avec la meilleure note
                return gagnant;
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme dans GrandRebond", ex);
                // On failure this returns slot 1.
                return 1;
            }

        }




        /// <summary>
        /// Calcule la trajectoire de la balle, replace les joueurs et ajoute les statistiques
        /// </summary>
        private void GererPositions()
        {
            try
            {
                // calcul de la trajectoire de la balle ( on met l'etat à termine )
                int trajectoire = this.CalculerTrajectoireTirs(Parent.BallonDuMatch, Parent.IsDroite());
                Position.RemettreToutLeMondeALaMemePosition(trajectoire, false, Parent);
                // rajout des stats
                this.AjouterLesStatistiques();
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }

        }
        #endregion

        #region Commentaire
        /// <summary>
        /// Generer le commentaire relatif au Tir Raté
        /// </summary>
        /// <returns>Un objet de type Commentaire</returns>
        protected override Commentaire GetCommentaire()
        {
            // Picks comment key 321-350; the upper bound is excluded.
            string tirRate = Langue.GetStringFromResources("COMMENT_" + Parent.Aleatoire.Next(321, 351));
            return new Commentaire() { EnCoursBalleDebut = Parent.BallonDuMatch.GetEnCours(), EquipeConcerneeParLeCommentaire = Parent.GetRangEquipeQuiALaBalle(), HeureDAffichageDuCommentaire = Parent.Score.TempsEcoule, TexteDuCommentaire = tirRate };
        }
        #endregion

        #region Trajectoire de la Balle

        /// <summary>
        /// Calcul la trajectoire suite à un tir raté
        /// </summary>
        /// <returns>Le nombre de ticks estimés </returns>
        public int CalculerTrajectoireTirs(Ballon BallonDuMatch, bool droite)
        {
            // Adds one ball position per tick along the straight line from the ball to the rim,
            // then one final frame on the rim. Returns the number of flight ticks, or 0 if it
            // throws before they are known.
            int tickSuivant = 0;

            try
            {
                #region Coordonnées balle et arceau
                var balle = new Position();
                // The stored position is offset from the ball's centre, so half the standard width
                // is added back before measuring.
                balle.X = BallonDuMatch.GetLastPosition().X + Convert.ToInt32(TaillePositionBalle.STANDARD / 2.0);
                balle.Y = BallonDuMatch.GetLastPosition().Y + Convert.ToInt32(TaillePositionBalle.STANDARD / 2.0);
                var arceau = new Position();
                arceau.X = Cible.GetPositionCible(droite).X;
                arceau.Y = Cible.GetPositionCible(droite).Y;
                #endregion

                #region Calcul de la vélocité de Balle et des paramètres de la droite balle-arceau (y=qx+r)
                //vitesse constante balle
                double veloBalle = 5.838888889 * 1; // => 21 km/h <=> 5.83 m / s

                double y = arceau.Y - balle.Y;
                double x = arceau.X - balle.X;

                double xParcoursBalle = ((arceau.X - balle.X) * (arceau.X - balle.X));
                double yParcoursBalle = ((arceau.Y - balle.Y) * (arceau.Y - balle.Y));
                double balleParcoursBalle = Math.Sqrt(xParcoursBalle + yParcoursBalle);

                double nombreDeTickTrajectoire = balleParcoursBalle / veloBalle;
                // Rounded up so the last step reaches or passes the rim. For example, a distance
                // of 100 gives 100 / 5.839 = 17.13, which rounds up to 18 ticks.
                tickSuivant = Convert.ToInt32(Math.Ceiling(nombreDeTickTrajectoire));

                double q = 0;
                //on gere le cas particulier où la balle est exactement au dessus du panier pour éviter une div / 0
                if (x == 0 || y == 0)
                    q = 0;

                else
                    q = y / x;

                // This is the intercept in y = qx + r, through the ball's starting point.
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
                // Each x step is v / sqrt(1 + q²), so each step along the line has length v. For
                // example, q = 1 gives dx = dy ≈ 4.13 and a step of 5.84.
                double valeurDeProgression = veloBalle / racineQPlu1;//  on fait des variations identiques pour x et y 

                // Ticks run from 1 to tickSuivant. With 0 ticks, only the rim frame below is
                // added.
                for (int TickChangementAffichage = 1; TickChangementAffichage <= tickSuivant; TickChangementAffichage++)
                {
                    if (TickChangementAffichage == 1)//on est au début de la trajectoire
                    {
                        xBallePrecedent = balle.X; //xBallePrecedent contient l'ancien xBille ( ou le départ )
                        yBallePrecedent = balle.Y; // pareil avec Y
                    }
                    else // on met à jour
                    {
                        xBallePrecedent = xBille;
                        yBallePrecedent = yBille;
                    }
                    // The x direction follows the side of the rim. When the ball is right of the
                    // rim, x decreases.
                    if (arceau.X < balle.X)
                    {
                        xBille = xBallePrecedent - valeurDeProgression; //on ajoute la progression régulière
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
                        xBille = xBallePrecedent + valeurDeProgression;
                        yBille = q * xBille + r;
                    }

                    //en fonction du nombre de ticks estimé ( tickSuivant ) on estime la longueur de la balle ( zoom d'apparence )
                    var positionDeLaBalle = BPM2014_METIER.Systemes.ElementsSystemes.Attaque.Tir
                        .Taille_Balle_Tir((100.0 * TickChangementAffichage) / tickSuivant, balleParcoursBalle);

                    int largeurBalle = Convert.ToInt32(Math.Round((TaillePositionBalle.STANDARD * positionDeLaBalle) / 100.0, 0));

                    // The position is stored as the ball's corner: x minus half the width, y minus
                    // the full width.
                    BallonDuMatch.AjouterPosition(new Position(Convert.ToInt32(Math.Round(xBille - (largeurBalle / 2.0), 0)), Convert.ToInt32(Math.Round(yBille - largeurBalle, 0))), largeurBalle);
                    // The commentary is queued once, at tick n - 2, or at tick 1 when n is 2 or
                    // less. When n is 0 nothing is queued.
                    if ((tickSuivant - 2 > 0 && TickChangementAffichage == tickSuivant - 2) || tickSuivant - 2 <= 0 && TickChangementAffichage == 1)
                        Parent.Score.AjouterUnCommentaire(GetCommentaire());
                }
                #endregion

                // The sound lands two positions before the end. The final frame is then placed on
                // the rim at the standard size.
                Parent.AjouterUnBruitage(BallonDuMatch.GetEnCours() - 2, TypeDeBruitage.PANIER_RATE);
                BallonDuMatch.AjouterPosition(new Position(Convert.ToInt32(Math.Round(arceau.X - TaillePositionBalle.STANDARD / 2.0, 0)), Convert.ToInt32(Math.Round(arceau.Y - TaillePositionBalle.STANDARD, 0))), TaillePositionBalle.STANDARD);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return tickSuivant;
        }


        #endregion








    }
}
