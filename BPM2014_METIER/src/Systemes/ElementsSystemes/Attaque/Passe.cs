/*
 * Simulates a pass: the passer stays in place facing the receiver for as many ticks as the ball
 * needs to travel at the chosen pass speed, then the element ends. On the first call the passer's
 * start position, the receiver's position and the attack side are captured, because
 * DureeElementEnTicks reads those values and is evaluated again on every step. The receiver is the
 * teammate whose current objective is a ReceptionPasse. Each uninterrupted step adds a fixed
 * amount of fatigue.
 */
using System;
using System.Xml.Serialization;
using Transverse.Helper;
using System.Reflection;
using BPM2014_METIER.Matchs;
using CONSTANTES.Systemes;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Matchs.Reqs;
using MemoireLangue;
using System.Collections.Generic;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Attaque
{
    /// <summary>
    /// Classe métier de description d'un fondamental
    /// </summary>
    [XmlRoot("Passe", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false)]
    [Serializable]
    public class Passe : FondamentalOffensif
    {
        public override Boolean DoitPossederLaBalle
        {
            get { return false; }
        }

        public override Int32 ValeurInteger
        {
            get { return 3; }
        }

        /// <summary>
        /// 
        /// </summary>
        [XmlElement("dp753")]
        public Int32 DestinatairePasse { set; get; }

        /// <summary>
        /// 
        /// </summary>
        [XmlElement("vp714")]
        public Int32 VitessePasse { set; get; }

        /// <summary>
        /// 
        /// </summary>
        [XmlElement("pdp753")]
        public Position PositionDestinatairePasse { set; get; }

        /// <summary>
        /// Private and excluded from XML; set on the first call and used as the fixed start point
        /// of the ball's path.
        /// </summary>
        [XmlIgnore]
        Position _PositionInitiale {set; get; }

        /// <summary>
        /// Attack side of the passer's team, captured on the first call; until then it holds false,
        /// the default for bool.
        /// </summary>
        [XmlIgnore]
        Boolean AttaqueADroite { set; get; }
        
        /// <summary>
        /// 
        /// </summary>
        [XmlElement("gnhjkl0")]
        public String GuidPasse { set; get; }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public Passe()
        {
        } // Passe()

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
                // The capture also runs when an earlier action is pending, because it depends only
                // on NombreIterations still being 0, and this method increments that count only on
                // an uninterrupted step.
                if (NombreIterations == 0)   // premiere passe du ballon
                {
                    _PositionInitiale = req.JoueurConcerne.GetLastPosition();
                    // This overwrites any deserialized PositionDestinatairePasse with the
                    // receiver's current position.
                    PositionDestinatairePasse = GetPositionDestinatairePasse(req); // on reprend la fin de la passe donnee a un joueur et on la renvoi dans PosDestPasse de Passe()
                    AttaqueADroite = req.AttaqueADroite[req.RangEquipeDuJoueurConcerne];
                }

                if (req.Parent.ActionPrecedente != null)  // cas d'interruption d'une action en cours
                {
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), req.JoueurConcerne.GetLastPointRegarde());
                }
                else   // on donne la passe si aucun autre evenement est en cours
                {
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), PositionDestinatairePasse);  //pour faire la position initiale de passe
                    NombreIterations += 1;
                    FatiguerLeJoueur(req);
                    // The tick count is recomputed each step from the captured positions, so it
                    // stays the same: e.g. a ball distance of 100 at 25 per tick ends the pass on
                    // the 4th counted step.
                    if (NombreIterations >= DureeElementEnTicks(_PositionInitiale))
                    {
                        rep.IsAtteint = true;
                        
                        AppliquerLesEvenementsDeFinDeBoulot(req);
                    }
                }
            }
            catch (Exception Ex)
            {
                Monitoring.Exception(Ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return rep;
        } // FaitTonBoulot()

        /// <summary>
        /// 
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        private Position GetPositionDestinatairePasse(ReqFaitTonBoulot req)
        {
            // If no teammate is receiving, the target stays at (0, 0).
            Position rep = new Position(0d, 0d);
            try
            {
                // l'ObjectifEnCours a un element ReceptionPasse d'un equipier
                for (int i = 0; i < req.JoueursDeMonEquipe.Count; i++) 
                {
                    // When several teammates hold a ReceptionPasse objective, the last one in
                    // JoueursDeMonEquipe wins, since the loop does not stop at a match.
                    if (req.JoueursDeMonEquipe[i].GetObjectifARealiserEnCours().ElementDESystemeAAccomplir is ReceptionPasse) 
                    {
                        rep = req.JoueursDeMonEquipe[i].GetLastPosition();
                    }
                }
            }
            catch (Exception Ex)
            {
                // A failing lookup is logged, and the position found so far is returned.
                Monitoring.Exception(Ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return rep;
        } // GetPositionDestinatairePasse()

        /// <summary>
        /// ToString()
        /// </summary>
        /// <returns></returns>
        public override String ToString()
        {
            return Langue.GetStringFromResources("NEWSYS_3");
        } // ToString()

        /// <summary>
        /// DureeElementEnTicks()
        /// </summary>
        /// <param name="_positionInitiale"></param>
        /// <returns></returns>
        public override Int32 DureeElementEnTicks(Position _positionInitiale)
        {
            // VitessePasse indexes the ball speed table, not the player speed table used for
            // movement.
            Double distanceparcouru = Systemes_CONSTANTES.VITESSE_BALLE[this.VitessePasse];

            Double EquationObjectif_X = 0;
            Double EquationObjectif_Y = 0;
            {
                // The receiver end is also taken as the ball position beside that player, offset
                // by the captured attack side.
                EquationObjectif_X = Ballon.GetPositionBalleFromJoueur(PositionDestinatairePasse, AttaqueADroite).X;
                EquationObjectif_Y = Ballon.GetPositionBalleFromJoueur(PositionDestinatairePasse, AttaqueADroite).Y;
            }

            // on passe la position de balle chez l'attaquant plutot que du joueur chez l'attaquant
            Double EquationInitiale_X = Ballon.GetPositionBalleFromJoueur(_positionInitiale, AttaqueADroite).X;
            Double EquationInitiale_Y = Ballon.GetPositionBalleFromJoueur(_positionInitiale, AttaqueADroite).Y;

            Double DeltaX = (EquationObjectif_X - EquationInitiale_X) * (EquationObjectif_X - EquationInitiale_X);
            Double DeltaY = (EquationObjectif_Y - EquationInitiale_Y) * (EquationObjectif_Y - EquationInitiale_Y);
            Double deno = Math.Sqrt(DeltaX + DeltaY);

            // Rounded up, so a distance of 90 at 25 per tick gives ceil(3.6) = 4 ticks; identical
            // positions give 0.
            Double tempsEstime = (Double)deno / (Double)distanceparcouru;

            return Convert.ToInt32(Math.Ceiling(tempsEstime));
        } // DureeElementEnTicks()

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_positionInitiale"></param>
        /// <returns></returns>
        public override List<Double>[] PositionsEstimees(Position _positionInitiale)
        {
            List<Double>[] rep = new List<double>[2];
            rep[0] = new List<double>();
            rep[1] = new List<double>();

            try
            {
                // The passer does not move during the pass, so every entry repeats the start
                // position, with one more entry than the tick count.
                int 	i 	= DureeElementEnTicks(_positionInitiale);

                for (int j = 0; j <= i; j++)
                {
                    rep[0].Add(_positionInitiale.X);
                    rep[1].Add(_positionInitiale.Y);
                }
            }
            catch (Exception Ex)
            {
                Monitoring.Exception(Ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }

            return rep;
        } // PositionsEstimees()

        /// <summary>
        /// Clone()
        /// </summary>
        /// <returns></returns>
        public override Fondamental Clone()
        {
            // Shallow copy; the captured start position, attack side and iteration count are
            // copied as they stand.
            return (Passe)this.MemberwiseClone();
        } // Clone()

        //------------------------------ Fin de la partie publique ------------------------------//

        /// <summary>
        /// 
        /// </summary>
        /// <param name="req"></param>
        public void FatiguerLeJoueur(ReqFaitTonBoulot req)
        {
            // Fixed cost of 0.010555555 per counted step, whatever the pass distance.
            req.JoueurConcerne.Fatigue += 0.010555555;
        } // FatiguerLeJoueur()
    }
}
