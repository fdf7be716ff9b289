/*
 * Records Eurocup game results in two standings tables, one for the regular season and one for the
 * Top 16. A win adds one victory and two points to the team's row, and a loss adds one defeat and
 * one point. Each method opens its own database context, edits the first row matching the team id
 * and the Eurocup league id, saves at once and disposes the context. Any failure, including a team
 * with no matching row, is logged and swallowed, so callers get no signal.
 */
using Transverse.Helper;
using System;
using System.Linq;
using WELVIVO;
using CONSTANTES.Championnats;

namespace BPM2014.DAO.Classements
{
    public class Eurocup_Classement_DAO
    {
        /// <summary>
        /// gagnant is the winning team's idt. Example: a row at 5 victories and 12 points becomes 6
        /// victories and 14 points.
        /// </summary>
        public static void UpdateClassementVictoireSR(int gagnant)
        {
            try
            {
                using (WELVIVO.BM_databaseEntities entity = new WELVIVO.BM_databaseEntities())
                {
                    // First throws when no row matches, the catch below logs it, and nothing is
                    // saved. The match uses only the team and league ids.
                    var classement_gagnant = entity.DYN_classement_eurocup_saison_reguliere.First(c => c.idt == gagnant && c.idl == Championnats_CONSTANTES.ID_EUROCUP);

                    classement_gagnant.victoire += 1;
                    classement_gagnant.points += 2;


                    entity.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement victoire SR Eurocup,", e);
            }
        }

        /// <summary>
        /// A defeat still earns one point, so a row at 5 victories, 2 defeats and 12 points moves
        /// to 3 defeats and 13 points.
        /// </summary>
        public static void UpdateClassementDefaiteSR(int perdant)
        {
            try
            {
                using (WELVIVO.BM_databaseEntities entity = new WELVIVO.BM_databaseEntities())
                {
                    var classement_perdant = entity.DYN_classement_eurocup_saison_reguliere.First(c => c.idt == perdant && c.idl == Championnats_CONSTANTES.ID_EUROCUP);

                    classement_perdant.defaite += 1;
                    classement_perdant.points += 1;


                    entity.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement défaite SR Eurocup,", e);
            }
        }

        public static void UpdateClassementVictoireTop16(int gagnant)
        {
            try
            {
                using (WELVIVO.BM_databaseEntities entity = new WELVIVO.BM_databaseEntities())
                {
                    // This is the same update as the regular season, but it is made against the
                    // Top 16 table.
                    var classement_gagnant = entity.DYN_classement_eurocup_top16.First(c => c.idt == gagnant && c.idl == Championnats_CONSTANTES.ID_EUROCUP);

                    classement_gagnant.victoire += 1;
                    classement_gagnant.points += 2;


                    entity.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement victoire Top16 Eurocup,", e);
            }
        }

        public static void UpdateClassementDefaiteTop16(int perdant)
        {
            try
            {
                using (WELVIVO.BM_databaseEntities entity = new WELVIVO.BM_databaseEntities())
                {
                    var classement_perdant = entity.DYN_classement_eurocup_top16.First(c => c.idt == perdant && c.idl == Championnats_CONSTANTES.ID_EUROCUP);

                    classement_perdant.defaite += 1;
                    classement_perdant.points += 1;


                    entity.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement défaite top16 Eurocup,", e);
            }
        }
    }
}
