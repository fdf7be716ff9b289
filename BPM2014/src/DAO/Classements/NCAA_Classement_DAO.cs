/*
 * Follows the NBA standings pattern but filters on the NCAA league id within the divisions table.
 * Winners gain a victory and two points, and losers gain a defeat and one point. Updates go
 * through the shared context from Connexion_Bdd and are saved only if save_changes is true. A
 * missing row is ignored, and other errors are logged.
 */
using WELVIVO;
using System;
using System.Linq;
using Transverse.Helper;
using CONSTANTES.Championnats;

namespace BPM2014.DAO.Classements
{
    public class NCAA_Classement_DAO
    {
        public static void UpdateClassementVictoireSR(int id_vic, bool save_changes)
        {
            try
            {
                WELVIVO.BM_databaseEntities entity = WELVIVO.Connexion_Bdd.getCurrentEntityContext();

                // Example: a row at 10 victories and 24 points becomes 11 victories and 26 points.
                var classement_gagnant = entity.DYN_classement_divisions.Where(classement => classement.idt == id_vic && classement.idl == Championnats_CONSTANTES.ID_NCAA).FirstOrDefault();
                if (classement_gagnant != null)
                {
                    classement_gagnant.victoire += 1;

                    classement_gagnant.points += 2;

                    if (save_changes)
                    {
                        entity.SaveChanges();
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement victoire SR NCAA,", e);
            }
        }

        public static void UpdateClassementDefaiteSR(int id_def, bool save_changes)
        {
            try
            {
                WELVIVO.BM_databaseEntities entity = WELVIVO.Connexion_Bdd.getCurrentEntityContext();
                // Filtering on the league id leaves the team's rows for other leagues in the same
                // table untouched.
                var classement_perdant_LNB = entity.DYN_classement_divisions.Where(classement => classement.idt == id_def && classement.idl == Championnats_CONSTANTES.ID_NCAA).FirstOrDefault();
                if (classement_perdant_LNB != null)
                {
                    classement_perdant_LNB.defaite += 1;

                    classement_perdant_LNB.points += 1;

                    // Passing false defers the write to a later SaveChanges on the same shared
                    // context.
                    if (save_changes)
                    {
                        entity.SaveChanges();
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement défaite SR NCAA,", e);
            }
        }
    }
}
