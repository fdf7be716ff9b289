/*
 * Updates NBA rows in the shared divisions standings table after a game. A win adds one victory
 * and two points, and a loss adds one defeat and one point. Both methods work on the context
 * returned by Connexion_Bdd.getCurrentEntityContext rather than a new one. They save only when
 * save_changes is true, which lets a caller batch several updates into one later save.
 */
using Transverse.Helper;
using System;
using System.Linq;
using WELVIVO;
using CONSTANTES.Championnats;

namespace BPM2014.DAO.Classements
{
    public class NBA_Classement_DAO
    {
        public static void UpdateClassementVictoireSR(int id_vic, bool save_changes)
        {
            try
            {
                WELVIVO.BM_databaseEntities entity = WELVIVO.Connexion_Bdd.getCurrentEntityContext();

                // A team with no NBA row is skipped silently, with no update and no log entry.
                var classement_gagnant = entity.DYN_classement_divisions.Where(classement => classement.idt == id_vic && classement.idl == Championnats_CONSTANTES.ID_NBA).FirstOrDefault();

                if (classement_gagnant != null)
                {
                    classement_gagnant.victoire += 1;

                    classement_gagnant.points += 2;

                    // When save_changes is false, the change stays pending in the shared context
                    // until something calls SaveChanges on it.
                    if (save_changes)
                    {
                        entity.SaveChanges();
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement victoire SR NBA,", e);
            }
        }

        public static void UpdateClassementDefaiteSR(int id_def, bool save_changes)
        {
            try
            {
                WELVIVO.BM_databaseEntities entity = WELVIVO.Connexion_Bdd.getCurrentEntityContext();

                var classement_perdant = entity.DYN_classement_divisions.Where(classement => classement.idt == id_def && classement.idl == Championnats_CONSTANTES.ID_NBA).FirstOrDefault();

                if (classement_perdant != null)
                {
                    classement_perdant.defaite += 1;

                    classement_perdant.points += 1;

                    if (save_changes)
                    {
                        entity.SaveChanges();
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement défaite SR NBA,", e);
            }
        }
    }
}
