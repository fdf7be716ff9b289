/*
 * Simulates one player's drive to the basket in a basketball match engine, one tick per
 * FaitTonBoulot call, and then resolves the shot that ends it. On the first tick a target near the
 * basket is drawn with a random offset. Each later tick moves the player toward it at speed index
 * 3, drags the ball along and adds fatigue. Once the target is reached, or the clock check queues
 * a Tir, TenterUnTir first tries a block by nearby defenders, then rolls for a made shot, and
 * records pending statistics, morale and coefficient actions. PositionsEstimees and
 * DureeElementEnTicks give a straight-line preview of the path and its length in ticks.
 */
using System;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows;

using Transverse.Helper;
using Transverse;
using Helper = Transverse.Helper;
using MemoireLangue;

using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;

using BPM2014_METIER.Matchs.Reqs;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Matchs.ActionsPrecedentes;
using CONSTANTES.Systemes;
using System.Reflection;
using System.Xml;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Attaque
{
    /// <summary>
    /// Serialized by XmlSerializer under this root name and namespace; PositionAAtteindre is
    /// written under its own short element name.
    /// </summary>
    [XmlRoot("Penetration", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false)]
    [Serializable]
    public class Penetration : FondamentalOffensif
    {
        /// <summary>
        /// The element can only run for the ball carrier.
        /// </summary>
        public override bool DoitPossederLaBalle
        {
            get { return true; }                
        }

        /// <summary>
        /// Constant integer value for this element; ToString reads the resource key with the same
        /// suffix.
        /// </summary>
        public override int ValeurInteger
        {
            get { return 6; }
        }

        /// <summary>
        /// Drive target. It is set on the first tick of FaitTonBoulot and again by
        /// PositionsEstimees, and DureeElementEnTicks reads it, so it must be set before that
        /// method runs.
        /// </summary>
        [XmlElement("paa753")]
        public Position PositionAAtteindre { get; set; }

        /// <summary>
        /// Parameterless constructor required by XmlSerializer.
        /// </summary>
        public Penetration()
        {

        }

        /// <summary>
        /// Runs one tick of the drive and returns the base response, with IsAtteint and
        /// ActionPrecedente set once the shot is resolved.
        /// </summary>
        public override RepFaitTonBoulot FaitTonBoulot(ReqFaitTonBoulot req)
        {
            // The base result is built first so everything added here goes onto the same response.
            RepFaitTonBoulot reponse = base.FaitTonBoulot(req);
            try
            {
                // The position before this tick's move is kept so fatigue can be charged for the
                // distance actually covered.
                Position positionRemplacee = req.JoueurConcerne.GetLastPosition();
                // The target is drawn only once per instance; later ticks keep it because
                // NombreIterations is then above zero.
                if (this.NombreIterations == 0)
                {
                    // Base point from Cible for the attack direction of the player's team; X and Y
                    // are read from two separate calls.
                    double X = Cible.GetPositionCible(req.AttaqueADroite[req.RangEquipeDuJoueurConcerne]).X;
                    double Y = Cible.GetPositionCible(req.AttaqueADroite[req.RangEquipeDuJoueurConcerne]).Y;
                    // The offset depends on the side. Next has an exclusive upper bound, so on the
                    // right X moves by -40..-28 and otherwise by +5..+19, and Y moves by -10..+9
                    // either way. For a base X of 500 on the right side, the target X is 460..472.
                    if (req.Parent.IsDroite())
                    {
                        X += req.Parent.Aleatoire.Next(-40, -27);
                        Y += req.Parent.Aleatoire.Next(-10, 10);
                    }
                    else
                    {
                        X += req.Parent.Aleatoire.Next(5, 20);
                        Y += req.Parent.Aleatoire.Next(-10, 10);
                    }
                    this.PositionAAtteindre = new Position(X, Y);
                }

                // While a previous action is pending the player stands still. His last position is
                // repeated and the ball is placed from it, with no progress, no iteration count
                // and no shot.
                if (req.Parent.ActionPrecedente != null)
                {
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), req.JoueurConcerne.GetLastPointRegarde());
                    req.Parent.BallonDuMatch.AjouterPosition(Ballon.GetPositionBalleFromJoueur(req.JoueurConcerne.GetLastPosition(), req.AttaqueADroite[req.RangEquipeDuJoueurConcerne]), 12);
                }
                else
                {
                    // Moves one step toward the target with speed index 3, the same index the
                    // estimate uses through VITESSE_NORME[3].
                    Position position = Position.GetPositionDeplacement(req, this.PositionAAtteindre, 3, false, false);

                    // The player faces the Cible point for the parent's side, and the ball is
                    // placed from his new position.
                    req.JoueurConcerne.AjouterPosition(position, Cible.GetPositionCible(req.Parent.IsDroite()));
                    req.Parent.BallonDuMatch.AjouterPosition(Ballon.GetPositionBalleFromJoueur(position, req.AttaqueADroite[req.RangEquipeDuJoueurConcerne]), 12);

                    // Fatigue grows with the distance covered this tick.
                    this.FatiguerLeJoueur(req, Position.RetourneDistanceEntreDeuxPositions(positionRemplacee, position));

                    // Counting the tick here keeps the target from being drawn again next time.
                    NombreIterations++;

                    // Only ends the drive when the target is reached with no previous action
                    // pending, or when the shot-clock or quarter-clock check queues a Tir.
                    if ((Position.IsPositionAcceptable(this.PositionAAtteindre, position, 0) && req.Parent.ActionPrecedente == null) || this.ChangerDObjectifSurLaProchaineAction(req, reponse))
                    {
                        // Because of the ||, ChangerDObjectifSurLaProchaineAction runs only when
                        // the target is not yet reached. When it returns true it has already
                        // cleared the following objectives and queued a Tir, and the shot is still
                        // resolved right now.
                        this.TenterUnTir(req, ref reponse);
                        // Marks the element as finished before the end-of-work events run.
                        reponse.IsAtteint = true;

                        this.AppliquerLesEvenementsDeFinDeBoulot(req);
                    }
                }
            }
            catch (Exception exc)
            {
                // Exceptions are logged and swallowed, and the response is returned as far as it
                // was built.
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return reponse;
        }

        /// <param name="req"></param>
        private void TenterUnTir(ReqFaitTonBoulot req,ref RepFaitTonBoulot reponse)
        {
            try
            {
                // pts is 1 for a three-pointer and 0 otherwise; it is later added to the base 2
                // points.
                int pts = 0;
                int jqli = 0;

                // The three-point test uses the shooter's current position and his team's attack
                // direction.
                if (Ligne3pts.IsTirA3pts(req.JoueurConcerne.GetLastPosition(), req.AttaqueADroite[req.RangEquipeDuJoueurConcerne]))
                {
                    pts++;
                }

                /*tentative du contre*/

                if ((jqli = this.TenterLeContre(req,ref reponse)) > 0)
                {
                    // A block is checked before the success roll, so a blocked shot never reaches
                    // ReussirLeTir. It counts as a missed attempt for the shooter.
                    Helper.Monitoring.Info("", "pénétration > contré");
                    // The blocker belongs to the other team. jqli is his 1-based rank, hence the
                    // -1 when he is looked up below.
                    int rang = Match.GetEquipeAutre(req.RangEquipeDuJoueurConcerne);

                    Statistiques stat = new Statistiques();
                    stat.TirTente = 1;
                    stat.TirReussi = 0;

                    if (pts > 0)
                    {
                        stat.TroisPtsReussi = 0;
                        stat.TroisPtsTente = 1;
                    }

                    stat.Points = 0;

                    // ActionPrecedente has to be set before any AjouterStatPending call, because
                    // the pending stats are stored on it.
                    reponse.ActionPrecedente = new TirContre(false, null) { JoueurQuiFaitLeContre = jqli, RangEquipeDuJoueurQuiFaitLeContre = rang };
                    // The shooter's morale drops by 2 and the blocker's rises by 2.
                    this.MoralDown(req.Parent, req.JoueurConcerne, 2, req.RangEquipeDuJoueurConcerne);

                    reponse.ActionPrecedente.AjouterStatPending(new StatistiquesPendings() { IdJoueur = req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur, RangEquipe = req.RangEquipeDuJoueurConcerne, Stats = stat });

                    Statistiques stat2 = new Statistiques();
                    stat2.Contre = 1;

                    JoueurMatchJoue joueurCont = req.Parent.Equipes[rang].Joueurs[jqli - 1];
                    this.MoralUp(req.Parent, joueurCont, 2, rang);
                    reponse.ActionPrecedente.AjouterStatPending(new StatistiquesPendings() { IdJoueur = joueurCont.ObjetJoueur.EtatCivil.IdJoueur, RangEquipe = rang, Stats = stat2 });

                    // Records the block for the blocking team at the current elapsed time.
                    req.Parent.CoefficientsPourBorner.AjouterUneAction(rang, req.Parent.Score.TempsEcoule, CoefficientLastActionType.CONTRE);
                    Helper.Monitoring.Info("", "pénétration > fin du contre");
                }
                else if (this.ReussirLeTir(req))
                {
                    // A made shot is worth 2 + pts, so a three gives Points 3 and sets both
                    // three-point counters to 1.
                    Helper.Monitoring.Info("", "pénétration > début tir réussi");
                    Statistiques stat = new Statistiques();
                    stat.TirTente = 1;
                    stat.TirReussi = 1;

                    if (pts > 0)
                    {
                        stat.TroisPtsReussi = 1;
                        stat.TroisPtsTente = 1;
                    }

                    stat.Points = 2 + pts;

                    reponse.ActionPrecedente = new TirReussi(false, null) { };
                    // The morale gain equals pts, so a made two-pointer passes 0.
                    this.MoralUp(req.Parent, req.JoueurConcerne, pts, req.RangEquipeDuJoueurConcerne);

                    reponse.ActionPrecedente.AjouterStatPending(new StatistiquesPendings() { IdJoueur = req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur, RangEquipe = req.RangEquipeDuJoueurConcerne, Stats = stat });

                    // Runs after ActionPrecedente is created, because the assist stat is added to
                    // it; assists are credited only on made shots.
                    this.AjouterLaPasseDecisive(req, ref reponse);

                    // The team rank is added to the score's list of scorers. AjouterTir receives
                    // the shooter's 0-based rank plus one.
                    req.Parent.Score.EquipeReussi.Add(req.RangEquipeDuJoueurConcerne);
                    req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].AjouterTir(req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].RechercherRangJoueurAPartirDeLId(req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur) + 1, 2);
                    req.Parent.CoefficientsPourBorner.AjouterUneAction(req.RangEquipeDuJoueurConcerne, req.Parent.Score.TempsEcoule, CoefficientLastActionType.PANIER_REUSSI);
                    Helper.Monitoring.Info("", "pénétration > fin du tir réussi");
                }
                else
                {

                    // A missed shot counts one attempt, and a three-point attempt if pts is 1,
                    // with no points.
                    Helper.Monitoring.Info("", "pénétration > début du tir raté");
                    Statistiques stat = new Statistiques();
                    stat.TirTente = 1;
                    stat.TirReussi = 0;

                    if (pts > 0)
                    {
                        stat.TroisPtsReussi = 0;
                        stat.TroisPtsTente = 1;
                    }

                    stat.Points = 0;

                    reponse.ActionPrecedente = new TirRate(false, null) { };
                    // The morale loss on a plain miss is called with 0, lighter than the 2 used
                    // for a block.
                    this.MoralDown(req.Parent, req.JoueurConcerne, 0, req.RangEquipeDuJoueurConcerne);

                    reponse.ActionPrecedente.AjouterStatPending(new StatistiquesPendings() { IdJoueur = req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur, RangEquipe = req.RangEquipeDuJoueurConcerne, Stats = stat });

                    req.Parent.CoefficientsPourBorner.AjouterUneAction(req.RangEquipeDuJoueurConcerne, req.Parent.Score.TempsEcoule, CoefficientLastActionType.PANIER_RATE);
                    Helper.Monitoring.Info("", "pénétration > fin du tir raté");
                }
                
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }

        public override string ToString()
        {
            // Localized display name taken from resources.
            return Langue.GetStringFromResources("NEWSYS_6");
        }

        /// <param name="_positionInitiale"></param>
        /// <returns></returns>
        public override List<double>[] PositionsEstimees(Position _positionInitiale)
        {
            // Returns two parallel lists, X in index 0 and Y in index 1, with one rounded point
            // per estimated tick. On an exception, whatever points were already added are
            // returned.
            List<double>[] tab = new List<double>[2];
            tab[0] = new List<double>();
            tab[1] = new List<double>();
            try
            {
                // Uses its own clock-seeded Random rather than the match's Aleatoire. It always
                // applies the left-side offset (+5..+19 on X) to the Cible point for false, and it
                // overwrites PositionAAtteindre as a side effect.
                Random r = new Random((int)DateTime.Now.Ticks);           
                double X = Cible.GetPositionCible(false).X + r.Next(5, 20);
                double Y = Cible.GetPositionCible(false).Y + r.Next(-10, 10);

                this.PositionAAtteindre = new Position()
                {
                    X = X,
                    Y = Y
                };

                //calcul du nb de points nécessaire
                int nbIterations = this.DureeElementEnTicks(_positionInitiale);


                //extraction postions initiales
                double x1 = _positionInitiale.X;
                // Start point of the straight line.
                double y1 = _positionInitiale.Y;

                //vitesse de déplacement(px/tick 3)
                double v = Systemes_CONSTANTES.VITESSE_NORME[3];

                //calcul du coefficient directeur
                double yDiff = Y - y1; //attention aux signes            
                // Signed deltas; their signs decide the direction of travel below.
                double xDiff = X - x1;
                double a = 0;
                // Slope of the line. It is forced to 0 when either delta is zero; the vertical
                // case (xDiff 0) is handled separately in the loop.
                if (xDiff == 0 || yDiff == 0)
                {
                    a = 0;
                }
                else
                {
                    a = yDiff / xDiff;
                }


                // Intercept, so y = a·x + b passes through the start point.
                double b = y1 - (a * x1);

                //variable temporaire
                double xx = 0;
                double yy = 0;
                double x2 = 0;
                double y2 = 0;

                // temp = v / sqrt(1 + a²) is the X step whose length along the line equals v. For
                // a = 0.75, sqrt(1.5625) = 1.25, so X moves 0.8v and Y moves 0.6v, together v.
                double temp = ((1 + (a * a)));
                temp = Math.Sqrt(temp);
                temp = v / (temp);

                // Each tick steps from the previous point, starting from the initial position at i
                // = 1.
                for (int i = 1; i <= nbIterations; i++)
                {
                    if (i == 1)
                    {
                        x2 = x1;
                        y2 = y1;
                    }
                    else
                    {
                        x2 = xx;
                        y2 = yy;
                    }

                    // A target left of the start moves X backward and recomputes Y on the line.
                    if (X < x1)
                    {
                        xx = x2 - temp;
                        yy = (a * xx) + b;
                    }
                    else if (xDiff == 0)
                    {
                        // Vertical move: X stays fixed. With a = 0, temp equals v, so Y moves a
                        // full v up or down.
                        xx = x2;
                        if (Y > y1)
                        {
                            yy = y2 + temp;
                        }
                        else
                        {
                            yy = y2 - temp;
                        }
                    }
                    else
                    {
                        // Moving right, or horizontally when yDiff is 0 and a is 0.
                        xx = x2 + temp;
                        yy = (a * xx) + b;
                    }

                    // The tick count is a ceiling, so the last step could overshoot. The final
                    // point is therefore snapped to the target.
                    if (i == nbIterations)
                    {
                        xx = X;
                        yy = Y;
                    }

                    // Coordinates are rounded to whole units but stored as doubles.
                    tab[0].Add(Convert.ToInt32(Math.Round(xx, 0)));
                    tab[1].Add(Convert.ToInt32(Math.Round(yy, 0)));


                }
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return tab;
        }

        /// <param name="_positionInitiale"></param>
        /// <returns></returns>
        public override int DureeElementEnTicks(Position _positionInitiale)
        {
            // The tick count is the straight-line distance divided by the speed at index 3,
            // rounded up. With a distance of 50 and a speed of 4, 12.5 gives 13. A zero distance
            // gives 0 ticks, and PositionsEstimees then returns empty lists.
            double v = Systemes_CONSTANTES.VITESSE_NORME[3];//vitesse de déplacement entre le point initial et le point d'arrivée


            // No try/catch here, so a missing target throws to the caller; PositionsEstimees
            // catches it in its own handler.
            double X = PositionAAtteindre.X;
            double Y = PositionAAtteindre.Y;

            double x1 = _positionInitiale.X;
            double y1 = _positionInitiale.Y;

            double vDeltaPositionComposanteX = (X - x1) * (X - x1);
            double vDeltaPositionComposanteY = (Y - y1) * (Y - y1);
            double deltaPositionReelle = Math.Sqrt(vDeltaPositionComposanteX + vDeltaPositionComposanteY);

            double dureeElement = deltaPositionReelle / v;
            return Convert.ToInt32(Math.Ceiling(dureeElement));
        }

        public override Fondamental Clone()
        {
            // Shallow copy: any reference-type fields are shared with the original until they are
            // reassigned.
            return (Penetration)this.MemberwiseClone();
        }

        public override string GetCommentaire(ReqCommentaire req)
        {
            // Picks a random key from COMMENT_61 to COMMENT_80 (the upper bound is exclusive) and
            // puts the player's name in place of '#'.
            return Langue.GetStringFromResources("COMMENT_" + req.Parent.Aleatoire.Next(61, 81)).Replace("#", req.JoueurConcerne.ObjetJoueur.EtatCivil.Joueur_nom);
        }

        /// <summary>
        /// Fatigue du joueur selon la norme du boulot réalisé
        /// </summary>
        /// <param name="req"></param>
        /// <param name="Norme"></param>
        public void FatiguerLeJoueur(ReqFaitTonBoulot req, double Norme)
        {
            // Fatigue rises by the PerteForme amount computed for the given distance.
            req.JoueurConcerne.Fatigue += PerteForme(req, Norme);
        }

        /// <param name="req"></param>
        private void AjouterLaPasseDecisive(ReqFaitTonBoulot req, ref RepFaitTonBoulot rep)
        {
            try
            {
                // id stays 0 when no passer qualifies, and 0 means no assist.
                int id = 0;

                ActionRealisee element = null;
                // If the shooter's last action was receiving a pass, the passer gets the assist.
                // ExpediteurPasse is a 1-based rank, hence the -1.
                if ((element = req.JoueurConcerne.GetDerniereActionRealisee()).ElementSysteme is ReceptionPasse)
                {
                    id = req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].RechercherIdJoueurAPartirDuRang(((ReceptionPasse)element.ElementSysteme).ExpediteurPasse - 1);
                }
                else if ((element = req.JoueurConcerne.GetDerniereActionRealisee()).ElementSysteme is DeplacementOffensifAvecBallon ||
                        (element = req.JoueurConcerne.GetDerniereActionRealisee()).ElementSysteme is AttendreAvecBallon)
                {
                    // A move or wait with the ball still allows an assist if it lasted fewer than
                    // 45 iterations and the action just before it was receiving a pass. The
                    // element variable is reassigned at each test, so it holds the action the last
                    // test looked at.
                    if (element.ElementSysteme.NombreIterations < 45)
                        if ((element = req.JoueurConcerne.GetAvantDerniereActionRealisee()).ElementSysteme is ReceptionPasse)
                        {
                            id = req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].RechercherIdJoueurAPartirDuRang(((ReceptionPasse)element.ElementSysteme).ExpediteurPasse - 1);
                        }
                }

                // Assumes real player ids are positive.
                if (id > 0)
                {
                    Statistiques stat = new Statistiques();
                    stat.PasseDecisive = 1;
                    // The assist is stored as a pending stat for the shooter's team, on the
                    // ActionPrecedente set by TenterUnTir.
                    rep.ActionPrecedente.AjouterStatPending(new StatistiquesPendings() { IdJoueur = id, RangEquipe = req.RangEquipeDuJoueurConcerne, Stats = stat });
                }
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }

        }

        /// <param name="req"></param>
        /// <param name="reponse"></param>
        private int TenterLeContre(ReqFaitTonBoulot req, ref RepFaitTonBoulot reponse)
        {
            // Returns 0 when nobody blocks, or otherwise the 1-based rank of the blocker.
            int jqli = 0;
            try
            {
                Position derniereposition = req.Parent.BallonDuMatch.GetLastPosition();
                int RangEquipeQuiDefend = req.Parent.GetRangEquipeQuiDefend();
                int i = 0;
                // Scans the first five defenders in order, and the first one that succeeds wins,
                // so lower ranks have priority. The distance test comes first, so the roll is only
                // made for defenders within 30 of the ball's last position.
                while (i < 5 && jqli == 0)
                {
                    if (Position.RetourneDistanceEntreDeuxPositions(derniereposition, req.Parent.Equipes[RangEquipeQuiDefend].Joueurs[i].GetLastPosition()) < 30 &&
                        this.ReussirLeContre(req, req.Parent.Equipes[RangEquipeQuiDefend].Joueurs[i]))
                    {
                        jqli = i + 1;
                    }
                    i++;
                }
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return jqli;
        }

        /// <summary>
        /// Reproduire ReussirContre pour avoir le résultat du contreur
        /// </summary>
        /// <param name="req"></param>
        /// <param name="joueur"></param>
        /// <returns></returns>
        private bool ReussirLeContre(Matchs.Reqs.ReqFaitTonBoulot req, JoueurMatchJoue joueur)
        {
            bool retour = false;
            try
            {
                // The defender's block rating is adjusted by the coefficients for the team holding
                // the ball.
                double noteFate = req.Parent.CoefficientsPourBorner.RetournerLaNoteModifiee(req.Parent.GetRangEquipeQuiALaBalle(), joueur.ObjetJoueur.Attributs.ContreMatch);

                // Quartic curve turning the adjusted rating into a base block chance; a rating of
                // 0 gives about 0.22.
                double pourcentage = (-0.0000270967941 * Math.Pow(noteFate, 4)) +
                                     (0.000287419983 * Math.Pow(noteFate, 3)) +
                                     (0.0197949012 * Math.Pow(noteFate, 2)) -
                                     (0.0587925037 * noteFate) +
                                     0.219588493;

                // Height gap, defender minus shooter, so it is positive when the defender is
                // taller. At a gap of 0 the bonus is about 1.006, leaving the chance nearly
                // unchanged.
                int taille = joueur.ObjetJoueur.EtatCivil.Taille - req.JoueurConcerne.ObjetJoueur.EtatCivil.Taille;
                double bonus = 0.0000000216817496 * Math.Pow(taille, 4) -
                              (0.00000201048951 * Math.Pow(taille, 3)) -
                              (0.000135446661 * Math.Pow(taille, 2)) +
                              (0.0189822677 * taille) +
                              1.00604689;

                // The bonus multiplier is clamped to 0.1..1.6.
                if (bonus < 0.100)
                    bonus = 0.100;
                else if (bonus > 1.600)
                    bonus = 1.600;

                // The roll is made first and may then be overridden. The forced-block check comes
                // first, so it wins if both checks hold.
                retour = req.Parent.GetReussiteFromPourcentage(pourcentage * bonus);
                if (req.Parent.CoefficientsPourBorner.UnContreEstIlNecessaire(req))
                {
                    retour = true;
                }
                else if (req.Parent.CoefficientsPourBorner.UnContreEstIlInterdit(req))
                {
                    retour = false;
                }
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return retour;
        }

        /// <param name="req"></param>
        /// <returns></returns>
        private bool ReussirLeTir(ReqFaitTonBoulot req)
        {
            bool retour = false;
            try
            {
                double fatigue = req.JoueurConcerne.Fatigue;

                // Defense types not listed in the switch keep the neutral factor 1.0.
                double facteurTypeDefense = 1.0;

                int RangEquipeQuiDefend = req.Parent.GetRangEquipeQuiDefend();

                int typeDefense = req.Parent.Equipes[RangEquipeQuiDefend].TypeDefense;
                switch (typeDefense)
                {
                    case 4: facteurTypeDefense = 0.90;
                        break; //Zone
                    case 3: facteurTypeDefense = 0.96;
                        break; //Box
                    case 2: facteurTypeDefense = 0.90;
                        break; //Triangle
                    case 5: facteurTypeDefense = 0.90;
                        break; //Faible
                    case 1: facteurTypeDefense = 1.00;
                        break; //Homme à homme
                    case 0: facteurTypeDefense = 1.00;
                        break; //Aucune défense sur joueurs
                }

                // The shooter's penetration rating is adjusted by the coefficients for the team
                // holding the ball.
                double noteFate = req.Parent.CoefficientsPourBorner.RetournerLaNoteModifiee(req.Parent.GetRangEquipeQuiALaBalle(), req.JoueurConcerne.ObjetJoueur.Attributs.PenetrationMatch);

                // Quartic curve of the adjusted rating; a rating of 0 gives about 40.76.
                double facteurFate = (0.000310706506 * Math.Pow(noteFate, 4)) -
                                     (0.0201600828 * Math.Pow(noteFate, 3)) +
                                     (0.464399408 * Math.Pow(noteFate, 2)) -
                                     (0.850158551 * noteFate) +
                                     40.7614809;

                // Quartic curve of the shooter's current fatigue value.
                double facteurFatigue = (0.0000000290118784 * Math.Pow(fatigue, 4)) -
                                        (0.00000533755728 * Math.Pow(fatigue, 3)) +
                                        (0.000171377634 * Math.Pow(fatigue, 2)) +
                                        (0.0178906998 * fatigue) -
                                        0.046313541;

                double facteurAgressiviteDef = 1.0;
                // Shooter's rank in his own team. It is passed as 1-based to find his matchup, and
                // the result is used directly as an index into JoueursAdverses.
                int rangJoueurConcerne = req.Parent.Equipes[req.Parent.GetRangEquipeQuiALaBalle()].RechercherRangJoueurAPartirDeLId(req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur);
                int JoueurAdverseARang = req.Parent.Equipes[req.Parent.GetRangEquipeQuiDefend()].RechercherRangJoueurQuiDefendSur(rangJoueurConcerne + 1);
                // Within 35 units, the matchup's defensive aggressiveness sets the factor, about
                // 1.235 at a note of 0. Farther away the factor is fixed at 1.10.
                if (Position.RetourneDistanceEntreDeuxPositions(req.JoueursAdverses[JoueurAdverseARang].GetLastPosition(), req.JoueurConcerne.GetLastPosition()) <= 35)
                {
                    int note = req.JoueursAdverses[JoueurAdverseARang].AgressiviteDefensive;
                    facteurAgressiviteDef = (0.00000000671317382 * Math.Pow(note, 4)) +
                                            (0.00000196086048 * Math.Pow(note, 3)) -
                                            (0.000166787061 * Math.Pow(note, 2)) +
                                            (0.0000556814007 * note) +
                                            1.23453015;
                }
                else
                {
                    facteurAgressiviteDef = 1.10;
                }

                // The product of the four factors is passed as the success percentage. For
                // example, man-to-man 1.0 × 50 × 0.9 × 1.1 gives 49.5.
                retour = req.Parent.GetReussiteFromPourcentage(facteurTypeDefense *
                                                         facteurFate * //31 à 65
                                                         facteurFatigue * //70 à 97
                                                         facteurAgressiviteDef);
                // Forced outcomes override the roll, and a forced make is checked before a forced
                // miss.
                if (req.Parent.CoefficientsPourBorner.UnTirReussiEstIlNecessaire(req))
                {
                    retour = true;
                }
                else if (req.Parent.CoefficientsPourBorner.UnTirRateEstIlNecessaire(req))
                {
                    retour = false;
                }
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return retour;
        }

        /// <param name="req"></param>
        /// <param name="rep"></param>
        /// <returns></returns>
        public override bool ChangerDObjectifSurLaProchaineAction(ReqFaitTonBoulot req, RepFaitTonBoulot rep)
        {
            bool retour = false;
            try
            {
                // Only acts while the game clock is running.
                if (req.Parent.Score.IsTempsDefileActuellement)
                {
                    // Triggers when either the quarter clock or the shot clock is below 1200.
                    if (req.Parent.Score.QuartTempsTime < 1200 || req.Parent.Score.Horloge24 < 1200)
                    {
                        // The following objectives are cleared before the Tir is queued, so the
                        // shot at the current position is the next objective.
                        req.Parent.SupprimerTousLesObjectifsSuivants(req);
                        ObjectifARealiser objectifARealiser = new ObjectifARealiser()
                        {
                            ElementDESystemeAAccomplir = new Tir() { UnCommentaireEstIlPossible = true },
                            EstAtteint = false,
                            PositionAAtteindre = req.JoueurConcerne.GetLastPosition()
                        };
                        req.JoueurConcerne.AjouterObjectifARealiser(objectifARealiser);
                        // Returning true also makes FaitTonBoulot resolve the shot in this same
                        // tick.
                        retour = true;
                    }
                }
            }
            catch (Exception exc)
            {
                Helper.Monitoring.Exception(exc, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return retour;
        }
    }
}
