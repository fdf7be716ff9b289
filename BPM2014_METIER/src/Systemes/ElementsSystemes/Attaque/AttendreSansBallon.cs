/*
 * Simulates a player without the ball standing still for DureeAttenteEnMs, one 60 ms step per
 * FaitTonBoulot call, facing the point given by Cible.GetPositionCible. Unlike the ball-carrier
 * wait, it never moves the ball and has no early exit: it ends only when the waited time reaches
 * the duration. Only substitutes gain fatigue during the wait. DureeElementEnTicks and
 * PositionsEstimees predict the same tick count without running it.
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
    [XmlRoot("ASB745666", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false)]
    [Serializable]
    public class AttendreSansBallon : FondamentalOffensif
    {
        public override Boolean DoitPossederLaBalle
        {
            get { return false; }
        }

        public override Int32 ValeurInteger
        {
            get { return 10; }
        }

        /// <summary>
        /// 
        /// </summary>
        public Boolean IsAttenteStricte { set; get; }

        /// <summary>
        /// 
        /// </summary>
        public Int32 AttenteEffectueeEnMs { set; get; }

        /// <summary>
        /// 
        /// </summary>
        [XmlElement("dams754")]
        public Int32 DureeAttenteEnMs { set; get; }

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public AttendreSansBallon()
        {
        } // AttendreSansBallon()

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
                // While a previous action is pending, the player repeats the last position and
                // gaze, and this method advances neither NombreIterations nor the waited time.
                if (req.Parent.ActionPrecedente != null)  // cas d'interruption d'une action en cours
                {
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), req.JoueurConcerne.GetLastPointRegarde());
                }
                else
                {
                    NombreIterations += 1;

                    if (IsAttenteStricte)
                    {
                        req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), Cible.GetPositionCible(req.Parent.IsDroite()));
                    }
                    else 
                    {
                        req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), Cible.GetPositionCible(req.Parent.IsDroite()));
                    }
                  
                    // 60 ms per step: a 500 ms wait reaches 540 on the 9th step, matching ceil(500
                    // / 60) = 9 in DureeElementEnTicks.
                    AttenteEffectueeEnMs += 60;
                    FatiguerLeJoueur(req);
                    // A DureeAttenteEnMs of 0 or less ends the element on its first uninterrupted
                    // step, since the total is already 60 here.
                    if (AttenteEffectueeEnMs >= DureeAttenteEnMs)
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
            return Langue.GetStringFromResources("NEWSYS_10");
        } // ToString()

        /// <summary>
        /// PositionsEstimees()
        /// </summary>
        /// <param name="_positionInitiale"></param>
        /// <returns></returns>
        public override List<Double>[] PositionsEstimees(Position _positionInitiale)
        {
            // X values go to index 0 and Y to index 1; the player stays put, so each entry is the
            // start position, with one more entry than there are ticks.
            List<Double>[] rep = new List<double>[2];
            rep[0] = new List<double>();
            rep[1] = new List<double>();

            try
            {
                Int32 i = DureeElementEnTicks(_positionInitiale);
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
            // Rounds up: 500 ms gives 8.33, so 9 ticks.
            return Convert.ToInt32(Math.Ceiling(this.DureeAttenteEnMs / 60d));
        } // DureeElementEnTicks()

        /// <summary>
        /// Clone()
        /// </summary>
        /// <returns></returns>
        public override Fondamental Clone()
        {
            // Shallow copy: the waited time and iteration count carry over to the clone.
            return (AttendreSansBallon)this.MemberwiseClone();
        } // Clone()

        //------------------------------ Fin de la partie publique ------------------------------//

        /// <summary>
        /// 
        /// </summary>
        /// <param name="req"></param>
        public void FatiguerLeJoueur(ReqFaitTonBoulot req)
        {
            // Only a substitute, as reported by the request, tires here: 0.002555555 is added to
            // Fatigue each counted step, and MoralRemplacant is applied to the same player.
            if (req.IsJoueurConcerneRemplacant()) 
            {
                req.JoueurConcerne.Fatigue += 0.002555555;

                MoralRemplacant(req.JoueurConcerne);
            }
        } // FatiguerLeJoueur()

    }
}
