using System;
using System.Collections.Generic;
using System.Linq;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Coachs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Matchs.Simule;
using CONSTANTES.Championnats;
using Transverse.Helper;
using WELVIVO;

namespace BPM2014.SVC
{
    /// <summary>
    /// Matchs simulés des autres équipes : construction et déroulement du MatchSimule, puis
    /// enregistrement du résultat, des statistiques et du classement.
    /// </summary>
    public class Matchs_SVC
    {
        private const string nomClasse = "Matchs_SVC";

        /// <summary>
        /// Score d'un match perdu par forfait (moins de 5 joueurs), comme dans la simulation rapide.
        /// </summary>
        private const int SCORE_FORFAIT = 30;

        /// <summary>
        /// Fatigue que laisse un match (DYN_joueur_fatigue, type match) : un point par
        /// MINUTES_PAR_POINT_FATIGUE minutes jouées (10 pour un match entier de 40 minutes : le
        /// joueur est à 90 % dans la composition et au match suivant), pendant DUREE_FATIGUE_MATCH
        /// jours (Fatigue_SVC.RecupererFatigues l'efface ensuite).
        /// </summary>
        private const int MINUTES_PAR_POINT_FATIGUE = 4;
        private const int DUREE_FATIGUE_MATCH = 2;

        /// <summary>
        /// Monte les deux équipes du match depuis la mémoire (joueurs classés par moyenne, gardés
        /// comme l'avant-match les compte : JoueursAlignables ; les cinq premiers débutent) et joue
        /// la simulation : score, statistiques préliminaires puis individuelles, homme du match. Une
        /// équipe de moins de 5 joueurs alignables perd par forfait, sans simulation (le partage des
        /// minutes ne peut pas se faire à moins de 5).
        /// </summary>
        public static void CreateMatchSimule(MatchSimule ms)
        {
            try
            {
                CalendrierMatch cm = ms.ObjetMatch;
                ms.Equipes = new EquipeMatchSimule[2];
                int[] ids = { cm.equipeHome, cm.equipeAway };
                for (int e = 0; e < 2; e++)
                {
                    Equipe equipe = Equipes_SVC.RechercherEquipeParId(ids[e], false);
                    EquipeMatchSimule em = new EquipeMatchSimule(equipe, Coachs_SVC.RechercherCoachParEquipe(ids[e]), cm);
                    List<Joueur> joueurs = JoueursAlignables(Joueurs_SVC.RechercherJoueursEquipe(ids[e], false), cm);
                    em.Joueurs = new JoueurMatchSimule[joueurs.Count];
                    for (int i = 0; i < joueurs.Count; i++)
                    {
                        em.Joueurs[i] = new JoueurMatchSimule(joueurs[i], i < 5 ? 1 : 0);
                    }
                    em.NbJoueur = joueurs.Count;
                    ms.Equipes[e] = em;
                }

                if (ms.Equipes[0].NbJoueur < 5 || ms.Equipes[1].NbJoueur < 5)
                {
                    ms.continuer = false;
                    ms.ScoreHome = ms.Equipes[0].NbJoueur < 5 ? 0 : SCORE_FORFAIT;
                    ms.ScoreAway = ms.Equipes[0].NbJoueur < 5 ? SCORE_FORFAIT : 0;
                    return;
                }

                ms.Equipes[0].CalculerMoyenne();
                ms.Equipes[1].CalculerMoyenne();
                ms.SimulerMatch();
                ms.TrouverStatPrelim();
                ms.StatIndiv();
                DesignerHommeDuMatch(ms);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > CreateMatchSimule");
            }
        }

        /// <summary>
        /// Les joueurs qui peuvent jouer le match, dans l'ordre donné, selon la règle de
        /// l'avant-match (prematch) : ceux dont l'état de blessure est sous 2, dans les quotas
        /// d'étrangers et d'Américains de la compétition (RechercherEtrangerMaxFromIdc et
        /// RechercherUSAMaxFromIdc, des maximums). Un Américain (nationalité 2 sans autre) compte
        /// comme Américain et comme étranger ; un joueur sans la nationalité du pays du championnat
        /// (pays 0 pour les coupes et les amicaux) comme étranger.
        /// </summary>
        public static List<Joueur> JoueursAlignables(List<Joueur> joueurs, CalendrierMatch cm)
        {
            int pays = 0;
            if (cm.coupe == 0 && cm.competitionId != (int)Championnats_CONSTANTES.Championnats.AmicauxFrancais)
            {
                try
                {
                    pays = Championnats_SVC.RechercherChampionnatParId(cm.competitionId, false).championnats_pays;
                }
                catch
                {
                    pays = 0;
                }
            }
            int max_etr = Championnats_SVC.RechercherEtrangerMaxFromIdc(cm.competitionId, cm.coupe);
            int max_usa = Championnats_SVC.RechercherUSAMaxFromIdc(cm.competitionId, cm.coupe);
            int etr = 0;
            int usa = 0;
            List<Joueur> alignables = new List<Joueur>();
            foreach (Joueur j in joueurs)
            {
                if (j == null || j.Blesse >= 2)
                    continue;
                bool americain = j.EtatCivil.Nationalite == 2 && j.EtatCivil.Nationalite_bis == 0;
                bool etranger = americain || (j.EtatCivil.Nationalite != pays && j.EtatCivil.Nationalite_bis != pays);
                if ((americain && usa >= max_usa) || (etranger && etr >= max_etr))
                    continue;
                if (americain)
                    usa++;
                if (etranger)
                    etr++;
                alignables.Add(j);
            }
            return alignables;
        }

        /// <summary>
        /// L'homme du match : le joueur des deux équipes à la plus grande valeurHommeDuMatch
        /// (match simulé, ou match joué en direct une fois converti par MatchEnDirect.Resultat).
        /// </summary>
        public static void DesignerHommeDuMatch(MatchSimule ms)
        {
            double meilleur = double.MinValue;
            foreach (EquipeMatchSimule em in ms.Equipes)
            {
                for (int i = 0; i < em.NbJoueur; i++)
                {
                    if (em.Joueurs[i].Stats.valeurHommeDuMatch > meilleur)
                    {
                        meilleur = em.Joueurs[i].Stats.valeurHommeDuMatch;
                        ms.HommeDuMatch = em.Joueurs[i].ObjetJoueur.EtatCivil.IdJoueur;
                    }
                }
            }
        }

        /// <summary>
        /// Enregistre le match simulé comme la simulation rapide : fin de match de la compétition
        /// (classement), résultat et homme du match, puis une ligne DYN_stat et la fatigue du match
        /// par joueur et les statistiques des deux équipes (sauf forfait). Le tout est sauvé par le
        /// SaveChanges de la journée. (Les blessures d'un match joué en direct, MatchEnDirect les
        /// enregistre : le match simulé ne blesse personne.)
        /// </summary>
        public static void MAJResultat(MatchSimule ms)
        {
            try
            {
                CalendrierMatch cm = ms.ObjetMatch;
                bool homeGagne = ms.ScoreHome > ms.ScoreAway;
                int id_vainqueur = homeGagne ? cm.equipeHome : cm.equipeAway;
                int id_perdant = homeGagne ? cm.equipeAway : cm.equipeHome;

                Championnats_SVC.FinMatchs(cm.competitionId, cm, id_vainqueur, id_perdant, ms.ScoreHome, ms.ScoreAway, false, false);
                Calendrier_SVC.InsererResultat(cm.match_id, ms.ScoreHome, ms.ScoreAway, ms.HommeDuMatch, false);

                if (!ms.continuer)
                    return;

                int[] ids = { cm.equipeHome, cm.equipeAway };
                for (int e = 0; e < 2; e++)
                {
                    EquipeMatchSimule em = ms.Equipes[e];
                    for (int i = 0; i < em.NbJoueur; i++)
                    {
                        BPM2014_METIER.Matchs.Statistiques s = em.Joueurs[i].Stats;
                        DYN_stat stat = new DYN_stat
                        {
                            match_id = cm.match_id,
                            id_joueur = em.Joueurs[i].ObjetJoueur.EtatCivil.IdJoueur,
                            minute = s.Minute,
                            points = s.Points,
                            tir_tente = s.TirTente,
                            tir_reussi = s.TirReussi,
                            trois_pts_tente = s.TroisPtsTente,
                            trois_pts_reussi = s.TroisPtsReussi,
                            lf_tente = s.LfTente,
                            lf_reussi = s.LfReussi,
                            rebond_def = s.RebondDef,
                            rebond_off = s.RebondOff,
                            contre = s.Contre,
                            passe_decisive = s.PasseDecisive,
                            interception = s.Interception,
                            faute = s.Faute,
                            faute_provoquee = s.FauteProvoquee,
                            balle_perdue = s.BallePerdue,
                            evaluation = s.Eval,
                            id_equipe = ids[e],
                            id_championnat = cm.competitionId,
                            coupe = cm.coupe,
                            cinq_majeur = em.Joueurs[i].CinqDepart
                        };
                        Statistiques_SVC.AjouterStatistiqueJoueur(stat, false);
                        int fatigue = Convert.ToInt32(Math.Round(s.Minute / 60000.0 / MINUTES_PAR_POINT_FATIGUE));
                        if (fatigue > 0)
                            Fatigue_SVC.ajouterFatigueJoueur(stat.id_joueur, CONSTANTES.Joueurs.Fatigue_CONSTANTES.TYPE_FATIGUE_MATCH, cm.date, fatigue, 0, DUREE_FATIGUE_MATCH, false);
                    }
                    MAJStatsEquipe(cm, ids[e], em, e == 0 ? ms.ScoreAway : ms.ScoreHome);
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > MAJResultat");
            }
        }

        /// <summary>
        /// Ajoute le match aux statistiques de l'équipe dans sa compétition (DYN_stat_equipe_moyenne,
        /// que lit le panneau des statistiques) : totaux, moyennes par match et pourcentages.
        /// </summary>
        private static void MAJStatsEquipe(CalendrierMatch cm, int idt, EquipeMatchSimule em, int encaisses)
        {
            DYN_stat_equipe_moyenne m = Statistiques_SVC.RechercherStatsEquipeMoyenne(cm.competitionId, cm.coupe, idt, true);
            List<BPM2014_METIER.Matchs.Statistiques> st = new List<BPM2014_METIER.Matchs.Statistiques>();
            for (int i = 0; i < em.NbJoueur; i++)
                st.Add(em.Joueurs[i].Stats);
            int n = m.total_match + 1;
            m.defense = (m.defense * m.total_match + encaisses) / n;
            m.total_match = n;
            m.total_point += st.Sum(x => x.Points);
            m.attaque = (double)m.total_point / n;
            m.total_3 += st.Sum(x => x.TroisPtsTente);
            m.reussi_3 += st.Sum(x => x.TroisPtsReussi);
            m.total_2 += st.Sum(x => x.TirTente);
            m.reussi_2 += st.Sum(x => x.TirReussi);
            m.total_1 += st.Sum(x => x.LfTente);
            m.reussi_1 += st.Sum(x => x.LfReussi);
            m.pourcent_3 = m.total_3 > 0 ? 100.0 * m.reussi_3 / m.total_3 : 0;
            m.pourcent_2 = m.total_2 > 0 ? 100.0 * m.reussi_2 / m.total_2 : 0;
            m.pourcent_1 = m.total_1 > 0 ? 100.0 * m.reussi_1 / m.total_1 : 0;
            m.faute_total += st.Sum(x => x.Faute);
            m.faute_match = (double)m.faute_total / n;
            m.fautep_total += st.Sum(x => x.FauteProvoquee);
            m.fautep_match = (double)m.fautep_total / n;
            m.rebond_off_total += st.Sum(x => x.RebondOff);
            m.rebond_off_match = (double)m.rebond_off_total / n;
            m.rebond_def_total += st.Sum(x => x.RebondDef);
            m.rebond_def_match = (double)m.rebond_def_total / n;
            m.contre_total += st.Sum(x => x.Contre);
            m.contre_match = (double)m.contre_total / n;
            m.interception_total += st.Sum(x => x.Interception);
            m.interception_match = (double)m.interception_total / n;
            m.balle_perdue_total += st.Sum(x => x.BallePerdue);
            m.balle_perdue_match = (double)m.balle_perdue_total / n;
            m.passe_total += st.Sum(x => x.PasseDecisive);
            m.passe_match = (double)m.passe_total / n;
            m.eval_total += st.Sum(x => x.Eval);
            m.eval_match = (double)m.eval_total / n;
            Statistiques_SVC.UpdateStatsEquipeMoyenne(m, false);
        }
    }
}
