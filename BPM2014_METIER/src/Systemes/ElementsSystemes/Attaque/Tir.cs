/*
 * Simulates one basketball shot inside a match step. FaitTonBoulot turns the shooter toward the
 * target, places the ball, adds fatigue, then calls TenterUnTir, which resolves the outcome in a
 * fixed order: first a block attempt by nearby defenders (TenterLeContre, ReussirLeContre), then,
 * if nobody blocks, a make-or-miss roll chosen by shot zone (ReussirLeTir dispatching to the
 * interior, three-point or two-point formula). Each outcome stores a TirContre, TirReussi or
 * TirRate as the response's previous action, together with pending statistics, morale changes,
 * last-action marks and an event for the match's CoefficientsPourBorner tracker. That same tracker
 * rescales every rating used in the rolls and can veto or force results. Static helpers compute a
 * ball display scale from x and a distance.
 */
using System;
using System.Collections.Generic;
using Transverse.Helper;
using System.Xml.Serialization;
using BPM2014_METIER.Matchs.Joue;
using System.Reflection;
using MemoireLangue;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.Reqs;
using BPM2014_METIER.Matchs.ActionsPrecedentes;
using System.Windows;
using CONSTANTES;

namespace BPM2014_METIER.Systemes.ElementsSystemes.Attaque
{
    [ XmlRoot(ElementName = "Tir", Namespace = "BPM2014_METIER.Systemes.ElementsSystemes", IsNullable = false) ]
    [Serializable]
    public class Tir : FondamentalOffensif
    {
        public override bool DoitPossederLaBalle
        {
            get { return true; }
        }

        public override int ValeurInteger
        {
            get
            {
                return 4;
            }
        }

        public Tir(): base()
        {
        }

        /// <summary>
        /// The shot runs in one of two modes. If the match already carries a previous action, the
        /// shooter and ball only hold their last positions, so no shot is taken, no fatigue is
        /// added and IsAtteint keeps the value the base returned. Otherwise the shooter turns
        /// toward the target, the shot is resolved and the element is marked reached. Exceptions
        /// are logged, and the base result is still returned.
        /// </summary>
        public override RepFaitTonBoulot FaitTonBoulot(ReqFaitTonBoulot req)
        {
            Monitoring.Info("", "debut tir");

            RepFaitTonBoulot resultat = base.FaitTonBoulot(req);
            try
            {
                if (req.Parent.ActionPrecedente != null)
                {
                    // Appends the unchanged position and facing point, so the player stays in
                    // place this tick.
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), req.JoueurConcerne.GetLastPointRegarde());
                    req.Parent.BallonDuMatch.AjouterPosition(Ballon.GetPositionBalleFromJoueur(req.JoueurConcerne.GetLastPosition(), req.AttaqueADroite[req.RangEquipeDuJoueurConcerne]), 12);
                }
                else
                {
                    // The facing point is the target on the side given by req.Parent.IsDroite().
                    // The ball is placed on the next line from the last position just appended, so
                    // this order matters.
                    req.JoueurConcerne.AjouterPosition(req.JoueurConcerne.GetLastPosition(), Cible.GetPositionCible(req.Parent.IsDroite()));
                    req.Parent.BallonDuMatch.AjouterPosition(Ballon.GetPositionBalleFromJoueur(req.JoueurConcerne.GetLastPosition(), req.AttaqueADroite[req.RangEquipeDuJoueurConcerne]), 12);

                    // NombreIterations is incremented only on the branch that actually shoots.
                    NombreIterations++;
                    FatiguerLeJoueur(req);

                    // resultat is passed by ref so that TenterUnTir can set its ActionPrecedente.
                    // TenterUnTir catches its own exceptions, so IsAtteint is still set to true
                    // after a logged failure.
                    TenterUnTir(req, ref resultat);


                    resultat.IsAtteint = true;
                    AppliquerLesEvenementsDeFinDeBoulot(req);
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, (GetType() + " > " + MethodBase.GetCurrentMethod()));
            }

            Monitoring.Info("", "fin tir");

            return resultat;
        }

        /// <summary>
        /// Le joueur doit tenter un tir et se retrouver avec la balle.
        /// </summary>
        private void TenterUnTir(ReqFaitTonBoulot req, ref RepFaitTonBoulot reponse)
        {
            try
            {
                // isPts is 1 when the shooter's centre is beyond the three-point line for the
                // attack direction in req.AttaqueADroite, and 0 otherwise. It drives the
                // three-point statistics and the 3-versus-2 point value. The zone used for the
                // success roll is chosen separately in ReussirLeTir, from req.Parent.IsDroite().
                int isPts = 0;
                if (IsTroisPts(Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition()), req.AttaqueADroite[req.RangEquipeDuJoueurConcerne]))
                    isPts++;

                // normeTir is the distance from the shooter's centre to the target. It only
                // selects the block-chance tier in TenterLeContre.
                double normeTir = Position.RetourneDistanceEntreDeuxPositions(Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition()), Cible.GetPositionCible(req.Parent.IsDroite()));

                // contreMatch receives the blocker's 1-based index in the defending team's
                // Joueurs, with 0 meaning no block. The success roll runs only when it is 0.
                int contreMatch = 0;
                // Tenter un contre
                if ((contreMatch = TenterLeContre(req, ref reponse, normeTir)) > 0)
                {
                    Monitoring.Info("", "tir > contré");

                    // The blocking team is the shooter's opposing team, and contreMatch - 1 turns
                    // the 1-based result back into an index into its Joueurs.
                    int rangEquipeQuiContestLeTir = Match.GetEquipeAutre(req.RangEquipeDuJoueurConcerne);
                    // A blocked shot counts as one attempt and no make. A blocked three also
                    // counts as one three-point attempt.
                    Statistiques cStats = new Statistiques() { TirTente = 1, TirReussi = 0 };
                    if(isPts > 0) { cStats.TroisPtsReussi = 0; cStats.TroisPtsTente = 1; }
                    cStats.Points = 0;

                    // The new TirContre must be assigned before AjouterStatPending, because the
                    // pending statistics are attached to this new action object.
                    reponse.ActionPrecedente = new TirContre(false, null) { JoueurQuiFaitLeContre = contreMatch, RangEquipeDuJoueurQuiFaitLeContre = rangEquipeQuiContestLeTir };
                    // The shooter loses 2 morale and the blocker gains 2 below. The last-action
                    // marks mirror this with -2 and +2.
                    MoralDown(req.Parent, req.JoueurConcerne, 2, req.RangEquipeDuJoueurConcerne);
                    reponse.ActionPrecedente.AjouterStatPending(new StatistiquesPendings() { IdJoueur = req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur, RangEquipe = req.RangEquipeDuJoueurConcerne, Stats = cStats });

                    Statistiques cJCont = new Statistiques() { Contre = 1 };
                    JoueurMatchJoue JoueurContre = req.Parent.Equipes[rangEquipeQuiContestLeTir].Joueurs[contreMatch - 1];
                    MoralUp(req.Parent, JoueurContre, 2, rangEquipeQuiContestLeTir);
                    reponse.ActionPrecedente.AjouterStatPending(new StatistiquesPendings() { IdJoueur = JoueurContre.ObjetJoueur.EtatCivil.IdJoueur, RangEquipe = rangEquipeQuiContestLeTir, Stats = cJCont });

                    req.JoueurConcerne.AjouterDerniereAction(-2, req.Parent.Score.TempsEcoule);
                    req.Parent.Equipes[rangEquipeQuiContestLeTir].Joueurs[contreMatch - 1].AjouterDerniereAction(2, req.Parent.Score.TempsEcoule);
                    // The coefficient event is booked for the blocking team, with type CONTRE.
                    req.Parent.CoefficientsPourBorner.AjouterUneAction(rangEquipeQuiContestLeTir, req.Parent.Score.TempsEcoule, CoefficientLastActionType.CONTRE);

                    Monitoring.Info("", "tir > fin du contre");

                }
                else
                    if (ReussirLeTir(req)) // Tenter tir réussi
                    {
                        // ReussirLeTir has already recorded a make in the score and in the team
                        // shot log, so it must run exactly once per shot.
                        Monitoring.Info("", "tir > réussi");

                        Statistiques cStats = new Statistiques() { TirTente = 1, TirReussi = 1 };
                        if (isPts > 0) { cStats.TroisPtsReussi = 1; cStats.TroisPtsTente = 1; }
                        // Example: a made three gives Points 3 and sets both three-point counters
                        // to 1, while a made two gives Points 2. Morale rises by isPts, so by 1
                        // for a three and by 0 for a two.
                        cStats.Points = isPts > 0 ? 2 + 1 : 2;
                        MoralUp(req.Parent, req.JoueurConcerne, isPts, req.RangEquipeDuJoueurConcerne);

                        reponse.ActionPrecedente = new TirReussi(false, null);
                        reponse.ActionPrecedente.AjouterStatPending(new StatistiquesPendings() { IdJoueur = req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur, RangEquipe = req.RangEquipeDuJoueurConcerne, Stats = cStats });

                        // Runs after the TirReussi is created, because the assist is appended to
                        // that same action.
                        AjouterLaPasseDecisive(req, ref reponse);

                        // A make marks the shooter with 3, against -2 for a miss or a block.
                        req.JoueurConcerne.AjouterDerniereAction(3, req.Parent.Score.TempsEcoule);

                        req.Parent.CoefficientsPourBorner.AjouterUneAction(req.RangEquipeDuJoueurConcerne, req.Parent.Score.TempsEcoule, CoefficientLastActionType.PANIER_REUSSI);

                        Monitoring.Info("", "tir > fin tir réussi");
                    }
                    else // Tenter tir raté
                    {
                        Monitoring.Info("", "tir > raté");

                        Statistiques cStats = new Statistiques() { TirTente = 1, TirReussi = 0 };
                        if (isPts > 0) { cStats.TroisPtsReussi = 0; cStats.TroisPtsTente = 1; }
                        cStats.Points = 0;


                        reponse.ActionPrecedente = new TirRate(false, null);
                        // A miss lowers morale by 0 and then marks the shooter with -2.
                        MoralDown(req.Parent, req.JoueurConcerne, 0, req.RangEquipeDuJoueurConcerne);
                        reponse.ActionPrecedente.AjouterStatPending(new StatistiquesPendings() { IdJoueur = req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur, RangEquipe = req.RangEquipeDuJoueurConcerne, Stats = cStats });

                        req.JoueurConcerne.AjouterDerniereAction(-2, req.Parent.Score.TempsEcoule);

                        // The PANIER_RATE event is booked for the shooting team.
                        req.Parent.CoefficientsPourBorner.AjouterUneAction(req.RangEquipeDuJoueurConcerne, req.Parent.Score.TempsEcoule, CoefficientLastActionType.PANIER_RATE);

                        Monitoring.Info("", "tir > fin tir raté");
                    }                    
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, (GetType() + " > " + MethodBase.GetCurrentMethod()));
            }
        }

        /// <summary>
        /// Renvoi le rang du joueur qui contre (rang = Id - 1) et 0 si personne
        /// </summary>
        private int TenterLeContre(ReqFaitTonBoulot req, ref RepFaitTonBoulot reponse, double normeTir)
        {
            // r stays 0 unless a defender blocks. The loop stops at the first success, so
            // defenders with lower indices get the first chance. Only the first five entries of
            // the defending team's Joueurs are read, so that list needs at least five players.
            int r = 0;

            try
            {
                // Closeness is measured from the ball's last position, which FaitTonBoulot has
                // just set from the shooter.
                Position bPos = req.Parent.BallonDuMatch.GetLastPosition();

                int rangEquipeQuiDefend = req.Parent.GetRangEquipeQuiDefend();

                for (int i = 0; i < 5 && r == 0; i++)
                {
                    // A defender must be under 30 units from the ball. The shot distance then sets
                    // the malus: under 40 gives 1.2, 40 to under 65 gives 0.9, and 65 or more
                    // gives 0.4. Example: with normeTir 50 and the defender at index 2 standing 20
                    // units away, the roll uses 0.9, and on success r = 3.
                    if (Position.RetourneDistanceEntreDeuxPositions(bPos, req.Parent.Equipes[rangEquipeQuiDefend].Joueurs[i].GetLastPosition()) < 30)
                    {
                        if (normeTir < 40)
                        {
                            if (ReussirLeContre(req, req.Parent.Equipes[rangEquipeQuiDefend].Joueurs[i], 1.2))
                                r = i + 1;
                        }
                        else
                            if (normeTir < 65)
                            {
                                if (ReussirLeContre(req, req.Parent.Equipes[rangEquipeQuiDefend].Joueurs[i], 0.9))
                                    r = i + 1;
                            }
                            else
                            {
                                if (ReussirLeContre(req, req.Parent.Equipes[rangEquipeQuiDefend].Joueurs[i], 0.4))
                                    r = i + 1;
                            }
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, (GetType() + " > " + MethodBase.GetCurrentMethod()));
            }
            return r;
        }

        /// <summary>
        /// The block chance is the product of a rating curve, a height curve and the distance
        /// malus, passed to req.Parent.GetReussiteFromPourcentage. The coefficient tracker can then
        /// cancel a success.
        /// </summary>
        private bool ReussirLeContre(ReqFaitTonBoulot req, JoueurMatchJoue joueur, double coeff_malus)
        {
            bool reponse = false;
            try
            {

                // The defender's ContreMatch rating is rescaled by the tracker using the rank of
                // the team that has the ball, then a quartic maps it to coeff_gender. For example,
                // a rescaled 10 gives about 1.37 and 0 gives about 0.21.
                double k_sex = req.Parent.CoefficientsPourBorner.RetournerLaNoteModifiee(req.Parent.GetRangEquipeQuiALaBalle(), joueur.ObjetJoueur.Attributs.ContreMatch);
                double coeff_gender = 0.000043967360701 * Math.Pow(k_sex, 4) - 0.002248786415688 * Math.Pow(k_sex, 3) + 0.038124239606160 * Math.Pow(k_sex, 2) - 0.084207066733637 * k_sex + 0.205734003987605;

                // A positive diffTaille means the defender is taller. The quartic gives about
                // 1.006 at 0 and about 1.18 at +10, and the result is clamped to the range 0.1 to
                // 1.6.
                int diffTaille = joueur.ObjetJoueur.EtatCivil.Taille - req.JoueurConcerne.ObjetJoueur.EtatCivil.Taille;
                double coeff_diff_taille = 2.168174960559E-08 * Math.Pow(diffTaille, 4) - 0.000002010489512 * Math.Pow(diffTaille, 3) - 0.000135446661427 * Math.Pow(diffTaille, 2) + 0.018982267665455 * diffTaille + 1.006046890549667;
                if (coeff_diff_taille < 0.1)
                    coeff_diff_taille = 0.1;
                else
                    if (coeff_diff_taille > 1.6)
                        coeff_diff_taille = 1.6;

                // coeff_malus scales the chance by the shot distance tier.
                reponse = req.Parent.GetReussiteFromPourcentage((coeff_gender * coeff_diff_taille * coeff_malus));

                // The veto is checked after the roll, so it can only turn a success into a
                // failure.
                if (req.Parent.CoefficientsPourBorner.UnContreEstIlInterdit(req))
                    reponse = false;

            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, (GetType() + " > " + MethodBase.GetCurrentMethod()));
            }
            return reponse;
        }

        private bool ReussirLeTir(ReqFaitTonBoulot req)
        {
            bool reponse = false;
            try
            {
                // typeTir encodes the zone for AjouterTir: 3 for interior, 0 for three-point, 1
                // for two-point. Interior is tested first, so a position accepted by both
                // Ligne3pts checks counts as interior.
                int typeTir = 0;

                if (IsTirInterieur(Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition()), req.Parent.IsDroite()))
                {
                    reponse = ReussirUnTirInterieur(req);
                    typeTir = 3;
                }
                else
                    if (IsTroisPts(Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition()), req.Parent.IsDroite()))
                    {
                        reponse = ReussirUnTirA3pts(req);
                        typeTir = 0;
                    }
                    else
                    {
                        reponse = ReussirUnTirA2Pts(req);
                        typeTir = 1;
                    }

                // The tracker overrides follow the roll. A required make wins over a required
                // miss, because the miss check runs only when no make is required.
                if (req.Parent.CoefficientsPourBorner.UnTirReussiEstIlNecessaire(req))
                    reponse = true;
                else
                    if (req.Parent.CoefficientsPourBorner.UnTirRateEstIlNecessaire(req))
                        reponse = false;

                if (reponse)
                {
                    // On a make, the team with the ball is appended to Score.EquipeReussi, and the
                    // shot is logged under the shooter's 1-based rank
                    // (RechercherRangJoueurAPartirDeLId + 1).
                    req.Parent.Score.EquipeReussi.Add(req.Parent.GetRangEquipeQuiALaBalle());
                    req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].AjouterTir(req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].RechercherRangJoueurAPartirDeLId(req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur) + 1, typeTir);
                }

            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, (GetType() + " > " + MethodBase.GetCurrentMethod()));
            }
            return reponse;
        }

        private bool ReussirUnTirA2Pts(ReqFaitTonBoulot req)
        {
            bool r = false;

            try
            {
                // defenseCoeff follows the defending team's TypeDefense: 4 gives 0.98, 2 and 3
                // give 0.96, 5 gives 0.90, and 0 and 1 give 1. Any other value keeps the default
                // of 1.
                double defenseCoeff = 1;
                int type_def = req.Parent.Equipes[req.Parent.GetRangEquipeQuiDefend()].TypeDefense;
                switch (type_def)
                {
                    case 4:
                        defenseCoeff = 0.98;
                        break;
                    case 3:
                        defenseCoeff = 0.96;
                        break;
                    case 2:
                        defenseCoeff = 0.96;
                        break;
                    case 5:
                        defenseCoeff = 0.90;
                        break;
                    case 1:
                        defenseCoeff = 1;
                        break;
                    case 0:
                        defenseCoeff = 1;
                        break;
                }


                double mFatigue = req.JoueurConcerne.Fatigue;
                // k_c maps the tracker-rescaled DeuxPtsMatch rating. For example, 10 gives about
                // 45.9 and 20 gives about 80.0.
                double k_m = req.Parent.CoefficientsPourBorner.RetournerLaNoteModifiee(req.Parent.GetRangEquipeQuiALaBalle(), req.JoueurConcerne.ObjetJoueur.Attributs.DeuxPtsMatch);
                double k_c = -0.000337220127920 * Math.Pow(k_m, 4) + 0.018545471171029 * Math.Pow(k_m, 3) - 0.379227456735086 * Math.Pow(k_m, 2) + 6.863794614517107 * k_m + 0.041408669021948;
                // The same fatigue quartic is used by all three shot formulas. It rises with
                // Fatigue, giving about 0.79 at 50 and about 1.02 at 100.
                double k_f = 0.000000030909845750 * Math.Pow(mFatigue, 4) - 0.000005740426829046 * Math.Pow(mFatigue, 3) + 0.000197176720453 * Math.Pow(mFatigue, 2) + 0.017376984846992 * mFatigue - 0.0447103649;

                double coeffDef = 1;
                // The defender is found from the shooter's rank in his own team plus one, and his
                // position is read from req.JoueursAdverses at the returned index.
                int rangJrAtk = req.Parent.Equipes[req.Parent.GetRangEquipeQuiALaBalle()].RechercherRangJoueurAPartirDeLId(req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur);
                int rangJrDef = req.Parent.Equipes[req.Parent.GetRangEquipeQuiDefend()].RechercherRangJoueurQuiDefendSur(rangJrAtk + 1);
                // Within 35 units, the defender's AgressiviteDefensive sets coeffDef through a
                // quartic: about 1.25 at 0, 1.00 at 50 and 0.82 at 100. Farther away, coeffDef is
                // a fixed 1.1.
                if (Position.RetourneDistanceEntreDeuxPositions(req.JoueursAdverses[rangJrDef].GetLastPosition(), req.JoueurConcerne.GetLastPosition()) <= 35)
                {
                    double mAgg = req.JoueursAdverses[rangJrDef].AgressiviteDefensive;
                    coeffDef = -6.013907461041E-09 * Math.Pow(mAgg, 4) + 0.000001141096921 * Math.Pow(mAgg, 3) - 0.0000524457553 * Math.Pow(mAgg, 2) - 0.004480971925 * mAgg + 1.25271939823362;
                }
                else
                    coeffDef = 1.1;

                // Players with Sexe equal to 1 get 0.96. The final product also includes a flat
                // 0.97 that the other two shot formulas do not have.
                double mSex = 1;
                if (req.JoueurConcerne.ObjetJoueur.EtatCivil.Sexe == 1)
                    mSex = 0.96;

                r = req.Parent.GetReussiteFromPourcentage(0.97 * mSex * defenseCoeff * k_c * k_f * coeffDef);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, (GetType() + " > " + MethodBase.GetCurrentMethod()));
            }
            return r;
        }

        private bool ReussirUnTirA3pts(ReqFaitTonBoulot req)
        {
            bool r = false;

            try
            {
                // The three-point table differs from the two-point one: 4 gives 0.95, 3 and 5 give
                // 0.9, 2 gives 1.1, and 0, 1 or any other value give 1.
                double defenseCoeff = 1;
                int type_def = req.Parent.Equipes[req.Parent.GetRangEquipeQuiDefend()].TypeDefense;
                switch (type_def)
                {
                    case 4:
                        defenseCoeff = 0.95;
                        break;
                    case 3:
                        defenseCoeff = 0.9;
                        break;
                    case 2:
                        defenseCoeff = 1.1;
                        break;
                    case 5:
                        defenseCoeff = 0.9;
                        break;
                    case 1:
                        defenseCoeff = 1;
                        break;
                    case 0:
                        defenseCoeff = 1;
                        break;
                }

                // k_position penalises range: beyond 206 units from the target it is 0.15, beyond
                // the three-point distance plus 30 units it is 0.5, and otherwise it stays 1.
                double k_position = 1;
                double normeTirAbsolue = Position.RetourneDistanceEntreDeuxPositions(Cible.GetPositionCible(req.Parent.IsDroite()), Position.GetPositionCentreJoueur(req.JoueurConcerne.GetLastPosition()));
                if (normeTirAbsolue > 206)
                    k_position = 0.15;
                else                    
                    if (normeTirAbsolue > Ligne3pts.DistanceTirs3pts + 30)
                        k_position = 0.5;
                
                double mFatigue = req.JoueurConcerne.Fatigue;
                double k_m = req.Parent.CoefficientsPourBorner.RetournerLaNoteModifiee(req.Parent.GetRangEquipeQuiALaBalle(), req.JoueurConcerne.ObjetJoueur.Attributs.TroisPtsMatch);
                // k_c maps the rescaled TroisPtsMatch rating; for example, a rating of 10 gives
                // about 43.7.
                double k_c = -0.000012810668303 * Math.Pow(k_m, 4) - 0.001232246070689 * Math.Pow(k_m, 3) - 0.031482567785625 * Math.Pow(k_m, 2) + 4.839632188256040 * k_m - 0.218395253269877;
                double k_f = 0.000000030909845750 * Math.Pow(mFatigue, 4) - 0.000005740426829046 * Math.Pow(mFatigue, 3) + 0.000197176720453 * Math.Pow(mFatigue, 2) + 0.017376984846992 * mFatigue - 0.0447103649;

                double coeffDef = 1;
                int rangJrAtk = req.Parent.Equipes[req.Parent.GetRangEquipeQuiALaBalle()].RechercherRangJoueurAPartirDeLId(req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur);
                int rangJrDef = req.Parent.Equipes[req.Parent.GetRangEquipeQuiDefend()].RechercherRangJoueurQuiDefendSur(rangJrAtk + 1);
                if (Position.RetourneDistanceEntreDeuxPositions(req.JoueursAdverses[rangJrDef].GetLastPosition(), req.JoueurConcerne.GetLastPosition()) <= 35)
                {
                    double mAgg = req.JoueursAdverses[rangJrDef].AgressiviteDefensive;
                    coeffDef = -1.022324685828E-09 * Math.Pow(mAgg, 4) + 0.000000337515147 * Math.Pow(mAgg, 3) - 0.0000206132513 * Math.Pow(mAgg, 2) - 0.004790116983 * mAgg + 1.25281701117930;
                }
                else
                    coeffDef = 1.1;

                // Unlike the two-point roll, this product has no sex factor and no 0.97, but it
                // does include k_position.
                r = req.Parent.GetReussiteFromPourcentage(defenseCoeff * k_position * k_c * k_f * coeffDef);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, (GetType() + " > " + MethodBase.GetCurrentMethod()));
            }
            return r;
        }

        private bool ReussirUnTirInterieur(ReqFaitTonBoulot req)
        {
            bool r = false;

            try
            {

                // The interior table: 3 gives 1.10, 4 and 5 give 0.93, 2 gives 0.88, and 0, 1 or
                // any other value give 1.
                double defenseCoeff = 1;
                int type_def = req.Parent.Equipes[req.Parent.GetRangEquipeQuiDefend()].TypeDefense;
                switch (type_def)
                {
                    case 4:
                        defenseCoeff = 0.93;
                        break;
                    case 3:
                        defenseCoeff = 1.10;
                        break;
                    case 2:
                        defenseCoeff = 0.88;
                        break;
                    case 5:
                        defenseCoeff = 0.93;
                        break;
                    case 1:
                        defenseCoeff = 1;
                        break;
                    case 0:
                        defenseCoeff = 1;
                        break;
                }


                double mFatigue = req.JoueurConcerne.Fatigue;
                double k_m = req.Parent.CoefficientsPourBorner.RetournerLaNoteModifiee(req.Parent.GetRangEquipeQuiALaBalle(), req.JoueurConcerne.ObjetJoueur.Attributs.TirInterieurMatch);
                // k_c maps the rescaled TirInterieurMatch rating: about 50.9 at 10, and 5.64 at 0
                // because of the constant term.
                double k_c = -0.000562330975954 * Math.Pow(k_m, 4) + 0.034938537710495 * Math.Pow(k_m, 3) - 0.699473513188996 * Math.Pow(k_m, 2) + 8.687183950155330 * k_m + 5.63841588784965;
                double k_f = 0.000000030909845750 * Math.Pow(mFatigue, 4) - 0.000005740426829046 * Math.Pow(mFatigue, 3) + 0.000197176720453 * Math.Pow(mFatigue, 2) + 0.017376984846992 * mFatigue - 0.0447103649;

                double coeffDef = 1;
                int rangJrAtk = req.Parent.Equipes[req.Parent.GetRangEquipeQuiALaBalle()].RechercherRangJoueurAPartirDeLId(req.JoueurConcerne.ObjetJoueur.EtatCivil.IdJoueur);
                int rangJrDef = req.Parent.Equipes[req.Parent.GetRangEquipeQuiDefend()].RechercherRangJoueurQuiDefendSur(rangJrAtk + 1);
                if (Position.RetourneDistanceEntreDeuxPositions(req.JoueursAdverses[rangJrDef].GetLastPosition(), req.JoueurConcerne.GetLastPosition()) <= 35)
                {
                    double mAgg = req.JoueursAdverses[rangJrDef].AgressiviteDefensive;
                    // The interior curve gives about 1.35 at aggressiveness 0 and about 1.01 at
                    // 50.
                    coeffDef = -4.63587277E-10 * Math.Pow(mAgg, 4) + 0.000000064605186 * Math.Pow(mAgg, 3) + 0.000038031585104 * Math.Pow(mAgg, 2) - 0.008909405037 * mAgg + 1.35425799490082;
                }
                else
                    coeffDef = 1.10;

                r = req.Parent.GetReussiteFromPourcentage(defenseCoeff * k_c * k_f * coeffDef);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, (GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod()));
            }
            return r;
        }

        public override string ToString()
        {
             return Langue.GetStringFromResources("NEWSYS_4");
        }

        /// <summary>
        /// A shot always lasts one tick, whatever the start position.
        /// </summary>
        public override int DureeElementEnTicks(Position _positionInitiale)
        {
            return 1;
        }

        /// <summary>
        /// X values go in list [0] and Y values in list [1]. With a one-tick duration the loop runs
        /// for i = 0 and i = 1, so each list holds the start coordinate twice and the player does
        /// not move.
        /// </summary>
        public override List<double>[] PositionsEstimees(Position _positionInitiale)
        {
            List<double>[] resultat = new List<double>[2];
            resultat[0] = new List<double>();
            resultat[1] = new List<double>();

            try
            {
                int dur = DureeElementEnTicks(_positionInitiale);
                for (int i = 0; i <= dur; i++)
                {
                    resultat[0].Add(_positionInitiale.X);
                    resultat[1].Add(_positionInitiale.Y);
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, (GetType() + " > " + MethodBase.GetCurrentMethod()));
            }

            return resultat;
        }

        public override Fondamental Clone()
        {
            // MemberwiseClone makes a shallow copy, so any reference-type fields are shared with
            // the original.
            return (Tir)this.MemberwiseClone();
        }

        public override string GetCommentaire(ReqCommentaire req)
        {
            // Picks a comment key starting at COMMENT_81 through req.Parent.Aleatoire.Next(81,
            // 101), then replaces each '#' with the shooter's name.
            return Langue.GetStringFromResources("COMMENT_" + req.Parent.Aleatoire.Next(81, 101)).Replace("#", req.JoueurConcerne.ObjetJoueur.EtatCivil.Joueur_nom);
        }




        /// <summary>
        /// Both zone checks delegate to Ligne3pts with the caller's side flag. TenterUnTir passes
        /// the direction from req.AttaqueADroite, while ReussirLeTir passes req.Parent.IsDroite().
        /// </summary>
        public bool IsTroisPts(Position _pos, bool droite)
        {
            return Ligne3pts.IsTirA3pts(_pos, droite);
        }



        public bool IsTirInterieur(Position _pos, bool droite)
        {
            return Ligne3pts.IsTirInterieur(_pos, droite);
        }




        /// <summary>
        /// Returns a ball scale between 100 and 200. Outside 8 to 92 the scale is 100. Strictly
        /// between 35 and 70, the x-curve is multiplied by a distance quadratic. Example: x = 50
        /// gives about 157.7; a distance of 0 (factor 0.68) brings it to about 107.2, and a
        /// distance of 200 (factor about 1.21) gives about 191.3.
        /// </summary>
        public static double Taille_Balle_Tir(double x, double distance_tir)
        {
            // Taille du ballon pour centre
            double scale_x = (6.9388939e-18 * Math.Pow(x, 3)) - (0.0230769231 * Math.Pow(x, 2)) + (2.30769231 * x) + 100;

            if ((x < 8) || (x > 92))
            {
                scale_x = 100;
            }
            else
            {
                if ((x > 35) && (x < 70))
                {
                    double scale_y = (-4.9992345e-06 * Math.Pow(distance_tir, 2)) + (0.0036659679 * distance_tir) + (0.67999774);
                    scale_x = scale_x * scale_y;
                }
            }



            // The clamp comes last, so the middle-band multiplication cannot push the result
            // outside 100 to 200.
            if (scale_x < 100)
            {   scale_x = 100;   }
            else
            {
                if (scale_x > 200)
                {   scale_x = 200;   }
            }




            return scale_x;
        }

        /// <summary>
        /// Same structure as Taille_Balle_Tir but with a quartic x-curve; for example, x = 50 gives
        /// about 137.1 before the distance factor.
        /// </summary>
        public static double Taille_Balle_Rebond(double x, double distance_rebond)
        {
            // Taille du ballon pour centre
            double scale_x = (3.0885781e-06 * Math.Pow(x, 4)) - (0.00061771562 * Math.Pow(x, 3)) + (0.023758741 * Math.Pow(x, 2)) + (0.71270396 * x) + 100;

            if ((x < 8) || (x > 92))
            {
                scale_x = 100;
            }
            else
            {
                if ((x > 35) && (x < 70))
                {
                    double scale_y = (-4.9992345e-06 * Math.Pow(distance_rebond, 2)) + (0.0036659679 * distance_rebond) + (0.67999774);
                    scale_x = scale_x * scale_y;
                }
            }



            if (scale_x < 100)
            {
                scale_x = 100;
            }
            else
            {
                if (scale_x > 200)
                {
                    scale_x = 200;
                }
            }




            return scale_x;
        }

        public void FatiguerLeJoueur(ReqFaitTonBoulot req)
        {
            // Adds a fixed 0.0105555550 to Fatigue. FaitTonBoulot calls it once for each shot
            // actually taken.
            req.JoueurConcerne.Fatigue += (0.0105555550d);
        }

        /// <summary>
        /// Une passe décisive est ajouté si le joueur précédent est un passeur décisif et qui ne vient pas de faire
        /// un boulot anormal
        /// </summary>
        private void AjouterLaPasseDecisive(ReqFaitTonBoulot req, ref RepFaitTonBoulot rep)
        {
            try
            {
                // An assist goes to the passer in two cases. The first is when the shooter's last
                // action was a ReceptionPasse. The second is when the last action was a
                // DeplacementOffensifAvecBallon or AttendreAvecBallon of fewer than 55 iterations
                // and the action before it was a ReceptionPasse. ExpediteurPasse is 1-based, so 1
                // is subtracted before looking up the passer's id.
                ActionRealisee deRej = null;
                int ir = 0;
                if ((deRej = req.JoueurConcerne.GetDerniereActionRealisee()).ElementSysteme is ReceptionPasse)
                {
                    ir = req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].
                        RechercherIdJoueurAPartirDuRang(((ReceptionPasse)deRej.ElementSysteme).ExpediteurPasse - 1);
                }
                else
                    if ((deRej = req.JoueurConcerne.GetDerniereActionRealisee()).ElementSysteme is DeplacementOffensifAvecBallon ||
                        (deRej = req.JoueurConcerne.GetDerniereActionRealisee()).ElementSysteme is AttendreAvecBallon)
                    {
                        // Example: receiving the ball, dribbling for 40 iterations and then
                        // shooting credits the passer; dribbling for 55 or more iterations does
                        // not.
                        if (deRej.ElementSysteme.NombreIterations < 55)
                        {
                            if ((deRej = req.JoueurConcerne.GetAvantDerniereActionRealisee()).ElementSysteme is ReceptionPasse)
                            {
                                ir = req.Parent.Equipes[req.RangEquipeDuJoueurConcerne].
                                    RechercherIdJoueurAPartirDuRang(((ReceptionPasse)deRej.ElementSysteme).ExpediteurPasse - 1);
                            }
                        }
                    }



                // ir stays 0 when no assist qualifies. A null last action throws inside the try,
                // and the exception is only logged, so no assist is added.
                if (ir > 0)
                {
                    Statistiques cJPass = new Statistiques() { PasseDecisive = 1 };
                    // The assist is added to rep.ActionPrecedente, which must already be the
                    // TirReussi set by TenterUnTir.
                    rep.ActionPrecedente.AjouterStatPending(new StatistiquesPendings() { IdJoueur = ir, RangEquipe = req.RangEquipeDuJoueurConcerne, Stats = cJPass });
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, (GetType() + " > " + MethodBase.GetCurrentMethod()));
            }
        }

    }
}
