/*
 * Drives a pressing zone defender for one turn. A pending action, a foul or an interception keeps
 * the player where it is. Otherwise the player moves toward the target from DeplaceMoiPourDefendre
 * with step argument 3, higher than the 2 used in the other zone defences shown, and is tired by
 * the distance covered. The target tracks the ball centre inside the player's zone, or uses the
 * zone centre, and is offset by 11. The five zones place three boxes in a row across y 95–165,
 * with one box above and one below. TypeDeDefense reports 5.
 */
using System;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Reqs;
using Transverse.Helper;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Defense.Zone
{
	[Serializable]
	public class ZonePress : DefenseDeZone
	{
		public ZonePress()
		{}
        public override RepFaitTonBoulot FaitTonBoulot(ReqFaitTonBoulot req)
		{
            var reponse = new RepFaitTonBoulot(req.JoueurConcerne);
            try
            {
                var positionDeDepart = req.JoueurConcerne.GetLastPosition();

                // The parent's action takes precedence over the foul check, which takes precedence
                // over the interception check. reponse keeps the result of the last check actually
                // evaluated.
                if (req.Parent.ActionPrecedente != null || (reponse = this.EstCeQueJeFaisUneFaute(req, reponse)).ActionPrecedente != null || (reponse = this.EstCeQueJeFaisUneInterception(req, reponse)).ActionPrecedente != null)
                {
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), req.JoueurConcerne.GetLastPointRegarde());
                }
                else
                {

                    var positionPourDefendre = this.DeplaceMoiPourDefendre(req);
                    // The only difference from the other zone movements in this flow is the step
                    // argument of 3 passed here.
                    var laPosition = Position.GetPositionDeplacement(req, positionPourDefendre, 3, true, false);
                    req.JoueurConcerne.AjouterPosition(laPosition, Cible.GetPositionCible(!req.Parent.IsDroite()));

                    // Fatigue is charged on the distance from the position held at the start of
                    // the turn to the new position.
                    this.FatiguerLeJoueur(req, Position.RetourneDistanceEntreDeuxPositions(positionDeDepart, laPosition));

                }



            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; the possibly partial reponse is returned.
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return reponse;
        }
        /// <summary>
        /// Any caught exception leaves laPositionCible null, and that null is what gets returned.
        /// </summary>
        protected override Position DeplaceMoiPourDefendre(ReqFaitTonBoulot req)
        {
            Position laPositionCible = null;
            try
            {

                var ToureDroite = req.AttaqueADroite[Match.GetEquipeAutre(req.RangEquipeDuJoueurConcerne)];
                var laPosCible = Cible.GetPositionCible(ToureDroite);
                var X = laPosCible.X; ;
                var Y = laPosCible.Y;
                var laPosBallon = Position.GetPositionCentreBalle(this.GetPositionDeReference(req));
                X = laPosBallon.X;
                Y = laPosBallon.Y;


                // The fixed point (206, 132) stands in for the ball whenever the ball lies outside
                // the opposing team's offensive half.
                if (!Match.IsPositionDansDemiTerrainOffensif(req, Match.GetEquipeAutre(req.RangEquipeDuJoueurConcerne), laPosBallon))
                {
                    laPosBallon = new Position(206, Convert.ToInt32(132));

                }


                var laPosJoueur = Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition());
                var localJoueur = Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition());

                var zone = GetZoneDeDefensePourLeJoueur(req, this.PosteDeDefense);
                // The player's centre decides the branch. Inside the zone, a point is derived from
                // a copy of the ball reference; outside, the zone centre is used.
                if (this.IsPositionDansLaZone(laPosJoueur, zone))
                {
                    var laPosB = new Position(laPosBallon);
                    laPosJoueur = new Position(this.GetPositionDansLaZone(req, laPosB, zone));
                }
                else
                {
                    laPosJoueur = Position.GetPositionAuCentreDeLaZone(zone);
                }

                // The shift is 11 up in Y and 11 in X toward the opponent's attacking side. For
                // example, (100, 130) becomes (111, 119) or (89, 119).
                if (ToureDroite)
                {
                    laPosJoueur.X += 11;
                    laPosJoueur.Y -= 11;
                }
                else
                {
                    laPosJoueur.X -= 11;
                    laPosJoueur.Y -= 11;
                }
                laPositionCible = new Position(laPosJoueur.X, laPosJoueur.Y);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return laPositionCible;
        }

        /// <summary>
        /// Zones 4, 5 and 1 tile x 19–56, 56–97 and 97–138 over the same y band 95–165.
        /// </summary>
        protected override Position[] GetZone1()
        {

            Position[] laZone = new Position[4];
            laZone[0] = new Position(97, 95);
            laZone[1] = new Position(138, 95);
            laZone[2] = new Position(138, 165);
            laZone[3] = new Position(97, 165);

            return laZone;
        }

        /// <summary>
        /// Zones 2 and 3 both span x 44–114. They sit at y 44–94 and y 166–216, each one unit clear
        /// of the middle band.
        /// </summary>
        protected override Position[] GetZone2()
        {

            Position[] laZone = new Position[4];

            laZone[0] = new Position(44, 44);
            laZone[1] = new Position(114, 44);
            laZone[2] = new Position(114, 94);
            laZone[3] = new Position(44, 94);

            return laZone;
        }

        protected override Position[] GetZone3()
        {

            Position[] laZone = new Position[4];

            laZone[0] = new Position(44, 166);
            laZone[1] = new Position(114, 166);
            laZone[2] = new Position(114, 216);
            laZone[3] = new Position(44, 216);

            return laZone;
        }

        protected override Position[] GetZone4()
        {

            Position[] laZone = new Position[4];

            laZone[0] = new Position(19, 95);
            laZone[1] = new Position(56, 95);
            laZone[2] = new Position(56, 165);
            laZone[3] = new Position(19, 165);

            return laZone;
        }

        protected override Position[] GetZone5()
        {

            Position[] laZone = new Position[4];

            laZone[0] = new Position(56, 95);
            laZone[1] = new Position(97, 95);
            laZone[2] = new Position(97, 165);
            laZone[3] = new Position(56, 165);

            return laZone;
        }

        public override int TypeDeDefense()
        {
            return 5;
        }
        /// <summary>
        /// MemberwiseClone gives a shallow copy.
        /// </summary>
        public override Fondamental Clone()
        {
            return (ZonePress)this.MemberwiseClone();
        }
	}
}
