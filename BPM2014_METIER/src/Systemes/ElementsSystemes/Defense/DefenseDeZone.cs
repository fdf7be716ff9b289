/*
 * Provides the shared logic for zone defenders: choosing a player's rectangular zone, testing
 * whether a point lies in it, walking from the player toward a target until the zone's edge, and
 * rolling foul and interception chances. Subclasses override GetZone1 to GetZone5 with rectangles
 * in one court orientation, and GetZoneDeDefensePourLeJoueur mirrors them when the parent reports
 * IsDroite. IsPositionDansLaZone relies on a fixed corner order, which GetPositionDansLaZone and
 * GetZoneDeDefensePourLeJoueur keep. The foul and interception checks only act while the clock
 * runs and Horloge24 lies strictly between 2000 and 21000.
 */
using System;
using System.Xml.Serialization;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Defense
{
	/// <summary>
	/// XmlSerializer needs these XmlInclude entries to write and read the zone subclasses through
	/// this base type.
	/// </summary>
	[XmlInclude(typeof(Zone.ZonePress)), XmlInclude(typeof(Zone.Zone131)), XmlInclude(typeof(Zone.Zone23)), XmlInclude(typeof(Zone.Zone32))]
	[XmlRoot("Def2z", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false)]
	[Serializable]
	public class DefenseDeZone : FondamentalDefensif
	{
		/// <summary>
		/// Zone number that subclasses such as Zone131 pass to GetZoneDeDefensePourLeJoueur; only 1
		/// to 5 select a GetZoneN override, and any other value leaves four null corners.
		/// </summary>
		public int PosteDeDefense { get; set; }

		public DefenseDeZone()
		{
		}

		/// <summary>
		/// A cubic in AgressiviteDefensive gives the shift length, which falls as aggressiveness
		/// rises: 20.13 at 0, about 12.17 at 50 and about 1.92 at 100; the direction flag is the
		/// opposing team's AttaqueADroite entry.
		/// </summary>
		protected Position GetPositionMalusFromAgressivite(BPM2014_METIER.Matchs.Reqs.ReqFaitTonBoulot req, Position _posInitiale, Position _posFinale)
		{
			double _NormeFenetreCercle = 0.000008158508 * (double)Math.Pow((double)req.JoueurConcerne.AgressiviteDefensive, 3.0) - 0.001683317 * (double)Math.Pow((double)req.JoueurConcerne.AgressiviteDefensive, 2.0) - 0.0953713 * (double)req.JoueurConcerne.AgressiviteDefensive + 20.13187;
			bool rendDroiteMoins2 = req.AttaqueADroite[BPM2014_METIER.Matchs.Match.GetEquipeAutre(req.RangEquipeDuJoueurConcerne)];
			return Position.DecalerPositionSelonNorme(_posInitiale, _posFinale, _NormeFenetreCercle, rendDroiteMoins2);
		}

		protected Position GetPositionDeReference(BPM2014_METIER.Matchs.Reqs.ReqFaitTonBoulot req)
		{
			// The reference point for zone defenders is the ball's last recorded position.
			return req.Parent.BallonDuMatch.GetLastPosition();
		}

		/// <summary>
		/// Walks from the player's centre toward _positionMinimale in steps of length 1 along the
		/// straight line and returns the last step still inside limitesZone. If the first step is
		/// already outside, if the distance is zero, or if an exception is logged, a copy of
		/// _positionMinimale is returned instead.
		/// </summary>
		protected Position GetPositionDansLaZone(BPM2014_METIER.Matchs.Reqs.ReqFaitTonBoulot req, Position _positionMinimale, Position[] limitesZone)
		{
			Position _positionMinimale2 = new Position(_positionMinimale);
			try
			{
				Position lastPosition = Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition());
				double _NormeFenetreCercle = 1.0;
				double x = _positionMinimale.X;
				double y = _positionMinimale.Y;
				double xJoueur = lastPosition.X;
				double yJoueur = lastPosition.Y;
				double carreEcartX = (x - xJoueur) * (x - xJoueur);
				double carreEcartY = (y - yJoueur) * (y - yJoueur);
				double distance = Math.Sqrt(carreEcartX + carreEcartY);
				double nombreDePasDecimal = distance / _NormeFenetreCercle;
				// Ceiling means the last step can overshoot the target by less than one unit when
				// the distance is not a whole number.
				int nombreDePas = Convert.ToInt32(Math.Ceiling(nombreDePasDecimal));
				double ecartY = y - yJoueur;
				double ecartX = x - xJoueur;
				double pente = 0.0;
				// A zero slope serves both a horizontal line and a vertical one; the vertical case
				// is handled separately below, because y = pente * x + b cannot describe it.
				if (ecartX == 0.0 || ecartY == 0.0)
				{
					pente = 0.0;
				}
				else
				{
					pente = ecartY / ecartX;
				}
				double ordonneeALOrigine = yJoueur - pente * xJoueur;
				double xSuivant = 0.0;
				double ySuivant = 0.0;
				double xCourant = 0.0;
				double yCourant = 0.0;
				double increment = 1.0 + pente * pente;
				increment = Math.Sqrt(increment);
				// Dividing by sqrt(1 + pente²) makes each step exactly 1 along the line. For
				// example, from (100,100) toward (103,104) the distance is 5, giving 5 steps; the
				// slope is 4/3 and the X increment is 0.6, so the steps land at x = 100.6, 101.2,
				// 101.8, 102.4 and 103, which ends exactly at (103,104).
				increment = _NormeFenetreCercle / increment;
				bool sortiDeLaZone = false;
				for (int pas = 1; pas <= nombreDePas; pas++)
				{
					if (sortiDeLaZone)
					{
						break;
					}
					// The first step starts at the player's centre, so the centre itself is never
					// tested against the zone.
					if (pas == 1)
					{
						xCourant = xJoueur;
						yCourant = yJoueur;
					}
					else
					{
						xCourant = xSuivant;
						yCourant = ySuivant;
					}
					// This test must come before the ecartX == 0 test. When ecartX is zero, x
					// equals xJoueur, so this branch is skipped and the vertical branch runs
					// instead.
					if (x < xJoueur)
					{
						xSuivant = xCourant - increment;
						ySuivant = pente * xSuivant + ordonneeALOrigine;
					}
					else if (ecartX == 0.0)
					{
						xSuivant = xCourant;
						if (y > yJoueur)
						{
							ySuivant = yCourant + increment;
						}
						else
						{
							ySuivant = yCourant - increment;
						}
					}
					else
					{
						xSuivant = xCourant + increment;
						ySuivant = pente * xSuivant + ordonneeALOrigine;
					}
					Position position = new Position(xSuivant, ySuivant);
					// The walk stops at the first step that leaves the zone, so the result is the
					// last point inside the zone along the line.
					if (!this.IsPositionDansLaZone(position, limitesZone))
					{
						sortiDeLaZone = true;
					}
					else
					{
						_positionMinimale2 = new Position(position);
					}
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
			return _positionMinimale2;
		}

		/// <summary>
		/// The base zones are four null corners; IsPositionDansLaZone turns these into a logged
		/// exception and a false result.
		/// </summary>
		protected virtual Position[] GetZone5()
		{
			return new Position[4];
		}

		protected virtual Position[] GetZone4()
		{
			return new Position[4];
		}

		protected virtual Position[] GetZone3()
		{
			return new Position[4];
		}

		protected virtual Position[] GetZone2()
		{
			return new Position[4];
		}

		protected virtual Position[] GetZone1()
		{
			return new Position[4];
		}

		/// <summary>
		/// Returns the four corners of zone number joueur (1 to 5), mirrored for the IsDroite side.
		/// On an exception, the result may be the initial array of nulls.
		/// </summary>
		protected Position[] GetZoneDeDefensePourLeJoueur(BPM2014_METIER.Matchs.Reqs.ReqFaitTonBoulot req, int joueur)
		{
			Position[] positions = new Position[4];
			try
			{
				Position[] positionsZone = new Position[4];
				int numeroZone = joueur;
				switch (numeroZone)
				{
				case 1:
					positionsZone = this.GetZone1();
					break;
				case 2:
					positionsZone = this.GetZone2();
					break;
				case 3:
					positionsZone = this.GetZone3();
					break;
				case 4:
					positionsZone = this.GetZone4();
					break;
				case 5:
					positionsZone = this.GetZone5();
					break;
				}
				// The mirrored corners are stored with indices 0↔2 and 1↔3 exchanged. Any change
				// here must still yield the corner order that IsPositionDansLaZone reads.
				if (req.Parent.IsDroite())
				{
					positions[2] = BPM2014_METIER.Matchs.Match.InverserCoordonnees(new Position(positionsZone[0]), false);
					positions[3] = BPM2014_METIER.Matchs.Match.InverserCoordonnees(new Position(positionsZone[1]), false);
					positions[0] = BPM2014_METIER.Matchs.Match.InverserCoordonnees(new Position(positionsZone[2]), false);
					positions[1] = BPM2014_METIER.Matchs.Match.InverserCoordonnees(new Position(positionsZone[3]), false);
				}
				else
				{
					// On this side the subclass's own array is returned, not a copy.
					positions = positionsZone;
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
			return positions;
		}

		/// <summary>
		/// Expects corners in the order low X and low Y, high X and low Y, high X and high Y, then
		/// low X and high Y, as in Zone131's tables. All bounds are inclusive, so a point on a
		/// shared edge is inside both zones.
		/// </summary>
		protected bool IsPositionDansLaZone(Position position, Position[] limiteZone)
		{
			bool result = false;
			try
			{
				if (position.X >= limiteZone[0].X && position.Y >= limiteZone[0].Y && position.X <= limiteZone[1].X && position.Y >= limiteZone[1].Y && position.X <= limiteZone[2].X && position.Y <= limiteZone[2].Y && position.X >= limiteZone[3].X && position.Y <= limiteZone[3].Y)
				{
					result = true;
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
			return result;
		}

		/// <summary>
		/// Finds the nearest of the first five opponents and, if one is closer than 35, rolls a
		/// foul against that player. The roll uses aggressiveness, experience and fatigue, and the
		/// CoefficientsPourBorner rules can force or forbid the result.
		/// </summary>
		protected override BPM2014_METIER.Matchs.RepFaitTonBoulot EstCeQueJeFaisUneFaute(BPM2014_METIER.Matchs.Reqs.ReqFaitTonBoulot req, BPM2014_METIER.Matchs.RepFaitTonBoulot rep)
		{
			if (req.Parent.Score.IsTempsDefileActuellement && req.Parent.Score.Horloge24 > 2000 && req.Parent.Score.Horloge24 < 21000)
			{
				int rangAdversaireLePlusProche = 0;
				double distanceMinimale = 500.0;
				// The search starts at 500, and ties keep the lower index. If no opponent is
				// closer than 500, the distance stays at 500, so no foul is rolled.
				for (int i = 0; i < 5; i++)
				{
					double distance = Position.RetourneDistanceEntreDeuxPositions(req.JoueurConcerne.GetLastPosition(), req.JoueursAdverses[i].GetLastPosition());
					if (distance < distanceMinimale)
					{
						distanceMinimale = distance;
						rangAdversaireLePlusProche = i;
					}
				}
				if (distanceMinimale < 35.0)
				{
					int agressiviteDefensive = req.JoueurConcerne.AgressiviteDefensive;
					int experienceMatch = req.JoueurConcerne.ObjetJoueur.Attributs.ExperienceMatch;
					double fatigue = req.JoueurConcerne.Fatigue;
					double pourcentageDeBase = 50.0;
					// Each quartic scales the base of 50. For example, with fatigue 0, experience
					// 0 and aggressiveness 50, the coefficients are about 1.3637, 1.0979 and
					// 0.8126, so the value passed on is about 60.8.
					double coefficientFatigue = -0.00000000233081207 * Math.Pow(fatigue, 4.0) + 0.000000654482369 * Math.Pow(fatigue, 3.0) - 0.0000271626301 * Math.Pow(fatigue, 2.0) - 0.0056331572 * fatigue + 1.3636648;
					double coefficientExperience = -0.00000180751518 * Math.Pow((double)experienceMatch, 4.0) + 0.000100668483 * Math.Pow((double)experienceMatch, 3.0) - 0.00188536071 * Math.Pow((double)experienceMatch, 2.0) + 0.00357312452 * (double)experienceMatch + 1.09786894;
					double coefficientAgressivite = 0.0000000565807181 * Math.Pow((double)agressiviteDefensive, 4.0) - 0.0000137961661 * Math.Pow((double)agressiviteDefensive, 3.0) + 0.00106018295 * Math.Pow((double)agressiviteDefensive, 2.0) - 0.0116351166 * (double)agressiviteDefensive + 0.114788038;
					double coefficientPorteur = 1.0;
					// Next(0, 5) returns 0 to 4, so the chance is halved on four draws in five
					// whenever the nearest opponent is not the ball carrier.
					if (req.Parent.GetRangDuJoueurQuiALaBallePourInterception() != rangAdversaireLePlusProche && req.Parent.Aleatoire.Next(0, 5) != 1)
					{
						coefficientPorteur = 0.5;
					}
					bool faute = req.Parent.GetReussiteFromPourcentage100000(pourcentageDeBase * coefficientAgressivite * coefficientExperience * coefficientFatigue * coefficientPorteur);
					// The required-foul rule is checked first, so it wins over the forbidden-foul
					// rule.
					if (req.Parent.CoefficientsPourBorner.UneFauteEstElleNecessaire(req))
					{
						faute = true;
					}
					else if (req.Parent.CoefficientsPourBorner.UneFauteEstElleInterdite(req))
					{
						faute = false;
					}
					if (faute)
					{
						// The 0-based index found above is passed on as a rank starting at 1.
						rep = this.FaireUneFaute(rangAdversaireLePlusProche + 1, req, rep);
					}
				}
			}
			return rep;
		}

		/// <summary>
		/// Rolls an interception when the defender's centre is closer than 35 to the ball's centre,
		/// within the same clock window as fouls. With interception 0 and aggressiveness 0, the
		/// value passed on is 50 × 0.2732 × 0.0994 ≈ 1.36.
		/// </summary>
		protected override BPM2014_METIER.Matchs.RepFaitTonBoulot EstCeQueJeFaisUneInterception(BPM2014_METIER.Matchs.Reqs.ReqFaitTonBoulot req, BPM2014_METIER.Matchs.RepFaitTonBoulot rep)
		{
			if (req.Parent.Score.IsTempsDefileActuellement && req.Parent.Score.Horloge24 > 2000 && req.Parent.Score.Horloge24 < 21000)
			{
				double distanceAuBallon = Position.RetourneDistanceEntreDeuxPositions(Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition()), Position.GetPositionCentreBalle(req.Parent.BallonDuMatch.GetLastPosition()));
				if (distanceAuBallon < 35.0)
				{
					int agressiviteDefensive = req.JoueurConcerne.AgressiviteDefensive;
					int interceptionMatch = req.JoueurConcerne.ObjetJoueur.Attributs.InterceptionMatch;
					double pourcentageDeBase = 50.0;
					double coefficientInterception = 0.0000119151962 * Math.Pow((double)interceptionMatch, 4.0) - 0.000219971709 * Math.Pow((double)interceptionMatch, 3.0) + 0.00110429554 * Math.Pow((double)interceptionMatch, 2.0) + 0.0600307129 * (double)interceptionMatch + 0.273213364;
					double coefficientAgressivite = 0.0000000340417874 * Math.Pow((double)agressiviteDefensive, 4.0) - 0.0000080652334 * Math.Pow((double)agressiviteDefensive, 3.0) + 0.000711576948 * Math.Pow((double)agressiviteDefensive, 2.0) - 0.00556460561 * (double)agressiviteDefensive + 0.0993824259;
					bool interception = req.Parent.GetReussiteFromPourcentage100000(pourcentageDeBase * coefficientAgressivite * coefficientInterception);
					// As with fouls, a required interception overrides a forbidden one.
					if (req.Parent.CoefficientsPourBorner.UneInterceptionEstElleNecessaire(req))
					{
						interception = true;
					}
					else if (req.Parent.CoefficientsPourBorner.UneInterceptionEstElleInterdite(req))
					{
						interception = false;
					}
					if (interception)
					{
						// The interception is credited against the ball carrier's rank, converted
						// to start at 1.
						int rangJoueur = req.Parent.GetRangDuJoueurQuiALaBallePourInterception() + 1;
						rep = this.FaireUneInterception(rangJoueur, req, rep);
					}
				}
			}
			return rep;
		}
	}
}
