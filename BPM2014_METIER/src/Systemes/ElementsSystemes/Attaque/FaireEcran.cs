using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Reflection;
using System.Windows;
using Transverse.Helper;
using BPM2014_METIER.Matchs.Reqs;
using BPM2014_METIER.Matchs;
using MemoireLangue;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Attaque
{
    [XmlRootAttribute("FaireEcran", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false)]
    [Serializable]
    public class FaireEcran:FondamentalOffensif
    {
        #region les propriétées
        public override bool DoitPossederLaBalle
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Méthode permettant de donner l'id du fondamental
        /// </summary>
        public override int ValeurInteger
        {
            get
            {
                // The identifier of the screen action.
                return 12;
            }
        }

        /// <summary>
        /// Méthode permettant de savoir combien de temps doit attendre un joueur pour faire un écran
        /// </summary>
        [XmlElement("dams853")]
        public int DureeAttenteEnMs { get; set; }

        /// <summary>
        /// Méthode permettant de savoir combien de temps a attendu un joueur pour faire un écran
        /// </summary>
        public int AttenteEffectueeEnMs { get; set; }
        #endregion

        #region le constructeur
        public FaireEcran()
            : base()
        {

        }

        #endregion

        #region les méthodes
        /// <summary>
        /// Action de faire un écran
        /// </summary>
        /// <param name="req"></param>
        /// <returns></returns>
        public override RepFaitTonBoulot FaitTonBoulot(ReqFaitTonBoulot req)
        {
            RepFaitTonBoulot rep = base.FaitTonBoulot(req);

            try
            {
                // While a previous action is still pending, the player keeps the same position and
                // facing, and the wait does not move forward.
                if (req.Parent.ActionPrecedente != null)
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), req.JoueurConcerne.GetLastPointRegarde());
                else
                {
                    // The player faces the opposite basket from the side returned by IsDroite.
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), Cible.GetPositionCible(!req.Parent.IsDroite()));
                    this.NombreIterations += 1;
                    // Each call stands for one 60 ms tick.
                    this.AttenteEffectueeEnMs += 60;

                    this.FatiguerLeJoueur(req);
                    //Test pour finir de faire l'écran
                    if (this.AttenteEffectueeEnMs >= this.DureeAttenteEnMs)
                    {
                        rep.IsAtteint = true;
                        this.AppliquerLesEvenementsDeFinDeBoulot(req);
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return (rep);
        }



        public override String ToString()
        {
            return Langue.GetStringFromResources("NEWSYS_12");
        }
        /// <summary>
        /// Méthode de calcul des positions estimées possibles. C'est à dire toutes les possiblités pour obtenir la positon actuelle du Joueur
        /// </summary>
        /// <param name="_positionInitiale"></param>
        /// <returns></returns>
        public override List<Double>[] PositionsEstimees(Position _positionInitiale)
        {
            List<Double>[] lesPositions = new List<Double>[2];
            lesPositions[0] = new List<Double>();
            lesPositions[1] = new List<Double>();
            try
            {

                Int32 nbTours = this.DureeElementEnTicks(_positionInitiale);
                // The bound is inclusive, so there are ticks + 1 identical points. For example,
                // 130 ms gives 3 ticks and 4 points.
                for (int i = 0; i <= nbTours; i++)
                {
                    lesPositions[0].Add(_positionInitiale.X);
                    lesPositions[1].Add(_positionInitiale.Y);
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            return lesPositions;
        }

        public override Int32 DureeElementEnTicks(Position _positionInitiale)
        {
            // Rounded up, so a partial tick counts in full. For example, 130/60 gives 2.17, which
            // becomes 3.
            int valeurDeRetour = Convert.ToInt32(Math.Ceiling((Double)this.DureeAttenteEnMs / 60));
            return valeurDeRetour;
        }

        public override Fondamental Clone()
        {
            return (FaireEcran)this.MemberwiseClone();
        }
        #endregion

        #region Baisse de forme

        /// <summary>
        /// Méthode permettant de calculer la perte de forme du joueur
        /// </summary>
        /// <param name="req"></param>
        public void FatiguerLeJoueur(ReqFaitTonBoulot req)
        {
            // Non activé sinon on arrive à 0 et au dela avant même d'avoir joué 5 min.
        }
        #endregion
    }
}
