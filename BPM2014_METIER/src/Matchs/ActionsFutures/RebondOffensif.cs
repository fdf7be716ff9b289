/*
 * Handles an offensive rebound in a played match: the ball is animated from where it lies to the
 * player who takes the rebound, everyone else is held in place for the same number of cycles, the
 * rebound is counted, and new objectives are queued before the ball is brought up court.
 * MettreEnPlaceLAction drives the sequence, and GererPositions feeds the cycle count returned by
 * CalculerTrajectoireRebond into RemettreJoueursALaMemePosition. The trajectory loop also posts
 * the text built by GetCommentaire. Each helper catches and reports its own exceptions, so a
 * failure inside one does not stop MettreEnPlaceLAction.
 */
using System;
using BPM2014_METIER.Matchs.Joue;

namespace BPM2014_METIER.Matchs.ActionsFutures
{
    [Serializable]
    public class RebondOffensif : ActionFuture
    {
        /// <summary>
        /// Rank of the rebounder inside its team, counted from 1; every use subtracts 1 to index
        /// Joueurs, and the value 1 selects the player at index 0 and takes the else branch of
        /// MettreEnPlaceLAction.
        /// </summary>
        public int JoueurQuiPrendLeRebond { get; set; }
        /// <summary>
        /// Index into Parent.Equipes of the team whose player takes the rebond; it also selects the
        /// team credited in the statistics.
        /// </summary>
        public int RangEquipeDuJoueurQuiPrendLeRebond { get; set; }

        public RebondOffensif(MatchJoue _parent)
            : base(_parent)
        {

        }

        /// <summary>
        /// The ball trajectory is built first because its cycle count sets how long the players are
        /// held. The system to apply is looked up before the players' objectives are cleared and is
        /// handed to MettreEnPlaceLaMonteeDeBalle only after the new objectives are added.
        /// </summary>
        public override void MettreEnPlaceLAction()
        {
            // An exception from any call made directly in this block skips every later step,
            // including the reset of EtatDuMatch.
            try
            {
                GererPositions();

                AjouterLesStatistiques();

                var systemeAGarder = Parent.ChercherUnSystemeAAppliquer();

                Parent.RemettreAZeroLesObjectifsDesJoueurs();

                // When the rebounder is not rank 1, it waits 500 ms with the ball and then passes
                // to rank 1. The rank-1 player waits 2000 ms without the ball and then receives
                // that pass.
                if (JoueurQuiPrendLeRebond != 1)
                {
                    // One identifier is shared by the Passe and the ReceptionPasse below so the
                    // two objectives refer to the same pass.
                    var guid = Guid.NewGuid().ToString();
                    #region joueur qui prend le rebond

                    // A new Position is built from the player's last position, so the objectives
                    // keep the rebounder where it already stands.
                    var position = new Systemes.ElementsSystemes.Position(Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[JoueurQuiPrendLeRebond - 1].GetLastPosition());

                    var joueur = Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[JoueurQuiPrendLeRebond - 1];
                    joueur.AjouterObjectifARealiser(new Systemes.ElementsSystemes.ObjectifARealiser()
                    {
                        EstAtteint = false,
                        PositionAAtteindre = position,
                        ElementDESystemeAAccomplir = new Systemes.ElementsSystemes.Attaque.AttendreAvecBallon()
                        {
                            AttenteEffectueeEnMs = 0,
                            DureeAttenteEnMs = 500,
                            IsAttenteStricte = true,
                            UnCommentaireEstIlPossible = false,
                        }
                    });


                    // Same player as above; this pass objective is added after the 500 ms wait
                    // objective.
                    joueur = Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[JoueurQuiPrendLeRebond - 1];
                    joueur.AjouterObjectifARealiser(new Systemes.ElementsSystemes.ObjectifARealiser()
                    {
                        EstAtteint = false,
                        PositionAAtteindre = position,
                        ElementDESystemeAAccomplir = new Systemes.ElementsSystemes.Attaque.Passe()
                        {
                            DestinatairePasse = 1,
                            GuidPasse = guid,
                            VitessePasse = 1
                        }
                    }
                   );

                    // The receiver is the player at index 0, kept at its current position for both
                    // of its objectives.
                    position = new Systemes.ElementsSystemes.Position(Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[0].GetLastPosition());
                    joueur = Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[0];
                    joueur.AjouterObjectifARealiser(new Systemes.ElementsSystemes.ObjectifARealiser()
                    {
                        EstAtteint = false,
                        PositionAAtteindre = position,
                        ElementDESystemeAAccomplir = new Systemes.ElementsSystemes.Attaque.AttendreSansBallon()
                        {
                            AttenteEffectueeEnMs = 0,
                            DureeAttenteEnMs = 2000,
                            IsAttenteStricte = true,
                            UnCommentaireEstIlPossible = false,
                        }
                    }
                    );

                    joueur = Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[0];
                    // ExpediteurPasse uses the same 1-based rank as DestinatairePasse = 1 in the
                    // pass above.
                    joueur.AjouterObjectifARealiser(new Systemes.ElementsSystemes.ObjectifARealiser()
                    {
                        EstAtteint = false,
                        PositionAAtteindre = position,
                        ElementDESystemeAAccomplir = new Systemes.ElementsSystemes.Attaque.ReceptionPasse()
                        {
                            ExpediteurPasse = JoueurQuiPrendLeRebond,
                            GuidPasse = guid,
                            VitessePasse = 1
                        }
                    }
                    );
                    #endregion
                }
                else
                {
                    #region gardien qui a perdu le tir
                    // Here the player at index 0 took the rebond itself, so it only waits 350 ms
                    // with the ball and no pass is queued.
                    var position = new Systemes.ElementsSystemes.Position(Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[0].GetLastPosition());
                    var joueur = Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[0];
                    joueur.AjouterObjectifARealiser(new Systemes.ElementsSystemes.ObjectifARealiser()
                    {
                        EstAtteint = false,
                        PositionAAtteindre = position,
                        ElementDESystemeAAccomplir = new Systemes.ElementsSystemes.Attaque.AttendreAvecBallon()
                        {
                            AttenteEffectueeEnMs = 0,
                            DureeAttenteEnMs = 350,
                            IsAttenteStricte = true,
                            UnCommentaireEstIlPossible = false,
                        }
                    }
                    );
                    #endregion
                }

                Parent.MettreEnPlaceLaMonteeDeBalle(systemeAGarder);

                // State reset is the last step and is reached only if nothing above threw.
                Parent.EtatDuMatch = 0;
            }
            catch (Exception exc)
            {
                Transverse.Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        private void GererPositions()
        {
            try
            {
                // The returned count is 0 if the trajectory calculation failed before computing
                // it.
                var cycles = CalculerTrajectoireRebond(Parent.BallonDuMatch, Parent.IsDroite());
                
                RemettreJoueursALaMemePosition(cycles);
            }
            catch (Exception exc)
            {
                Transverse.Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        protected override Commentaire GetCommentaire()
        {
            // Random.Next excludes its upper bound, so the resource key runs from COMMENT_121 to
            // COMMENT_140. Every "#" in the text is replaced by the rebounder's nom.
            string leCommentaire = MemoireLangue.Langue.GetStringFromResources("COMMENT_" + Parent.Aleatoire.Next(121, 141)).Replace("#", Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[JoueurQuiPrendLeRebond - 1].ObjetJoueur.EtatCivil.Joueur_nom);

            return new Commentaire()
            {
                EnCoursBalleDebut = Parent.BallonDuMatch.GetEnCours(),
                EquipeConcerneeParLeCommentaire = Parent.GetRangEquipeQuiALaBalle(),
                HeureDAffichageDuCommentaire = Parent.Score.TempsEcoule,
                TexteDuCommentaire = leCommentaire
            };
        }

        void RemettreJoueursALaMemePosition(int nb_cycles)
        {
            try
            {
                // Holds every player at the same position for nb_cycles cycles so they stay still
                // while the ball travels.
                Systemes.ElementsSystemes.Position.RemettreToutLeMondeALaMemePosition(nb_cycles, false, Parent);
            }
            catch (Exception exc)
            {
                Transverse.Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Adds one ball position per cycle along the straight line from the ball to the rebounder,
        /// then a final position at the arrival. It returns the number of cycles, or 0 if an
        /// exception occurs before they are computed.
        /// </summary>
        public int CalculerTrajectoireRebond(Ballon BallonDuMatch, bool droite)
        {
            int cycles = 0;
            try
            {

                /// Calcule la trajectoire de la balle pour aller vers la joueur qui va prendre le rebond
                /// Pour avoir la trajectoire, on prend la droite directe pour aller de l'endroit où est le ballon
                /// vers là où est le joueur

                /// Le point de départ = position du ballon
                Systemes.ElementsSystemes.Position depart = new Systemes.ElementsSystemes.Position()
                {
                    X = BallonDuMatch.GetLastPosition().X + Convert.ToInt32(6),
                    Y = BallonDuMatch.GetLastPosition().Y + Convert.ToInt32(6)
                };

                // The arrival comes from GetPositionBalleFromJoueur applied to the rebounder's
                // last position, and it gets the same +6 offset as the departure so both points
                // share one reference.
                var arrivee = new Systemes.ElementsSystemes.Position(Matchs.Ballon.GetPositionBalleFromJoueur(Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].Joueurs[JoueurQuiPrendLeRebond - 1].GetLastPosition(), droite));
                arrivee.X += Convert.ToInt32(6);
                arrivee.Y += Convert.ToInt32(6);

                // Distance covered per cycle. For example, a length of 58.39 gives ceil(10.0) = 10
                // cycles. A length of 0 gives 0 cycles, so the loop is skipped and only the final
                // position is added.
                double vitesseBalleMarche = 5.838888889;

                /// = yarrivée – ydepart  (distance en Y)
                double deltaY = arrivee.Y - depart.Y;

                /// = xarrivée – xdepart  (distance en X)
                double deltaX = arrivee.X - depart.X;

                /// = (xarrivée – xdepart)²
                double deltaXeleve = (double)(arrivee.X - depart.X) * (arrivee.X - depart.X);

                /// = (yarrivée – ydepart)²
                double deltaYeleve = (double)(arrivee.Y - depart.Y) * (arrivee.Y - depart.Y);

                /// = racine de deltaXeleve + deltaYeleve
                double LongueurTrajectoirePythagore = Math.Sqrt(deltaXeleve + deltaYeleve);

                /// = LongueurTrajectoirePythagore / vitesseBalleMarche
                double dureeMouvementEnMs = LongueurTrajectoirePythagore / vitesseBalleMarche;

                /// Voir où on en est par rapport au cylcles et aux repères passés
                cycles = Convert.ToInt32(Math.Ceiling(dureeMouvementEnMs));


                /// Pente de la droite entre le départ et l'arrivée
                double taux = 0;
                // A vertical or horizontal line gets slope 0. The vertical case is handled
                // separately in the loop through deltaX == 0.
                if (deltaX == 0 || deltaY == 0)
                {
                    taux = 0;
                }
                else
                {
                    taux = deltaY / deltaX;
                }

                // Intercept b of the line y = taux * x + b through the departure point.
                double hauteurInitiale = depart.Y - taux * depart.X;

                /// Ces variables serviront à calculer le prochain point sur la trajectoire de la pente
                double nouveauXx0 = 0;
                double nouveauYx0 = 0;
                double prochainX = 0;
                double prochainY = 0;

                // The X step is speed / sqrt(1 + taux²), so each step along the line covers about
                // vitesseBalleMarche units. For example, with taux = 1 the X step is 5.8389 /
                // 1.4142 ≈ 4.129. With taux = 0 the step equals the speed.
                double distancePourX = 1 + taux * taux;
                distancePourX = Math.Sqrt(distancePourX);
                distancePourX = vitesseBalleMarche / distancePourX;

                int taille = 12;


                // Parcours pour tous les ticks de temps
                for (int x = 1; x <= cycles; x++)
                {
                    /// Si c'est le premier point de la trajectoire, on a besoin du point d'origine pour faire les calculs
                    if (x == 1)
                    {
                        // On the first cycle the calculation starts from the departure, so the
                        // first point added is already one step along the line.
                        prochainX = depart.X;
                        prochainY = depart.Y;
                    }
                    else /// Pour tous les autres points de la trajectoire
                    {
                        /// Calcul à partir du point déja déterminé
                        prochainX = nouveauXx0;
                        prochainY = nouveauYx0;
                    }

                    // Calcul de l'incrémentation a des points de la droite en mouvement horizontal,
                    // Ainsi pour le premier point déjà défini, on fait un petit ajustement pour 
                    // déterminer le deuxième point précisément
                    if (arrivee.X < depart.X)
                    {
                        // Moving left, X decreases by one step and Y is recomputed from the line
                        // equation. For a horizontal move, taux is 0 and hauteurInitiale equals
                        // depart.Y, so Y stays constant.
                        nouveauXx0 = prochainX - distancePourX;
                        nouveauYx0 = taux * nouveauXx0 + hauteurInitiale;
                    }
                    else
                    {
                        // Here deltaX == 0 means a vertical move. X is kept fixed, and Y moves by
                        // distancePourX, which equals the full speed because taux is 0.
                        if (deltaX == 0)
                        {
                            nouveauXx0 = prochainX;
                            if (arrivee.Y > depart.Y)
                            {
                                nouveauYx0 = prochainY + distancePourX;
                            }
                            else
                            {
                                nouveauYx0 = prochainY - distancePourX;
                            }

                        }
                        else
                        {
                            nouveauXx0 = prochainX + distancePourX;
                            nouveauYx0 = taux * nouveauXx0 + hauteurInitiale;
                        }
                    }

                    // Ball size in pixels comes from Taille_Balle_Rebond, given the percentage of
                    // progress and the path length, scaled by taille / 100 and rounded. For
                    // example, cycle 5 of 10 passes 50.
                    int pos_balle = Convert.ToInt32(Math.Round(taille * Systemes.ElementsSystemes.Attaque.Tir.Taille_Balle_Rebond(100d * x / cycles, LongueurTrajectoirePythagore) / 100d, 0));

                    // The drawn position is shifted left by half the size and up by the full size,
                    // the same anchoring the final position uses with taille.
                    BallonDuMatch.AjouterPosition(new Systemes.ElementsSystemes.Position(Convert.ToInt32(Math.Round((nouveauXx0 - (pos_balle / 2d)), 0)), Convert.ToInt32(Math.Round((nouveauYx0 - pos_balle), 0))), pos_balle);

                    // The commentary is posted once: on cycle cycles - 2 when there are more than
                    // 2 cycles, otherwise on cycle 1. For example, 10 cycles post it at x = 8 and
                    // 2 cycles at x = 1. With 0 cycles nothing is posted.
                    if ((cycles - 2) > 0 && x == cycles - 2 || (cycles - 2) <= 0 && x == 1)
                    {
                        Parent.Score.AjouterUnCommentaire(GetCommentaire());
                    }
                }

                /// le dernier mouvement du ballon
                /// on recentre le ballon
                BallonDuMatch.AjouterPosition(new Systemes.ElementsSystemes.Position(Convert.ToInt32(Math.Round(arrivee.X - taille / 2d, 0)), Convert.ToInt32(Math.Round(arrivee.Y - (double)taille, 0))), taille);
            }
            catch (Exception exc)
            {
                Transverse.Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return cycles;
        }

        void AjouterLesStatistiques()
        {
            try
            {
                // One offensive rebound is credited to the team and to the player identifier found
                // from the 0-based rank.
                Statistiques stats = new Statistiques()
                {
                    RebondOff = 1
                };

                Parent.AjouterStatistiques(stats, RangEquipeDuJoueurQuiPrendLeRebond, Parent.Equipes[RangEquipeDuJoueurQuiPrendLeRebond].RechercherIdJoueurAPartirDuRang(JoueurQuiPrendLeRebond - 1), true);
            }
            catch (Exception exc)
            {
                Transverse.Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
    }
}
