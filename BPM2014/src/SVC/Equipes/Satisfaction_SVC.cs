/*
 * Keeps two satisfaction scores per team, one for supporters and one for directors, and changes
 * them after matches, player signings, the end of a season and final placings in competitions.
 * Most changes go through UpdateSatisfactionAjout, which loads the team, adds the change, clamps
 * each score to 1..100 and passes the Satisfaction object to Equipes_DAO.UpdateSatisfaction with
 * the caller's save_changes flag. When the changed team is the player's own
 * (Partie_Memoire.Equipe_id), large changes or titles also produce an in-game message through
 * Messagerie_SVC. The two coach events then read the directors' and supporters' scores and call
 * Contrats_SVC to dismiss or renew coaches.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Data.SqlServerCe;
using CONSTANTES.Championnats;

namespace BPM2014.SVC.Equipes
{
    /// <summary>
    /// Stateless service: every member is static and reads or writes team state only through
    /// Equipes_SVC, Equipes_DAO and the contract and message services.
    /// </summary>
    public class Satisfaction_SVC
    {
        /// <summary>
        /// Gives every team a starting score of 50 for supporters and 50 for directors. Each write
        /// is queued with save_changes false, and a single SaveChangesCurrent after the loop
        /// commits them all at once. An empty id list still ends with that commit.
        /// </summary>
        public static void CreerSatisfactionsEquipes(bool bdd)
        {
            if (bdd)
            {
                List<int> Listidt = BPM2014_DAO.Equipes.Equipes_DAO.RechercherToutesLesEquipesId();
                for (int i = 0; i < Listidt.Count; i++)
                {
                    BPM2014_METIER.Equipes.Satisfaction Satisfaction = new BPM2014_METIER.Equipes.Satisfaction(50, 50, Listidt[i]);
                    BPM2014_DAO.Equipes.Equipes_DAO.UpdateSatisfaction(Satisfaction, false);
                }
                WELVIVO.Connexion_Bdd.SaveChangesCurrent();
            }
            else
            {
                // This branch takes the ids from Equipes_SVC instead of the DAO, because it must
                // also update the team objects that service returns.
                List<int> Listidt = Equipes_SVC.RechercherToutesLesEquipesId(bdd);
                for (int i = 0; i < Listidt.Count; i++)
                {
                    BPM2014_METIER.Equipes.Satisfaction Satisfaction = new BPM2014_METIER.Equipes.Satisfaction(50, 50, Listidt[i]);
                    BPM2014_DAO.Equipes.Equipes_DAO.UpdateSatisfaction(Satisfaction, false);
                    // Puts the new Satisfaction on the team object too, so later reads through
                    // Equipes_SVC with bdd false see 50/50 without a reload.
                    Equipes_SVC.RechercherEquipeParId(Listidt[i], bdd).Satisfaction = Satisfaction;
                }

                WELVIVO.Connexion_Bdd.SaveChangesCurrent();
            }
        }

        /// <summary>
        /// Adds signed deltas to both scores, then clamps each one to the range 1..100. For
        /// example, supporters at 98 plus 5 gives 103 and ends at 100, and directors at 3 minus 5
        /// gives -2 and ends at 1. Every other adjustment in this class goes through here, so this
        /// clamp is what keeps the scores in range.
        /// </summary>
        public static void UpdateSatisfactionAjout(int idt, double satisfaction_suppporters, double satisfaction_dirigeants, bool save_changes)
        {
            try
            {
                BPM2014_METIER.Equipes.Equipe OneE = Equipes_SVC.RechercherEquipeParId(idt, false);
                // The supporters score is clamped before the directors score is added, so the two
                // scores are handled independently.
                OneE.Satisfaction.Satisfaction_supporters = OneE.Satisfaction.Satisfaction_supporters + satisfaction_suppporters;
                if (OneE.Satisfaction.Satisfaction_supporters > 100)
                {
                    OneE.Satisfaction.Satisfaction_supporters = 100;
                }
                if (OneE.Satisfaction.Satisfaction_supporters < 1)
                {
                    OneE.Satisfaction.Satisfaction_supporters = 1;
                }
                OneE.Satisfaction.Satisfaction_dirigeants = OneE.Satisfaction.Satisfaction_dirigeants + satisfaction_dirigeants;
                if (OneE.Satisfaction.Satisfaction_dirigeants > 100)
                {
                    OneE.Satisfaction.Satisfaction_dirigeants = 100;
                }
                if (OneE.Satisfaction.Satisfaction_dirigeants < 1)
                {
                    OneE.Satisfaction.Satisfaction_dirigeants = 1;
                }

                // The changed object is handed to the DAO; whether it is committed now depends on
                // save_changes.
                BPM2014_DAO.Equipes.Equipes_DAO.UpdateSatisfaction(OneE.Satisfaction, save_changes);

            }
            catch (Exception e)
            {
                // Any exception, including a failed team lookup, is logged with the method name
                // and not rethrown, so the caller carries on with no sign that nothing was
                // written.
                Transverse.Helper.Monitoring.Exception(e, "Satisfaction_SVC > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Overwrites both scores with absolute values. Unlike UpdateSatisfactionAjout, it does not
        /// clamp them to 1..100, so the caller must pass values already in range.
        /// </summary>
        public static void UpdateSatisfaction(int idt, double satisfaction_suppporters, double satisfaction_dirigeants, bool save_changes)
        {
            try
            {
                BPM2014_METIER.Equipes.Equipe OneE = Equipes_SVC.RechercherEquipeParId(idt, false);
                OneE.Satisfaction.Satisfaction_supporters = satisfaction_suppporters;
                OneE.Satisfaction.Satisfaction_dirigeants = satisfaction_dirigeants;

                BPM2014_DAO.Equipes.Equipes_DAO.UpdateSatisfaction(OneE.Satisfaction, save_changes);

            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e, "Satisfaction_SVC > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Reduces a result to the home team's point margin, for example 85-78 gives 7, and lets
        /// the private method update both teams.
        /// </summary>
        public static void modifierSatisfactionApresMatch(int idhome, int idaway, int score_home, int score_away, bool save_changes)
        {
            modifierStatisfactionSupportersDirigeantsApresMatch(idhome, idaway, score_home - score_away, save_changes);
        }

        /// <summary>
        /// Runs one formula twice: first for idt with the margin as given, then for idt_autre with
        /// the margin negated. The gap between the two team averages scales both deltas. Writes are
        /// queued with save_changes false, so the caller must commit them.
        /// </summary>
        private static void modifierStatisfactionSupportersDirigeantsApresMatch(int idt, int idt_autre, int difference, bool save_changes)
        {
            try
            {
                double moyenne_equipe = Equipes_SVC.RechercherMoyenneEquipe(idt, false);
                double moyenne_equipe_autre = Equipes_SVC.RechercherMoyenneEquipe(idt_autre, false);
                // Only the size of this gap matters: it is made positive below before it goes into
                // the cubic coefficients.
                double diffMoyenne = moyenne_equipe - moyenne_equipe_autre;

                double p1 = 1;
                double p2 = 1;
                // A rival match multiplies the winner's deltas by 1.15 and the other team's by
                // 0.85. Only idt's own two rivals, ennemie_1 and ennemie_2, are checked.
                if (idt_autre != 0)
                {
                    BPM2014_METIER.Equipes.Equipe equipe = Equipes_SVC.RechercherEquipeParId(idt, false);
                    if (equipe.ennemie_1 == idt_autre || equipe.ennemie_2 == idt_autre)
                    {
                        // A draw (difference 0) falls into the else branch, so for rivals the away
                        // side gets the 1.15 factor.
                        if (difference > 0)
                        {
                            p1 = 1.15;
                            p2 = 0.85;
                        }
                        else
                        {
                            p2 = 1.15;
                            p1 = 0.85;
                        }
                    }
                }

                if (diffMoyenne < 0)
                {
                    diffMoyenne = diffMoyenne * -1;
                }


                // A linear function of the margin. With margin 10 and equal averages, supporters
                // get (1.0691 + 0.1586) × 0.9533 ≈ +1.17 and directors get (0.6770 + 0.3971) ×
                // 1.1475 ≈ +1.23. A draw still gives about +0.15 and +0.46.
                double newSupporters = 0.1069109948 * difference + 0.1586387435;
                // Cubic in the average gap. At gap 0 it is 0.9533, and at gap 1 it is 0.0009 +
                // 0.0466 − 0.4248 + 0.9533 ≈ 0.576, so an uneven match moves scores less.
                double coefSupporters = (0.0008749351 * Math.Pow(diffMoyenne, 3) + 0.0465773690 * Math.Pow(diffMoyenne, 2) - 0.4248254762 * diffMoyenne + 0.9533131758);
                newSupporters = newSupporters * coefSupporters;
                newSupporters *= p1;

                double newDirigeants = 0.0676963351 * difference + 0.3971204188;
                double coefDirigeants = (0.0016914142 * Math.Pow(diffMoyenne, 3) + 0.0256940904 * Math.Pow(diffMoyenne, 2) - 0.3940099453 * diffMoyenne + 1.1474542088);
                newDirigeants = newDirigeants * coefDirigeants;
                newDirigeants *= p1;

                // The clamped result is written to idt's score. The unclamped delta is still used
                // below to decide on a message.
                UpdateSatisfactionAjout(idt, newSupporters, newDirigeants, false);

                // Only the player's team gets a message: type 82 when the supporters' delta is
                // above 4 or below -4, and type 83 when the directors' delta is above 2.5 or below
                // -2.5. The opponent id travels as the message parameter.
                if (idt == Memoire.Partie.Partie_Memoire.Equipe_id)
                {
                    if (newSupporters > 4)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_AUTEUR_82");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_82_0");
                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                            auteur, sujet, 82, 0, idt_autre, 0, 0, 0, 0, 0, 0, 0);
                    }
                    else if (newSupporters < -4)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_AUTEUR_82");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_82_1");
                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                            auteur, sujet, 82, 1, idt_autre, 0, 0, 0, 0, 0, 0, 0);
                    }

                    if (newDirigeants > 2.5)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_83_0");
                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                            auteur, sujet, 83, 0, idt_autre, 0, 0, 0, 0, 0, 0, 0);
                    }
                    else if (newDirigeants < -2.5)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_83_0");
                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                            auteur, sujet, 83, 1, idt_autre, 0, 0, 0, 0, 0, 0, 0);
                    }

                }

                // The mirror pass for idt_autre. With the margin negated, the loser of the example
                // above gets (−1.0691 + 0.1586) × 0.9533 ≈ −0.87 for supporters and (−0.6770 +
                // 0.3971) × 1.1475 ≈ −0.32 for directors.
                diffMoyenne = moyenne_equipe_autre - moyenne_equipe;
                difference = -difference;
                if (diffMoyenne < 0)
                {
                    diffMoyenne = diffMoyenne * -1;
                }

                newSupporters = 0.1069109948 * difference + 0.1586387435;
                coefSupporters = (0.0008749351 * Math.Pow(diffMoyenne, 3) + 0.0465773690 * Math.Pow(diffMoyenne, 2) - 0.4248254762 * diffMoyenne + 0.9533131758);
                newSupporters = newSupporters * coefSupporters;
                newSupporters *= p2;

                newDirigeants = 0.0676963351 * difference + 0.3971204188;
                coefDirigeants = (0.0016914142 * Math.Pow(diffMoyenne, 3) + 0.0256940904 * Math.Pow(diffMoyenne, 2) - 0.3940099453 * diffMoyenne + 1.1474542088);
                newDirigeants = newDirigeants * coefDirigeants;
                newDirigeants *= p2;

                // Same write as for idt, with p2 in place of p1.
                UpdateSatisfactionAjout(idt_autre, newSupporters, newDirigeants, false);

                // Same message thresholds as the first team, with idt as the opponent parameter.
                if (idt_autre == Memoire.Partie.Partie_Memoire.Equipe_id)
                {
                    if (newSupporters > 4)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_AUTEUR_82");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_82_0");
                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                            auteur, sujet, 82, 0, idt, 0, 0, 0, 0, 0, 0, 0);
                    }
                    else if (newSupporters < -4)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_AUTEUR_82");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_82_1");
                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                            auteur, sujet, 82, 1, idt, 0, 0, 0, 0, 0, 0, 0);
                    }

                    if (newDirigeants > 2.5)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_83_0");
                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                           auteur, sujet, 83, 0, idt, 0, 0, 0, 0, 0, 0, 0);
                    }
                    else if (newDirigeants < -2.5)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_83_0");
                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                           auteur, sujet, 83, 1, idt, 0, 0, 0, 0, 0, 0, 0);
                    }

                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour modifier la satisfaction des supporters et des dirigeants après un match,", e);
            }
        }

        /// <summary>
        /// Supporters react to the player's rating compared with the average of the team's league,
        /// and directors react to the salary paid compared with the player's estimated salary. The
        /// player is loaded twice, once for each figure.
        /// </summary>
        public static void modifierSatisfactionApresSignatureJoueur(int idt, int idj, bool save_changes)
        {
            try
            {
                double moyenne_joueur = Joueurs.Joueurs_SVC.RechercherJoueurParId(idj, false).Moyenne;
                double moyenne_equipe = Equipes_SVC.RechercherMoyenneChampionnat(Equipes_SVC.RechercherChampionnatIdFromEquipe(idt, false));
                double diffMoyenne = moyenne_joueur - moyenne_equipe;

                // A linear function of the rating gap. A player 3 points above the league average
                // gives 2.0049 × 3 + 1.6311 ≈ +7.65, which is past the message threshold of 4. A
                // player 0.81 below the average gives about 0.
                double newSupporters = 2.0049019608 * diffMoyenne + 1.6311274510;

                double salaire_joueur = Contrats.Contrats_SVC.RechercherSalaireEnCoursJoueur(idj);
                double salaire_estime = Joueurs.Joueurs_SVC.RechercherJoueurParId(idj, false).Aptitudes.SalaireEstime;
                // Salary paid divided by estimated salary, so 1 means the player is paid exactly
                // the estimate.
                double diffSalaire = salaire_joueur / salaire_estime;
                // The coefficients add up to exactly 0 at ratio 1. Ratio 0.5 gives about −2.78 and
                // ratio 2 gives about +5.01, so the directors' score rises with the ratio over
                // this range.
                double newDirigeants = -0.7256800122 * Math.Pow(diffSalaire, 3) + 2.1770400366 * Math.Pow(diffSalaire, 2) + 3.5563303411 * diffSalaire - 5.0076903655;

                // Unlike the match update, this one passes the caller's save_changes straight
                // through.
                UpdateSatisfactionAjout(idt, newSupporters, newDirigeants, save_changes);

                // Messages 84 (supporters) and 85 (directors) go only to the player's team, both
                // with a threshold of ±4, and carry the player id.
                if (idt == Memoire.Partie.Partie_Memoire.Equipe_id)
                {
                    if (newSupporters > 4)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_AUTEUR_82");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_84_0");
                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                            auteur, sujet, 84, 0, idj, 0, 0, 0, 0, 0, 0, 0);

                    }
                    else if (newSupporters < -4)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("MESSAGE_AUTEUR_82");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_84_1");
                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                            auteur, sujet, 84, 1, idj, 0, 0, 0, 0, 0, 0, 0);
                    }

                    if (newDirigeants > 4)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_85_0");
                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                            auteur, sujet, 85, 0, idj, 0, 0, 0, 0, 0, 0, 0);

                    }
                    else if (newDirigeants < -4)
                    {
                        string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                        string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_85_0");
                        Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                            auteur, sujet, 85, 1, idj, 0, 0, 0, 0, 0, 0, 0);
                    }
                }



            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour modifier la satisfaction des supporters et des dirigeants après une signature,", e);
            }
        }

        public static void modifierSatisfactionApresSignatureCoach(int idt, int idc, bool save_changes)
        {
        }

        /// <summary>
        /// Scores the league result against the team's objectives, using ranks where 1 is the best.
        /// Nothing changes when the initial and current objectives are equal. Each branch
        /// multiplies its difference by 3 for supporters and divides that figure again for
        /// directors.
        /// </summary>
        public static void modifierSatisfactionFinSaison(int idEquipe, int positionChampionnatFinale, int positionEuropeFinale, bool save_changes)
        {
            try
            {
                BPM2014_METIER.Equipes.Equipe Equipe = Equipes_SVC.RechercherEquipeParId(idEquipe, false);
                if (Equipe.Objectifs.Initial_championnat != Equipe.Objectifs.Obj_championnat)
                {
                    // Finished at or above the current objective. With initial 8, objective 5 and
                    // final 3, the difference is 1 + 8 − 3 = 6, so supporters get +18 and
                    // directors get 18 / 1.4 ≈ +12.9.
                    if (Equipe.Objectifs.Obj_championnat >= positionChampionnatFinale)
                    {
                        int difference = 1 + (Equipe.Objectifs.Initial_championnat - positionChampionnatFinale);
                        double diff = difference * 3;
                        UpdateSatisfactionAjout(Equipe.IdEquipe, diff, diff / 1.4, save_changes);
                    }
                    else if (Equipe.Objectifs.Initial_championnat >= positionChampionnatFinale)
                    {
                        // Finished below the objective but no worse than the initial target. With
                        // initial 8, objective 5 and final 7, the difference is 1 + 1.3 × (−2) + 1
                        // = −0.6, so supporters get −1.8 and directors get −0.6.
                        double difference = 1 + 1.3 * (Equipe.Objectifs.Obj_championnat - positionChampionnatFinale) + (Equipe.Objectifs.Initial_championnat - positionChampionnatFinale);
                        double diff = difference * 3;
                        UpdateSatisfactionAjout(Equipe.IdEquipe, diff, diff / 3, save_changes);
                    }
                    else
                    {
                        // Finished below the initial target. With objective 5 and final 10, the
                        // difference is −1 − 5 = −6, so supporters get −18 and directors get −6.
                        int difference = -1 + (Equipe.Objectifs.Obj_championnat - positionChampionnatFinale);
                        double diff = difference * 3;
                        UpdateSatisfactionAjout(Equipe.IdEquipe, diff, diff / 3, save_changes);
                    }
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour modifier la satisfaction en fin de saison,", e);
            }
        }

        /// <summary>
        /// Cup placing bonuses: the winner gets +15 supporters and +10 directors, the runner-up +10
        /// and +6, and any other position changes nothing. Only a win by the player's team sends
        /// message type 90.
        /// </summary>
        public static void modifierSatisfactionCoupe(int idEquipe, int positionFinale, bool save_changes)
        {
            if (positionFinale == 1)
            {
                UpdateSatisfactionAjout(idEquipe, 15, 10, save_changes);
            }
            else if (positionFinale == 2)
            {
                UpdateSatisfactionAjout(idEquipe, 10, 6, save_changes);
            }

            // Unlike the competitions below, the cup message passes 0 where they pass a
            // competition id.
            if (idEquipe == Memoire.Partie.Partie_Memoire.Equipe_id && positionFinale == 1)
            {
                string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_85_0");
                Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                   auteur, sujet, 90, 0, 0, 0, 0, 0, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Fixed bonuses for Euroleague places 1 to 4, falling from +25/+20 down to +10/+7. Any
        /// other position changes nothing.
        /// </summary>
        public static void modifierSatisfactionEuroleague(int idEquipe, int positionFinale, bool save_changes)
        {
            if (positionFinale == 1)
            {
                UpdateSatisfactionAjout(idEquipe, 25, 20, save_changes);
            }
            else if (positionFinale == 2)
            {
                UpdateSatisfactionAjout(idEquipe, 20, 15, save_changes);
            }
            else if (positionFinale == 3)
            {
                UpdateSatisfactionAjout(idEquipe, 15, 10, save_changes);
            }
            else if (positionFinale == 4)
            {
                UpdateSatisfactionAjout(idEquipe, 10, 7, save_changes);
            }

            if (idEquipe == Memoire.Partie.Partie_Memoire.Equipe_id && positionFinale == 1)
            {
                string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_85_0");
                // The extra message argument tells message 90 which competition was won.
                Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                    auteur, sujet, 90, Championnats_CONSTANTES.ID_EUROLEAGUE, 0, 0, 0, 0, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Fixed bonuses for Eurocup places 1 to 4, from +17/+13 down to +4/+3. The message logic
        /// is the same as for the Euroleague.
        /// </summary>
        public static void modifierSatisfactionEurocup(int idEquipe, int positionFinale, bool save_changes)
        {
            if (positionFinale == 1)
            {
                UpdateSatisfactionAjout(idEquipe, 17, 13, save_changes);
            }
            else if (positionFinale == 2)
            {
                UpdateSatisfactionAjout(idEquipe, 12, 8, save_changes);
            }
            else if (positionFinale == 3)
            {
                UpdateSatisfactionAjout(idEquipe, 8, 5, save_changes);
            }
            else if (positionFinale == 4)
            {
                UpdateSatisfactionAjout(idEquipe, 4, 3, save_changes);
            }

            if (idEquipe == Memoire.Partie.Partie_Memoire.Equipe_id && positionFinale == 1)
            {
                string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_85_0");
                Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                    auteur, sujet, 90, Championnats_CONSTANTES.ID_EUROCUP, 0, 0, 0, 0, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Fixed bonuses for Eurochallenge places 1 to 4, from +15/+10 down to +3/+3. The message
        /// logic is the same as for the other European competitions.
        /// </summary>
        public static void modifierSatisfactionEurochallenge(int idEquipe, int positionFinale, bool save_changes)
        {
            if (positionFinale == 1)
            {
                UpdateSatisfactionAjout(idEquipe, 15, 10, save_changes);
            }
            else if (positionFinale == 2)
            {
                UpdateSatisfactionAjout(idEquipe, 10, 6, save_changes);
            }
            else if (positionFinale == 3)
            {
                UpdateSatisfactionAjout(idEquipe, 7, 5, save_changes);
            }
            else if (positionFinale == 4)
            {
                UpdateSatisfactionAjout(idEquipe, 3, 3, save_changes);
            }

            if (idEquipe == Memoire.Partie.Partie_Memoire.Equipe_id && positionFinale == 1)
            {
                string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_85_0");
                Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                    auteur, sujet, 90, Championnats_CONSTANTES.ID_EUROCHALLENGE, 0, 0, 0, 0, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// NBA placings: only places 1 and 2 earn a bonus, +25/+20 and +20/+15.
        /// </summary>
        public static void modifierSatisfactionNBA(int idEquipe, int positionFinale, bool save_changes)
        {
            if (positionFinale == 1)
            {
                UpdateSatisfactionAjout(idEquipe, 25, 20, save_changes);
            }
            else if (positionFinale == 2)
            {
                UpdateSatisfactionAjout(idEquipe, 20, 15, save_changes);
            }

            if (idEquipe == Memoire.Partie.Partie_Memoire.Equipe_id && positionFinale == 1)
            {
                string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_85_0");
                Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                    auteur, sujet, 90, Championnats_CONSTANTES.ID_NBA, 0, 0, 0, 0, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Regular-season placings: 1st gives +20/+15, 2nd gives +15/+10, and 3rd and 4th both give
        /// +7/+5.
        /// </summary>
        public static void modifierSatisfactionChampionnatRegulier(int idEquipe, int positionFinale, bool save_changes)
        {
            if (positionFinale == 1)
            {
                UpdateSatisfactionAjout(idEquipe, 20, 15, save_changes);
            }
            else if (positionFinale == 2)
            {
                UpdateSatisfactionAjout(idEquipe, 15, 10, save_changes);
            }
            else if (positionFinale == 3)
            {
                UpdateSatisfactionAjout(idEquipe, 7, 5, save_changes);
            }
            else if (positionFinale == 4)
            {
                UpdateSatisfactionAjout(idEquipe, 7, 5, save_changes);
            }

            if (idEquipe == Memoire.Partie.Partie_Memoire.Equipe_id && positionFinale == 1)
            {
                string auteur = MemoireLangue.Langue.GetStringFromResources("TITRE_DIRIGEANT");
                string sujet = MemoireLangue.Langue.GetStringFromResources("MESSAGE_SUJET_85_0");
                // Here the extra message argument is the team's league id, where the other
                // competitions pass their own id.
                Messagerie_SVC.envoyerEmail(Memoire.Partie.Partie_Memoire.DateActuelle,
                    auteur, sujet, 90, Equipes_SVC.RechercherChampionnatIdFromEquipe(idEquipe, false), 0, 0, 0, 0, 0, 0, 0, 0);
            }
        }

        /// <summary>
        /// Gives the team a chance to dismiss its coach. This can only happen when the contract
        /// started at least 4 months ago, the current month is January to May, and the directors'
        /// score is below 40. The lower the score, the higher the chance.
        /// </summary>
        public static void evenementLicencierCoachs(BPM2014_METIER.Equipes.Equipe _me, SqlCeConnection connev, Random q)
        {
            try
            {
                BPM2014_METIER.Coachs.Coach _mco = Coachs.Coachs_SVC.RechercherCoachParId(_me.CoachId);
                if (_mco != null)
                {
                    // Protects a recently signed coach: a contract starting on 10 January is first
                    // eligible from 10 May.
                    if (_mco.contrat.GetDateDebutContrat().AddMonths(4) <= Memoire.Partie.Partie_Memoire.DateActuelle)
                    {
                        if (Memoire.Partie.Partie_Memoire.DateActuelle.Month < 6)
                        {
                            // The bands are 1 in 2 below 10, 1 in 3 from 10 to under 20, 1 in 4
                            // from 20 to under 30, and 1 in 5 from 30 to under 40. The band test
                            // comes before the draw in each condition, so at most one number is
                            // drawn from q per call. This keeps a seeded q's sequence predictable.
                            if (_me.Satisfaction.Satisfaction_dirigeants < 10 && q.Next(0, 2) == 1)
                            {
                                Contrats.Contrats_SVC.LicencierCoach(_mco, connev);
                            }
                            else if (_me.Satisfaction.Satisfaction_dirigeants >= 10 && _me.Satisfaction.Satisfaction_dirigeants < 20 && q.Next(0, 3) == 1)
                            {
                                Contrats.Contrats_SVC.LicencierCoach(_mco, connev);
                            }
                            else if (_me.Satisfaction.Satisfaction_dirigeants >= 20 && _me.Satisfaction.Satisfaction_dirigeants < 30 && q.Next(0, 4) == 1)
                            {
                                Contrats.Contrats_SVC.LicencierCoach(_mco, connev);
                            }
                            else if (_me.Satisfaction.Satisfaction_dirigeants >= 30 && _me.Satisfaction.Satisfaction_dirigeants < 40 && q.Next(0, 5) == 1)
                            {
                                Contrats.Contrats_SVC.LicencierCoach(_mco, connev);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour l'evenement Licencier Coach,", e);
            }
        }

        /// <summary>
        /// Decides once per season whether each professional team keeps its coach. A single try
        /// covers the whole loop, so an exception on one team is logged and the teams after it are
        /// skipped.
        /// </summary>
        public static void evenementFinSaisonRenouvellementCoachs(SqlCeConnection connev)
        {
            // On regarde si le coach reste pour la saison d'après.
            try
            {
                // A new Random is created for each call and shared by every team in the loop.
                Random rnd = new Random();
                List<BPM2014_METIER.Equipes.Equipe> listE = Equipes.Equipes_SVC.RechercherToutesLesEquipesPros();
                for (int i = 0; i < listE.Count; i++)
                {
                    // Teams with no coach (CoachId 0 or less) are skipped.
                    if (listE[i].CoachId > 0)
                    {
                        BPM2014_METIER.Coachs.Coach _mco = Coachs.Coachs_SVC.RechercherCoachParId(listE[i].CoachId);

                        // Directors below 20 always dismiss the coach, whatever the results. Above
                        // 85 the coach is renewed with no look at the standings.
                        if (listE[i].Satisfaction.Satisfaction_dirigeants < 20)
                        {
                            Contrats.Contrats_SVC.LicencierCoach(_mco, connev);
                        }
                        else if (listE[i].Satisfaction.Satisfaction_dirigeants > 85)
                        {
                            BPM2014_METIER.Contrats.ContratCoach _mcc = Contrats.Contrats_SVC.RechercherContratCoachEnCours(_mco.id_coach);
                            // Renewal happens only when the contract ends within 730 days.
                            // Otherwise the coach simply stays under the current contract.
                            if (_mcc.GetDateFinContrat() - Memoire.Partie.Partie_Memoire.DateActuelle < TimeSpan.FromDays(730))
                            {
                                Contrats.Contrats_SVC.renouvelerCoach(_mco, connev);
                            }
                        }
                        else
                        {
                            // The league played is the one of the team's standings row: the promotions
                            // and relegations of the same day, just before, have already changed its own.
                            int joue = (int)Evenements_SVC.Scalaire(connev, "SELECT id_champ FROM DYN_classement WHERE id_equipe=@idt", listE[i].IdEquipe);
                            // Falls back to the team's own league id when the standings row gives
                            // 0 or less.
                            int classement_final = Classement_SVC.getClassementFinalFromIdt(listE[i].IdEquipe, joue > 0 ? joue : listE[i].ChampionnatId, connev);
                            int objectif = listE[i].Objectifs.Obj_championnat;
                            // Objective rank minus final rank (1 is the best), as
                            // modifierSatisfactionFinSaison compares them. Zero or more takes the
                            // renewal branch. Each step below zero needs more satisfaction or luck to
                            // keep the coach.
                            int objectif_respecte = objectif - classement_final;
                            if (objectif_respecte >= 0)
                            {
                                BPM2014_METIER.Contrats.ContratCoach _mcc = Contrats.Contrats_SVC.RechercherContratCoachEnCours(_mco.id_coach);
                                // In every renewal branch below, a contract running more than 365
                                // more days is left as is. The coach stays, and nothing is
                                // renewed.
                                if (_mcc.GetDateFinContrat() - Memoire.Partie.Partie_Memoire.DateActuelle < TimeSpan.FromDays(365))
                                {
                                    Contrats.Contrats_SVC.renouvelerCoach(_mco, connev);
                                }
                            }
                            else if (objectif_respecte == -1)
                            {
                                // One place short of the objective: the coach is kept if either
                                // score is above 55, or else on a 1 in 5 draw. Failing all of
                                // these does not dismiss the coach.
                                if (listE[i].Satisfaction.Satisfaction_dirigeants > 55 || listE[i].Satisfaction.Satisfaction_supporters > 55 || rnd.Next(0, 5) == 1)
                                {
                                    BPM2014_METIER.Contrats.ContratCoach _mcc = Contrats.Contrats_SVC.RechercherContratCoachEnCours(_mco.id_coach);
                                    if (_mcc.GetDateFinContrat() - Memoire.Partie.Partie_Memoire.DateActuelle < TimeSpan.FromDays(365))
                                    {
                                        Contrats.Contrats_SVC.renouvelerCoach(_mco, connev);
                                    }
                                }
                            }
                            else if (objectif_respecte == -2)
                            {
                                // Two places short: thresholds rise to 65, with a 1 in 6 draw.
                                // This branch has no dismissal either.
                                if (listE[i].Satisfaction.Satisfaction_dirigeants > 65 || listE[i].Satisfaction.Satisfaction_supporters > 65 || rnd.Next(0, 6) == 1)
                                {
                                    BPM2014_METIER.Contrats.ContratCoach _mcc = Contrats.Contrats_SVC.RechercherContratCoachEnCours(_mco.id_coach);
                                    if (_mcc.GetDateFinContrat() - Memoire.Partie.Partie_Memoire.DateActuelle < TimeSpan.FromDays(365))
                                    {
                                        Contrats.Contrats_SVC.renouvelerCoach(_mco, connev);
                                    }
                                }
                            }
                            else if (objectif_respecte > -5)
                            {
                                // Three or four places short: directors above 75, supporters above
                                // 72, or a 1 in 7 draw keeps the coach. Otherwise the coach is
                                // dismissed.
                                if (listE[i].Satisfaction.Satisfaction_dirigeants > 75 || listE[i].Satisfaction.Satisfaction_supporters > 72 || rnd.Next(0, 7) == 1)
                                {
                                    BPM2014_METIER.Contrats.ContratCoach _mcc = Contrats.Contrats_SVC.RechercherContratCoachEnCours(_mco.id_coach);
                                    if (_mcc.GetDateFinContrat() - Memoire.Partie.Partie_Memoire.DateActuelle < TimeSpan.FromDays(365))
                                    {
                                        Contrats.Contrats_SVC.renouvelerCoach(_mco, connev);
                                    }
                                }
                                else
                                {
                                    Contrats.Contrats_SVC.LicencierCoach(_mco, connev);
                                }
                            }
                            else
                            {
                                // Five or more places short: the coach is kept if both scores are
                                // above 65, if directors alone are above 65 and a 1 in 5 draw
                                // succeeds, or if supporters alone are above 65. Otherwise the
                                // coach is dismissed.
                                if (listE[i].Satisfaction.Satisfaction_dirigeants > 65 && listE[i].Satisfaction.Satisfaction_supporters > 65)
                                {
                                    BPM2014_METIER.Contrats.ContratCoach _mcc = Contrats.Contrats_SVC.RechercherContratCoachEnCours(_mco.id_coach);
                                    if (_mcc.GetDateFinContrat() - Memoire.Partie.Partie_Memoire.DateActuelle < TimeSpan.FromDays(365))
                                    {
                                        Contrats.Contrats_SVC.renouvelerCoach(_mco, connev);
                                    }
                                }
                                else if (listE[i].Satisfaction.Satisfaction_dirigeants > 65 && rnd.Next(0, 5) == 1)
                                {
                                    BPM2014_METIER.Contrats.ContratCoach _mcc = Contrats.Contrats_SVC.RechercherContratCoachEnCours(_mco.id_coach);
                                    if (_mcc.GetDateFinContrat() - Memoire.Partie.Partie_Memoire.DateActuelle < TimeSpan.FromDays(365))
                                    {
                                        Contrats.Contrats_SVC.renouvelerCoach(_mco, connev);
                                    }
                                }
                                else if (listE[i].Satisfaction.Satisfaction_supporters > 65)
                                {
                                    BPM2014_METIER.Contrats.ContratCoach _mcc = Contrats.Contrats_SVC.RechercherContratCoachEnCours(_mco.id_coach);
                                    if (_mcc.GetDateFinContrat() - Memoire.Partie.Partie_Memoire.DateActuelle < TimeSpan.FromDays(365))
                                    {
                                        Contrats.Contrats_SVC.renouvelerCoach(_mco, connev);
                                    }
                                }
                                else
                                {
                                    Contrats.Contrats_SVC.LicencierCoach(_mco, connev);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Logs and swallows the exception, so the season change goes on with the remaining
                // teams unprocessed.
                Transverse.Helper.Monitoring.Exception("Probleme pour renouveler/licencier les coachs en fin de saison,", e);
            }
        }
    }
}
