/*
 * Shared man-to-man logic for the defensive systems: it turns a defender's aggressiveness and his
 * marked attacker's distance to the basket into a marking gap, and decides each tick whether the
 * defender fouls or intercepts. Subclasses multiply GetNormeSelonIntensite by
 * GetCoefficientDistanceCercle to size the gap, and GetPositionDeReference supplies the attacker
 * to mark. The foul and interception overrides act only while the clock runs inside a window of
 * the 24-second clock. Each rolls a chance from player attributes, then lets
 * CoefficientsPourBorner force or forbid the result before calling FaireUneFaute or
 * FaireUneInterception.
 */
using System;
using System.Xml.Serialization;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Defense
{
	/// <summary>
	/// Same XmlInclude rule for the man-to-man subclasses.
	/// </summary>
	[XmlInclude(typeof(Individuelle.IndivDemiTerrain)), XmlInclude(typeof(Individuelle.IndivToutTerrain))]
	[XmlRoot("DefI", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false)]
	[Serializable]
	public class DefenseIndividuelle : FondamentalDefensif
	{
		/// <summary>
		/// Compared with 4 and above to choose the deeper sag in the half-court version.
		/// </summary>
		public int JoueurSurLequelJeDefend { get; set; }

		public DefenseIndividuelle()
		{
		}

		/// <summary>
		/// Quadratic in defensive aggressiveness: 39.9 at 0 and about 25.0 at 100 (39.90 − 6.98 −
		/// 7.87), so a higher value gives a tighter gap.
		/// </summary>
		protected double GetNormeSelonIntensite(BPM2014_METIER.Matchs.Reqs.ReqFaitTonBoulot req)
		{
			// Stays 0.0 if reading the player throws, so the caller would then get a zero gap.
			double result = 0.0;
			try
			{
				int agressiviteDefensive = req.JoueurConcerne.AgressiviteDefensive;
				result = -0.00078671329 * (double)Math.Pow((double)agressiviteDefensive, 2.0) - 0.069755245 * (double)agressiviteDefensive + 39.903846;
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

		protected double GetCoefficientDistanceCercle(double NormeEntreAttaquantEtPanier)
		{
			// Returned unchanged as 1.0 when the formula throws, which leaves the norm unscaled.
			double result = 1.0;
			try
			{
				// At distance 0 the coefficient is about 0.317, at 100 about 0.91, and at 200
				// about 1.71, which is then clamped to 1.5.
				result = 0.0000103572724 * Math.Pow(NormeEntreAttaquantEtPanier, 2.0) + 0.00489111949 * NormeEntreAttaquantEtPanier + 0.316949897;
				if (result < 0.2)
				{
					result = 0.2;
				}
				else if (result > 1.5)
				{
					result = 1.5;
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

		protected Position GetPositionDeReference(BPM2014_METIER.Matchs.Reqs.ReqFaitTonBoulot req)
		{
			// There is no try/catch here, so an out-of-range index throws to the caller.
			int defenseurPosteIndex = req.JoueurConcerne.DefenseurPosteIndex;
			// The marked opponent comes from DefenseurPosteIndex, not from
			// JoueurSurLequelJeDefend.
			return req.JoueursAdverses[defenseurPosteIndex].GetLastPosition();
		}

		protected override BPM2014_METIER.Matchs.RepFaitTonBoulot EstCeQueJeFaisUneFaute(BPM2014_METIER.Matchs.Reqs.ReqFaitTonBoulot req, BPM2014_METIER.Matchs.RepFaitTonBoulot rep)
		{
			// Fouls are considered only while time runs and Horloge24 lies strictly between 2000
			// and 21000; outside that window rep comes back untouched.
			if (req.Parent.Score.IsTempsDefileActuellement && req.Parent.Score.Horloge24 > 2000 && req.Parent.Score.Horloge24 < 21000)
			{
				int rangAdversaireLePlusProche = 0;
				// Starting at 500 means that if every opponent is 500 or more away, rank 0 stays
				// chosen but the 40 test below rejects it.
				double distanceMinimale = 500.0;
				// Scans exactly the first five opponents, so JoueursAdverses must hold at least
				// five.
				for (int i = 0; i < 5; i++)
				{
					double distance = Position.RetourneDistanceEntreDeuxPositions(req.JoueurConcerne.GetLastPosition(), req.JoueursAdverses[i].GetLastPosition());
					if (distance < distanceMinimale)
					{
						distanceMinimale = distance;
						rangAdversaireLePlusProche = i;
					}
				}
				// Man-to-man fouls within 40, against 35 for the zone.
				if (distanceMinimale < 40.0)
				{
					int agressiviteDefensive = req.JoueurConcerne.AgressiviteDefensive;
					int experienceMatch = req.JoueurConcerne.ObjetJoueur.Attributs.ExperienceMatch;
					double fatigue = req.JoueurConcerne.Fatigue;
					double pourcentageDeBase = 50.0;
					// With fatigue, experience and aggressiveness all at 0, the three coefficients
					// are about 1.364, 1.098 and 0.115, giving 50 × 0.115 × 1.098 × 1.364 ≈ 8.6
					// before the carrier factor.
					double coefficientFatigue = -0.00000000233081207 * Math.Pow(fatigue, 4.0) + 0.000000654482369 * Math.Pow(fatigue, 3.0) - 0.0000271626301 * Math.Pow(fatigue, 2.0) - 0.0056331572 * fatigue + 1.3636648;
					double coefficientExperience = -0.00000180751518 * Math.Pow((double)experienceMatch, 4.0) + 0.000100668483 * Math.Pow((double)experienceMatch, 3.0) - 0.00188536071 * Math.Pow((double)experienceMatch, 2.0) + 0.00357312452 * (double)experienceMatch + 1.09786894;
					double coefficientAgressivite = 0.0000000565807181 * Math.Pow((double)agressiviteDefensive, 4.0) - 0.0000137961661 * Math.Pow((double)agressiviteDefensive, 3.0) + 0.00106018295 * Math.Pow((double)agressiviteDefensive, 2.0) - 0.0116351166 * (double)agressiviteDefensive + 0.114788038;
					double coefficientPorteur = 1.0;
					// When the nearest opponent is not the ball carrier the chance is halved,
					// except on the one draw in five where Next(0, 5) returns 1.
					if (req.Parent.GetRangDuJoueurQuiALaBallePourInterception() != rangAdversaireLePlusProche && req.Parent.Aleatoire.Next(0, 5) != 1)
					{
						coefficientPorteur = 0.5;
					}
					bool faute = req.Parent.GetReussiteFromPourcentage100000(pourcentageDeBase * coefficientAgressivite * coefficientExperience * coefficientFatigue * coefficientPorteur);
					// The forced-foul check comes first, so it wins when both the necessary and
					// forbidden tests would hold.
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
						// The zero-based loop index is passed plus one.
						rep = this.FaireUneFaute(rangAdversaireLePlusProche + 1, req, rep);
					}
				}
			}
			return rep;
		}

		protected override BPM2014_METIER.Matchs.RepFaitTonBoulot EstCeQueJeFaisUneInterception(BPM2014_METIER.Matchs.Reqs.ReqFaitTonBoulot req, BPM2014_METIER.Matchs.RepFaitTonBoulot rep)
		{
			// Same clock window as for fouls.
			if (req.Parent.Score.IsTempsDefileActuellement && req.Parent.Score.Horloge24 > 2000 && req.Parent.Score.Horloge24 < 21000)
			{
				// Measured between the defender's centre and the ball's centre; an interception is
				// tried only within 35.
				double distanceAuBallon = Position.RetourneDistanceEntreDeuxPositions(Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition()), Position.GetPositionCentreBalle(req.Parent.BallonDuMatch.GetLastPosition()));
				if (distanceAuBallon < 35.0)
				{
					int agressiviteDefensive = req.JoueurConcerne.AgressiviteDefensive;
					int interceptionMatch = req.JoueurConcerne.ObjetJoueur.Attributs.InterceptionMatch;
					double pourcentageDeBase = 50.0;
					double coefficientInterception = 0.0000119151962 * Math.Pow((double)interceptionMatch, 4.0) - 0.000219971709 * Math.Pow((double)interceptionMatch, 3.0) + 0.00110429554 * Math.Pow((double)interceptionMatch, 2.0) + 0.0600307129 * (double)interceptionMatch + 0.273213364;
					double coefficientAgressivite = 0.0000000340417874 * Math.Pow((double)agressiviteDefensive, 4.0) - 0.0000080652334 * Math.Pow((double)agressiviteDefensive, 3.0) + 0.000711576948 * Math.Pow((double)agressiviteDefensive, 2.0) - 0.00556460561 * (double)agressiviteDefensive + 0.0993824259;
					// With interception skill and aggressiveness both at 0 the product is 50 ×
					// 0.099 × 0.273 ≈ 1.36.
					bool interception = req.Parent.GetReussiteFromPourcentage100000(pourcentageDeBase * coefficientAgressivite * coefficientInterception);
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
						// The rank comes from the ball carrier, not from the nearest opponent used
						// for fouls, and is again shifted to one-based.
						int rangJoueur = req.Parent.GetRangDuJoueurQuiALaBallePourInterception() + 1;
						rep = this.FaireUneInterception(rangJoueur, req, rep);
					}
				}
			}
			return rep;
		}
	}
}
