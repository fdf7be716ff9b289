/*
 * Resolves a blocked shot in the match simulation. FaireFinAction first runs GererPositions, which
 * records a short ball path at the blocker, realigns all positions to it and adds statistics. It
 * then runs FaireLeContre. FaireLeContre scores all ten players on court to choose who recovers
 * the ball. It returns a defensive or offensive follow-up action, and the defensive one also
 * changes possession. The blocker's identity comes from the two public properties, so they must be
 * set before FaireFinAction or GetCommentaire runs.
 */
using BPM2014_METIER.Matchs.ActionsFutures;
using BPM2014_METIER.Matchs.Joue;
using static BPM2014_METIER.Matchs.Joue.Bruitage;
using BPM2014_METIER.Systemes.ElementsSystemes;
using MemoireLangue;
using System;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.ActionsPrecedentes
{
    /// <summary>
    /// A finished action for a blocked shot; its result is the next ActionFuture chosen by who
    /// recovers the ball.
    /// </summary>
    [Serializable]
    public class TirContre : ActionTerminee
    {

        #region Getter/Setter
        /// <summary>
        /// 1-based rank of the blocker within his team: every use subtracts 1 before indexing
        /// Joueurs, and the rebound scoring compares it to rank+1.
        /// </summary>
        public int JoueurQuiFaitLeContre { get; set; }
        /// <summary>
        /// Index into Parent.Equipes of the blocker's team, used with JoueurQuiFaitLeContre for the
        /// ball position and the comment text.
        /// </summary>
        public int RangEquipeDuJoueurQuiFaitLeContre { get; set; }
        #endregion
        
        #region Constructor
        public TirContre(bool isTermine, MatchJoue _parent)
            : base(isTermine, _parent)
        {

        }
        #endregion
        #region Methodes
        /// <summary>
        /// Order matters: the ball path and player positions are recorded before the recovering
        /// player is chosen. Any exception is logged and the method returns null instead of a
        /// follow-up.
        /// </summary>
        public override ActionsFutures.ActionFuture FaireFinAction()
        {
            Monitoring.Info("", "début tirContre");
            ActionFuture suiteTemp = null;
            try
            {
                GererPositions();

                suiteTemp = FaireLeContre();

            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            Monitoring.Info("", "fin tirContre");
            return suiteTemp;
        }

        /// <summary>
        /// Turns the recovering player's id into a follow-up action and updates the score state to
        /// match.
        /// </summary>
        private ActionFuture FaireLeContre()
        {
            ActionFuture suiteTemp = null;
            try
            {
                // Determiner le joueur qui prend le rebond
                int idJoueurQuiAttrapeLaBalle = RechercherLeJoueurQuiAttrappeLeContre();
                #region Déterminer l'équipe à partir du joueur
                // The team is inferred by scanning the five players of team 1; an id not found
                // there is taken to belong to team 0.
                int equipeQuiAttrapeLaBalle = 0;
                for (int i = 0; i < 5 && equipeQuiAttrapeLaBalle == 0; i++)
                    if (Parent.Equipes[1].Joueurs[i].ObjetJoueur.EtatCivil.IdJoueur == idJoueurQuiAttrapeLaBalle)
                        equipeQuiAttrapeLaBalle = 1;
                #endregion

                #region EnDefensif
                // The recovering team differs from the team in possession, so the defense gets the
                // ball. Possession is flipped and the 24-second clock restarts.
                if (Parent.GetRangEquipeQuiALaBalle() != equipeQuiAttrapeLaBalle)
                {
                    var suite = new SuiteTirContreDefensif(Parent);
                    // The stored rank is 1-based, the same convention as JoueurQuiFaitLeContre.
                    suite.JoueurQuiAttrappeLaBalle = Parent.Equipes[equipeQuiAttrapeLaBalle].RechercherRangJoueurAPartirDeLId(idJoueurQuiAttrapeLaBalle) + 1;
                    suite.RangEquipeDuJoueurQuiAttrappeLaBalle = equipeQuiAttrapeLaBalle;
                    suiteTemp = suite;
                    Parent.Score.InverserPossession();
                    Parent.Score.ResetTempsRestant24Secondes();

                }
                #endregion

                #region EnOffensif
                else
                {
                    // The attacking team kept the ball, so neither possession nor the shot clock
                    // changes.
                    var suite = new SuiteTirContreOffensif(Parent);
                    suite.JoueurQuiAttrappeLaBalle = Parent.Equipes[equipeQuiAttrapeLaBalle].RechercherRangJoueurAPartirDeLId(idJoueurQuiAttrapeLaBalle) + 1;
                    suite.RangEquipeDuJoueurQuiAttrappeLaBalle = equipeQuiAttrapeLaBalle;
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
        private int RechercherLeJoueurQuiAttrappeLeContre()
        {
            // Returns a player id. It stays 0 if anything fails before the final lookup.
            int retour = 0;
            try
            {
                // retourne la position de l'arceau
                Position arceau = Cible.GetPositionCible(Parent.IsDroite());

                // Slots 0-4 hold the team without the ball and slots 5-9 hold the team with it.
                // The final lookup relies on this layout when it maps the winning slot back to a
                // team.
                int rangJoueur = 0;
                // tableau de note des joueurs
                double[] noteDesJoueurs = new double[10];

                #region Calcul de la note des joueurs de l'équipe qui possede le Ballon
                int equipeQuiALaBalle = Parent.GetRangEquipeQuiALaBalle();
                int equipeAutre = Match.GetEquipeAutre(equipeQuiALaBalle);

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
                        // Defenders use their defensive rebound rating and keep a multiplier of 1.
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
                            // Attackers use their offensive rebound rating, and their attribute
                            // part is scaled by 0.96.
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
                        // Fixed fallback ratings with a 0.90 multiplier when a player's data
                        // cannot be read. For example, a missing Joueurs entry still gets a
                        // competitive score.
                        rebond = 9;
                        placement = 9;
                        taille = 195;
                        detente = 10;
                        motivation = 11;
                        bonus = 0.90;
                    }
                    try
                    {
                        // The blocker is excluded, but only among slots 0-4. His note stays 0, so
                        // he loses to any positive score.
                        if (rangJoueur >= 5 || (rangJoueur + 1 != this.JoueurQuiFaitLeContre))
                        {
                            // calculer la distance du joueur par rapport à l'arceau
                            double distance = Position.RetourneDistanceEntreDeuxPositions(arceau, position_du_joueur);
                            // The distance term is 10000 / (3 × distance). At distance 100 it adds
                            // about 33.3, and at distance 1000 only about 3.3. A distance of 0
                            // gives an infinite double, so that player always wins.
                            distance = distance / 10000;
                            distance = 1 / distance;
                            distance /= 3;

                            // Height weighs most (×4). With rebond 10, placement 10, taille 200,
                            // detente 10 and motivation 10, the attribute sum is 70+20+800+30+20 =
                            // 940. The scaled random part adds 0 to 257 before the multiplier. The
                            // unscaled random part adds another 50 to 286.
                            noteDesJoueurs[rangJoueur] = distance
                                + bonus * ((rebond * 7 + placement * 2) + (taille * 4)
                                + (detente * 3) + (motivation * 2)
                                + Parent.Aleatoire.Next(0, 80) + Parent.Aleatoire.Next(0, 90) * 2)
                                + Parent.Aleatoire.Next(10, 90) * 2 + Parent.Aleatoire.Next(20, 50) + Parent.Aleatoire.Next(10, 60);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed score is logged and leaves that slot at 0, which lets the loop
                        // continue with the other players.
                        Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
                    }
                }
                #endregion
                // The index of the highest note in 0-9 is mapped back to a team and a player
                // below.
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
                // The scan keeps the first strictly greater value. Ties go to the lower slot, so
                // defenders win ties over attackers. If every note is 0, the result is slot 0.
                int rangDuCurseur = 0;
                int gagnant = 0;
                double noteMax = 0;
                // on parcours la tableau
                for (; rangDuCurseur < tab.Length; rangDuCurseur++)
                    //si l'element est plus grand que le nombre max
                    if (tab[rangDuCurseur] > noteMax)
                    {
                        // l'element devient le nombre le plus grand , le jouer qui a cette note evidemment augmente aussi
                        gagnant = rangDuCurseur;
                        // Keeps the running maximum so that later slots must beat it strictly.
                        noteMax = tab[rangDuCurseur];
                    }
                //on retourne le rang du joueur avec la meilleure note
                return gagnant;
            }
            catch (Exception ex)
            {
                // On error, slot 1 is returned, meaning the second player of the defending team.
                Monitoring.Exception("Probleme dans GrandRebond", ex);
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

                // Statistics are recorded only after positions are updated.
                this.AjouterLesStatistiques();
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }

        }
        #endregion
        #region Commentaire
        protected override Commentaire GetCommentaire()
        {
            // Picks resource key COMMENT_222 to COMMENT_225, since Next excludes its upper bound,
            // and replaces "#" with the blocker's name.
            string balance = Langue.GetStringFromResources("COMMENT_" + Parent.Aleatoire.Next(222, 226)).Replace("#", Parent.Equipes[RangEquipeDuJoueurQuiFaitLeContre].Joueurs[JoueurQuiFaitLeContre - 1].ObjetJoueur.EtatCivil.Joueur_nom);
            // Stamps the comment with the ball's current trajectory length, the team in possession
            // and the elapsed match time.
            return new Commentaire() { EnCoursBalleDebut = Parent.BallonDuMatch.GetEnCours(), EquipeConcerneeParLeCommentaire = Parent.GetRangEquipeQuiALaBalle(), HeureDAffichageDuCommentaire = Parent.Score.TempsEcoule, TexteDuCommentaire = balance };
        }
        #endregion

        #region Trajectoire de la Balle
        /// <summary>
        /// Records the block as two identical ball positions at the blocker but reports a single
        /// tick.
        /// </summary>
        public int CalculerTrajectoireTirs(Ballon BallonDuMatch, bool droite)
        {
            int tickSuivant = 0;

            try
            {
                #region Tir a 2pts
                // A fixed tick count of 1, whatever the shot geometry.
                tickSuivant = 1;

                // The sound is placed two entries before the current end of the ball trajectory.
                // This is computed before the two positions below are appended.
                Parent.AjouterUnBruitage(BallonDuMatch.GetEnCours() - 2, TypeDeBruitage.CONTRE);
                // GetPositionBalleFromJoueur offsets the blocker's last position by (+15, +4) when
                // the court side is right and by (-7, +4) otherwise.
                BallonDuMatch.AjouterPosition(new Position(Ballon.GetPositionBalleFromJoueur(Parent.Equipes[RangEquipeDuJoueurQuiFaitLeContre].Joueurs[JoueurQuiFaitLeContre-1].GetLastPosition(), Parent.IsDroite())), TaillePositionBalle.STANDARD);
                // The second identical entry keeps the ball visually still at the blocker for one
                // more frame.
                BallonDuMatch.AjouterPosition(new Position(Ballon.GetPositionBalleFromJoueur(Parent.Equipes[RangEquipeDuJoueurQuiFaitLeContre].Joueurs[JoueurQuiFaitLeContre-1].GetLastPosition(), Parent.IsDroite())), TaillePositionBalle.STANDARD);
                #endregion
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            // Stays 0 if anything above throws, so the repositioning step then uses 0.
            return tickSuivant;
        }
        #endregion










    }
}
