using System;
using System.Reflection;
using Transverse.Helper;
using MemoireLangue;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;

namespace BPM2014_METIER.Matchs.ActionsFutures
{
    /// <summary>
    /// Sets up play after a defensive rebound: the ball travels to the rebounder, a statistic is
    /// recorded, and then the ball is passed to the libero or the libero carries it up.
    /// </summary>
    [Serializable]
    class RebondDefensif : ActionFuture
    {
        /// <summary>
        /// Le numero du joueur qui à pris le rebond defensif (de 1 à 7)
        /// </summary>
        public int JoueurQuiPrendLeRebond { get; set; }

        /// <summary>
        /// Le rang de l equipe du joueur qui à pris le rebond defensif (0 ou 1 )
        /// </summary>
        public int RangEquipeDuJoueurQuiPrendLeRebond { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RebondDefensif"/> class.
        /// </summary>
        /// <param name="_parent">Le _parent.</param>
        public RebondDefensif(MatchJoue _parent)
            : base(_parent)
        {
        }

        /// <summary>
        /// Methode qui sera surchargé pour definir les actions particulieres de mise en place de la suite du rebond defensif
        /// </summary>
        public override void MettreEnPlaceLAction()
        {
            // Positions are computed first because computing the trajectory also queues the
            // rebound commentary; the statistic comes before objectives are cleared and rebuilt.
            try
            {
                //1 gerer les positions de balle et des joueurs
                GererPositions();

                //2 Ajouter les statistiques de rebond à l'equipe et le joueur
                AjouterLesStatistiques();
                
                //3 Chercher un systeme à appliquer
                Systeme systeme_choisi = Parent.ChercherUnSystemeAAppliquer();

                //4 tout le monde remet ses objectifs à zero
                Parent.RemettreAZeroLesObjectifsDesJoueurs();

                //5 Mettre en place les objectifs spécifiques des joueurs
                if (JoueurQuiPrendLeRebond != 1)
                {
                    //5.2 Le joueur qui pose le rebond n'est pas le libero
                    string guid_passe = Guid.NewGuid().ToString();


                    //5.1 le joueur qui note le rebond attend
                    Position position_joueur_du_rebond = new Position(Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[JoueurQuiPrendLeRebond - 1].GetLastPosition());
                    Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[JoueurQuiPrendLeRebond - 1].AjouterObjectifARealiser(new ObjectifARealiser()
                        {
                            ElementDESystemeAAccomplir =
                                new AttendreAvecBallon()
                                    {
                                        UnCommentaireEstIlPossible = false,
                                        AttenteEffectueeEnMs = 0,
                                        DureeAttenteEnMs = 500,
                                        IsAttenteStricte = true
                                    },
                            EstAtteint = false,
                            PositionAAtteindre = position_joueur_du_rebond
                        }
                        );

                    //5.1.1 le joueur qui note le rebond passe à 1

                    Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[JoueurQuiPrendLeRebond - 1].AjouterObjectifARealiser(new ObjectifARealiser()
                    {
                        ElementDESystemeAAccomplir =
                            new Passe() { DestinatairePasse = 1, GuidPasse = guid_passe, VitessePasse = 1 },
                        EstAtteint = false,
                        PositionAAtteindre = position_joueur_du_rebond
                    }
                        );

                    //5.2 le libero attend
                    position_joueur_du_rebond = new Position(Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[0].GetLastPosition());
                    Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[0].AjouterObjectifARealiser(new ObjectifARealiser()
                        {
                            ElementDESystemeAAccomplir =
                                new AttendreSansBallon()
                                    {
                                        UnCommentaireEstIlPossible = false,
                                        AttenteEffectueeEnMs = 0,
                                        DureeAttenteEnMs = 2000,
                                        IsAttenteStricte = true
                                    },
                            EstAtteint = false,
                            PositionAAtteindre = position_joueur_du_rebond
                        }
                        );
                    //5.2.1 le libero prend la passe
                       Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[0].AjouterObjectifARealiser(new ObjectifARealiser()
                        {
                            ElementDESystemeAAccomplir =
                                new ReceptionPasse() { ExpediteurPasse = JoueurQuiPrendLeRebond, GuidPasse = guid_passe, VitessePasse = 1 },
                            EstAtteint = false,
                            PositionAAtteindre = position_joueur_du_rebond
                        }
                        );
                }
                else
                {   //5.3 le joueur qui prend le rebond est le libero 

                    //Joueur ayant pris le rebond
                    Position position_joueur_du_rebond = new Position(Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[0].GetLastPosition());
                    Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[0].AjouterObjectifARealiser(new ObjectifARealiser()
                        {
                            ElementDESystemeAAccomplir =
                                new AttendreAvecBallon()
                                    {
                                        UnCommentaireEstIlPossible = false,
                                        AttenteEffectueeEnMs = 0,
                                        DureeAttenteEnMs = 350,
                                        IsAttenteStricte = true
                                    },
                            EstAtteint = false,
                            PositionAAtteindre = position_joueur_du_rebond
                        }
                        );
                }

                //6 Mettre en place la monte de balle
                Parent.MettreEnPlaceLaMonteeDeBalle(systeme_choisi);

                //7 remettre le match en cours
                Parent.EtatDuMatch = MatchJoue.CONSTANTE_AUCUN_EVT;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        #region "Gere les positions"

         /// <summary>
        /// Calcule la trajectoire de la balle jusqu'au joueur qui prend le rebond.
        /// Remet les joueurs dans leurs positions pendant ce trajet
        /// </summary>
        private void GererPositions()
        {
            try
            {
                // The number of cycles the ball takes to reach the rebounder sets how long the
                // players are held in place.
                int nb_cycles = CalculerTrajectoireRebond(Parent.BallonDuMatch, Parent.IsDroite());
                RemettreJoueursALaMemePosition(nb_cycles);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
        #endregion

        #region "Commentaires"

        /// <summary>
        /// Defaults the get commentaire.
        /// </summary>
        /// <returns>Commentaire suite de rebond</returns>
        protected override Commentaire GetCommentaire()
        {
            // Picks a random comment key from COMMENT_101 to COMMENT_120, since the upper bound of
            // Next is exclusive, and replaces # with the rebounder's name.
            string texte_commentaire =
                            Langue.GetStringFromResources("COMMENT_" + Parent.Aleatoire.Next(101, 121)).Replace("#", Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[JoueurQuiPrendLeRebond - 1].ObjetJoueur.EtatCivil.Joueur_nom);

            Commentaire com = new Commentaire()
            {
                EnCoursBalleDebut = Parent.BallonDuMatch.GetEnCours(),
                EquipeConcerneeParLeCommentaire = Parent.GetRangEquipeQuiALaBalle(),
                HeureDAffichageDuCommentaire = (int)Parent.Score.TempsEcoule,
                TexteDuCommentaire = texte_commentaire
            };

            return com;
        }
        #endregion

        #region "Modification des objets pour recréer la suite du rebond defensif"

        /// <summary>
        /// Remet les joueurs dans les mêmes positions pendant le nombre de cycles donné
        /// </summary>
        /// <param name="nb_cycles">Le nb_cycles.</param>
        private void RemettreJoueursALaMemePosition(int nb_cycles)
        {
            try
            {
                Position.RemettreToutLeMondeALaMemePosition(nb_cycles, false, Parent);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
        #endregion

        /// <summary>
        /// Calcule la trajectoire du rebond et modifie les positions du ballon dans la classe BallonDuMatch
        /// </summary>
        /// <param name="droite">if set to <c>true</c> [droite].</param>
        /// <returns>Retourne le nombre de cycles de déplacement de la balle</returns>
        public int CalculerTrajectoireRebond(Ballon BallonDuMatch, bool droite)
        {
            // Stays 0 if an exception occurs before it is set, so the players are then held for
            // zero cycles.
            int nb_cycles = 0;
            try
            {
                //1 Position de départ de la balle
                Position position_debut = new Position()
                {
                    X = BallonDuMatch.GetLastPosition().X + Convert.ToInt32(6),
                    Y = BallonDuMatch.GetLastPosition().Y + Convert.ToInt32(6)
                };

                //2 Construction de la trajectoire
                Position position_balle = new Position(Ballon.GetPositionBalleFromJoueur(Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[JoueurQuiPrendLeRebond - 1].GetLastPosition(), droite));
                position_balle.X += Convert.ToInt32(6);
                position_balle.Y += Convert.ToInt32(6);
                // The ball moves this distance per cycle; for example, a distance of 58.4 gives
                // 10.002 steps, and the ceiling makes that 11 cycles.
                double vitesse = 5.838888889;
                double diff_hauteur = position_balle.Y - position_debut.Y; // b
                double diff_longueur = position_balle.X - position_debut.X; // a
                double diff_longueur_carre = (double)(position_balle.X - position_debut.X) * (position_balle.X - position_debut.X);
                double diff_hauteur_carre = (double)(position_balle.Y - position_debut.Y) * (position_balle.Y - position_debut.Y);
                double diff_distance = Math.Sqrt(diff_longueur_carre + diff_hauteur_carre);
                double nb_pas = diff_distance / vitesse;
                nb_cycles = Convert.ToInt32(Math.Ceiling(nb_pas));
                double coef_directeur = 0;
                // A vertical path, with no change in X, has no usable slope; it is handled below
                // by moving along Y only.
                if (diff_longueur == 0)
                {
                    coef_directeur = 0;
                }
                else if (diff_hauteur == 0)
                {
                    // A horizontal path uses slope 0, so the step along X is the full speed.
                    coef_directeur = 0;
                }
                else
                {
                    coef_directeur = diff_hauteur / diff_longueur;
                }
                // Intercept of the line Y = slope * X + b through the starting point.
                double strRBx = position_debut.Y - coef_directeur * position_debut.X; // on calcule rBx "b"
                double lastX = 0; // pour connaitre la derniere position apres chaque mouvement
                double lastY = 0; // pour connaitre la derniere position apres chaque mouvement
                double newX = 0;
                double newY = 0;
                double diff_alpha = (double)(1 + (coef_directeur * coef_directeur));
                diff_alpha = Math.Sqrt(diff_alpha);
                // The X step that gives a move of one speed along the line: speed / sqrt(1 +
                // slope²). With slope 1 that is about 4.13.
                diff_alpha = vitesse / diff_alpha;
                for (int int_cpt = 1; int_cpt <= nb_cycles; int_cpt++)
                {
                    if (int_cpt == 1)
                    {
                        lastX = position_debut.X;
                        lastY = position_debut.Y;
                    }
                    else
                    {
                        lastX = newX;
                        lastY = newY;
                    }
                    // The direction along X decides whether the X step is subtracted or added; Y
                    // is always taken back from the line equation.
                    if (position_balle.X < position_debut.X)
                    {
                        newX = lastX - diff_alpha; // On recupère le nouveau newX en enlevant la vitesse
                        newY = coef_directeur * newX + strRBx; // on calcule newY avec Y=rA*X+rB
                    }
                    else if (diff_longueur == 0)
                    {
                        newX = lastX;

                        if (position_balle.Y > position_debut.Y)
                            newY = lastY + diff_alpha;
                        else
                            newY = lastY - diff_alpha;
                    }
                    else
                    {
                        newX = lastX + diff_alpha; // On recupère le nouveau newX en ajoutant la vitesse
                        newY = coef_directeur * newX + strRBx; // on calcule newY avec Y=rA*X+rB
                    }
                   
                    // The drawn ball size is 12 scaled by a percentage that depends on progress
                    // (cycle / cycles × 100) and on the total distance; the stored position is
                    // shifted left by half the size and up by the full size.
                    int taille = Convert.ToInt32(Math.Round(12.0 * Tir.Taille_Balle_Rebond(100.0 * int_cpt / nb_cycles, diff_distance) / 100.0, 0));
                    BallonDuMatch.AjouterPosition(new Position(Convert.ToInt32(Math.Round(newX - (taille / 2.0), 0)), Convert.ToInt32(Math.Round(newY - taille, 0))), taille);

                    //On ajoute un commentaire
                    if ((2 < nb_cycles && int_cpt == nb_cycles - 2 )
                        || (2>= nb_cycles && int_cpt == 0))
                    {
                        Parent.Score.AjouterUnCommentaire(GetCommentaire());
                    }
                }
                // Final position exactly on the rebounder at the full size of 12, so the ball ends
                // on the player even when the stepped path stops short of it or overshoots it.
                BallonDuMatch.AjouterPosition(new Position(Convert.ToInt32(Math.Round(position_balle.X - 6.0, 0)), Convert.ToInt32(Math.Round(position_balle.Y - 12.0, 0))), 12);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return nb_cycles;
        }

        /// <summary>
        /// Ajoutes the statistiques.
        /// </summary>
        private void AjouterLesStatistiques()
        {
            try
            {
                Statistiques stat_add = new Statistiques()
                {
                    RebondDef = 1
                };
                // The rank passed is zero based (player number minus one); the final true argument
                // is part of the call contract of AjouterStatistiques.
                Parent.AjouterStatistiques(stat_add, RangEquipeDuJoueurQuiPrendLeRebond, Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].RechercherIdJoueurAPartirDuRang(JoueurQuiPrendLeRebond - 1), true);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
    }
}
