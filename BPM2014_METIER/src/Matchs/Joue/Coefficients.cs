/*
 * Adjusts a simulated two-team match toward target ranges. InitialiserLesCoefficients averages
 * each team's first five player ratings and turns the two averages into per-team multipliers,
 * which RetournerLaNoteModifiee then applies to any rating. The other predicates answer, for one
 * team, whether a made or missed shot, free throw, foul, interception or contre is required or
 * forbidden now. They draw on team stats, the score and quarter, draws from the match's Aleatoire,
 * and the time since the same action type was last recorded through AjouterUneAction. Teams are
 * indexed 0 and 1 throughout, and most methods log their own exceptions to Monitoring.Exception
 * instead of throwing.
 */
using System;
using System.Collections.Generic;
using BPM2014_METIER.Matchs.Reqs;
using System.Reflection;
using BPM2014_METIER.Joueurs;
using Transverse.Helper;
using CONSTANTES.Championnats;

namespace BPM2014_METIER.Matchs.Joue
{
    /// <summary>
    /// For serializers that honour this attribute, such as BinaryFormatter, every instance field's
    /// type must itself be serializable, which here includes MatchJoue, JoueurAttributs and the
    /// CoefficientLastAction lists.
    /// </summary>
    [Serializable]
    public class Coefficients
    {
        /// <summary>
        /// Match given to the constructor. It supplies the players when averages are computed and,
        /// in the shot predicates, the competition id and current quarter, while points and clock
        /// there come from req.Parent.
        /// </summary>
        private MatchJoue _matchParent;

        /// <summary>
        /// Mean of Aptitudes.Moyenne over positions 0 to 4 of each team, indexed 0 and 1; filled by
        /// CalculerLesMoyennesDesEquipes and read only there to derive coefficientsTricheNotes.
        /// </summary>
        private double[] moyennesEquipes;

        /// <summary>
        /// One history per team (index 0 and 1), appended in call order by AjouterUneAction; the
        /// predicates scan it from the end to find the latest entry of one type and its
        /// TempsEcoule.
        /// </summary>
        public List<CoefficientLastAction>[] DernieresActions { get; set; }

        /// <summary>
        /// Per-team multipliers read by RetournerLaNoteModifiee; null until
        /// InitialiserLesCoefficients runs, then set to {1, 1} and overwritten by the branch that
        /// matches the two averages.
        /// </summary>
        private double[] coefficientsTricheNotes;

        private JoueurAttributs _attributsMoyens;

        private int dernierAjustement;

        /// <summary>
        /// Only stores the match and creates the two empty histories; nothing is computed here, so
        /// InitialiserLesCoefficients must run before RetournerLaNoteModifiee is used.
        /// </summary>
        public Coefficients(MatchJoue mj)
        {
            _matchParent = mj;

            // Two slots because every team index in this class is 0 or 1; any other index throws,
            // which the predicates catch and log.
            DernieresActions = new List<CoefficientLastAction>[2];
            DernieresActions[0] = new List<CoefficientLastAction>();
            DernieresActions[1] = new List<CoefficientLastAction>();
        }

        public void InitialiserLesCoefficients()
        {
            try
            {
                CalculerLesMoyennesDesEquipes();
            }
            catch (Exception e)
            {
                // The failure is only logged, so the caller gets no signal that coefficients may
                // be left at {1, 1}.
                Monitoring.Exception(e, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }
        }
        /// <summary>
        /// Computes the two team averages, then picks multipliers that place the scaled averages
        /// around the reference value 11 with a bounded gap between them. Each average is judged
        /// only as at least 11 or below 11.
        /// </summary>
        private void CalculerLesMoyennesDesEquipes()
        {
            try
            {
                moyennesEquipes = new double[2];
                _attributsMoyens = new JoueurAttributs();
                // Set before the loop so that if reading any player throws, the catch leaves both
                // multipliers at 1 and ratings pass through unscaled.
                coefficientsTricheNotes = new double[2] { 1, 1 };

                // i is the team and j walks only positions 0 to 4: players beyond the fifth are
                // ignored, and a team with fewer than five throws and lands in the catch.
                for (int i = 0; i < 2; i++)
                {
                    for (int j = 0; j < 5; j++)
                    {
                        moyennesEquipes[i] += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Aptitudes.Moyenne;

                        _attributsMoyens.Attribut_2_ponts += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_2_ponts;
                        _attributsMoyens.Attribut_3_points += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_3_points;
                        _attributsMoyens.Attribut_acc += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_acc;
                        _attributsMoyens.Attribut_collectif += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_collectif;
                        _attributsMoyens.Attribut_contre += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_contre;
                        _attributsMoyens.Attribut_creation_shoot += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_creation_shoot;
                        _attributsMoyens.Attribut_defense_ext += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_defense_ext;
                        _attributsMoyens.Attribut_defense_int += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_defense_int;
                        _attributsMoyens.Attribut_detente += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_detente;
                        _attributsMoyens.Attribut_dribble += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_dribble;
                        _attributsMoyens.Attribut_endurance += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_endurance;
                        _attributsMoyens.Attribut_experience += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_experience;
                        _attributsMoyens.Attribut_explosivite += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_explosivite;
                        _attributsMoyens.Attribut_influence += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_influence;
                        _attributsMoyens.Attribut_interception += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_interception;
                        _attributsMoyens.Attribut_lancer_franc += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_lancer_franc;
                        _attributsMoyens.Attribut_passe += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_passe;
                        _attributsMoyens.Attribut_penetration += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_penetration;
                        _attributsMoyens.Attribut_placement += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_placement;
                        _attributsMoyens.Attribut_prise_decision += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_prise_decision;
                        _attributsMoyens.Attribut_puissance += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_puissance;
                        _attributsMoyens.Attribut_rebond_def += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_rebond_def;
                        _attributsMoyens.Attribut_rebond_off += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_rebond_off;
                        _attributsMoyens.Attribut_regularite += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_regularite;
                        _attributsMoyens.Attribut_sang_froid += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_sang_froid;
                        _attributsMoyens.Attribut_tir_interieur += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_tir_interieur;
                        _attributsMoyens.Attribut_vitesse += _matchParent.Equipes[i].Joueurs[j].ObjetJoueur.Attributs.Attribut_vitesse;
                    }

                    _attributsMoyens.Attribut_2_ponts /= 5;
                    _attributsMoyens.Attribut_3_points /= 5;
                    _attributsMoyens.Attribut_acc /= 5;
                    _attributsMoyens.Attribut_collectif /= 5;
                    _attributsMoyens.Attribut_contre /= 5;
                    _attributsMoyens.Attribut_creation_shoot /= 5;
                    _attributsMoyens.Attribut_defense_ext /= 5;
                    _attributsMoyens.Attribut_defense_int /= 5;
                    _attributsMoyens.Attribut_detente /= 5;
                    _attributsMoyens.Attribut_dribble /= 5;
                    _attributsMoyens.Attribut_endurance /= 5;
                    _attributsMoyens.Attribut_experience /= 5;
                    _attributsMoyens.Attribut_explosivite /= 5;
                    _attributsMoyens.Attribut_influence /= 5;
                    _attributsMoyens.Attribut_interception /= 5;
                    _attributsMoyens.Attribut_lancer_franc /= 5;
                    _attributsMoyens.Attribut_passe /= 5;
                    _attributsMoyens.Attribut_penetration /= 5;
                    _attributsMoyens.Attribut_placement /= 5;
                    _attributsMoyens.Attribut_prise_decision /= 5;
                    _attributsMoyens.Attribut_puissance /= 5;
                    _attributsMoyens.Attribut_rebond_def /= 5;
                    _attributsMoyens.Attribut_rebond_off /= 5;
                    _attributsMoyens.Attribut_regularite /= 5;
                    _attributsMoyens.Attribut_sang_froid /= 5;
                    _attributsMoyens.Attribut_tir_interieur /= 5;
                    _attributsMoyens.Attribut_vitesse /= 5;

                    // Turns the five-player sum into a mean; for example ratings 10, 11, 12, 9 and
                    // 13 sum to 55 and give 11.
                    moyennesEquipes[i] /= 5;
                }

                // The four branches cover every combination of the two averages being at least 11
                // or below it. Example: 12.0 and 10.0 leave team 0 at 1, and since the gap 2.0
                // exceeds 1.1, team 1 gets (12.0 - 1.1) / 10.0 = 1.09, scaling its average to
                // 10.9.
                if (moyennesEquipes[0] >= 11 && moyennesEquipes[1] < 11)
                {
                    // SI L'EQUIPE A EST AU DESSUS DE 11 EN MOYENNE, ON S'ASSURE QU'ILS RESTENT A 11. ON BLOQUE LES POINTS.
                    coefficientsTricheNotes[0] = 1;

                    if (Math.Abs(moyennesEquipes[0] - moyennesEquipes[1]) > 1.1)
                    {
                        double moyenne_temp = moyennesEquipes[0] - 1.1;
                        coefficientsTricheNotes[1] = moyenne_temp / moyennesEquipes[1];
                    }
                    else
                    {
                        // With a gap of 1.1 or less, the weaker team is scaled to 11 minus the
                        // gap, which can lower it. For example 11.5 and 10.8 give (11 - 0.7) /
                        // 10.8 ≈ 0.954, a scaled average of 10.3.
                        coefficientsTricheNotes[1] = (11 - (moyennesEquipes[0] - moyennesEquipes[1])) / moyennesEquipes[1];
                    }
                }

                else if (moyennesEquipes[1] >= 11 && moyennesEquipes[0] < 11)
                {
                    // SI L'EQUIPE B EST AU DESSUS DE 11 EN MOYENNE, ON S'ASSURE QU'ILS RESTENT A 11. ON BLOQUE LES POINTS.
                    coefficientsTricheNotes[1] = 1;
                    // Same rules as the team-0 branch with the indices swapped.
                    if (Math.Abs(moyennesEquipes[1] - moyennesEquipes[0]) > 1.1)
                    {
                        double moyenne_temp = moyennesEquipes[1] - 1.1;
                        coefficientsTricheNotes[0] = moyenne_temp / moyennesEquipes[0];
                    }
                    else
                    {
                        coefficientsTricheNotes[0] = (11 - (moyennesEquipes[1] - moyennesEquipes[0])) / moyennesEquipes[0];
                    }
                }

                else if (moyennesEquipes[0] >= 11 && moyennesEquipes[1] >= 11)
                {
                    // LES DEUX SONT AU DESSUS DE 11
                    if (moyennesEquipes[0] > moyennesEquipes[1])
                    {
                        // Both teams are at 11 or above, and the stronger one is never scaled. For
                        // example 13.0 and 11.5 differ by 1.5, so team 1 gets 11.9 / 11.5 ≈ 1.035
                        // and ends exactly 1.1 behind; a gap of 1.1 or less leaves both at 1.
                        if (Math.Abs(moyennesEquipes[0] - moyennesEquipes[1]) > 1.1)
                        {
                            double moyenne_temp = moyennesEquipes[0] - 1.1;
                            coefficientsTricheNotes[1] = moyenne_temp / moyennesEquipes[1];

                            coefficientsTricheNotes[0] = 1;
                        }
                        else
                        {
                            coefficientsTricheNotes[0] = 1;
                            coefficientsTricheNotes[1] = 1;
                        }
                    }
                    else
                    {
                        // Equal averages also land in this branch, where the gap of 0 leaves both
                        // multipliers at 1.
                        if (Math.Abs(moyennesEquipes[1] - moyennesEquipes[0]) > 1.1)
                        {
                            double moyenne_temp = moyennesEquipes[1] - 1.1;
                            coefficientsTricheNotes[0] = moyenne_temp / moyennesEquipes[0];

                            coefficientsTricheNotes[1] = 1;
                        }
                        else
                        {
                            coefficientsTricheNotes[1] = 1;
                            coefficientsTricheNotes[0] = 1;
                        }
                    }
                }
                else if (moyennesEquipes[0] < 11 && moyennesEquipes[1] < 11)
                {
                    // LES DEUX SONT EN DESSOUS DE 11
                    if (moyennesEquipes[0] > moyennesEquipes[1])
                    {
                        // Both teams are below 11 with a gap over 1.1, so the stronger is lifted
                        // to exactly 11 and the weaker to 9.9. For example 9.0 and 7.0 give 11 /
                        // 9.0 ≈ 1.222 and 9.9 / 7.0 ≈ 1.414.
                        if (Math.Abs(moyennesEquipes[0] - moyennesEquipes[1]) > 1.1)
                        {
                            double moyenne_temp = 9.9;
                            coefficientsTricheNotes[1] = moyenne_temp / moyennesEquipes[1];

                            coefficientsTricheNotes[0] = 11 / moyennesEquipes[0];
                        }
                        else
                        {
                            // With a gap of 1.1 or less, the stronger is lifted to 11 and the
                            // weaker to 11 minus the original gap, so the gap is kept. For example
                            // 10.0 and 9.5 give 1.1 and 10.5 / 9.5 ≈ 1.105.
                            coefficientsTricheNotes[0] = 11 / moyennesEquipes[0];
                            coefficientsTricheNotes[1] = (11 - (moyennesEquipes[0] - moyennesEquipes[1])) / moyennesEquipes[1];
                        }
                    }
                    else
                    {
                        // Team 1 at least as strong, ties included. With equal averages the gap is
                        // 0, so both are multiplied by 11 divided by their average.
                        if (Math.Abs(moyennesEquipes[1] - moyennesEquipes[0]) > 1.1)
                        {
                            double moyenne_temp = 9.9;
                            coefficientsTricheNotes[0] = moyenne_temp / moyennesEquipes[0];

                            coefficientsTricheNotes[1] = 11 / moyennesEquipes[1];
                        }
                        else
                        {
                            coefficientsTricheNotes[0] = (11 - (moyennesEquipes[1] - moyennesEquipes[0]))/moyennesEquipes[0];
                            coefficientsTricheNotes[1] = 11 / moyennesEquipes[1];
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Scales a rating by the team's multiplier; for example a multiplier of 1.09 turns 10 into
        /// 10.9. There is no catch here, so a missing initialisation (null array) or an index other
        /// than 0 or 1 throws to the caller.
        /// </summary>
        public double RetournerLaNoteModifiee(int rang_equipe, double note)
        {
            return coefficientsTricheNotes[rang_equipe] * note;
        }

        public void AjouterUneAction(int rangEquipe, int tempsEcoule, CoefficientLastActionType _typeAction)
        {
            try
            {
                // Appends without sorting or deduplication, so the backward scans find the last
                // recorded entry of a type, which is the latest in time only if callers record in
                // time order.
                DernieresActions[rangEquipe].Add(new CoefficientLastAction(tempsEcoule, _typeAction));
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Decides whether the concerned player's team must score now. A two-point percentage of 30
        /// or less forces it. Otherwise it is forced by a long gap since the last recorded
        /// PANIER_REUSSI, or by a low point total late in quarters 2 to 4.
        /// </summary>
        public bool UnTirReussiEstIlNecessaire(ReqFaitTonBoulot req)
        {
            bool necessaire = false;

            try
            {
                // The team's _Pourcentage2pts is the only shooting statistic consulted.
                double pourcPanierEquipe = req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Pourcentage2pts;

                if (pourcPanierEquipe <= 30)
                {
                    necessaire = true;
                }
                else
                {
                    int lastTemps = 0;

                    // Walks back from the newest entry and stops once lastTemps is non-zero, at
                    // the latest PANIER_REUSSI. An entry with TempsEcoule 0 counts as absent, and
                    // with none found both time tests are skipped, so a team's first make is never
                    // forced by elapsed time.
                    for (int lastAction = DernieresActions[req.RangEquipeDuJoueurConcerne].Count - 1; lastAction >= 0 && lastAction < DernieresActions[req.RangEquipeDuJoueurConcerne].Count && lastTemps == 0; lastAction--)
                    {
                        if (DernieresActions[req.RangEquipeDuJoueurConcerne][lastAction].Type == CoefficientLastActionType.PANIER_REUSSI)
                        {
                            lastTemps = DernieresActions[req.RangEquipeDuJoueurConcerne][lastAction].TempsEcoule;
                        }
                    }
                    // More than 150000 since the last make forces one. From 120000 to 150000 it
                    // also needs a percentage under 40 and a 1 in 3 draw, since Next(0, 3) yields
                    // 0, 1 or 2. Because && short-circuits, the draw is consumed only when earlier
                    // conditions hold, so reordering terms changes the values later calls get from
                    // Aleatoire.
                    if (lastTemps > 0 && req.Parent.Score.TempsEcoule - lastTemps > 150000)
                    {
                        necessaire = true;
                    }
                    else if (lastTemps > 0 && req.Parent.Score.TempsEcoule - lastTemps > 120000 && pourcPanierEquipe < 40 && req.Parent.Aleatoire.Next(0, 3) == 1)
                    {
                        necessaire = true;
                    }

                    if (!necessaire)
                    {
                        int c_o = 0;

                        // Only ID_NBA changes the offset: 8 points are added to the first score
                        // threshold.
                        if (_matchParent.ObjetMatch.competitionId == Championnats_CONSTANTES.ID_NBA)
                        {
                            c_o = 8;
                        }

                        int ptsMoins1miOrMoins30s = 0;
                        int ptsMoins1miOrMoins2mi = 0;
                        // Quarter 1, and any quarter outside 2 to 4, leaves both thresholds at 0,
                        // which skips the score test below.
                        switch (_matchParent.Score.GetQuartTempsActuel())
                        {
                            case 2:
                                ptsMoins1miOrMoins30s = 20;
                                ptsMoins1miOrMoins2mi = 26;
                                break;
                            case 3:
                                ptsMoins1miOrMoins30s = 35;
                                ptsMoins1miOrMoins2mi = 40;
                                break;
                            case 4:
                                ptsMoins1miOrMoins30s = 50;
                                ptsMoins1miOrMoins2mi = 55;
                                break;
                        }

                        if (ptsMoins1miOrMoins30s > 0)
                        {
                            ptsMoins1miOrMoins30s += c_o;

                            int pts = req.Parent.Score.GetPoints(req.RangEquipeDuJoueurConcerne);

                            // Applies only while req.Parent.Score.QuartTempsTime is below 300000.
                            // A failed first test or draw falls through to the second with its own
                            // draw. In quarter 2 outside the NBA, 18 points gives 1 - (2/3)(5/6) ≈
                            // 0.44 in total, while 24 points gets only the 1 in 6 draw.
                            if (req.Parent.Score.QuartTempsTime < 300000)
                            {
                                if (pts < ptsMoins1miOrMoins30s && req.Parent.Aleatoire.Next(0, 3) == 1)
                                {
                                    necessaire = true;
                                }
                                else if (pts < ptsMoins1miOrMoins2mi && req.Parent.Aleatoire.Next(0, 6) == 1)
                                {
                                    necessaire = true;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }

            // Also reached after a caught exception, returning false unless it was set before the
            // throw.
            return necessaire;
        }
        /// <summary>
        /// Decides whether the team must miss now, from three sources. These are a high two-point
        /// percentage, a long gap since the last recorded PANIER_RATE, or a point total above
        /// per-quarter thresholds.
        /// </summary>
        public bool UnTirRateEstIlNecessaire(ReqFaitTonBoulot req)
        {
            bool necessaire = false;

            try
            {
                double pourcPanierEquipe = req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Pourcentage2pts;

                // Above 70 a miss is forced; above 60 up to 70 it takes a 1 in 3 draw, and a
                // failed draw still leads into the time and score tests in the else branch.
                if (pourcPanierEquipe > 70)
                {
                    necessaire = true;
                }
                else if (pourcPanierEquipe > 60 && req.Parent.Aleatoire.Next(0, 3) == 1)
                {
                    necessaire = true;
                }
                else
                {
                    int lastTemps = 0;

                    // Same backward scan for PANIER_RATE; a team with no recorded miss, or only
                    // ones at TempsEcoule 0, skips the three time tests.
                    for (int lastAction = DernieresActions[req.RangEquipeDuJoueurConcerne].Count - 1; lastAction >= 0 && lastAction < DernieresActions[req.RangEquipeDuJoueurConcerne].Count && lastTemps == 0; lastAction--)
                    {
                        if (DernieresActions[req.RangEquipeDuJoueurConcerne][lastAction].Type == CoefficientLastActionType.PANIER_RATE)
                        {
                            lastTemps = DernieresActions[req.RangEquipeDuJoueurConcerne][lastAction].TempsEcoule;
                        }
                    }

                    // Over 210000 since the last miss is certain, over 140000 takes a 1 in 3 draw,
                    // and over 120000 takes a percentage above 55 and a 1 in 2 draw. Each branch
                    // runs only when the earlier ones fail, so 150000 with 58 gets 1/3, then 1/2,
                    // about 0.67 in total.
                    if (lastTemps > 0 && req.Parent.Score.TempsEcoule - lastTemps > 210000)
                    {
                        necessaire = true;
                    }
                    else if (lastTemps > 0 && req.Parent.Score.TempsEcoule - lastTemps > 140000 && req.Parent.Aleatoire.Next(0, 3) == 1)
                    {
                        necessaire = true;
                    }
                    else if (lastTemps > 0 && req.Parent.Score.TempsEcoule - lastTemps > 120000 && pourcPanierEquipe > 55 && req.Parent.Aleatoire.Next(0, 2) == 1)
                    {
                        necessaire = true;
                    }

                    if (!necessaire)
                    {
                        int c_o = 0;

                        // ID_NBA adds 8 to all four thresholds below.
                        if (_matchParent.ObjetMatch.competitionId == Championnats_CONSTANTES.ID_NBA)
                        {
                            c_o = 8;
                        }

                        int ptsMoins4minOrMoins3600ms = 0;
                        int ptsMoins3minOrMoins1200ms = 0;
                        int ptsMoins2minOrMoins720s = 0;
                        int ptsMoins1minOrMoins360s = 0;

                        // Quarters outside 1 to 4 leave every threshold at 0, so the score test is
                        // skipped. Unlike the made-shot test, no QuartTempsTime condition applies
                        // here.
                        switch (_matchParent.Score.GetQuartTempsActuel())
                        {
                            case 1:
                                ptsMoins4minOrMoins3600ms = 19;
                                ptsMoins3minOrMoins1200ms = 23;
                                ptsMoins2minOrMoins720s = 26;
                                ptsMoins1minOrMoins360s = 30;
                                break;

                            case 2:
                                ptsMoins4minOrMoins3600ms = 39;
                                ptsMoins3minOrMoins1200ms = 44;
                                ptsMoins2minOrMoins720s = 48;
                                ptsMoins1minOrMoins360s = 54;
                                break;

                            case 3:
                                ptsMoins4minOrMoins3600ms = 55;
                                ptsMoins3minOrMoins1200ms = 60;
                                ptsMoins2minOrMoins720s = 65;
                                ptsMoins1minOrMoins360s = 70;
                                break;

                            case 4:
                                ptsMoins4minOrMoins3600ms = 77;
                                ptsMoins3minOrMoins1200ms = 83;
                                ptsMoins2minOrMoins720s = 87;
                                ptsMoins1minOrMoins360s = 90;
                                break;
                        }

                        if (ptsMoins4minOrMoins3600ms > 0)
                        {
                            ptsMoins4minOrMoins3600ms += c_o;
                            ptsMoins3minOrMoins1200ms += c_o;
                            ptsMoins2minOrMoins720s += c_o;
                            ptsMoins1minOrMoins360s += c_o;

                            int pts = req.Parent.Score.GetPoints(req.RangEquipeDuJoueurConcerne);

                            // Tests run from the highest threshold down, and a failed draw falls
                            // through, so higher scores get more chances. In quarter 2 outside the
                            // NBA, 55 points passes all four for 1 - (1/2)(2/3)(3/4)(4/5) = 0.8.
                            // With 45 points only the last two apply, giving 1 - (3/4)(4/5) = 0.4.
                            if (pts > ptsMoins1minOrMoins360s && req.Parent.Aleatoire.Next(0, 2) == 1)
                            {
                                necessaire = true;
                            }
                            else if (pts > ptsMoins2minOrMoins720s && req.Parent.Aleatoire.Next(0, 3) == 1)
                            {
                                necessaire = true;
                            }
                            else if (pts > ptsMoins3minOrMoins1200ms && req.Parent.Aleatoire.Next(0, 4) == 1)
                            {
                                necessaire = true;
                            }
                            else if (pts > ptsMoins4minOrMoins3600ms && req.Parent.Aleatoire.Next(0, 5) == 1)
                            {
                                necessaire = true;
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }

            return necessaire;
        }
        /// <summary>
        /// Reads the match passed in, not _matchParent. More than 9 attempts are required, so an
        /// early small sample never forces a make; a _PourcentageLf of 50 with 10 attempts returns
        /// true.
        /// </summary>
        public bool UnLfReussiEstIlNecessaire(MatchJoue _parent, int rang_equipe_tireur)
        {
            bool necessaire = false;

            try
            {
                double pourcPanierEquipe = _parent.Equipes[rang_equipe_tireur].Stats._PourcentageLf;

                if (pourcPanierEquipe <= 50 && _parent.Equipes[rang_equipe_tireur].Stats._LfTente > 9)
                {
                    necessaire = true;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }

            return necessaire;
        }

        /// <summary>
        /// A _PourcentageLf of 100 with 16 attempts returns true, while 15 attempts or fewer
        /// returns false at any rate.
        /// </summary>
        public bool UnLfRateEstIlNecessaire(MatchJoue _parent, int rang_equipe_tireur)
        {
            bool necessaire = false;

            try
            {
                double pourcPanierEquipe = _parent.Equipes[rang_equipe_tireur].Stats._PourcentageLf;

                if (pourcPanierEquipe > 95 && _parent.Equipes[rang_equipe_tireur].Stats._LfTente > 15)
                {
                    necessaire = true;
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }

            return necessaire;
        }

        /// <summary>
        /// When QuartTempsTime is below 120000, the team needs fewer than 2 fouls (3 when FauteMax
        /// is 6); below 240000, fewer than 1 (2); at 240000 or more a foul is never required. For
        /// example FauteMax 6, QuartTempsTime 100000 and 2 fouls give 2 &lt; 3, true.
        /// </summary>
        public bool UneFauteEstElleNecessaire(ReqFaitTonBoulot req)
        {
            bool necessaire = false;

            try
            {
                int c_o = 0;

                if (req.Parent.Score.FauteMax == 6)
                {
                    c_o = 1;
                }

                if (req.Parent.Score.QuartTempsTime < 120000)
                {
                    if (req.Parent.Score.GetFautes(req.RangEquipeDuJoueurConcerne) < 2 + c_o)
                    {
                        necessaire = true;
                    }
                }
                else if (req.Parent.Score.QuartTempsTime < 240000)
                {
                    if (req.Parent.Score.GetFautes(req.RangEquipeDuJoueurConcerne) < 1 + c_o)
                    {
                        necessaire = true;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }

            return necessaire;
        }

        public bool UneFauteEstElleInterdite(ReqFaitTonBoulot req)
        {
            bool isInterdite = false;

            try
            {
                int c_o = 0;

                if (req.Parent.Score.FauteMax == 6)
                {
                    c_o = 1;
                }

                // Per-quarter caps on team fouls are 7, 7, 8 and 9, plus 1 when FauteMax is 6, and
                // exceeding one forbids a foul with no draw. For example quarter 3, FauteMax 5 and
                // 9 fouls give 9 > 8, true. Other quarters go straight to the spacing test.
                if (req.Parent.Score.GetQuartTempsActuel() == 1 && req.Parent.Score.GetFautes(req.RangEquipeDuJoueurConcerne) > 7 + c_o)
                {
                    isInterdite = true;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 2 && req.Parent.Score.GetFautes(req.RangEquipeDuJoueurConcerne) > 7 + c_o)
                {
                    isInterdite = true;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 3 && req.Parent.Score.GetFautes(req.RangEquipeDuJoueurConcerne) > 8 + c_o)
                {
                    isInterdite = true;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 4 && req.Parent.Score.GetFautes(req.RangEquipeDuJoueurConcerne) > 9 + c_o)
                {
                    isInterdite = true;
                }
                else
                {
                    int lastTemps = 0;

                    for (int lastAction = DernieresActions[req.RangEquipeDuJoueurConcerne].Count - 1; lastAction >= 0 && lastAction < DernieresActions[req.RangEquipeDuJoueurConcerne].Count && lastTemps == 0; lastAction--)
                    {
                        if (DernieresActions[req.RangEquipeDuJoueurConcerne][lastAction].Type == CoefficientLastActionType.FAUTE)
                        {
                            lastTemps = DernieresActions[req.RangEquipeDuJoueurConcerne][lastAction].TempsEcoule;
                        }
                    }

                    // Under the cap, spacing decides: within 45000 of the last recorded FAUTE a
                    // foul is forbidden, and within 90000 on a 1 in 2 draw. With no recorded FAUTE
                    // nothing is forbidden here.
                    if (lastTemps > 0 && req.Parent.Score.TempsEcoule - lastTemps < 45000)
                    {
                        isInterdite = true;
                    }
                    else if (lastTemps > 0 && req.Parent.Score.TempsEcoule - lastTemps < 90000 && req.Parent.Aleatoire.Next(0, 2) == 1)
                    {
                        isInterdite = true;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }
            
            return isInterdite;
        }

        /// <summary>
        /// In quarters 1 to 4, team _Interception counts above 2, 4, 6 or 8 leave the result false
        /// and skip the time test. Otherwise an interception is required on a 1 in 10 draw once
        /// over 220000 has passed since the last recorded one. A team with none recorded is never
        /// required to make one.
        /// </summary>
        public bool UneInterceptionEstElleNecessaire(ReqFaitTonBoulot req)
        {
            bool necessaire = false;

            try
            {
                if (req.Parent.Score.GetQuartTempsActuel() == 1 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Interception > 2)
                {
                    necessaire = false;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 2 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Interception > 4)
                {
                    necessaire = false;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 3 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Interception > 6)
                {
                    necessaire = false;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 4 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Interception > 8)
                {
                    necessaire = false;
                }
                else
                {
                    int lastTemps = 0;

                    for (int lastAction = DernieresActions[req.RangEquipeDuJoueurConcerne].Count - 1; lastAction >= 0 && lastAction < DernieresActions[req.RangEquipeDuJoueurConcerne].Count && lastTemps == 0; lastAction--)
                    {
                        if (DernieresActions[req.RangEquipeDuJoueurConcerne][lastAction].Type == CoefficientLastActionType.INTERCEPTION)
                        {
                            lastTemps = DernieresActions[req.RangEquipeDuJoueurConcerne][lastAction].TempsEcoule;
                        }
                    }

                    if (lastTemps > 0 && req.Parent.Score.TempsEcoule - lastTemps > 220000 && req.Parent.Aleatoire.Next(0, 10) == 1)
                    {
                        necessaire = true;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }
            
            return necessaire;
        }

        /// <summary>
        /// Caps of 5, 10, 15 and 20 team interceptions in quarters 1 to 4 forbid another outright.
        /// Below them, an INTERCEPTION recorded under 90000 ago forbids one on a 1 in 2 draw. That
        /// window cannot overlap the over-220000 window of UneInterceptionEstElleNecessaire on the
        /// same history.
        /// </summary>
        public bool UneInterceptionEstElleInterdite(ReqFaitTonBoulot req)
        {
            bool isInterdite = false;

            try
            {
                if (req.Parent.Score.GetQuartTempsActuel() == 1 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Interception > 5)
                {
                    isInterdite = true;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 2 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Interception > 10)
                {
                    isInterdite = true;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 3 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Interception > 15)
                {
                    isInterdite = true;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 4 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Interception > 20)
                {
                    isInterdite = true;
                }
                else
                {
                    int lastTemps = 0;

                    for (int lastAction = DernieresActions[req.RangEquipeDuJoueurConcerne].Count - 1; lastAction >= 0 && lastAction < DernieresActions[req.RangEquipeDuJoueurConcerne].Count && lastTemps == 0; lastAction--)
                    {
                        if (DernieresActions[req.RangEquipeDuJoueurConcerne][lastAction].Type == CoefficientLastActionType.INTERCEPTION)
                        {
                            lastTemps = DernieresActions[req.RangEquipeDuJoueurConcerne][lastAction].TempsEcoule;
                        }
                    }

                    if (lastTemps > 0 && req.Parent.Score.TempsEcoule - lastTemps < 90000 && req.Parent.Aleatoire.Next(0, 2) == 1)
                    {
                        isInterdite = true;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }
            
            return isInterdite;
        }

        /// <summary>
        /// Same structure as the interception requirement, with caps of 2, 3, 4 and 4 on the team's
        /// _Contre. It then needs over 350000 since the last recorded CONTRE and Next(0, 1000) ==
        /// 1, a 1 in 1000 draw.
        /// </summary>
        public bool UnContreEstIlNecessaire(ReqFaitTonBoulot req)
        {
            bool necessaire = false;

            try
            {
                if (req.Parent.Score.GetQuartTempsActuel() == 1 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Contre > 2)
                {
                    necessaire = false;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 2 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Contre > 3)
                {
                    necessaire = false;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 3 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Contre > 4)
                {
                    necessaire = false;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 4 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Contre > 4)
                {
                    necessaire = false;
                }
                else
                {
                    int lastTemps = 0;

                    for (int lastAction = DernieresActions[req.RangEquipeDuJoueurConcerne].Count - 1; lastAction >= 0 && lastAction < DernieresActions[req.RangEquipeDuJoueurConcerne].Count && lastTemps == 0; lastAction--)
                    {
                        if (DernieresActions[req.RangEquipeDuJoueurConcerne][lastAction].Type == CoefficientLastActionType.CONTRE)
                        {
                            lastTemps = DernieresActions[req.RangEquipeDuJoueurConcerne][lastAction].TempsEcoule;
                        }
                    }

                    if (lastTemps > 0 && req.Parent.Score.TempsEcoule - lastTemps > 350000 && req.Parent.Aleatoire.Next(0, 1000) == 1)
                    {
                        necessaire = true;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }
            
            return necessaire;
        }
        /// <summary>
        /// Caps of 3, 5, 7 and 9 team contres in quarters 1 to 4 forbid another; for example
        /// quarter 2 with 6 gives 6 &gt; 5, true, without a draw. Below the caps, a CONTRE recorded
        /// under 120000 ago forbids one on a 1 in 2 draw.
        /// </summary>
        public bool UnContreEstIlInterdit(ReqFaitTonBoulot req)
        {
            bool isInterdite = false;

            try
            {
                if (req.Parent.Score.GetQuartTempsActuel() == 1 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Contre > 3)
                {
                    isInterdite = true;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 2 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Contre > 5)
                {
                    isInterdite = true;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 3 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Contre > 7)
                {
                    isInterdite = true;
                }
                else if (req.Parent.Score.GetQuartTempsActuel() == 4 && req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].Stats._Contre > 9)
                {
                    isInterdite = true;
                }
                else
                {
                    int lastTemps = 0;

                    for (int lastAction = DernieresActions[req.RangEquipeDuJoueurConcerne].Count - 1; lastAction >= 0 && lastAction < DernieresActions[req.RangEquipeDuJoueurConcerne].Count && lastTemps == 0; lastAction--)
                    {
                        if (DernieresActions[req.RangEquipeDuJoueurConcerne][lastAction].Type == CoefficientLastActionType.CONTRE)
                        {
                            lastTemps = DernieresActions[req.RangEquipeDuJoueurConcerne][lastAction].TempsEcoule;
                        }
                    }

                    if (lastTemps > 0 && req.Parent.Score.TempsEcoule - lastTemps < 120000 && req.Parent.Aleatoire.Next(0, 2) == 1)
                    {
                        isInterdite = true;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodInfo.GetCurrentMethod());
            }

            return isInterdite;
        }
    }

    
}
