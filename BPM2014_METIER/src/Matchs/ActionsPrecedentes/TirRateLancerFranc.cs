/*
 * Finishes one missed free throw. GererPositions draws the ball's flight from its last position to
 * the target tick by tick, re-places the players over the returned tick count and records
 * statistics. Only the shot flagged IsDernierTir goes on to reset the 24-second clock and pick a
 * rebounder; earlier shots return null. The rebounder is chosen by scoring the five players of
 * each side from distance to the target, attributes and random draws. The winner's id is then
 * checked against team 1's first five to choose a defensive rebound, which also swaps possession,
 * or an offensive one.
 */
using BPM2014_METIER.Matchs.ActionsFutures;
using BPM2014_METIER.Matchs.Evenements;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using MemoireLangue;
using System;
using System.Reflection;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.ActionsPrecedentes
{
    /// <summary>
    /// Missed free throw. There is one instance per shot in a series, with IsDernierTir set only on
    /// the last, so the rebound is decided once per series.
    /// </summary>
    [Serializable]
    public class TirRateLancerFranc : ActionTerminee
    {
        /// <summary>
        /// Si oui ou non il s'agit du dernier tir dans la série (on calcule tous les tir en meme temps, on met oui seulement au dernier tir)
        /// </summary>
        public bool IsDernierTir { get; set; }

        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="isTermine"></param>
        public TirRateLancerFranc(bool isTermine, MatchJoue _parent)
            : base(isTermine, _parent)
        {
        }

        /// <summary>
        /// Execute les derniers points d'œuvre avant la fin de l'action
        /// </summary>
        public override ActionFuture FaireFinAction()
        {
            // Stays null for non-final shots and whenever an exception is logged.
            ActionFuture result = null;
            try
            {
                // Positions and statistics are handled for every shot, final or not, so each miss
                // adds its own ball flight.
                this.GererPositions();
                if (this.IsDernierTir)
                {
                    // The 24-second clock is reset before the rebound is decided, whichever side
                    // wins it.
                    base.Parent.Score.ResetTempsRestant24Secondes();
                    result = this.FaireLeRebond();
                }
            }
            catch (Exception exception)
            {
                Transverse.Helper.Monitoring.Exception(exception, ((this.GetType() + " > ") + MethodBase.GetCurrentMethod()));
            }
            return result;
        }

        /// <summary>
        /// Met en place le rebond apres un tir rate
        /// </summary>
        private ActionFuture FaireLeRebond()
        {
            ActionFuture result = null;
            try
            {
                // This is an IdJoueur, not a rank. It is 0 when the search logged an exception.
                int idJoueurQuiPrendLeRebond = this.RechercherLeJoueurQuiPrendLeRebond();
                int equipeQuiAttrapeLaBalle = 0;
                // The player is looked for only among the first five of team 1; if the id is not
                // found, equipeQuiAttrapeLaBalle stays 0, which also covers a failed search.
                for (int i = 0; (i < 5) && (equipeQuiAttrapeLaBalle == 0); i++)
                {
                    if (base.Parent.Equipes[1].Joueurs[i].ObjetJoueur.EtatCivil.IdJoueur == idJoueurQuiPrendLeRebond)
                    {
                        equipeQuiAttrapeLaBalle = 1;
                    }
                }
                // A rebounder on the side without the ball is a defensive rebound; one on the side
                // with the ball is an offensive rebound.
                if (base.Parent.GetRangEquipeQuiALaBalle() != equipeQuiAttrapeLaBalle)
                {
                    // The rank found from the id is raised by 1, the same 1-based convention that
                    // Interception undoes with "- 1".
                    result = new RebondDefensif(base.Parent)
                    {
                        JoueurQuiPrendLeRebond = base.Parent.Equipes[equipeQuiAttrapeLaBalle].RechercherRangJoueurAPartirDeLId(idJoueurQuiPrendLeRebond) + 1,
                        RangEquipeDuJoueurQuiPrendLeRebond = equipeQuiAttrapeLaBalle
                    };
                    // Possession changes only on a defensive rebound, and only after the rebound
                    // action has been built.
                    base.Parent.Score.InverserPossession();
                }
                else
                {
                    result = new RebondOffensif(base.Parent)
                    {
                        JoueurQuiPrendLeRebond = base.Parent.Equipes[equipeQuiAttrapeLaBalle].RechercherRangJoueurAPartirDeLId(idJoueurQuiPrendLeRebond) + 1,
                        RangEquipeDuJoueurQuiPrendLeRebond = equipeQuiAttrapeLaBalle
                    };
                }
            }
            catch (Exception exception)
            {
                Transverse.Helper.Monitoring.Exception(exception, ((this.GetType() + " > ") + MethodBase.GetCurrentMethod()));
            }
            return result;
        }

        /// <summary>
        /// Recherche le joueur qui prend le rebond
        /// </summary>
        /// <returns></returns>
        private int RechercherLeJoueurQuiPrendLeRebond()
        {
            int idJoueurQuiPrendLeRebond = 0; //attention c'est le idjoueur, pas le rang, c'est different
            try
            {
                // Every player is scored against the same target the shot aimed at, chosen by
                // court side.
                Position positionCible = Cible.GetPositionCible(base.Parent.IsDroite());
                int i = 0;
                // Slots 0 to 4 hold the five players of the team without the ball, and slots 5 to
                // 9 the five of the team with it. The winning slot is mapped back the same way
                // after the loop.
                double[] tab = new double[10];
                int rangEquipeQuiALaBalle = base.Parent.GetRangEquipeQuiALaBalle();
                int equipeAutre = Match.GetEquipeAutre(rangEquipeQuiALaBalle);
                while (i <= 9)
                {
                    int rebondDefMatch = 0; //ne devrait jamais etre à 0 dans un match, juste au cas ou
                    int placementMatch = 0;
                    int taille = 0;
                    int detenteMatch = 0;
                    int motivationMatch = 0;
                    // Defenders keep a weight of 1, while attackers drop to 0.96 below. With equal
                    // attributes the defending side therefore gets the higher score.
                    double rangAccesDirectBallon = 1;
                    Position dernierePosition = null;

                    try
                    {
                        if (i <= 4)
                        {
                            rebondDefMatch = base.Parent.Equipes[equipeAutre].Joueurs[i].ObjetJoueur.Attributs.RebondDefMatch;
                            placementMatch = base.Parent.Equipes[equipeAutre].Joueurs[i].ObjetJoueur.Attributs.PlacementMatch;
                            taille = base.Parent.Equipes[equipeAutre].Joueurs[i].ObjetJoueur.EtatCivil.Taille;
                            detenteMatch = base.Parent.Equipes[equipeAutre].Joueurs[i].ObjetJoueur.Attributs.DetenteMatch;
                            motivationMatch = base.Parent.Equipes[equipeAutre].Joueurs[i].ObjetJoueur.Attributs.MotivationMatch;
                            dernierePosition = base.Parent.Equipes[equipeAutre].Joueurs[i].GetLastPosition();
                        }
                        else
                        {
                            int rangJoueurDansEquipe = i - 5;
                            // Attackers use RebondOffMatch, stored in the same variable that the
                            // defenders fill with RebondDefMatch.
                            rebondDefMatch = base.Parent.Equipes[rangEquipeQuiALaBalle].Joueurs[rangJoueurDansEquipe].ObjetJoueur.Attributs.RebondOffMatch;
                            placementMatch = base.Parent.Equipes[rangEquipeQuiALaBalle].Joueurs[rangJoueurDansEquipe].ObjetJoueur.Attributs.PlacementMatch;
                            taille = base.Parent.Equipes[rangEquipeQuiALaBalle].Joueurs[rangJoueurDansEquipe].ObjetJoueur.EtatCivil.Taille;
                            detenteMatch = base.Parent.Equipes[rangEquipeQuiALaBalle].Joueurs[rangJoueurDansEquipe].ObjetJoueur.Attributs.DetenteMatch;
                            motivationMatch = base.Parent.Equipes[rangEquipeQuiALaBalle].Joueurs[rangJoueurDansEquipe].ObjetJoueur.Attributs.MotivationMatch;
                            dernierePosition = base.Parent.Equipes[rangEquipeQuiALaBalle].Joueurs[rangJoueurDansEquipe].GetLastPosition();
                            rangAccesDirectBallon = 0.96;
                        }
                    }
                    catch
                    {
                        // If reading a player fails, these fixed attribute values and a 0.9 weight
                        // are used, and dernierePosition stays null.
                        rebondDefMatch = 9;
                        placementMatch = 9;
                        taille = 195;
                        detenteMatch = 10;
                        motivationMatch = 11;
                        rangAccesDirectBallon = 0.9;
                    }

                    try
                    {
                        double valeurCarac;
                        // The distance term works out to 10000 / (1.5 × distance). A player 200
                        // units away gives 200/10000 = 0.02, then 1/0.02 = 50, then 50/1.5 ≈ 33.3,
                        // so closer players score higher. A distance of 0 gives an infinite
                        // double, and that player wins.
                        valeurCarac = Position.RetourneDistanceEntreDeuxPositions(positionCible, dernierePosition);
                        valeurCarac /= 10000; //diviser par 10000 sinon on travaille avec des virgulles, et c'est lent, la valeur 10000 est hors de controle de bpm
                        valeurCarac = 1 / valeurCarac;  // Ca vous semble bizare que ce soit pas l'inverse? suivez moi, je vais vous expliquer, distance = 10, 1/10 = 0.1d, 
                        valeurCarac /= 1.5; // apres si la taille de l'equipe ou son ecart de taille avec l'autre evolue, faudra rediviser : /2ou /3 en fonction de la taille des equipes car les 
                        //distances changent en fonction de ça

                        tab[i] = valeurCarac + rangAccesDirectBallon * ((rebondDefMatch * 7) + (placementMatch * 2) + (taille * 4) + (detenteMatch * 3) + (motivationMatch * 2) + (base.Parent.Aleatoire.Next(0, 80)) + ((base.Parent.Aleatoire.Next(0, 90)) * 2)) + (base.Parent.Aleatoire.Next(10, 90) * 2) + base.Parent.Aleatoire.Next(20, 50) + base.Parent.Aleatoire.Next(10, 60);
                    }
                    catch (System.Exception ex)
                    {
                        // A slot whose score failed stays at 0, so it can win only if no other
                        // slot scores above 0.
                        Monitoring.Exception("Erreur dorebond azzz:", ex);
                    }
                    i++;
                }
                // Slot numbers under 5 map to the team without the ball at the same index; the
                // others map to the team with the ball at index minus 5.
                int meilleurJoueurPourLeRebond = ChercherLaMeilleureNotePourLeRebond(tab);
                if (meilleurJoueurPourLeRebond < 5)
                {
                    idJoueurQuiPrendLeRebond = base.Parent.Equipes[equipeAutre].Joueurs[meilleurJoueurPourLeRebond].ObjetJoueur.EtatCivil.IdJoueur;
                }
                else
                {
                    idJoueurQuiPrendLeRebond = base.Parent.Equipes[rangEquipeQuiALaBalle].Joueurs[meilleurJoueurPourLeRebond - 5].ObjetJoueur.EtatCivil.IdJoueur;
                }
            }
            catch (Exception exception)
            {
                Transverse.Helper.Monitoring.Exception(exception, ((this.GetType() + " > ") + MethodBase.GetCurrentMethod()));
            }
            return idJoueurQuiPrendLeRebond;
        }

        /// <summary>
        /// Retourne l'indice du joueur qui a la meilleure note
        /// </summary>
        /// <param name="tab"></param>
        /// <returns></returns>
        private int ChercherLaMeilleureNotePourLeRebond(double[] tab)
        {
            try
            {
                // The comparison is strict and maxi starts at 0. Ties therefore go to the lowest
                // index, so defenders beat attackers, and a table with nothing above 0 yields
                // index 0.
                int i = 0;
                int res = 0;
                double maxi = 0;
                for (; i < tab.Length; i++)
                {
                    if (tab[i] > maxi)
                    {
                        res = i;
                        maxi = tab[i];
                    }
                }
                return res;
            }
            catch (System.Exception ex)
            {
                Monitoring.Exception("Probleme dans GrandRebond", ex);
                return 1;
            }
        }

        /// <summary>
        /// Gere les positions
        /// </summary>
        private void GererPositions()
        {
            try
            {
                // The tick count of the drawn flight is passed on as the first argument of the
                // repositioning call.
                int trajectoire = this.CalculerTrajectoireTirs(base.Parent.BallonDuMatch, base.Parent.IsDroite());
                Position.RemettreToutLeMondeALaMemePosition(trajectoire, false, base.Parent);
                // Statistics are added after the flight and the positions are in place.
                this.AjouterLesStatistiques();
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
            // The key is built from a random number drawn between the two bounds. Unlike
            // Interception, no player name is substituted.
            string stringFromResources = Langue.GetStringFromResources("COMMENT_" + base.Parent.Aleatoire.Next(0x141, 0x15f));
            return new Commentaire
            {
                EnCoursBalleDebut = base.Parent.BallonDuMatch.GetEnCours(),
                EquipeConcerneeParLeCommentaire = base.Parent.GetRangEquipeQuiALaBalle(),
                HeureDAffichageDuCommentaire = base.Parent.Score.TempsEcoule,
                TexteDuCommentaire = stringFromResources
            };
        }

        /// <summary>
        /// Calcule les trajectoires des tirs
        /// </summary>
        /// <param name="BallonDuMatch"></param>
        /// <param name="droite"></param>
        /// <returns></returns>
        public int CalculerTrajectoireTirs(Ballon BallonDuMatch, bool droite)
        {
            int ratio = 0;
            try
            {
                // The start is the ball's last stored position shifted by 6 on both axes, half of
                // the size 12 used for the ball at the rim.
                Position pointDepart = new Position
                {
                    X = BallonDuMatch.GetLastPosition().X + Convert.ToInt32(6),
                    Y = BallonDuMatch.GetLastPosition().Y + Convert.ToInt32(6)
                };
                Position pointArrivee = new Position
                {
                    X = Cible.GetPositionCible(droite).X,
                    Y = Cible.GetPositionCible(droite).Y
                };

                double q = 5.838888889;//q est la vitesse en pixels par tick, et permet ainsi de savoir combien de ticks il faut pour atteindre la cible

                double dy = pointArrivee.Y - pointDepart.Y;
                double dx = pointArrivee.X - pointDepart.X;
                double carreDx2 = (pointArrivee.X - pointDepart.X) * (pointArrivee.X - pointDepart.X);
                double carreDy2 = (pointArrivee.Y - pointDepart.Y) * (pointArrivee.Y - pointDepart.Y);
                double distance = Math.Sqrt(carreDx2 + carreDy2);
                // Example: a flight of 100 units gives 100 / 5.8389 ≈ 17.13, rounded up to 18
                // ticks.
                double resultatAvantCeilling = distance / q;
                ratio = Convert.ToInt32(Math.Ceiling(resultatAvantCeilling));
                double coefDirecteur = 0;
                // A zero dx or dy forces the slope to 0. With dy at 0 the flight is horizontal;
                // with dx at 0 the vertical branch below ignores the slope.
                if (dx == 0 || dy == 0)
                {
                    coefDirecteur = 0;
                }
                else
                {
                    coefDirecteur = dy / dx;
                }
                // The line equation y = coefDirecteur·x + ordonneeALOrigine passes through the
                // start point and gives y for each new x.
                double ordonneeALOrigine = pointDepart.Y - coefDirecteur * pointDepart.X;
                double a;
                double xAtick = 0;
                double yAtick = 0;
                double xA = 0;
                double yA = 0;
                // a is the x step that moves q along the line. With slope 1, a = 5.8389 / √2 ≈
                // 4.13. With slope 0 it equals q, which is also the y step in the vertical case.
                a = 1 + (coefDirecteur * coefDirecteur);
                a = Math.Sqrt(a);
                a = q / a;
                // Counts from 1 to ratio, so the progress percentage passed to
                // Tir.Taille_Balle_Tir runs from 100/ratio up to 100.
                for (int i = 1; i <= ratio; i++)
                {
                    if (i == 1)
                    {
                        xA = pointDepart.X;
                        yA = pointDepart.Y;
                    }
                    else
                    {
                        xA = xAtick;
                        yA = yAtick;
                    }
                    // Leftward flights step x down and rightward ones step x up, with y taken from
                    // the line. When dx is 0, only y moves, toward the target.
                    if (pointArrivee.X < pointDepart.X)
                    {
                        xAtick = xA - a;
                        yAtick = coefDirecteur * xAtick + ordonneeALOrigine;
                    }
                    else if (dx == 0)
                    {
                        xAtick = xA;
                        if (pointArrivee.Y > pointDepart.Y)
                        {
                            yAtick = yA + a;
                        }
                        else
                        {
                            yAtick = yA - a;
                        }
                    }
                    else
                    {
                        xAtick = xA + a;
                        yAtick = coefDirecteur * xAtick + ordonneeALOrigine;
                    }
                    // The base size 12 is scaled by the percentage Tir.Taille_Balle_Tir returns
                    // for the progress and distance. The stored position is shifted left by half
                    // that size and up by the full size.
                    int taille = Convert.ToInt32(Math.Round(((Tir.Taille_Balle_Tir(((100d * i) / ratio), distance) * 12) / 100d), 0));
                    BallonDuMatch.AjouterPosition(new Position(Convert.ToInt32(Math.Round(xAtick - (taille / 2d), 0)), Convert.ToInt32(Math.Round(yAtick - taille, 0))), taille);
                    // When the flight lasts more than two ticks, the commentary is posted on the
                    // tick two before the end.
                    if (((ratio - 2 > 0) && (i == ratio - 2)) || ((ratio - 2 <= 0) && (i == 0)))
                    {
                        base.Parent.Score.AjouterUnCommentaire(this.GetCommentaire());
                    }
                }
                // The missed-basket sound is timed two entries before the ball's current count.
                base.Parent.AjouterUnBruitage(BallonDuMatch.GetEnCours() - 2, Bruitage.TypeDeBruitage.PANIER_RATE);
                // One final position at the target, with the same -6/-12 offset and size 12, ends
                // the flight.
                BallonDuMatch.AjouterPosition(new Position(Convert.ToInt32(Math.Round(pointArrivee.X - (6), 0)), Convert.ToInt32(Math.Round(pointArrivee.Y - 12, 0))), 12);
            }
            catch (System.Exception ex)
            {
                Monitoring.Exception(ex, ((this.GetType() + " > ") + MethodBase.GetCurrentMethod()));
            }
            // Returns 0 when an exception was logged before ratio was set.
            return ratio;
        }
    }
}
