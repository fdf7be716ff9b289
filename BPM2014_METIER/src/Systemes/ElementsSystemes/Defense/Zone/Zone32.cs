/*
 * Drives a defender in this zone layout for one turn, following the same flow as the other zone
 * defences. An earlier action, a foul or an interception freezes the player in place. Otherwise
 * DeplaceMoiPourDefendre picks a target, GetPositionDeplacement moves toward it with step argument
 * 2, and fatigue grows with the distance travelled. The target is the ball centre, or a fixed
 * point when the ball is not in the opposing team's offensive half. It is kept in the player's
 * zone, or replaced by the zone centre, and nudged 11 units. TypeDeDefense reports 3.
 */
using System;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Reqs;
using Transverse.Helper;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Defense.Zone
{
	[Serializable]
	public class Zone32 : DefenseDeZone
	{
		public Zone32()
		{
			
		}

		/// <summary>
		/// Each later check runs only if the earlier ones produced no action, and the last check to
		/// run decides what reponse holds.
		/// </summary>
		public override RepFaitTonBoulot FaitTonBoulot(ReqFaitTonBoulot req)
		{
            var reponse = new RepFaitTonBoulot(req.JoueurConcerne);
            try
            {
                // The starting point is stored so that RetourneDistanceEntreDeuxPositions can
                // measure this turn's movement for fatigue.
                var positionDeDepart = req.JoueurConcerne.GetLastPosition();

                if (req.Parent.ActionPrecedente != null || (reponse = this.EstCeQueJeFaisUneFaute(req, reponse)).ActionPrecedente != null || (reponse = this.EstCeQueJeFaisUneInterception(req, reponse)).ActionPrecedente != null)
                {
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), req.JoueurConcerne.GetLastPointRegarde());
                }
                else
                {

                    var positionPourDefendre = this.DeplaceMoiPourDefendre(req);
                    var laPosition = Position.GetPositionDeplacement(req, positionPourDefendre, 2, true, false);
                    // The gaze target is the point for the side opposite to req.Parent.IsDroite().
                    req.JoueurConcerne.AjouterPosition(laPosition, Cible.GetPositionCible(!req.Parent.IsDroite()));

                    this.FatiguerLeJoueur(req, Position.RetourneDistanceEntreDeuxPositions(positionDeDepart, laPosition));

                }



            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so the caller still gets a response.
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return reponse;
        }

        /// <summary>
        /// Returns null when an exception is caught, because the result is only assigned after
        /// every step succeeds.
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


                // A ball outside the opposing team's offensive half is replaced by the fixed
                // reference (206, 132).
                if (!Match.IsPositionDansDemiTerrainOffensif(req, Match.GetEquipeAutre(req.RangEquipeDuJoueurConcerne), laPosBallon))
                {
                    laPosBallon = new Position(206, Convert.ToInt32(132));

                }


                var laPosJoueur = Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition());
                var localJoueur = Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition());

                var zone = GetZoneDeDefensePourLeJoueur(req, this.PosteDeDefense);
                // A player already inside its zone tracks a point derived from the ball reference,
                // which is passed as a new Position. A player outside its zone returns to the zone
                // centre.
                if (this.IsPositionDansLaZone(laPosJoueur, zone))
                {
                    var laPosB = new Position(laPosBallon);
                    laPosJoueur = new Position(this.GetPositionDansLaZone(req, laPosB, zone));
                }
                else
                {
                    laPosJoueur = Position.GetPositionAuCentreDeLaZone(zone);
                }

                // Y always drops by 11, and X moves 11 toward the opponent's attacking side. For
                // example, a point (80, 130) ends at (91, 119) when ToureDroite is true and at
                // (69, 119) when it is false.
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
        /// Zone 1 is the widest rectangle, x 61–130 and y 101–158. It sits between zone 2 (y
        /// 34–101) and zone 3 (y 158–219), which span x 61–115.
        /// </summary>
        protected override Position[] GetZone1()
        {

            Position[] laZone = new Position[4];
            laZone[0] = new Position(61, 101);
            laZone[1] = new Position(130, 101);
            laZone[2] = new Position(130, 158);
            laZone[3] = new Position(61, 158);

            return laZone;
        }

        protected override Position[] GetZone2()
        {

            Position[] laZone = new Position[4];

            laZone[0] = new Position(61, 34);
            laZone[1] = new Position(115, 34);
            laZone[2] = new Position(115, 101);
            laZone[3] = new Position(61, 101);

            return laZone;
        }

        protected override Position[] GetZone3()
        {

            Position[] laZone = new Position[4];

            laZone[0] = new Position(61, 158);
            laZone[1] = new Position(115, 158);
            laZone[2] = new Position(115, 219);
            laZone[3] = new Position(61, 219);

            return laZone;
        }

        /// <summary>
        /// Zones 4 and 5 share x 17–62 and meet at y=129. Their right edge overlaps x 61–62 of
        /// zones 1 to 3.
        /// </summary>
        protected override Position[] GetZone4()
        {

            Position[] laZone = new Position[4];

            laZone[0] = new Position(17, 59);
            laZone[1] = new Position(62, 59);
            laZone[2] = new Position(62, 129);
            laZone[3] = new Position(17, 129);

            return laZone;
        }

        protected override Position[] GetZone5()
        {

            Position[] laZone = new Position[4];

            laZone[0] = new Position(17, 129);
            laZone[1] = new Position(62, 129);
            laZone[2] = new Position(62, 203);
            laZone[3] = new Position(17, 203);

            return laZone;
        }

        public override int TypeDeDefense()
        {
            return 3;
        }
        /// <summary>
        /// This is a shallow copy, so referenced objects are not duplicated.
        /// </summary>
        public override Fondamental Clone()
        {
            return (Zone32)this.MemberwiseClone();
        }
	}

}
