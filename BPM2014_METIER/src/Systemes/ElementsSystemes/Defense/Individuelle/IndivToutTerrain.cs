/*
 * Full-court man-to-man marking: each tick the defender first tries a foul and then an
 * interception, and he moves only when neither yields an action. His target is the marked
 * attacker's position shifted toward the basket by the aggressiveness norm times the distance
 * coefficient, with no half-court test. He then steps toward that target with a step of 3 and is
 * charged fatigue for the distance covered.
 */
using System;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Defense.Individuelle
{
	/// <summary>
	/// Full-court man-to-man: the same tight marking as the half-court version, applied anywhere on
	/// the floor.
	/// </summary>
	[Serializable]
	public class IndivToutTerrain : DefenseIndividuelle
	{
		public IndivToutTerrain()
		{
		}

		public override BPM2014_METIER.Matchs.RepFaitTonBoulot FaitTonBoulot(BPM2014_METIER.Matchs.Reqs.ReqFaitTonBoulot req)
		{
			BPM2014_METIER.Matchs.RepFaitTonBoulot repFaitTonBoulot = new BPM2014_METIER.Matchs.RepFaitTonBoulot(req.JoueurConcerne);
			try
			{
				Position lastPosition = req.JoueurConcerne.GetLastPosition();
				// Skipped entirely when the match already holds an action; each call's reply
				// replaces repFaitTonBoulot, so a foul stops the interception check.
				if (req.Parent.ActionPrecedente == null && (repFaitTonBoulot = this.EstCeQueJeFaisUneFaute(req, repFaitTonBoulot)).ActionPrecedente == null && (repFaitTonBoulot = this.EstCeQueJeFaisUneInterception(req, repFaitTonBoulot)).ActionPrecedente == null)
				{
					Position positionVoulue = this.DeplaceMoiPourDefendre(req);
					Position positionDeplacement = Position.GetPositionDeplacement(req, positionVoulue, 3, true, false);
					req.JoueurConcerne.AjouterPosition(positionDeplacement, BPM2014_METIER.Matchs.Cible.GetPositionCible(!req.Parent.IsDroite()));
					this.FatiguerLeJoueur(req, Position.RetourneDistanceEntreDeuxPositions(lastPosition, positionDeplacement));
				}
				else
				{
					// Repeating the last position and gaze keeps one history entry per tick even
					// without movement.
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
				// For example, aggressiveness 100 gives a norm near 25.1 and a distance of 100 a
				// coefficient near 0.91, so a norm of about 22.8 is passed below.
				double distanceAuPanier = Position.RetourneDistanceEntreDeuxPositions(positionDeReference, positionCible);
				// The gap is the aggressiveness norm times the distance coefficient held in [0.2,
				// 1.5], so the defender stays close everywhere.
				Position positionDecalee = Position.DecalerPositionSelonNorme(positionCible, positionDeReference, this.GetNormeSelonIntensite(req) * this.GetCoefficientDistanceCercle(distanceAuPanier), attaqueADroite);
				offsetX = positionDecalee.X;
				offsetY = positionDecalee.Y;
				// Math.Round defaults to round-half-to-even, so 2.5 becomes 2 and 3.5 becomes 4.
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
			// Null if anything above threw.
			return result;
		}

		public override int TypeDeDefense()
		{
			// 1 marks full court; the half-court class returns 0.
			return 1;
		}

		public override Fondamental Clone()
		{
			// MemberwiseClone is shallow, so reference fields are shared with the clone.
			return (IndivToutTerrain)base.MemberwiseClone();
		}
	}
}
