/*
 * Simulates a ball carrier holding the ball in place for DureeAttenteEnMs, one 60 ms step per
 * FaitTonBoulot call. Each uninterrupted call keeps the player where they are, facing the point
 * returned by Cible.GetPositionCible, and records the ball beside the player. It then adds 60 to
 * the waited time and ends the element once the duration is reached. A non-strict wait can also
 * end early when ChangerDObjectifSurLaProchaineAction queues a shot as a clock runs low.
 * DureeElementEnTicks and PositionsEstimees predict the same duration without running it, and
 * GetCommentaire picks a random localized line naming the player.
 */
using System;
using System.Xml.Serialization;
using Transverse.Helper;
using System.Reflection;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Reqs;
using MemoireLangue;
using System.Collections.Generic;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Attaque
{
    /// <summary>
    /// Classe métier de description d'un fondamental
    /// </summary>
    [XmlRoot("AttendreAvecBallon", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false)]
    [Serializable]
    public class AttendreAvecBallon : FondamentalOffensif
    {
        [XmlElement("dplb753")]
        public override Boolean DoitPossederLaBalle
        {
            get { return true; }
        }

        /// <summary>
        /// Fixed type code for this element; the other elements here use 10 (wait without ball), 2
        /// (dribble), 3 (pass) and 11 (move without ball).
        /// </summary>
        public override Int32 ValeurInteger
        {
            get { return 1; }
        }

        /// <summary>
        /// 
        /// </summary>
        public Int32 AttenteEffectueeEnMs { set; get; }
        
        /// <summary>
        /// 
        /// </summary>
        public Boolean IsAttenteStricte { set; get; }
        
        /// <summary>
        /// 
        /// </summary>
        [XmlElement("daems456")]
        public Int32 DureeAttenteEnMs { set; get; }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public AttendreAvecBallon()
        {
        } // AttendreAvecBallon()

        /// <summary>
        /// 
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public override RepFaitTonBoulot FaitTonBoulot(ReqFaitTonBoulot req)
        {
            // The base call builds the response that this method may then mark as reached.
            RepFaitTonBoulot rep = base.FaitTonBoulot(req);

            try
            {
                // While an earlier action is still pending, the player only repeats the last
                // position and gaze, and neither NombreIterations nor the waited time advances, so
                // an interruption does not use up the wait.
                if (req.Parent.ActionPrecedente != null)  // cas d'interruption d'une action en cours
                {
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), req.JoueurConcerne.GetLastPointRegarde());
                }
                else
                {
                    if (IsAttenteStricte)
                    {
                        req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), Cible.GetPositionCible(req.Parent.IsDroite()));
                    }
                    else 
                    {
                        req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), Cible.GetPositionCible(req.Parent.IsDroite()));
                    }
                    
                    NombreIterations += 1;
                    // AttenteEffectueeEnMs is still 0 only on the first counted step, so the ball
                    // is placed from the player's position and attack side once, and afterwards it
                    // just repeats its last position.
                    if (AttenteEffectueeEnMs > 0)
                    {
                        req.Parent.BallonDuMatch.AjouterPosition(req.Parent.BallonDuMatch.GetLastPosition(), 12); // 12 pour la balle parmi les dimensions autorisées dans Position.cs
                    }
                    else
                    {
                        req.Parent.BallonDuMatch.AjouterPosition(Ballon.GetPositionBalleFromJoueur(req.JoueurConcerne.GetLastPosition(), req.AttaqueADroite[req.RangEquipeDuJoueurConcerne]), 12); // 12 pour la balle parmi les dimensions autorisées dans Position.cs
                    }

                    // Each step stands for 60 ms, matching the division in DureeElementEnTicks: a
                    // 1000 ms wait ends on the 17th counted call, when the total reaches 1020.
                    AttenteEffectueeEnMs += 60;
                    FatiguerLeJoueur(req);
                    // The || short-circuits, so ChangerDObjectifSurLaProchaineAction, which drops
                    // the following objectives and queues a shot, runs only while the wait is
                    // unfinished and not strict.
                    if (AttenteEffectueeEnMs >= DureeAttenteEnMs || (!IsAttenteStricte && ChangerDObjectifSurLaProchaineAction(req, rep)))
                    {
                        rep.IsAtteint = true;

                        // End-of-element events are applied on the same step that sets IsAtteint.
                        AppliquerLesEvenementsDeFinDeBoulot(req);
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any exception is logged and the response is still returned as it stands.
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
            return Langue.GetStringFromResources("NEWSYS_1");
        } // ToString()

        /// <summary>
        /// PositionsEstimees()
        /// </summary>
        /// <param name="_positionInitiale"></param>
        /// <returns></returns>
        public override List<Double>[] PositionsEstimees(Position _positionInitiale)
        {
            // Two parallel lists, X in index 0 and Y in index 1; the player does not move, so
            // every entry repeats the start position.
            List<Double>[] rep = new List<double>[2];
            rep[0] = new List<double>();
            rep[1] = new List<double>();

            try
            {
                Int32 i = DureeElementEnTicks(_positionInitiale);
                // The inclusive bound gives one more entry than the tick count, e.g. 18 entries
                // for a 1000 ms wait of 17 ticks.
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
        /// DureeElementEnTicks()
        /// </summary>
        /// <param name="_positionInitiale"></param>
        /// <returns></returns>
        public override Int32 DureeElementEnTicks(Position _positionInitiale)
        {
            // Rounds up so a partial 60 ms step counts as a full tick: 1000 / 60 = 16.67 gives 17,
            // and 0 ms gives 0.
            return Convert.ToInt32(Math.Ceiling((Double)this.DureeAttenteEnMs / 60d));
        } // DureeElementEnTicks()

        /// <summary>
        /// Clone()
        /// </summary>
        /// <returns></returns>
        public override Fondamental Clone()
        {
            // MemberwiseClone makes a shallow copy, so the waited time, the strict flag and the
            // iteration count carry over to the clone.
            return (AttendreAvecBallon)this.MemberwiseClone();
        } // Clone()

        /// <summary>
        /// 
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public override String GetCommentaire(ReqCommentaire req)
        {
            // Random.Next excludes its upper bound, so the key is one of COMMENT_21 to COMMENT_39;
            // every # in the text is replaced by the player's Joueur_nom.
            return Langue.GetStringFromResources("COMMENT_" + req.Parent.Aleatoire.Next(21, 40)).Replace("#", req.JoueurConcerne.ObjetJoueur.EtatCivil.Joueur_nom);
        } // GetCommentaire()

        //------------------------------ Fin de la partie publique ------------------------------//
        
        /// <summary>
        /// 
        /// </summary>
        /// <param name="req"></param>
        public void FatiguerLeJoueur(ReqFaitTonBoulot req)
        {
        } // FatiguerLeJoueur()

        /// <summary>
        /// 
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public override Boolean ChangerDObjectifSurLaProchaineAction(ReqFaitTonBoulot req, RepFaitTonBoulot rep)
        {
            // Returns true when a shot is queued as the next objective, so the caller ends the
            // element through this path.
            Boolean rep1 = false;

            try
            {
                // No shot is forced while the clock is stopped.
                if (req.Parent.Score.IsTempsDefileActuellement)
                {
                    // Either clock below 1500 triggers: the following objectives are dropped and a
                    // shot from the player's current spot becomes the next objective.
                    if (req.Parent.Score.QuartTempsTime < 1500 || req.Parent.Score.Horloge24 < 1500)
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
                // An exception before rep1 is set leaves the result false, so the caller keeps
                // waiting.
                Monitoring.Exception(Ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }

            return rep1;
        } // ChangerDObjectifSurLaProchaineAction()
    }
}
