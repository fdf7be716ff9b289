using System;
using System.Collections.Generic;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Coachs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Matchs.Simule;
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
        /// Monte les deux équipes du match depuis la mémoire (joueurs classés par moyenne : les
        /// cinq premiers débutent) et joue la simulation : score, statistiques préliminaires puis
        /// individuelles, homme du match. Une équipe de moins de 5 joueurs perd par forfait, sans
        /// simulation (le partage des minutes ne peut pas se faire à moins de 5).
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
                    List<Joueur> joueurs = Joueurs_SVC.RechercherJoueursEquipe(ids[e], false);
                    joueurs.RemoveAll(j => j == null);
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
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > CreateMatchSimule");
            }
        }

        /// <summary>
        /// Enregistre le match simulé comme la simulation rapide : fin de match de la compétition
        /// (classement), résultat et homme du match, puis une ligne DYN_stat par joueur (sauf forfait).
        /// Le tout est sauvé par le SaveChanges de la journée.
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
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, nomClasse + " > MAJResultat");
            }
        }
    }
}
