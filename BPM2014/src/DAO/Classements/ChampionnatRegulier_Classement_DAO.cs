/*
 * Updates regular-season standings rows in DYN_classement after a game, through the shared context
 * from Connexion_Bdd.getCurrentEntityContext. The two static methods differ only in which counter
 * they increase and how many points they add. A team with no row in the competition is skipped
 * silently, and errors are logged rather than thrown.
 */
using System;
using System.Linq;
using WELVIVO;
using Transverse.Helper;

namespace BPM2014.DAO.Classements
{
    public class ChampionnatRegulier_Classement_DAO
    {
        /**
         * Mettre à jour le classement d'un championnat régulier vicoteire
         */
        public static void UpdateClassementVictoire(int competitionid, int idt, bool save_changes)
        {
            try
            {
                BM_databaseEntities instanceBdd = Connexion_Bdd.getCurrentEntityContext();

                DYN_classement c = (from classement in instanceBdd.DYN_classement
                                          where classement.id_equipe == idt && classement.id_champ == competitionid
                                          select classement).FirstOrDefault();

                if (null != c)
                {
                    // A win is worth 2 points and a loss 1 (see UpdateClassementDefaite), so a
                    // team with 3 wins and 2 losses has 8 points.
                    c.victoire += 1;
                    c.points += 2;

                    // With save_changes false the change stays pending in the shared context until
                    // a later SaveChanges there, so both teams of a game can be updated and then
                    // saved once.
                    if (save_changes)
                    {
                        instanceBdd.SaveChanges();
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement victoire d'un championnat régulier,", e);
            }
        }

        /**
         * Mettre à jour le classement d'un championnat régulier défaites
         */
        public static void UpdateClassementDefaite(int competitionid, int idt, bool save_changes)
        {
            try
            {
                BM_databaseEntities instanceBdd = Connexion_Bdd.getCurrentEntityContext();

                DYN_classement c = (from classement in instanceBdd.DYN_classement
                                    where classement.id_equipe == idt && classement.id_champ == competitionid
                                    select classement).FirstOrDefault();

                if (null != c)
                {
                    // A loss still earns 1 point. The row is found with the same team and
                    // competition filter as for a win.
                    c.defaite += 1;
                    c.points += 1;

                    if (save_changes)
                    {
                        instanceBdd.SaveChanges();
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour mettre à jour le classement défaite d'un championnat régulier,", e);
            }
        }
    }
}
