/*
 * Moves one defender of this zone defence for a single turn. FaitTonBoulot first lets a previous
 * action, a foul or an interception settle the turn. If none of them does, it asks
 * DeplaceMoiPourDefendre for a target and moves the player toward it with a step argument of 2,
 * then tires the player by the distance covered. The target starts from the ball's centre, or from
 * a fixed point when the ball is outside the opposing team's offensive half. It is kept inside the
 * player's zone, or becomes the zone's centre, and is then shifted 11 units. GetZone1 to GetZone5
 * override the base class's five zone rectangles.
 */
using System;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Reqs;
using Transverse.Helper;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Defense.Zone
{
	[Serializable]
	public class Zone23  : DefenseDeZone
	{
		public Zone23()
		{
			
		}

		/// <summary>
		/// The condition short-circuits from left to right. A previous action on the parent skips
		/// both checks. Otherwise reponse is replaced by the foul check's result, and only if that
		/// holds no action, by the interception check's result. Whenever an action results, the
		/// player re-records its own last position and gaze, so it does not move this step.
		/// </summary>
		public override RepFaitTonBoulot FaitTonBoulot(ReqFaitTonBoulot req)
		{
            var reponse = new RepFaitTonBoulot(req.JoueurConcerne);
            try
            {
                // Taken before moving so that the fatigue distance measures only this turn's
                // displacement.
                var positionDeDepart = req.JoueurConcerne.GetLastPosition();

                if (req.Parent.ActionPrecedente != null || (reponse = this.EstCeQueJeFaisUneFaute(req, reponse)).ActionPrecedente != null || (reponse = this.EstCeQueJeFaisUneInterception(req, reponse)).ActionPrecedente != null)
                {
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), req.JoueurConcerne.GetLastPointRegarde());
                }
                else
                {

                    var positionPourDefendre = this.DeplaceMoiPourDefendre(req);
                    var laPosition = Position.GetPositionDeplacement(req, positionPourDefendre, 2, true, false);
                    // The player faces the target for the side opposite to req.Parent.IsDroite().
                    req.JoueurConcerne.AjouterPosition(laPosition, Cible.GetPositionCible(!req.Parent.IsDroite()));

                    this.FatiguerLeJoueur(req, Position.RetourneDistanceEntreDeuxPositions(positionDeDepart, laPosition));

                }



            }
            catch (Exception ex)
            {
                // The exception is logged with type and method name and then swallowed; reponse is
                // returned as it stood at that point.
                Monitoring.Exception(ex, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
            return reponse;
        }


        /// <summary>
        /// laPositionCible is assigned only on the last step, so any exception makes this return
        /// null.
        /// </summary>
        protected override Position DeplaceMoiPourDefendre(ReqFaitTonBoulot req)
        {
            Position laPositionCible = null;
            try
            {

                // ToureDroite is the attacking-side flag of the opposing team, looked up by that
                // team's rank.
                var ToureDroite = req.AttaqueADroite[Match.GetEquipeAutre(req.RangEquipeDuJoueurConcerne)];
                var laPosCible = Cible.GetPositionCible(ToureDroite);
                var X = laPosCible.X; ;
                var Y = laPosCible.Y;
                var laPosBallon = Position.GetPositionCentreBalle(this.GetPositionDeReference(req));
                X = laPosBallon.X;
                Y = laPosBallon.Y;


                // When the ball centre is not in the opposing team's offensive half, the fixed
                // point (206, 132) becomes the reference instead.
                if (!Match.IsPositionDansDemiTerrainOffensif(req, Match.GetEquipeAutre(req.RangEquipeDuJoueurConcerne), laPosBallon))
                {
                    laPosBallon = new Position(206, Convert.ToInt32(132));

                }


                var laPosJoueur = Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition());
                var localJoueur = Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition());

                var zone = GetZoneDeDefensePourLeJoueur(req, this.PosteDeDefense);
                // Inside its zone, the player takes a point computed from a fresh copy of the ball
                // reference. Outside its zone, it heads for the zone centre.
                if (this.IsPositionDansLaZone(laPosJoueur, zone))
                {
                    var laPosB = new Position(laPosBallon);
                    laPosJoueur = new Position(this.GetPositionDansLaZone(req, laPosB, zone));
                }
                else
                {
                    laPosJoueur = Position.GetPositionAuCentreDeLaZone(zone);
                }

                // Both branches raise the point by 11 in Y; X gains 11 when the opponent attacks
                // to the right and loses 11 otherwise. For example, a zone point (90, 120) becomes
                // (101, 109) or (79, 109).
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
        /// Each zone lists the corners (minX,minY), (maxX,minY), (maxX,maxY), (minX,maxY). Zone 1
        /// spans x 70–125 and y 57–127, and its lower edge y=127 is zone 2's upper edge.
        /// </summary>
        protected override Position[] GetZone1()
        {

            Position[] laZone = new Position[4];
            laZone[0] = new Position(70, 57);
            laZone[1] = new Position(125, 57);
            laZone[2] = new Position(125, 127);
            laZone[3] = new Position(70, 127);

            return laZone;
        }

        protected override Position[] GetZone2()
        {

            Position[] laZone = new Position[4];

            laZone[0] = new Position(70, 127);
            laZone[1] = new Position(125, 127);
            laZone[2] = new Position(125, 197);
            laZone[3] = new Position(70, 197);

            return laZone;
        }

        /// <summary>
        /// Zones 3, 5 and 4 share x 8–54 and stack on the touching y bands 36–97, 97–162 and
        /// 162–228.
        /// </summary>
        protected override Position[] GetZone3()
        {

            Position[] laZone = new Position[4];

            laZone[0] = new Position(8, 36);
            laZone[1] = new Position(54, 36);
            laZone[2] = new Position(54, 97);
            laZone[3] = new Position(8, 97);

            return laZone;
        }

        protected override Position[] GetZone4()
        {

            Position[] laZone = new Position[4];

            laZone[0] = new Position(8, 162);
            laZone[1] = new Position(54, 162);
            laZone[2] = new Position(54, 228);
            laZone[3] = new Position(8, 228);

            return laZone;
        }

        protected override Position[] GetZone5()
        {

            Position[] laZone = new Position[4];

            laZone[0] = new Position(8, 97);
            laZone[1] = new Position(54, 97);
            laZone[2] = new Position(54, 162);
            laZone[3] = new Position(8, 162);

            return laZone;
        }

        public override int TypeDeDefense()
        {
            return 2;
        }

        /// <summary>
        /// MemberwiseClone makes a shallow copy, so reference-type fields stay shared with the
        /// original.
        /// </summary>
        public override Fondamental Clone()
        {
            return (Zone23)this.MemberwiseClone();
        }


    }
}
