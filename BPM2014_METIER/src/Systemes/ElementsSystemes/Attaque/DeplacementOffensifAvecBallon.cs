/*
 * Moves the ball carrier toward PositionAAtteindre at a chosen speed, one step per FaitTonBoulot
 * call, with the ball following the player. Each uninterrupted call asks
 * Position.GetPositionDeplacement for the next position and records it with the player facing the
 * target. It then places the ball relative to that position and charges fatigue for the distance
 * covered. The element ends when the position is accepted as the target, or when
 * ChangerDObjectifSurLaProchaineAction queues a shot late in the clock. DureeElementEnTicks and
 * PositionsEstimees predict the tick count and the straight-line path from a start position, using
 * the speed entry in Systemes_CONSTANTES.VITESSE_NORME.
 */
using System;
using System.Xml.Serialization;
using Transverse.Helper;
using System.Reflection;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Reqs;
using MemoireLangue;
using System.Collections.Generic;
using CONSTANTES.Systemes;
using BPM2014_METIER.Matchs.Joue;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Attaque
{
    /// <summary>
    /// Classe métier de description d'un fondamental
    /// </summary>
    [XmlRoot("DeplacementOffensifAvecBallon", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false)]
    [Serializable]
    public class DeplacementOffensifAvecBallon : FondamentalOffensif
    {
        public override Boolean DoitPossederLaBalle
        {
            get { return true; }
        }

        public override Int32 ValeurInteger
        {
            get { return 2; }
        }

        /// <summary>
        /// 
        /// </summary>
        [XmlElement("vd7583")]
        public Int32 VitesseDeDeplacement { set; get; }

        /// <summary>
        /// 
        /// </summary>
        [XmlElement("paa7836")]
        public Position PositionAAtteindre { set; get; }

        /// <summary>
        /// 
        /// </summary>
        [XmlElement("deh4567")]
        public Boolean PuisJeAllerDehors { set; get; }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public DeplacementOffensifAvecBallon()
        {
        } // DeplacementOffensifAvecBallon()

        /// <summary>
        /// 
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public override RepFaitTonBoulot FaitTonBoulot(ReqFaitTonBoulot req)
        {
            RepFaitTonBoulot rep = base.FaitTonBoulot(req);

            try
            {
                // The position before this step is kept so the distance moved can be measured for
                // fatigue after the move.
                Position pos = req.JoueurConcerne.GetLastPosition();

                if (req.Parent.ActionPrecedente != null)  // cas d'interruption d'une action en cours
                {
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), req.JoueurConcerne.GetLastPointRegarde());
                }
                else
                {
                    // Only the first uninterrupted step plays a dribble sound, picked from
                    // Bruitage.DRIBBLES with the same speed index.
                    if (NombreIterations == 0)
                    {
                        req.Parent.AjouterUnBruitage(req.Parent.BallonDuMatch.GetEnCours(), Bruitage.DRIBBLES[VitesseDeDeplacement]);

                    }
                    // VitesseDeDeplacement indexes both the sound table and the speed tables, so
                    // it must stay within their bounds; PuisJeAllerDehors is passed through to the
                    // movement calculation.
                    Position position = Position.GetPositionDeplacement(req, PositionAAtteindre, VitesseDeDeplacement, false, PuisJeAllerDehors);
                    req.JoueurConcerne.AjouterPosition(position, PositionAAtteindre);
                    // The ball is placed from the new player position and the side the team
                    // attacks, so it moves with the dribble.
                    req.Parent.BallonDuMatch.AjouterPosition(Ballon.GetPositionBalleFromJoueur(position, req.AttaqueADroite[req.RangEquipeDuJoueurConcerne]), 12); // 12 pour la balle parmi les dimensions autorisées dans Position.cs
                    FatiguerLeJoueur(req, Position.RetourneDistanceEntreDeuxPositions(pos, position));
                    NombreIterations += 1;
                    // The || stops at the first true operand, so the shot check runs only while
                    // the target is not yet accepted; because ChangerDObjectifSurLaProchaineAction
                    // changes the objectives, this order decides whether that happens.
                    if ((Position.IsPositionAcceptable(PositionAAtteindre, position, 0) && req.Parent.ActionPrecedente == null) || ChangerDObjectifSurLaProchaineAction(req, rep))
                    {
                        rep.IsAtteint = true;

                        AppliquerLesEvenementsDeFinDeBoulot(req);
                    }
                }
            }
            catch (Exception Ex)
            {
                // Exceptions are logged and the response is returned as it stands.
                Monitoring.Exception(Ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return rep;
        } // FaitTonBoulot()

        /// <summary>
        /// ToString()
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            return Langue.GetStringFromResources("NEWSYS_11");
        } // ToString()

        /// <summary>
        /// PositionsEstimees()
        /// </summary>
        /// <param name="_positionInitiale"></param>
        /// <returns></returns>
        public override List<Double>[] PositionsEstimees(Position _positionInitiale)
        {
            // Index 0 holds X and index 1 holds Y, one rounded entry per tick; a start equal to
            // the target gives zero ticks and two empty lists.
            List<Double>[] rep = new List<double>[2];
            rep[0] = new List<double>();
            rep[1] = new List<double>();

            try
            {
                Int32 DureeDuMouvement = this.DureeElementEnTicks(_positionInitiale);
                Double EquationObjectif_X = this.PositionAAtteindre.X;
                Double EquationObjectif_Y = this.PositionAAtteindre.Y;
                Double EquationInitiale_X = _positionInitiale.X;
                Double EquationInitiale_Y = _positionInitiale.Y;


                // Equation de la trajectoire
                //     
                //     |
                //     |
                //     |
                //    /|
                //   / |
                //  /  |
                // /___|
                //     

                Double Distanceparcouru = Systemes_CONSTANTES.VITESSE_NORME[this.VitesseDeDeplacement];

                Double DeltaY = EquationObjectif_Y - EquationInitiale_Y;
                Double DeltaX = EquationObjectif_X - EquationInitiale_X;

                Double pente = 0;

                // A zero slope is used for both horizontal and vertical moves; the vertical case
                // is handled separately in the loop by stepping Y directly.
                if (DeltaX == 0 || DeltaY == 0)
                {
                    pente = 0;
                }
                else
                {
                    pente = DeltaY / DeltaX;
                }


                // b is the intercept of the line y = pente * x + b through the start point, used
                // to get Y from each stepped X.
                Double b = EquationInitiale_Y - (pente * EquationInitiale_X);


                Double notreX = 0;
                Double notreY = 0;
                Double notreX0 = 0;
                Double notreY0 = 0;

                Double dx = 0;
                // Each step moves dx along X so that the step along the line has the length
                // Distanceparcouru: dx = d / sqrt(1 + pente²). Example: start (0,0), target
                // (30,40), speed entry 10: pente = 4/3, dx = 10 / (5/3) = 6, and
                // DureeElementEnTicks gives 50 / 10 = 5 ticks.
                Double quotient = 1 + (pente * pente);
                {
                    quotient = Math.Sqrt(quotient);
                    dx = Distanceparcouru / quotient;
                }
                // Ticks start at 1, so the start position itself is not in the lists; in the
                // example the points are (6,8), (12,16), (18,24), (24,32) and then (30,40).
                for (int i = 1; i <= DureeDuMouvement; i++)
                {


                    if (i == 1)
                    {
                        notreX0 = EquationInitiale_X;
                        notreY0 = EquationInitiale_Y;
                    }
                    else
                    {
                        notreX0 = notreX;
                        notreY0 = notreY;
                    }


                    // Targets to the left step X down. Otherwise X steps up, except for a vertical
                    // move, where X stays fixed and Y moves by dx, which equals the full step
                    // length because pente is 0.
                    if (EquationObjectif_X < EquationInitiale_X)
                    {
                        notreX = notreX0 - dx;
                        notreY = pente * notreX + b;
                    }
                    else
                    {
                        if (DeltaX == 0)
                        {
                            notreX = notreX0;

                            if (EquationObjectif_Y > EquationInitiale_Y)
                            {
                                notreY = notreY0 + dx;
                            }
                            else
                            {
                                notreY = notreY0 - dx;
                            }
                        }
                        else
                        {
                            notreX = notreX0 + dx;
                            notreY = pente * notreX + b;
                        }
                    }


                    // The last tick snaps to the target, so neither rounding nor the ceiling on
                    // the tick count leaves the path short of it or past it.
                    if (i == DureeDuMouvement)
                    {
                        notreX = EquationObjectif_X;
                        notreY = EquationObjectif_Y;
                    }

                    // Math.Round with no mode rounds halves to the nearest even number, e.g. 2.5
                    // becomes 2.
                    rep[0].Add(Convert.ToInt32(Math.Round(notreX, 0)));
                    rep[1].Add(Convert.ToInt32(Math.Round(notreY, 0)));
                }
            }
            catch (Exception Ex)
            {
                Monitoring.Exception(Ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }

            return rep;
        } // PositionsEstimees()

        /// <summary>
        /// DureeElementEnTicks()
        /// </summary>
        /// <param name="_positionInitiale"></param>
        /// <returns></returns>
        public override Int32 DureeElementEnTicks(Position _positionInitiale)
        {
            // The tick count is the straight-line distance divided by the distance per tick for
            // this speed, rounded up: from (0,0) to (30,40) at 10 per tick gives 5; at 12 per tick
            // it gives ceil(4.17) = 5.
            Double distanceparcouru = Systemes_CONSTANTES.VITESSE_NORME[this.VitesseDeDeplacement];
            Double EquationObjectif_X = this.PositionAAtteindre.X;
            Double EquationObjectif_Y = this.PositionAAtteindre.Y;
            Double EquationInitiale_X = _positionInitiale.X;
            Double EquationInitiale_Y = _positionInitiale.Y;
            Double DeltaX = (EquationObjectif_X - EquationInitiale_X) * (EquationObjectif_X - EquationInitiale_X);
            Double DeltaY = (EquationObjectif_Y - EquationInitiale_Y) * (EquationObjectif_Y - EquationInitiale_Y);
            Double deno = Math.Sqrt(DeltaX + DeltaY);
            Double tempsEstime = (Double)deno / (Double)distanceparcouru;

            return Convert.ToInt32(Math.Ceiling(tempsEstime));
        } // DureeElementEnTicks()

        /// <summary>
        /// Clone()
        /// </summary>
        /// <returns></returns>
        public override Fondamental Clone()
        {
            // Shallow copy via MemberwiseClone; NombreIterations and the other fields keep their
            // current values in the clone.
            return (DeplacementOffensifAvecBallon)this.MemberwiseClone();
        } // Clone()

        /// <summary>
        /// 
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public override String GetCommentaire(ReqCommentaire req)
        {
            // Gives COMMENT_1 to COMMENT_20, since Random.Next excludes 21; each # is replaced
            // with the player's Joueur_nom.
            return Langue.GetStringFromResources("COMMENT_" + req.Parent.Aleatoire.Next(1, 21)).Replace("#", req.JoueurConcerne.ObjetJoueur.EtatCivil.Joueur_nom);
        } // GetCommentaire()

        //------------------------------ Fin de la partie publique ------------------------------//

        /// <summary>
        /// 
        /// </summary>
        /// <param name="req"></param>
        public void FatiguerLeJoueur(ReqFaitTonBoulot req, Double Norme)
        {
            // Fatigue grows by whatever PerteForme returns for the distance covered on this step.
            req.JoueurConcerne.Fatigue += this.PerteForme(req, Norme);
        } // FatiguerLeJoueur()

        /// <summary>
        /// 
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public override Boolean ChangerDObjectifSurLaProchaineAction(ReqFaitTonBoulot req, RepFaitTonBoulot rep)
        {
            // Returns true once the shot is queued as the next objective, so FaitTonBoulot ends
            // the dribble early.
            Boolean rep1 = false;

            try
            {
                if (req.Parent.Score.IsTempsDefileActuellement)
                {
                    // Either clock below 2300 (the wait with the ball uses 1500) drops the
                    // following objectives and queues a shot from the current spot.
                    if (req.Parent.Score.QuartTempsTime < 2300 || req.Parent.Score.Horloge24 < 2300)
                    {
                        req.Parent.SupprimerTousLesObjectifsSuivants(req);

                        Tir tir = new Tir
                        {
                            UnCommentaireEstIlPossible = true
                        }
                        ;

                        ObjectifARealiser objectif = new ObjectifARealiser
                        {
                            ElementDESystemeAAccomplir = tir,
                            EstAtteint = false,
                            PositionAAtteindre = req.JoueurConcerne.GetLastPosition()
                        }
                        ;

                        req.JoueurConcerne.AjouterObjectifARealiser(objectif);
                        rep1 = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                // If an exception occurs before rep1 is set, false is returned and the dribble
                // goes on.
                Monitoring.Exception(Ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }

            return rep1;
        } // ChangerDObjectifSurLaProchaineAction()
    }
}
