/*
 * Updates Euroleague standings after each game in a regular-season table and a Top 16 table. The
 * winner gets a victory and two points, and the loser gets a defeat and one point. Every method
 * opens and disposes its own context and saves before returning, so each call is its own database
 * write. A separate method swaps the team on one year's regular-season row, keeping its group but
 * resetting its record. Errors are logged through Monitoring and not rethrown.
 */
using Transverse.Helper;
using System;
using System.Linq;
using WELVIVO;
using CONSTANTES.Championnats;

namespace BPM2014.DAO.Classements
{
    public class Euroleague_Classement_DAO
    {
        /// <summary>
        /// The lookup uses the team idt and the Euroleague league id. If no row matches, First
        /// throws and the catch logs it without saving anything.
        /// </summary>
        public static void UpdateClassementVictoireSR(int matchid, int gagnant)
        {
            try
            {
                using (WELVIVO.BM_databaseEntities entity = new WELVIVO.BM_databaseEntities())
                {
                    var classement_gagnant = entity.DYN_classement_euroleague_saison_reguliere.First(c => c.idt == gagnant && c.idl == Championnats_CONSTANTES.ID_EUROLEAGUE);

                    classement_gagnant.victoire += 1;
                    classement_gagnant.points += 2;


                    entity.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement victoire SR Euroleague,", e);
            }
        }

        /// <summary>
        /// Points also rise by one on a loss. For a row that starts at zero and changes only
        /// through these methods, points equal twice the victories plus the defeats.
        /// </summary>
        public static void UpdateClassementDefaiteSR(int matchid, int perdant)
        {
            try
            {
                using (WELVIVO.BM_databaseEntities entity = new WELVIVO.BM_databaseEntities())
                {

                    var classement_perdant = entity.DYN_classement_euroleague_saison_reguliere.First(c => c.idt == perdant && c.idl == Championnats_CONSTANTES.ID_EUROLEAGUE);

                    classement_perdant.defaite += 1;
                    classement_perdant.points += 1;

                    entity.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement défaite SR Euroleague,", e);
            }
        }

        public static void UpdateClassementVictoireTop16(int matchid, int gagnant)
        {
            try
            {
                using (WELVIVO.BM_databaseEntities entity = new WELVIVO.BM_databaseEntities())
                {
                    var classement_gagnant = entity.DYN_classement_euroleague_top16.First(c => c.idt == gagnant && c.idl == Championnats_CONSTANTES.ID_EUROLEAGUE);

                    classement_gagnant.victoire += 1;
                    classement_gagnant.points += 2;


                    entity.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement victoire top16 Euroleague,", e);
            }
        }

        public static void UpdateClassementDefaiteTop16(int matchid, int perdant)
        {
            try
            {
                using (WELVIVO.BM_databaseEntities entity = new WELVIVO.BM_databaseEntities())
                {
                    var classement_perdant = entity.DYN_classement_euroleague_top16.First(c => c.idt == perdant && c.idl == Championnats_CONSTANTES.ID_EUROLEAGUE);

                    classement_perdant.defaite += 1;
                    classement_perdant.points += 1;

                    entity.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement défaite top16 Euroleague,", e);
            }
        }

        /// <summary>
        /// Replaces the team on one year's regular-season row. The row for ancienne_idt is deleted,
        /// and a new row for idt is added in the same group with victories, defeats, points and
        /// position all at zero. Example: replacing team 12 in group 3 with team 45 for a year
        /// gives a row for 45 in group 3 with a blank record.
        /// </summary>
        public static void UpdateClassementSRChangeIDT(int idt, int ancienne_idt, int annee)
        {
            try
            {
                using (WELVIVO.BM_databaseEntities entity = new WELVIVO.BM_databaseEntities())
                {
                    
                    // Unlike the result methods, this lookup also filters on annee, so only that
                    // season's row is replaced. If nothing matches, First throws and nothing
                    // changes.
                    var classement = entity.DYN_classement_euroleague_saison_reguliere.First(i => i.idt == ancienne_idt && i.idl == Championnats_CONSTANTES.ID_EUROLEAGUE && i.annee == annee);                    
                    Int16 groupe = (Int16)classement.groupe;                    
                    // The delete and the add stay pending until the single SaveChanges, so both
                    // are written together, or neither is if saving fails.
                    entity.DYN_classement_euroleague_saison_reguliere.DeleteObject(classement);

                    DYN_classement_euroleague_saison_reguliere classt = new DYN_classement_euroleague_saison_reguliere();
                    classt.annee = annee;
                    classt.defaite = 0;
                    classt.points = 0;
                    classt.position = 0;
                    classt.victoire = 0;
                    classt.idt = idt;
                    classt.idl = Championnats_CONSTANTES.ID_EUROLEAGUE;
                    classt.groupe = groupe;                    
                    entity.DYN_classement_euroleague_saison_reguliere.AddObject(classt);

                    entity.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour update classement SR, chnge IDT,", ex);
            }
        }
    }
}
