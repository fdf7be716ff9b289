/*
 * Passes statistics requests to the data layer unchanged. Player and team statistics for a match
 * go to Statistiques_DAO, and per-competition team averages, keyed by competition id and cup flag,
 * go to Equipes_DAO. Results come back as they are, and no method adds checks or caching of its
 * own.
 */
using System.Collections.Generic;
using WELVIVO;
using BPM2014.DAO;
using BPM2014_DAO.Equipes;

namespace BPM2014.SVC
{
    public class Statistiques_SVC
    {
        public static DYN_stat RechercherStatistiquesJoueurMatch(int idj, int idm)
        {
            return Statistiques_DAO.RechercherStatistiquesJoueurMatch(idj, idm);
        }

        public static List<DYN_stat> RechercherStatistiquesEquipeMatch(int idt, int idm)
        {
            return Statistiques_DAO.RechercherStatistiquesEquipeMatch(idt, idm);
        }


        public static void AjouterStatistiqueJoueur(DYN_stat stats, bool save_changes)
        {
            // save_changes is forwarded as is, so the DAO alone decides whether the insert is
            // committed immediately.
            Statistiques_DAO.AjouterStatistiqueJoueur(stats, save_changes);
        }




        public static int RechercherCountStatEquipeMoyenne(int idcomp, int coupe, int p)
        {
            return Equipes_DAO.RechercherCountStatEquipeMoyenne(idcomp, coupe, p);
        }

        // Statistiques Equipes
        public static void AjouterStatsEquipeMoyenne(DYN_stat_equipe_moyenne dYN_stat_equipe_moyenne, bool save_changes)
        {
            Equipes_DAO.AjouterStatEquipeMoyenne(dYN_stat_equipe_moyenne, save_changes);
        }

        public static void UpdateStatsEquipeMoyenne(DYN_stat_equipe_moyenne dYN_stat_equipe_moyenne, bool save_changes)
        {
            Equipes_DAO.UpdateStatEquipeMoyenne(dYN_stat_equipe_moyenne, save_changes);
        }
        public static DYN_stat_equipe_moyenne RechercherStatsEquipeMoyenne(int idcomp, int coupe, int idt, bool ajouter)
        {
            // The ajouter flag is forwarded unchanged, and what it does is defined by Equipes_DAO.
            return Equipes_DAO.RechercherStatsEquipeMoyenne(idcomp, coupe, idt, ajouter);
        }




    }
}
