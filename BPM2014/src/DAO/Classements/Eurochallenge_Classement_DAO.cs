/*
 * Keeps the Eurochallenge standings up to date after each game, in two separate tables: one for
 * the regular season and one for the top 16. Each static method opens its own entity context and
 * finds the given team's row for the Eurochallenge league. It then raises the win or loss count
 * and the points, and saves before the context is disposed. A game needs one victory call for the
 * winner and one defeat call for the loser. Each is saved on its own, so if one fails the other
 * still stands. Failures are logged through Monitoring instead of reaching the caller.
 */
using System;
using System.Linq;
using WELVIVO;
using Transverse.Helper;
using CONSTANTES.Championnats;

namespace BPM2014.DAO.Classements
{
    public class Eurochallenge_Classement_DAO
    {
        /**
         * Mettre à jour le classement d'un eurochallenge saison réguliere victoire
         */
        public static void UpdateClassementVictoireSR(int gagnant)
        {
            // First throws when the team has no row for this league; the catch logs it, and
            // nothing is saved, so the standings stay as they were.
            try
            {
                // A fresh context for each call, disposed on exit, so the only changes saved are
                // the ones made just below.
                using (BM_databaseEntities instanceBdd = new BM_databaseEntities())
                {
                    DYN_classement_eurochallenge_saison_reguliere c = (from classement in instanceBdd.DYN_classement_eurochallenge_saison_reguliere
                                                 where classement.idt == gagnant
                                                 && classement.idl == Championnats_CONSTANTES.ID_EUROCHALLENGE
                                                 select classement).First();

                    // A win adds 2 points; the change is always saved at once, unlike the
                    // regular-league version.
                    c.victoire = c.victoire + 1;
                    c.points = c.points + 2;

                    instanceBdd.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement victoire SR Eurochallenge,", e);
            }
        }

        /**
         * Mettre à jour le classement d'un eurochallenge saison réuglière défaites
         */
        public static void UpdateClassementDefaiteSR(int perdant)
        {
            try
            {
                using (BM_databaseEntities instanceBdd = new BM_databaseEntities())
                {
                    DYN_classement_eurochallenge_saison_reguliere c = (from classement in instanceBdd.DYN_classement_eurochallenge_saison_reguliere
                                                 where classement.idt == perdant
                                                 && classement.idl == Championnats_CONSTANTES.ID_EUROCHALLENGE
                                                 select classement).First();

                    // A loss still earns 1 point, so points equal games played plus wins: 3 wins
                    // and 2 losses give 3×2 + 2×1 = 8.
                    c.defaite = c.defaite + 1;
                    c.points = c.points + 1;

                    instanceBdd.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement défaite SR Eurochallenge,", e);
            }
        }

        /**
         * Mettre à jour le classement d'un eurochallenge top16 victoire
         */
        public static void UpdateClassementVictoireTop16(int gagnant)
        {
            try
            {
                using (BM_databaseEntities instanceBdd = new BM_databaseEntities())
                {
                    DYN_classement_eurochallenge_top16 c = (from classement in instanceBdd.DYN_classement_eurochallenge_top16
                                                            where classement.idt == gagnant
                                                            && classement.idl == Championnats_CONSTANTES.ID_EUROCHALLENGE
                                                            select classement).First();

                    // Same scoring as the regular season but in the top 16 table, so a team needs
                    // its own row there for its top 16 games to count.
                    c.victoire = c.victoire + 1;
                    c.points = c.points + 2;

                    instanceBdd.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement victoire top16 Eurochallenge,", e);
            }
        }

        /**
         * Mettre à jour le classement d'un eurochallenge defaites top16
         */
        public static void UpdateClassementDefaiteTop16(int perdant)
        {
            try
            {
                using (BM_databaseEntities instanceBdd = new BM_databaseEntities())
                {
                    DYN_classement_eurochallenge_top16 c = (from classement in instanceBdd.DYN_classement_eurochallenge_top16
                                                            where classement.idt == perdant
                                                            && classement.idl == Championnats_CONSTANTES.ID_EUROCHALLENGE
                                                            select classement).First();
                    
                    // A top 16 loss adds one defeat and 1 point, matching the regular-season rule.
                    c.defaite = c.defaite + 1;
                    c.points = c.points + 1;

                    instanceBdd.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement défaite top16 Eurochallenge,", e);
            }
        }
    }
}
