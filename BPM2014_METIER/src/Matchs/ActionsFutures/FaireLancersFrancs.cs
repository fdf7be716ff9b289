/*
 * Stages a free-throw sequence in a simulated basketball match and then hands control to the
 * action that follows it. MettreEnPlaceLAction first moves the shooter, the other four attackers
 * and the five defenders to fixed spots, mirrored when play is on the right. A running step
 * counter tracks the longest move so that every player can be equalised to it. Each attempt then
 * runs in turn: a commentary line, a position reset, a success draw based on rating and fatigue
 * that bounding coefficients can override, and a made or missed shot action that records pending
 * statistics. Positions, ball, score and commentary are read and written through the Parent match,
 * and each method except the constructor catches and logs its own exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BPM2014_METIER.Systemes;
using System.Reflection;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Matchs.ActionsPrecedentes;
using BPM2014_METIER.Matchs.Evenements;
using Transverse;
using Helper = Transverse.Helper;

namespace BPM2014_METIER.Matchs.ActionsFutures
{
    /// <summary>
    /// A follow-up action that plays out a set number of free throws for one shooter of the team
    /// that holds the ball. The match given to the constructor goes to the base class, and every
    /// method reads it back through Parent.
    /// </summary>
    [Serializable]
    public class FaireLancersFrancs : ActionFuture
    {
        #region Attributs
        /// <summary>
        /// Number of attempts. Commentary pools exist only for 1, 2 or 3 attempts, and the attempt
        /// whose number equals this value is flagged as the last shot.
        /// </summary>
        public int NombreLancersATirer { get; set; }
		/// <summary>
		/// Every use pairs this rank with GetRangEquipeQuiALaBalle at that moment, so the shooter
		/// is looked up in whichever team holds the ball when each method runs.
		/// </summary>
		public int JoueurQuiTireLesLancers { get; set; }
        #endregion

        #region Constructeurs

        /// <summary>
        /// Stores both values as given, without checking them. Out-of-range values only surface
        /// later, as exceptions caught and logged by the methods that index with them.
        /// </summary>
        public FaireLancersFrancs(int NbLancersAFaire, int JoueurQuiTireLesLancers, MatchJoue _parent)
            : base(_parent)
        {
            NombreLancersATirer = NbLancersAFaire;
            this.JoueurQuiTireLesLancers = JoueurQuiTireLesLancers;
        }
        #endregion

        #region Méthodes

        public override void MettreEnPlaceLAction()
        {
            try
            {
                // The players must be moved before the positions are equalised, because the
                // equalising call aligns everyone on the timeline the moves have just extended.
                DeplacerLesJoueurs();

                // The first argument 5 is passed here, while the pauses between attempts pass 3.
                Systemes.ElementsSystemes.Position.RemettreToutLeMondeALaMemePosition(5, true, Parent);

                // Control stays here until every attempt has been played. The action returned is
                // the one produced by the final attempt.
                ActionFuture actionSuivante = EffectuerlesTirs();

                // The follow-up action is set up immediately, so the free-throw action hands
                // control to whatever the last attempt produced.
                actionSuivante.MettreEnPlaceLAction();
            }
            catch (Exception ex)
            {
                // Any exception in the sequence is logged with this type and method name and is
                // not rethrown, so the caller sees a normal return whether or not the follow-up
                // action was set up.
                Helper.Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }      
        }

        #region DeplacerLesJoueurs

        /// <summary>
        /// Adds the commentary line that announces how many free throws will be taken.
        /// DeplacerLesAttaquants calls it while the shooter walks to the line, so the comment is
        /// stamped with the ball step reached at that moment.
        /// </summary>
        private void AjouterLeCommentaireDAnnonceDesLancers()
        {
            try
            {
                string fabriqilLeCommentaire = "";

                // Each attempt count uses its own pool of resource keys. Random.Next excludes its
                // upper bound, so Next(600, 611) picks one of the keys 600 to 610. Any count other
                // than 1, 2 or 3 leaves the text empty.
                if (NombreLancersATirer == 1)
                {
                    fabriqilLeCommentaire = MemoireLangue.Langue.GetStringFromResources("COMMENT_" + Parent.Aleatoire.Next(600, 611));
                }
                else if (NombreLancersATirer == 2)
                {
                    // Two attempts draw from keys 1000 to 1010 and three attempts from 2000 to
                    // 2010, so each pool holds eleven keys, like the single-attempt pool.
                    fabriqilLeCommentaire = MemoireLangue.Langue.GetStringFromResources("COMMENT_" + Parent.Aleatoire.Next(1000, 1011));
                }
                else if (NombreLancersATirer == 3)
                {
                    fabriqilLeCommentaire = MemoireLangue.Langue.GetStringFromResources("COMMENT_" + Parent.Aleatoire.Next(2000, 2011));
                }

                // The "#" placeholder in the resource text is replaced with the shooter's name.
                fabriqilLeCommentaire = fabriqilLeCommentaire.Replace("#", Parent.Equipes[Parent.GetRangEquipeQuiALaBalle()].Joueurs[JoueurQuiTireLesLancers - 1].ObjetJoueur.EtatCivil.Joueur_nom);

                // The comment is tied to the current ball step, the team with the ball and the
                // elapsed match time, which together place it on the match timeline.
                Commentaire _leCommentaireSupplementaireAAfficher = new Commentaire()
                {
                    EnCoursBalleDebut = Parent.BallonDuMatch.GetEnCours(),
                    EquipeConcerneeParLeCommentaire = Parent.GetRangEquipeQuiALaBalle(),
                    HeureDAffichageDuCommentaire = Parent.Score.TempsEcoule,
                    TexteDuCommentaire = fabriqilLeCommentaire
                };

                Parent.Score.AjouterUnCommentaire(_leCommentaireSupplementaireAAfficher);
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        #endregion

        #region EffectuerLesTirs

        /// <summary>
        /// Plays the attempts one after another and returns the follow-up action of the last one.
        /// Each attempt adds its commentary before the reset call, so the comment reads the ball
        /// step as it stood before that reset.
        /// </summary>
        private ActionFuture EffectuerlesTirs()
        {
            ActionFuture cetteActionFuture = null;

            try
            {
                // Attempts are numbered from 1. Only the action returned by the last attempt is
                // kept and returned. If NombreLancersATirer is 0 or less, the loop does not run
                // and null is returned.
                for (int lancer_actuel = 1; lancer_actuel <= NombreLancersATirer; lancer_actuel++)
                {
                    // The attempt number and the total count together select which commentary pool
                    // is used.
                    AjouterLeCommentaireDeTirDuLancer(lancer_actuel);

                    // This runs before every attempt, including the first, so the first attempt
                    // gets this alignment on top of the one with argument 5 in
                    // MettreEnPlaceLAction.
                    Systemes.ElementsSystemes.Position.RemettreToutLeMondeALaMemePosition(3, true, Parent);

                    cetteActionFuture = TenterUnLancerFranc(lancer_actuel);

                    // A null follow-up action means play stays at the line, so the ball goes back
                    // to the shooter before the next attempt.
                    if (cetteActionFuture == null)
                    {
                         RemettreLaBalleDansLesMainsDuTireur();
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the loop stops, and the action from the last completed attempt,
                // or null, is returned.
                Helper.Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

            return cetteActionFuture;
        }

        /// <summary>
        /// Gives the ball back to the shooter between attempts in three steps: an aligning reset,
        /// four ball positions at the shooter's last spot, and a second reset with false as the
        /// second argument instead of true.
        /// </summary>
        private void RemettreLaBalleDansLesMainsDuTireur()
        {
            try
            {
                Systemes.ElementsSystemes.Position.RemettreToutLeMondeALaMemePosition(3, true, Parent);
                // The loop body runs four times, for indices 0 through 3. Each pass appends the
                // same ball position at the shooter's last position.
                for (int position_balle = 0; position_balle <= 3; position_balle++)
                {
                    
                    // The shooter's last position does not change inside this loop, so all four
                    // ball positions are computed from the same point and the same court side.
                    Parent.BallonDuMatch.AjouterPosition(Ballon.GetPositionBalleFromJoueur(Parent.Equipes[Parent.GetRangEquipeQuiALaBalle()].Joueurs[JoueurQuiTireLesLancers - 1].GetLastPosition(), Parent.Score.IsDroite()), 
                        12);
                }

                //On remet tt le monde a la même pos
                Systemes.ElementsSystemes.Position.RemettreToutLeMondeALaMemePosition(3, false, Parent);
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }   
        }

        /// <summary>
        /// Adds the commentary line for one attempt, picking the pool from the attempt number and
        /// the total count.
        /// </summary>
        private void AjouterLeCommentaireDeTirDuLancer(int lancer_actuel)
        {
            try
            {
                string fabriqilLeCommentaire = "";

                // The key pool depends on both the attempt number and the total number of
                // attempts. For example, the second of two attempts uses keys 651 to 655, while
                // the second of three uses keys 656 to 660. Any combination not listed here leaves
                // the text empty.
                if (lancer_actuel == 1 && NombreLancersATirer == 1)
                {
                    // A lone attempt draws from keys 621 to 625.
                    fabriqilLeCommentaire = MemoireLangue.Langue.GetStringFromResources("COMMENT_" + Parent.Aleatoire.Next(621, 626));
                }

                else if (lancer_actuel == 1 && NombreLancersATirer > 1)
                {
                    // Next(626, 632) gives six keys, 626 to 631, which is one more than each of
                    // the other per-attempt pools.
                    fabriqilLeCommentaire = MemoireLangue.Langue.GetStringFromResources("COMMENT_" + Parent.Aleatoire.Next(626, 632));
                }

                else if (lancer_actuel == 2 && NombreLancersATirer == 2)
                {
                    fabriqilLeCommentaire = MemoireLangue.Langue.GetStringFromResources("COMMENT_" + Parent.Aleatoire.Next(651, 656));
                }

                else if (lancer_actuel == 2 && NombreLancersATirer > 2)
                {
                    fabriqilLeCommentaire = MemoireLangue.Langue.GetStringFromResources("COMMENT_" + Parent.Aleatoire.Next(656, 661));
                }

                else if (lancer_actuel == 3)
                {
                    // Any third attempt uses keys 681 to 685, whatever the total number of
                    // attempts.
                    fabriqilLeCommentaire = MemoireLangue.Langue.GetStringFromResources("COMMENT_" + Parent.Aleatoire.Next(681, 686));
                }

                // The shooter's name fills the "#" placeholder, the same way as in the
                // announcement comment.
                fabriqilLeCommentaire = fabriqilLeCommentaire.Replace("#", Parent.Equipes[Parent.GetRangEquipeQuiALaBalle()].Joueurs[JoueurQuiTireLesLancers - 1].ObjetJoueur.EtatCivil.Joueur_nom);

                // The comment is stamped the same way as the announcement comment, with the ball
                // step, the team with the ball and the elapsed time.
                Commentaire _leCommentaireSupplementaireAAfficher = new Commentaire()
                {
                    EnCoursBalleDebut = Parent.BallonDuMatch.GetEnCours(),
                    EquipeConcerneeParLeCommentaire = Parent.GetRangEquipeQuiALaBalle(),
                    HeureDAffichageDuCommentaire = Parent.Score.TempsEcoule,
                    TexteDuCommentaire = fabriqilLeCommentaire
                };

                Parent.Score.AjouterUnCommentaire(_leCommentaireSupplementaireAAfficher);
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Resolves one attempt. The draw from ReussirLeLf picks a made or a missed shot action,
        /// which receives the pending statistics and is then finished to obtain the follow-up
        /// action.
        /// </summary>
        private ActionFuture TenterUnLancerFranc(int lancer_actuel)
        {
            ActionFuture cetteActionFuture = null;

            try
            {
                if (ReussirLeLf())
                {
                    // IsDernierTir is true only on the final attempt, for example attempt 2 of 2
                    // but not attempt 1 of 2. StatsPendings = { ... } is a nested collection
                    // initializer, so the entry is added to the collection the shot object already
                    // holds rather than replacing it.
                    TirReussiLancerFranc tirReussitest = new TirReussiLancerFranc(false, Parent)
                    {
                        IsDernierTir = lancer_actuel == NombreLancersATirer,
                        StatsPendings = {new StatistiquesPendings()
                        {
                            // RechercherIdJoueurAPartirDuRang takes the 0-based rank, so the stats
                            // are credited to the same shooter used in the skill lookup.
                            IdJoueur = Parent.Equipes[Parent.GetRangEquipeQuiALaBalle()].RechercherIdJoueurAPartirDuRang(JoueurQuiTireLesLancers-1),
                            RangEquipe = Parent.GetRangEquipeQuiALaBalle(),
                            Stats = new Statistiques()
                            {
                                LfReussi = 1,
                                LfTente = 1,
                                Points = 1
                            }
                        }}
                    };

                    // A make records one attempt, one make and one point for the shooter.
                    cetteActionFuture = tirReussitest.FaireFinAction();
                }
                else
                {
                    // A miss records one attempt with no make and no point. It is built the same
                    // way as a make, so both branches credit the same player.
                    TirRateLancerFranc tirRate = new TirRateLancerFranc(false, Parent)
                    {
                        IsDernierTir = lancer_actuel == NombreLancersATirer,
                        StatsPendings = {new StatistiquesPendings()
                        {
                            IdJoueur = Parent.Equipes[Parent.GetRangEquipeQuiALaBalle()].RechercherIdJoueurAPartirDuRang(JoueurQuiTireLesLancers-1),
                            RangEquipe = Parent.GetRangEquipeQuiALaBalle(),
                            Stats = new Statistiques()
                            {
                                LfReussi = 0,
                                LfTente = 1,
                                Points = 0
                            }
                        }}
                    };

                    // The time event is applied only on a miss, and only after FaireFinAction has
                    // produced the follow-up action.
                    cetteActionFuture = tirRate.FaireFinAction();

                    //On dépile les temps en + s'il y a eu des modifs
                    new RemettreTempsADefiler().AppliquerLEvenement(Parent);
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

            // Null is returned if an exception occurs before FaireFinAction completes.
            return cetteActionFuture;
        }

        /// <summary>
        /// Decides whether an attempt goes in, from a percentage built on the shooter's free-throw
        /// rating and fatigue.
        /// </summary>
        private bool ReussirLeLf()
        {
            bool leLfEstReussi = false;

            try
            {
                // JoueurQuiTireLesLancers is 1-based, which is why every index into Joueurs
                // subtracts 1. A value of 0 or one above the roster size throws, and the catch
                // below then leaves the shot as a miss.
                int ratingLfDuTireur = Parent.Equipes[Parent.GetRangEquipeQuiALaBalle()].Joueurs[JoueurQuiTireLesLancers-1].ObjetJoueur.Attributs.LFMatch;
                // Worked example: with rating 10 and fatigue 50, the rating polynomial gives about
                // 62.56 and the fatigue polynomial about 0.941, so the product 58.9 rounds to a 59
                // percent chance. With rating 20 and fatigue 0, the factors are about 93.97 and
                // 0.697, which gives 65.5, rounded to 66.
                double fatigueDuTireur = Parent.Equipes[Parent.GetRangEquipeQuiALaBalle()].Joueurs[JoueurQuiTireLesLancers-1].Fatigue;
                
                //La polynomiale des LF
                double facteurLf = (-0.00822738082 * Math.Pow(ratingLfDuTireur, 3)) + (0.235352972 * Math.Pow(ratingLfDuTireur, 2)) + (1.83948187 * ratingLfDuTireur) + 28.8536636;

                //La polynomiale de la fatigue
                double facteurFatigue = (6.60116079E-09 * Math.Pow(fatigueDuTireur,4)) - (0.00000146485006 * Math.Pow(fatigueDuTireur,3)) + (0.0000672043396 * Math.Pow(fatigueDuTireur,2)) + (0.00436094124 * fatigueDuTireur) + 0.697144356;

                // The product is rounded to a whole percentage before the draw. For example, 0.697
                // * 62.56 = 43.6 is rounded to 44.
                leLfEstReussi = Parent.GetReussiteFromPourcentage(Convert.ToInt32(Math.Round(facteurFatigue * facteurLf, 0)));

                // The bounding coefficients run after the random draw and override it. A forced
                // make is checked first, so it wins when both a forced make and a forced miss
                // apply.
                if (Parent.CoefficientsPourBorner.UnLfReussiEstIlNecessaire(Parent, Parent.GetRangEquipeQuiALaBalle()))
                {
                    leLfEstReussi = true;
                }
                else if (Parent.CoefficientsPourBorner.UnLfRateEstIlNecessaire(Parent, Parent.GetRangEquipeQuiALaBalle()))
                {
                    // Both checks are passed the team with the ball, so the bounding is judged for
                    // the shooting team.
                    leLfEstReussi = false;
                }
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

            return leLfEstReussi;
        }
        #endregion


        #region DeplacerLesJoueurs

        /// <summary>
        /// Moves all ten players to their free-throw spots, then brings every step count up to the
        /// longest move. If an exception reaches the catch here, EgaliserLesEncours is skipped.
        /// </summary>
        private void DeplacerLesJoueurs()
        {
            try
            {
                // The moves of the attackers and the defenders share one running maximum, so the
                // equalising call uses the longest move of all ten players.
                int encours_max = 0;

                bool isRight = Parent.Score.IsDroite();

                //Déplacer les attaquants

                encours_max = DeplacerLesAttaquants();

                //Déplacer les défenseurs
                encours_max = DeplacerLesDefenseurs(encours_max);   

                // Every player is brought up to the same step count, so later actions start from
                // aligned positions.
                Systemes.ElementsSystemes.Position.EgaliserLesEncours(Parent, encours_max);
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Moves the team that holds the ball and returns the largest step count reached by any of
        /// its five players. The shooter moves first, then two attackers go to the RAQUETTE spots,
        /// then the last two go to the other free-throw spots.
        /// </summary>
        private int DeplacerLesAttaquants()
        {
            int encours_max = 0;

            try
            {
                int rangEquipeAt = Parent.GetRangEquipeQuiALaBalle();
                bool isRight = Parent.Score.IsDroite();
                // Each entry marks an attacker who is already placed. The shooter is marked first,
                // so the two loops below skip the shooter.
                bool[] joueurADeplacer = new bool[] { false, false, false, false, false };


                //Placer le joueur qui tire
                Systemes.ElementsSystemes.Position position_joueur_qui_tire = new Systemes.ElementsSystemes.Position(Positions_CONSTANTES.TIREUR_LANCER_FRANC);

                // The constant positions are given for one side of the court. When play is on the
                // right side, they are mirrored.
                if (isRight == true)
                {
                    // Only the target is mirrored. The path still starts from the player's actual
                    // last position.
                    position_joueur_qui_tire = Match.InverserCoordonnees(position_joueur_qui_tire, false);
                }

                // The shooter uses the with-ball movement type at speed 3, while every other
                // player uses the movement type without the ball at the same speed.
                Systemes.ElementsSystemes.Attaque.DeplacementOffensifAvecBallon positionner_le_joueur = new Systemes.ElementsSystemes.Attaque.DeplacementOffensifAvecBallon()
                {
                    PositionAAtteindre = new Systemes.ElementsSystemes.Position(position_joueur_qui_tire),
                    VitesseDeDeplacement = 3
                };

                // Entry 0 and entry 1 of the result are read at the same index to rebuild each
                // point, so both lists must have the same length.
                List<double>[] tabConcatenationXYPositionsPosees = positionner_le_joueur.PositionsEstimees(Parent.Equipes[rangEquipeAt].Joueurs[JoueurQuiTireLesLancers - 1].GetLastPosition());
           
                for (int cpt = 0; cpt < tabConcatenationXYPositionsPosees[0].Count; cpt++)
                {
                    Systemes.ElementsSystemes.Position nouvelle_pos = new Systemes.ElementsSystemes.Position(tabConcatenationXYPositionsPosees[0][cpt], tabConcatenationXYPositionsPosees[1][cpt]);
                   
                    // Each step also receives the target position from Cible for the current court
                    // side.
                    Parent.Equipes[rangEquipeAt].Joueurs[JoueurQuiTireLesLancers - 1].AjouterPosition(nouvelle_pos, Cible.GetPositionCible(Parent.IsDroite()));

                    // The ball follows the shooter step by step, with one ball position appended
                    // for each player position.
                    Parent.BallonDuMatch.AjouterPosition(Ballon.GetPositionBalleFromJoueur(nouvelle_pos, isRight), 12);
                    
                  
                    //Les attaquants annoncent les lancers
                    if (cpt == 5 || ((tabConcatenationXYPositionsPosees[0].Count < 5) && cpt == tabConcatenationXYPositionsPosees[0].Count - 1))
                    {
                        // With six or more steps, the announcement comes at the sixth step, where
                        // cpt is 5. With fewer than five steps, it comes at the last step.
                        AjouterLeCommentaireDAnnonceDesLancers();
                    }
                }
                // This is read after all the shooter's steps are added, so it counts the full move
                // to the line.
                if (Parent.Equipes[rangEquipeAt].Joueurs[JoueurQuiTireLesLancers - 1].GetEnCours() > encours_max)
                {
                    encours_max = Parent.Equipes[rangEquipeAt].Joueurs[JoueurQuiTireLesLancers - 1].GetEnCours();
                }

                // The flag array is indexed by the same 0-based rank as Joueurs.
                joueurADeplacer[JoueurQuiTireLesLancers - 1] = true;

   
                //Placer les deux au poste
                for (int ind_dans_tab_pos = 0, ind_pour_etre_sur_les_at = 4; ind_pour_etre_sur_les_at >= 0 && ind_dans_tab_pos < 2; ind_pour_etre_sur_les_at--)
				{
					// Worked example: with shooter 5 (index 4), this loop skips index 4 and sends
					// indices 3 and 2 to the two RAQUETTE spots, and the next loop sends 1 and 0
					// to the other spots. With shooter 1 (index 0), indices 4 and 3 take the
					// RAQUETTE spots, and 2 and 1 take the others.
					if (!joueurADeplacer[ind_pour_etre_sur_les_at])
					{
                        // ind_dans_tab_pos picks the spot, so the first unmarked attacker counting
                        // down from index 4 gets entry 0.
                        Systemes.ElementsSystemes.Position position_at = Positions_CONSTANTES.POSITIONS_ATTAQUANTS_RAQUETTE_LANCER_FRANC[ind_dans_tab_pos];
					    if (isRight ==true)
					    {
							position_at = Match.InverserCoordonnees(position_at, false);
					    }

                        Systemes.ElementsSystemes.Attaque.DeplacementOffensifSansBallon deplacer_attaquant2 = new Systemes.ElementsSystemes.Attaque.DeplacementOffensifSansBallon()
                        {
                            PositionAAtteindre = new Systemes.ElementsSystemes.Position(position_at),
                            VitesseDeDeplacement = 3
                        };


                        tabConcatenationXYPositionsPosees = deplacer_attaquant2.PositionsEstimees(Parent.Equipes[rangEquipeAt].Joueurs[ind_pour_etre_sur_les_at].GetLastPosition());

                        for (int cpt = 0; cpt < tabConcatenationXYPositionsPosees[0].Count; cpt++)
                        {
                            Systemes.ElementsSystemes.Position nouvelle_pos = new Systemes.ElementsSystemes.Position(tabConcatenationXYPositionsPosees[0][cpt], tabConcatenationXYPositionsPosees[1][cpt]);
                            Parent.Equipes[rangEquipeAt].Joueurs[ind_pour_etre_sur_les_at].AjouterPosition(nouvelle_pos, Cible.GetPositionCible(Parent.IsDroite()));
                        }

						if (Parent.Equipes[rangEquipeAt].Joueurs[ind_pour_etre_sur_les_at].GetEnCours() > encours_max)
						{
							encours_max = Parent.Equipes[rangEquipeAt].Joueurs[ind_pour_etre_sur_les_at].GetEnCours();
						}

						// The spot index advances only when a player is placed, so skipping the
						// shooter uses up no spot.
						ind_dans_tab_pos++;
                        // This mark is what stops the next loop from moving the same attacker
                        // again.
                        joueurADeplacer[ind_pour_etre_sur_les_at] = true;
					}
                }


                //Placer les deux autres attaquants
				for (int ind_dans_tab_pos = 0, ind_pour_etre_sur_les_at = 4; ind_pour_etre_sur_les_at >= 0 && ind_dans_tab_pos < 2; ind_pour_etre_sur_les_at--)
				{
					// Only the two attackers still unmarked pass this test, again taken from index
					// 4 downward.
					if (!joueurADeplacer[ind_pour_etre_sur_les_at])
					{
                        Systemes.ElementsSystemes.Position position_at = Positions_CONSTANTES.POSITIONS_ATTAQUANTS_LANCER_FRANC[ind_dans_tab_pos];
					    if (isRight == true)
					    {
                            position_at = Match.InverserCoordonnees(position_at, false);
					    }

                        Systemes.ElementsSystemes.Attaque.DeplacementOffensifSansBallon deplacer_attaquant2 = new Systemes.ElementsSystemes.Attaque.DeplacementOffensifSansBallon()
                        {
                            PositionAAtteindre = new Systemes.ElementsSystemes.Position(position_at),
                            VitesseDeDeplacement = 3
                        };


                        tabConcatenationXYPositionsPosees = deplacer_attaquant2.PositionsEstimees(Parent.Equipes[rangEquipeAt].Joueurs[ind_pour_etre_sur_les_at].GetLastPosition());

                        for (int cpt = 0; cpt < tabConcatenationXYPositionsPosees[0].Count; cpt++)
                        {
                            Systemes.ElementsSystemes.Position nouvelle_pos = new Systemes.ElementsSystemes.Position(tabConcatenationXYPositionsPosees[0][cpt], tabConcatenationXYPositionsPosees[1][cpt]);
                            Parent.Equipes[rangEquipeAt].Joueurs[ind_pour_etre_sur_les_at].AjouterPosition(nouvelle_pos, Cible.GetPositionCible(Parent.IsDroite()));
                        }

						if (Parent.Equipes[rangEquipeAt].Joueurs[ind_pour_etre_sur_les_at].GetEnCours() > encours_max)
						{
							encours_max = Parent.Equipes[rangEquipeAt].Joueurs[ind_pour_etre_sur_les_at].GetEnCours();
						}

						ind_dans_tab_pos++;
						joueurADeplacer[ind_pour_etre_sur_les_at] = true;
					}
                }
            }
            catch (Exception ex)
            {
                // If an exception is logged, the returned maximum covers only the players placed
                // before it.
                Helper.Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

            return encours_max;
        }

        /// <summary>
        /// Moves the five defenders of the other team to fixed spots and returns the larger of the
        /// value received and every defender's step count. Unlike the attackers, the mapping is
        /// fixed by index: Joueurs[4], [3] and [2] go to the three RAQUETTE spots in order, and
        /// Joueurs[1] and [0] go to the two other spots.
        /// </summary>
        private int DeplacerLesDefenseurs(int encours_max)
        {
            try
            {
                bool isRight = Parent.Score.IsDroite();
                // This is the defending team's index, the counterpart of GetRangEquipeQuiALaBalle,
                // which is used for the attackers.
                int rangEquipeDef = Parent.GetRangEquipeQuiDefend();


                //Placement des def
                Systemes.ElementsSystemes.Position position_def_adverse1 = new Systemes.ElementsSystemes.Position(Positions_CONSTANTES.POSITIONS_DEFENSEURS_RAQUETTE_LANCER_FRANC[0]);

                Systemes.ElementsSystemes.Position position_def_adverse2 = new Systemes.ElementsSystemes.Position(Positions_CONSTANTES.POSITIONS_DEFENSEURS_RAQUETTE_LANCER_FRANC[1]);

                Systemes.ElementsSystemes.Position position_def_adverse3 = new Systemes.ElementsSystemes.Position(Positions_CONSTANTES.POSITIONS_DEFENSEURS_RAQUETTE_LANCER_FRANC[2]);

                Systemes.ElementsSystemes.Position position_def_adverse4 = new Systemes.ElementsSystemes.Position(Positions_CONSTANTES.POSITIONS_DEFENSEURS_LANCER_FRANC[0]);

				Systemes.ElementsSystemes.Position position_def_adverse5 = new Systemes.ElementsSystemes.Position(Positions_CONSTANTES.POSITIONS_DEFENSEURS_LANCER_FRANC[1]);


				// On the right side all five targets are mirrored together, as the attacker
				// targets are.
				if (isRight == true)
				{
                    position_def_adverse1 = Match.InverserCoordonnees(position_def_adverse1, false);

                    position_def_adverse2 = Match.InverserCoordonnees(position_def_adverse2, false);

                    position_def_adverse3 = Match.InverserCoordonnees(position_def_adverse3, false);

                    position_def_adverse4 = Match.InverserCoordonnees(position_def_adverse4, false);

                    position_def_adverse5 = Match.InverserCoordonnees(position_def_adverse5, false);
				}
                                

                // The offensive movement type with no ball is reused for the defenders. Only the
                // target and the speed matter here.
                Systemes.ElementsSystemes.Attaque.DeplacementOffensifSansBallon deplacer_def5 = new Systemes.ElementsSystemes.Attaque.DeplacementOffensifSansBallon()
                {
                    PositionAAtteindre = position_def_adverse1,
                    VitesseDeDeplacement = 3
                };


                // Each defender's path starts from its own last position.
                List<double>[] tabConcatenationXYPositionsPosees = deplacer_def5.PositionsEstimees(Parent.Equipes[rangEquipeDef].Joueurs[4].GetLastPosition());

                for (int cpt = 0; cpt < tabConcatenationXYPositionsPosees[0].Count; cpt++)
                {
                    Systemes.ElementsSystemes.Position nouvelle_pos = new Systemes.ElementsSystemes.Position(tabConcatenationXYPositionsPosees[0][cpt], tabConcatenationXYPositionsPosees[1][cpt]);
                    Parent.Equipes[rangEquipeDef].Joueurs[4].AjouterPosition(nouvelle_pos, Cible.GetPositionCible(Parent.IsDroite()));
                }
				// Each defender's step count is folded into the maximum received from the
				// attackers, so the return value covers both teams.
				if (Parent.Equipes[rangEquipeDef].Joueurs[4].GetEnCours() > encours_max)
				{
					encours_max = Parent.Equipes[rangEquipeDef].Joueurs[4].GetEnCours();
				}

                //On positionne les autres éléments de la défense
                Systemes.ElementsSystemes.Attaque.DeplacementOffensifSansBallon deplacer_def4 = new Systemes.ElementsSystemes.Attaque.DeplacementOffensifSansBallon()
                {
                    PositionAAtteindre = position_def_adverse2,
                    VitesseDeDeplacement = 3
                };


                // Joueurs[3] goes to the second RAQUETTE spot.
                tabConcatenationXYPositionsPosees = deplacer_def4.PositionsEstimees(Parent.Equipes[rangEquipeDef].Joueurs[3].GetLastPosition());

                for (int cpt = 0; cpt < tabConcatenationXYPositionsPosees[0].Count; cpt++)
                {
                    Systemes.ElementsSystemes.Position nouvelle_pos = new Systemes.ElementsSystemes.Position(tabConcatenationXYPositionsPosees[0][cpt], tabConcatenationXYPositionsPosees[1][cpt]);
                    Parent.Equipes[rangEquipeDef].Joueurs[3].AjouterPosition(nouvelle_pos, Cible.GetPositionCible(Parent.IsDroite()));
                }

				if (Parent.Equipes[rangEquipeDef].Joueurs[3].GetEnCours() > encours_max)
				{
					encours_max = Parent.Equipes[rangEquipeDef].Joueurs[3].GetEnCours();
				}

                //On positionne les autres éléments de la défense
                Systemes.ElementsSystemes.Attaque.DeplacementOffensifSansBallon deplacer_def3 = new Systemes.ElementsSystemes.Attaque.DeplacementOffensifSansBallon()
                {
                    PositionAAtteindre = position_def_adverse3,
                    VitesseDeDeplacement = 3
                };

                // Joueurs[2] goes to the third RAQUETTE spot.
                tabConcatenationXYPositionsPosees = deplacer_def3.PositionsEstimees(Parent.Equipes[rangEquipeDef].Joueurs[2].GetLastPosition());

                for (int cpt = 0; cpt < tabConcatenationXYPositionsPosees[0].Count; cpt++)
                {
                    Systemes.ElementsSystemes.Position nouvelle_pos = new Systemes.ElementsSystemes.Position(tabConcatenationXYPositionsPosees[0][cpt], tabConcatenationXYPositionsPosees[1][cpt]);
                    Parent.Equipes[rangEquipeDef].Joueurs[2].AjouterPosition(nouvelle_pos, Cible.GetPositionCible(Parent.IsDroite()));
                }

				if (Parent.Equipes[rangEquipeDef].Joueurs[2].GetEnCours() > encours_max)
				{
					encours_max = Parent.Equipes[rangEquipeDef].Joueurs[2].GetEnCours();
				}

                //On positionne les autres éléments de la défense
                Systemes.ElementsSystemes.Attaque.DeplacementOffensifSansBallon deplacer_def2 = new Systemes.ElementsSystemes.Attaque.DeplacementOffensifSansBallon()
                {
                    PositionAAtteindre = position_def_adverse4,
                    VitesseDeDeplacement = 3
                };

                // Joueurs[1] and then Joueurs[0] take the two spots from
                // POSITIONS_DEFENSEURS_LANCER_FRANC.
                tabConcatenationXYPositionsPosees = deplacer_def2.PositionsEstimees(Parent.Equipes[rangEquipeDef].Joueurs[1].GetLastPosition());

                for (int cpt = 0; cpt < tabConcatenationXYPositionsPosees[0].Count; cpt++)
                {
                    Systemes.ElementsSystemes.Position nouvelle_pos = new Systemes.ElementsSystemes.Position(tabConcatenationXYPositionsPosees[0][cpt], tabConcatenationXYPositionsPosees[1][cpt]);
                    Parent.Equipes[rangEquipeDef].Joueurs[1].AjouterPosition(nouvelle_pos, Cible.GetPositionCible(Parent.IsDroite()));
                }
				if (Parent.Equipes[rangEquipeDef].Joueurs[1].GetEnCours() > encours_max)
				{
					encours_max = Parent.Equipes[rangEquipeDef].Joueurs[1].GetEnCours();
				}

                Systemes.ElementsSystemes.Attaque.DeplacementOffensifSansBallon deplacer_def1 = new Systemes.ElementsSystemes.Attaque.DeplacementOffensifSansBallon()
                {
                    PositionAAtteindre = position_def_adverse5,
                    VitesseDeDeplacement = 3
                };

                tabConcatenationXYPositionsPosees = deplacer_def1.PositionsEstimees(Parent.Equipes[rangEquipeDef].Joueurs[0].GetLastPosition());

                for (int cpt = 0; cpt < tabConcatenationXYPositionsPosees[0].Count; cpt++)
                {
                    Systemes.ElementsSystemes.Position nouvelle_pos = new Systemes.ElementsSystemes.Position(tabConcatenationXYPositionsPosees[0][cpt], tabConcatenationXYPositionsPosees[1][cpt]);
                    Parent.Equipes[rangEquipeDef].Joueurs[0].AjouterPosition(nouvelle_pos, Cible.GetPositionCible(Parent.IsDroite()));
                }
				if (Parent.Equipes[rangEquipeDef].Joueurs[0].GetEnCours() > encours_max)
				{
					encours_max = Parent.Equipes[rangEquipeDef].Joueurs[0].GetEnCours();
				}
               
            }
            catch (Exception ex)
            {
                Helper.Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

            // DeplacerLesJoueurs passes this value to EgaliserLesEncours.
            return encours_max;
        }
        #endregion
        #endregion
    }
}
