/*
 * Looks up and deletes Eurocup playoff rows through short-lived BM_databaseEntities contexts,
 * logging any exception instead of throwing it.
 */
using System;
using System.Linq;
using WELVIVO;

namespace BPM2014.DAO.Calendriers
{
    public class Eurocup_Calendrier_DAO
    {
        public static DYN_eurocup_playoffs RechercherMatchPlayoffsFromId(int matchid)
        {
            try
            {
                using (BM_databaseEntities context = new BM_databaseEntities())
                {
                    // Filters on id_match: returns null when no row matches, and a new empty
                    // entity when the query throws.
                    return context.DYN_eurocup_playoffs.Where(match => match.id_match == matchid).FirstOrDefault();
                }

            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour rechercher un match de playoffs eurocup par id,", e);
                return new DYN_eurocup_playoffs();
            }
        }

        public static void SupprimerMatchPlayoffsFromId(int id)
        {
            try
            {
                using (BM_databaseEntities ctx = new BM_databaseEntities())
                {
                    // Deletion keys on the row id. First throws for an unknown id, and the catch
                    // only logs it, so nothing is removed and the caller is not told.
                    DYN_eurocup_playoffs dycc = ctx.DYN_eurocup_playoffs.First(i => i.id == id);
                    ctx.DYN_eurocup_playoffs.DeleteObject(dycc);
                    ctx.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour supprimer un match playoffs par id dans la DAO eurocup,", e);
            }
        }
    }
}
