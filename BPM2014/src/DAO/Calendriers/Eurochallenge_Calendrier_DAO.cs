/*
 * Reads and deletes Eurochallenge playoff and Final Four rows. The lookups by id and by round open
 * a short-lived BM_databaseEntities context and filter on id_match. Any exception becomes a log
 * entry plus an empty placeholder, so callers never see a throw. RechercherMatchF4ParTour chains
 * into Calendrier_DAO to turn the Final Four slot into a full CalendrierMatch. The
 * pending-playoffs query uses a raw SqlCe connection instead of the entity context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELVIVO;
using BPM2014_METIER.Calendrier;

namespace BPM2014.DAO.Calendriers
{
    public class Eurochallenge_Calendrier_DAO
    {
        public static void SupprimerCorrespondancePlayoffs(int id)
        {
            try
            {
                using (BM_databaseEntities ctx = new BM_databaseEntities())
                {
                    // Matches on the row's own id, not id_match. First throws when no row has that
                    // id, and the catch only logs it, so a missing id deletes nothing.
                    DYN_eurochallenge_playoffs dycc = ctx.DYN_eurochallenge_playoffs.First(i => i.id == id);
                    ctx.DYN_eurochallenge_playoffs.DeleteObject(dycc);
                    ctx.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception(e, "Probleme pour supprimer un match playoffs par id dans la DAO eurochallenge,");
            }
        }

        public static DYN_eurochallenge_playoffs RechercherMatchPlayoffsParId(int matchid)
        {
            try
            {
                using (BM_databaseEntities context = new BM_databaseEntities())
                {
                    // Returns null when no playoff row references this match, but a new empty
                    // entity when the query fails, so callers must handle both.
                    return context.DYN_eurochallenge_playoffs.Where(match => match.id_match == matchid).FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour rechercher un match de playoffs eurochallenge par id,", e);
                return new DYN_eurochallenge_playoffs();
            }
        }

        public static DYN_eurochallenge_final4 RechercherMatchF4ParID(int matchid)
        {
            try
            {
                using (BM_databaseEntities context = new BM_databaseEntities())
                {
                    return context.DYN_eurochallenge_final4.Where(match => match.id_match == matchid).FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour rechercher un match de f4 eurochallenge par id,", e);
                return new DYN_eurochallenge_final4();
            }
        }

        public static CalendrierMatch RechercherMatchF4ParTour(int tour, int annee)
        {
            try
            {
                using (BM_databaseEntities context = new BM_databaseEntities())
                {
                    // Takes the id_match of the first Final Four row for this round and year. If
                    // there is none, FirstOrDefault yields null and .Value throws, so the catch
                    // returns the zeroed placeholder match.
                    int matchAssocie = context.DYN_eurochallenge_final4.Where(match => match.tour == tour && match.annee == annee).Select(match => match.id_match).FirstOrDefault().Value;

                    Calendrier_DAO Dao_Calendrier = new Calendrier_DAO();

                    return Dao_Calendrier.RechercherMatchFromId(matchAssocie);
                }

            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour rechercher un match f4 eurochallenge par tour,", e);
                // Placeholder built from zeros and today's date, returned whenever the lookup
                // fails.
                return new CalendrierMatch(0, 0, 0, DateTime.Today, 0, 0, 0, 0, 0, 0, 0);
            }
        }

        public static List<DYN_eurochallenge_playoffs> RechercherMatchPlayoffsNotInResultats(int match, int annee)
        {

            List<DYN_eurochallenge_playoffs> dycc = new List<DYN_eurochallenge_playoffs> { };
            try
            {
                System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(Connexion_Bdd.ConnexionString);
                con.Open();

                // Only playoff rows whose id_match has no DYN_resultat entry are returned. The
                // year filter comes from Calculs.GetAnneeDebut(), and each result carries just id
                // and id_match.
                System.Data.IDbCommand dbcmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT DYN_eurochallenge_playoffs.id_match, DYN_eurochallenge_playoffs.id " +
                " FROM DYN_eurochallenge_playoffs WHERE id_match NOT IN (SELECT id_match FROM DYN_resultat)" +
                " AND DYN_eurochallenge_playoffs.match=" + match + " AND annee=" + Calculs.GetAnneeDebut(), con);
                System.Data.IDataReader dbread = dbcmd.ExecuteReader();

                while (dbread.Read())
                {
                    dycc.Add(new DYN_eurochallenge_playoffs
                    {
                        id = Convert.ToInt32(dbread["id"]),
                        id_match = Convert.ToInt32(dbread["id_match"])
                    });
                }

                dbread.Dispose();
                con.Close();
            }
            catch (Exception e)
            {
                // Errors are logged and the partially filled list is returned.
                Transverse.Helper.Monitoring.Exception("Problème pour rechercher un match de playoffs not in resultats eurochallenge,", e);
            }
            return dycc;
        }
    }
}
