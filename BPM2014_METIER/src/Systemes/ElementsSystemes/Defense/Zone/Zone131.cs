/*
 * Positions a zone defender in one of five fixed rectangles chosen by PosteDeDefense, using the
 * foul, interception and zone helpers of DefenseDeZone. Each tick, FaitTonBoulot rolls a foul and
 * then an interception, and moves only when neither produced an action. It moves toward a point
 * from DeplaceMoiPourDefendre, which follows the ball inside the player's rectangle or sends the
 * player to its centre. The rectangles are given in one orientation, and the base mirrors them for
 * the IsDroite side.
 */
using System;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Defense.Zone
{
	[Serializable]
	public class Zone131 : DefenseDeZone
	{
		public Zone131()
		{
		}

		public override BPM2014_METIER.Matchs.RepFaitTonBoulot FaitTonBoulot(BPM2014_METIER.Matchs.Reqs.ReqFaitTonBoulot req)
		{
			BPM2014_METIER.Matchs.RepFaitTonBoulot repFaitTonBoulot = new BPM2014_METIER.Matchs.RepFaitTonBoulot(req.JoueurConcerne);
			try
			{
				Position lastPosition = req.JoueurConcerne.GetLastPosition();
				// The interception check runs only when there was no parent action and no foul.
				if (req.Parent.ActionPrecedente == null && (repFaitTonBoulot = EstCeQueJeFaisUneFaute(req, repFaitTonBoulot)).ActionPrecedente == null && (repFaitTonBoulot = EstCeQueJeFaisUneInterception(req, repFaitTonBoulot)).ActionPrecedente == null)
				{
					Position positionVoulue = DeplaceMoiPourDefendre(req);
					// This matches IndivDemiTerrain except that 2 is passed to
					// GetPositionDeplacement where IndivDemiTerrain passes 3.
					Position positionDeplacement = Position.GetPositionDeplacement(req, positionVoulue, 2, true, false);
					req.JoueurConcerne.AjouterPosition(positionDeplacement, BPM2014_METIER.Matchs.Cible.GetPositionCible(!req.Parent.IsDroite()));
					this.FatiguerLeJoueur(req, Position.RetourneDistanceEntreDeuxPositions(lastPosition, positionDeplacement));
				}
				else
				{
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
				bool attaqueADroite = req.AttaqueADroite[BPM2014_METIER.Matchs.Match.GetEquipeAutre(req.RangEquipeDuJoueurConcerne)];
				Position positionCentreBalle = Position.GetPositionCentreBalle(this.GetPositionDeReference(req));
				// If the ball is not in the attacking team's offensive half-court, the fixed point
				// (206, 132) replaces it as the target.
				if (!BPM2014_METIER.Matchs.Match.IsPositionDansDemiTerrainOffensif(req, BPM2014_METIER.Matchs.Match.GetEquipeAutre(req.RangEquipeDuJoueurConcerne), positionCentreBalle))
				{
					positionCentreBalle = new Position(206.0, (double)Convert.ToInt32(132));
				}
				Position positionJoueur = Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition());
				Position[] limitesZone = base.GetZoneDeDefensePourLeJoueur(req, this.PosteDeDefense);
				// A player already in the zone walks toward the ball point and stops at the zone's
				// edge. A player outside the zone is sent to the zone's centre.
				if (base.IsPositionDansLaZone(positionJoueur, limitesZone))
				{
					Position positionMinimale = new Position(positionCentreBalle);
					positionJoueur = new Position(base.GetPositionDansLaZone(req, positionMinimale, limitesZone));
				}
				else
				{
					positionJoueur = Position.GetPositionAuCentreDeLaZone(limitesZone);
				}
				// The X offset of 11 changes sign with the attack side, while Y is always lowered
				// by 11.
				if (attaqueADroite)
				{
					positionJoueur.X += 11.0;
					positionJoueur.Y -= 11.0;
				}
				else
				{
					positionJoueur.X -= 11.0;
					positionJoueur.Y -= 11.0;
				}
				result = new Position(positionJoueur.X, positionJoueur.Y);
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
			// The method returns null if an exception was logged.
			return result;
		}

		/// <summary>
		/// Zone 1 spans X 97 to 138 and Y 95 to 165. Zones 4, 5 and 1 tile X 19 to 138 over the
		/// same Y band and share the edges at 56 and 97.
		/// </summary>
		protected override Position[] GetZone1()
		{
			return new Position[]
			{
				new Position(97.0, 95.0),
				new Position(138.0, 95.0),
				new Position(138.0, 165.0),
				new Position(97.0, 165.0)
			};
		}

		/// <summary>
		/// Zone 2 spans X 44 to 114 and Y 44 to 94. It stops one unit short of the central band,
		/// which starts at Y 95.
		/// </summary>
		protected override Position[] GetZone2()
		{
			return new Position[]
			{
				new Position(44.0, 44.0),
				new Position(114.0, 44.0),
				new Position(114.0, 94.0),
				new Position(44.0, 94.0)
			};
		}

		/// <summary>
		/// Zone 3 mirrors zone 2 on the other side of the central band, starting one unit past Y
		/// 165.
		/// </summary>
		protected override Position[] GetZone3()
		{
			return new Position[]
			{
				new Position(44.0, 166.0),
				new Position(114.0, 166.0),
				new Position(114.0, 216.0),
				new Position(44.0, 216.0)
			};
		}

		protected override Position[] GetZone4()
		{
			return new Position[]
			{
				new Position(19.0, 95.0),
				new Position(56.0, 95.0),
				new Position(56.0, 165.0),
				new Position(19.0, 165.0)
			};
		}

		protected override Position[] GetZone5()
		{
			return new Position[]
			{
				new Position(56.0, 95.0),
				new Position(97.0, 95.0),
				new Position(97.0, 165.0),
				new Position(56.0, 165.0)
			};
		}

		/// <summary>
		/// The other defence shown, IndivDemiTerrain, returns 0.
		/// </summary>
		public override int TypeDeDefense()
		{
			return 4;
		}

		public override Fondamental Clone()
		{
			return (Zone131)base.MemberwiseClone();
		}
	}
}
