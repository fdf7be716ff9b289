/*
 * Reads Euroleague preliminary, playoff and Final Four rows from BM_databaseEntities, each call in
 * its own context. Lookups by match filter on id_match and return null when nothing matches.
 * Lookups by round resolve the linked id_match and hand it to Calendrier_DAO.RechercherMatchFromId
 * to get a CalendrierMatch. Every method logs exceptions and returns an empty entity or a zeroed
 * CalendrierMatch rather than throwing.
 */
using System;
using System.Linq;
using WELVIVO;
using BPM2014_METIER.Calendrier;

namespace BPM2014.DAO.Calendriers
{
    public class Euroleague_Calendrier_DAO
    {
        public static DYN_euroleague_preliminaire RechercherMatchPrelim(int matchid)
        {
            try
            {
                using (BM_databaseEntities context = new BM_databaseEntities())
                {
                    return context.DYN_euroleague_preliminaire.Where(match => match.id_match == matchid).FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour rechercher un match prelim d'euroleague,", e);
                return new DYN_euroleague_preliminaire();
            }
        }

        public static CalendrierMatch RechercherMatchPrelimParTour(int tour, int future_serie, int annee)
        {
            try
            {
                using (BM_databaseEntities context = new BM_databaseEntities())
                {
                    // The round, series number and year together pick the preliminary slot. Only
                    // the first row's id_match is used, and a missing row or a null id_match makes
                    // .Value throw into the catch.
                    int matchAssocie = context.DYN_euroleague_preliminaire.Where(match =>
                        match.tour == tour && match.serie_nb == future_serie && match.annee==annee).Select(match => match.id_match).FirstOrDefault().Value;

                    Calendrier_DAO Dao_Calendrier = new Calendrier_DAO();

                    return Dao_Calendrier.RechercherMatchFromId(matchAssocie);
                }

            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour rechercher un match prelim euroleague par tour,", e);
                // Zeroed match dated today, the same placeholder the Final Four lookup returns on
                // failure.
                return new CalendrierMatch(0, 0, 0, DateTime.Today, 0, 0, 0, 0, 0, 0,0);
            }
        }

        public static DYN_euroleague_playoffs RechercherMatchPlayoffsParId(int matchid)
        {
            try
            {
                using (BM_databaseEntities context = new BM_databaseEntities())
                {
                    return context.DYN_euroleague_playoffs.Where(match => match.id_match == matchid).FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour rechercher un match de playoffs euroleague par id,", e);
                // An empty entity signals a failed query, whereas a missing row gives null from
                // FirstOrDefault.
                return new DYN_euroleague_playoffs();
            }
        }

        public static DYN_euroleague_final4 RechercherMatchF4ParID(int matchid)
        {
            try
            {
                using (BM_databaseEntities context = new BM_databaseEntities())
                {
                    // Returns null when no Final Four row references the match, and a new empty
                    // entity when the query throws.
                    return context.DYN_euroleague_final4.Where(match => match.id_match == matchid).FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour rechercher un match de f4 euroleague par id,", e);
                return new DYN_euroleague_final4();
            }
        }

        public static CalendrierMatch RechercherMatchF4ParTour(int tour, int annee)
        {
            try
            {
                using (BM_databaseEntities context = new BM_databaseEntities())
                {
                    // Final Four rows are matched by round and year only. With several rows, the
                    // first one the query returns wins; with none, .Value throws and the
                    // placeholder below is returned.
                    int matchAssocie = context.DYN_euroleague_final4.Where(match=>match.tour==tour && match.annee==annee).Select(match => match.id_match).FirstOrDefault().Value;

                    Calendrier_DAO Dao_Calendrier = new Calendrier_DAO();
                    
                    return Dao_Calendrier.RechercherMatchFromId(matchAssocie);
                }

            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour rechercher un match f4 euroleague par tour,", e);
                return new CalendrierMatch(0, 0, 0, DateTime.Today, 0, 0, 0, 0, 0, 0, 0);
            }
        }
    }
}
