/*
 * Sets up a contested start of play. MettreEnPlaceLAction first places both teams' five players,
 * the ball and the substitutes at fixed court coordinates. It then compares a height score for
 * each team's fifth player, stores the winning side in Parent.Score and gets a system from the
 * parent. That system goes to InitialiserLaRemiseEnJeu, which gives the first player of the team
 * in possession a timed objective and starts the ball advance. Each method logs exceptions through
 * Monitoring and swallows them, so a failure skips the rest of that method.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BPM2014_METIER.Matchs.Evenements;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.ActionsFutures
{
    [Serializable]
    public class EntreDeuxMilieuDeTerrain : ActionFuture
    {
        public EntreDeuxMilieuDeTerrain(MatchJoue _parent)
            : base(_parent)
        {
        }

        public override void MettreEnPlaceLAction()
        {
            try
            {
                this.InitialiserPositionsJoueurs();
                #region "Intro EDMT"
                #region "On détermine les valeurs en hauteurs des joueurs taille;détente"
                // Height score is Taille plus DetenteMatch of Joueurs[4], plus two Next(-3, 3)
                // draws (each -3 to 2) and one Next(0, 4) draw (0 to 3), so chance adds -6 to 7.
                // For example, Taille 210 and DetenteMatch 15 give 225 before chance, so a rival
                // scoring 223 can still win.
                int hauteurEquipe1 = Parent.Equipes[0].Joueurs[4].ObjetJoueur.EtatCivil.Taille + Parent.Aleatoire.Next(-3, 3) + Parent.Equipes[0].Joueurs[4].ObjetJoueur.Attributs.DetenteMatch + Parent.Aleatoire.Next(-3, 3) + Parent.Aleatoire.Next(0, 4);
                int hauteurEquipe2 = Parent.Equipes[1].Joueurs[4].ObjetJoueur.EtatCivil.Taille + Parent.Aleatoire.Next(-3, 3) + Parent.Equipes[1].Joueurs[4].ObjetJoueur.Attributs.DetenteMatch + Parent.Aleatoire.Next(-3, 3) + Parent.Aleatoire.Next(0, 4);
                #endregion

                #region "On détermine une possible balle chez le numéro 1"
                int[] scenario = new int[] { 1, 1, 1, 1, 4, 3, 2, 2, 2, 3 };
                int resultat = scenario[Parent.Aleatoire.Next(0, 9)];
                #endregion

                int equipeAuBallon = 0;
                // Ties go to team 0 because of >=; BalleRemiseEnJeu is given the other team's
                // rank.
                if (hauteurEquipe1 >= hauteurEquipe2) //Balle pour equipe 1
                {
                    equipeAuBallon = 0;
                    Parent.Score.BalleRemiseEnJeu = 1;
                }
                else
                {
                    equipeAuBallon = 1;
                    Parent.Score.BalleRemiseEnJeu = 0;
                }
                // Possession is stored here, before InitialiserLaRemiseEnJeu asks Parent which
                // team holds the ball.
                Parent.Score.EquipeQuiPossedeLaBalle = equipeAuBallon;


                // The chosen system is passed through InitialiserLaRemiseEnJeu to
                // MettreEnPlaceLaMonteeDeBalle.
                Systeme systemeAAppliquer = this.Parent.ChercherUnSystemeAAppliquer();

                InitialiserLaRemiseEnJeu(systemeAAppliquer);
                #endregion
                #region "On attend la montee de balle"

                // Set last, after the restart objectives and the ball advance are in place.
                Parent.EtatDuMatch = MatchJoue.CONSTANTE_AUCUN_EVT;

                #endregion
            }
            catch (Exception ex)
            {
                // Logged with the type and method name and not rethrown; any step after the
                // failing one does not run.
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

        }

        /// <summary>
        /// On initialise les positions des joueurs pour l'axe de jeu de l'équipe 1 vers l'équipe 2
        /// Et la valeur inverse dans le cas contraire
        /// </summary>
        private void InitialiserPositionsJoueurs()
        {
            try
            {
                Random rand = new Random();
                // Reference point passed with every player position to AjouterPosition.
                Position positionRef = new Position(206, 132.5);
                Position pos = null;
                int xd = 0;
                int yd = 0;
                // i is a 1-based slot mapped to Joueurs[i - 1], so slot 5 is the player whose
                // height decides possession.
                for (int i = 1; i <= 5; i++)
                {
                    switch (i)
                    {
                        case 1:
                            int add = 0;
                            // Next(0, 3) yields 0, 1 or 2, so one time in three the first player
                            // starts at x 134 instead of 162.
                            if (rand.Next(0, 3) == 1)
                            {
                                add = 28;
                            }
                            xd = 162 - add;
                            yd = 109;
                            break;
                        case 2:
                            xd = 164;
                            yd = 154;
                            break;
                        case 3:
                            xd = 220;
                            yd = 167;
                            break;
                        case 4:
                            xd = 217;
                            yd = 86;
                            break;
                        case 5:
                            xd = 186;
                            yd = 128;
                            break;
                        default:
                            break;
                    }
                    pos = new Position(xd, yd);
                    Parent.Equipes[0].Joueurs[i - 1].AjouterPosition(pos, positionRef);
                    //De gauche a droite quand on est tourné vers le terrain

                }
                xd = 0;
                yd =0;
                // The second team uses its own coordinate set; its first player shifts 28 the
                // other way, to x 271 instead of 243.
                for (int i = 1; i <=5; i++)
                {
                    switch (i)
                    {
                        case 1:
                            int add = 0;
                            if (rand.Next(0, 3) == 1)
                            {
                                add = 28;
                            }
                            xd = 243+add;
                            yd = 109;
                            break;
                        case 2:
                            xd = 239;
                            yd = 154;
                            break;
                        case 3:
                            xd = 184;
                            yd = 167;
                            break;
                        case 4:
                            xd = 186;
                            yd = 86;
                            break;
                        case 5:
                            xd = 218;
                            yd = 128;
                            break;


                    }
                    pos = new Position(xd, yd);
                    Parent.Equipes[1].Joueurs[i - 1].AjouterPosition(pos, positionRef);
                    //De gauche a droite quand on est tourné vers le terrain

                }
                // Ball placed at (200, 132), 6 left of the reference x, with radius 12.
                int x = 206 - 6;
                int y = 132;
                Position posBall = new Position(x, y);
                Parent.BallonDuMatch.AjouterPosition(posBall,12);//12 correspond au rayon du ballon

                // Substitutes and the score snapshot are handled after the ten court positions are
                // set.
                this.InitialiserPositionsRemplacants();

                Parent.Score.AjouterEtatScoreActuel();
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());

            }
        }

        /// <summary>
        /// On initialise les positions des joueurs remplacants
        /// </summary>
        private void InitialiserPositionsRemplacants()
        {
            try
            {

                Parent.AjouterUnePositionAuxRemplacants();
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// On initialise la remise en jeu
        /// on gère aussi les objectifs attribués aux joueurs
        /// </summary>
        /// <param name="_systemeAAppliquer"></param>
        private void InitialiserLaRemiseEnJeu(Systeme _systemeAAppliquer)
        {
            try
            {
                Random rand = new Random();
                //on réinitialise les objectifs des joueurs
                Parent.RemettreAZeroLesObjectifsDesJoueurs();
                // Both positions come from shared constants and are mirrored with
                // InverserCoordonnees when the parent reports IsDroite.
                Position positionPanierJoueurs = new Position(Positions_CONSTANTES.POSITION_REMISE_EN_JEU_PANIER_MARQUE);
                Position positionMeneurAvantMontee = new Position(Positions_CONSTANTES.POSITION_MENEUR_REMISE_EN_JEU_PANIER_MARQUE);

                //On inverse les coordonnées si nécessaire
                if (Parent.IsDroite())
                {
                    positionPanierJoueurs = Match.InverserCoordonnees(positionPanierJoueurs, false);
                    positionMeneurAvantMontee = Match.InverserCoordonnees(positionMeneurAvantMontee, false);
                }

                //On détermine quel joueur est en charge du ballon
                int rangEquipeQuiALaBalle = Parent.GetRangEquipeQuiALaBalle();
                // Only Joueurs[0] of the team in possession receives an objective here.
                BPM2014_METIER.Matchs.Joue.JoueurMatchJoue joueurEnPossession = Parent.Equipes[rangEquipeQuiALaBalle].Joueurs[0];

                ObjectifARealiser objectifActionFuture = new ObjectifARealiser();

                ObjectifARealiser objectifAttendre = objectifActionFuture;
                AttendreAvecBallon attendreAvecBallon = new AttendreAvecBallon();
                attendreAvecBallon.AttenteEffectueeEnMs = 0;
                AttendreAvecBallon attendre = attendreAvecBallon;
                // Events run at the start of the wait, in this order: Reset24Secondes, then
                // RemettreTempsADefiler.
                System.Collections.Generic.List<Evenements.Event> eventattendre = new System.Collections.Generic.List<Evenements.Event>();
                eventattendre.Add(new Reset24Secondes());
                eventattendre.Add(new RemettreTempsADefiler());
                attendre.EvenementsAFaireAuDebutDeLAction = eventattendre;
                attendreAvecBallon.IsAttenteStricte = true;
                // Next(100, 500) gives 100 to 499 ms.
                attendreAvecBallon.DureeAttenteEnMs = rand.Next(100, 500);
                objectifAttendre.ElementDESystemeAAccomplir = attendreAvecBallon;

                objectifActionFuture.EstAtteint = false;
                // EstAtteint starts false, and the target is the pre-advance position, mirrored if
                // needed.
                objectifActionFuture.PositionAAtteindre = positionMeneurAvantMontee;
                joueurEnPossession.AjouterObjectifARealiser(objectifActionFuture);

                //On met en place la monteé de la balle
                Parent.MettreEnPlaceLaMonteeDeBalle(_systemeAAppliquer);



            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the ball advance is not set up if an earlier step
                // fails.
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
    }
}
