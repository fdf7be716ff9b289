/*
 * Drives an individual defender over a half-court. On each tick it first tries a foul, then an
 * interception, and only when neither produced an action does it move toward a defending spot and
 * pay fatigue for the distance covered. The spot lies on the line between the attacked basket and
 * a reference point. When the reference point is in the attacking half, the shift depends on
 * intensity and distance; otherwise the defender keeps a randomised distance from the basket.
 */
using System;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Defense.Individuelle
{
	[Serializable]
	public class IndivDemiTerrain : DefenseIndividuelle
	{
		public IndivDemiTerrain()
		{
		}

		public override BPM2014_METIER.Matchs.RepFaitTonBoulot FaitTonBoulot(BPM2014_METIER.Matchs.Reqs.ReqFaitTonBoulot req)
		{
			BPM2014_METIER.Matchs.RepFaitTonBoulot repFaitTonBoulot = new BPM2014_METIER.Matchs.RepFaitTonBoulot(req.JoueurConcerne);
			try
			{
				Position lastPosition = req.JoueurConcerne.GetLastPosition();
				// The short-circuit order means the interception check runs only when there was no
				// parent action and no foul; any action keeps the defender in place.
				if (req.Parent.ActionPrecedente == null && (repFaitTonBoulot = this.EstCeQueJeFaisUneFaute(req, repFaitTonBoulot)).ActionPrecedente == null && (repFaitTonBoulot = this.EstCeQueJeFaisUneInterception(req, repFaitTonBoulot)).ActionPrecedente == null)
				{
					Position positionVoulue = this.DeplaceMoiPourDefendre(req);
					Position positionDeplacement = Position.GetPositionDeplacement(req, positionVoulue, 3, true, false);
					// The defender always faces the basket chosen by the negation of IsDroite.
					req.JoueurConcerne.AjouterPosition(positionDeplacement, BPM2014_METIER.Matchs.Cible.GetPositionCible(!req.Parent.IsDroite()));
					this.FatiguerLeJoueur(req, Position.RetourneDistanceEntreDeuxPositions(lastPosition, positionDeplacement));
				}
				else
				{
					// The last position is recorded again, so the position history still gains one
					// entry per tick.
					req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), req.JoueurConcerne.GetLastPointRegarde());
				}
			}
			catch (Exception monitorException)
			{
				Transverse.Helper.Monitoring.Exception(monitorException, string.Concat(new object[]
				{
					base.GetType(),
					" > ",
					System.Reflection.MethodBase.GetCurrentMethod()
				}));
			}
			return repFaitTonBoulot;
		}

		protected override Position DeplaceMoiPourDefendre(BPM2014_METIER.Matchs.Reqs.ReqFaitTonBoulot req)
		{
			Position result = null;
			try
			{
				double offsetX = 0.0;
				double offsetY = 0.0;
				bool attaqueADroite = req.AttaqueADroite[BPM2014_METIER.Matchs.Match.GetEquipeAutre(req.RangEquipeDuJoueurConcerne)];
				Position positionDeReference = this.GetPositionDeReference(req);
				Position positionCible = BPM2014_METIER.Matchs.Cible.GetPositionCible(attaqueADroite);
				double distanceAuPanier = Position.RetourneDistanceEntreDeuxPositions(positionDeReference, positionCible);
				// This branch applies when the reference point lies in the attacking team's
				// offensive half-court.
				if (BPM2014_METIER.Matchs.Match.IsPositionDansDemiTerrainOffensif(req, BPM2014_METIER.Matchs.Match.GetEquipeAutre(req.RangEquipeDuJoueurConcerne), positionDeReference))
				{
					Position positionDecalee = Position.DecalerPositionSelonNorme(positionCible, positionDeReference, this.GetNormeSelonIntensite(req) * this.GetCoefficientDistanceCercle(distanceAuPanier), attaqueADroite);
					offsetX = positionDecalee.X;
					offsetY = positionDecalee.Y;
				}
				else
				{
					int intDistanceMin = (int)BPM2014_METIER.Matchs.Ligne3pts.DistanceTirs3pts - 15;
					// A JoueurSurLequelJeDefend value of 4 or more uses a fixed distance of 50
					// instead of 15 less than the three-point distance.
					if (this.JoueurSurLequelJeDefend >= 4)
					{
						intDistanceMin = 50;
					}
					// Next(-10, 11) adds between -10 and +10 inclusive. For example, with a
					// reference point 300 from the basket, a base of 50 and a draw of 0, the shift
					// passed on is 250.
					double distanceVoulue = (double)intDistanceMin + new Random().Next(-10, 11);
					double distance = Position.RetourneDistanceEntreDeuxPositions(positionDeReference, positionCible) - distanceVoulue;
					Position positionDecalee = Position.DecalerPositionSelonNorme(positionCible, positionDeReference, distance, attaqueADroite);
					offsetX = positionDecalee.X;
					offsetY = positionDecalee.Y;
				}
				// Coordinates are rounded to whole numbers. If an exception is logged, the method
				// returns null.
				result = new Position((double)Convert.ToInt32(Math.Round(offsetX, 0)), (double)Convert.ToInt32(Math.Round(offsetY, 0)));
			}
			catch (Exception monitorException)
			{
				Transverse.Helper.Monitoring.Exception(monitorException, string.Concat(new object[]
				{
					base.GetType(),
					" > ",
					System.Reflection.MethodBase.GetCurrentMethod()
				}));
			}
			return result;
		}

		public override int TypeDeDefense()
		{
			return 0;
		}

		/// <summary>
		/// MemberwiseClone is shallow, so reference fields are shared with the clone.
		/// </summary>
		public override Fondamental Clone()
		{
			return (IndivDemiTerrain)base.MemberwiseClone();
		}
	}
}
