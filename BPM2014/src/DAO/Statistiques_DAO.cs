/*
 * Reads, adds and deletes per-match player statistics rows (DYN_stat) through the shared entity
 * context returned by Connexion_Bdd.getCurrentEntityContext, instead of a context created and
 * disposed per call as in the message code. When save_changes is false, additions and deletions
 * stay pending in that shared context, so several can be committed together by a later SaveChanges
 * on it. Errors are logged through Monitoring and swallowed, and the lookups then fall back to an
 * empty object or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BPM2014_METIER;
using System.Reflection;
using Transverse;
using Helper = Transverse.Helper;
using Transverse.Helper;
using WELVIVO;

namespace BPM2014.DAO
{
    public class Statistiques_DAO
    {
        /**
         * \brief permet de recuperer les statistiques d'un joueur dans un match
         * \return Statistiques du joueur
         */
        public static DYN_stat RechercherStatistiquesJoueurMatch(int idj, int idm)
        {
			try
			{
				BM_databaseEntities entityContext=Connexion_Bdd.getCurrentEntityContext();
             
				// FirstOrDefault gives null when no row matches, while an exception gives a new
				// empty DYN_stat, so callers must handle both outcomes.
				return entityContext.DYN_stat

                        .Where(stat => stat.id_joueur == idj && stat.match_id == idm)
                        .FirstOrDefault();
			}
			catch(Exception e)
			{
				Transverse.Helper.Monitoring.Exception("Problème pour rechercher les statistiques d'un joueur dans un match,",e);
				return new DYN_stat();
			} 



        }

        /**
         * \brief permet de recuperer les statistiques d'une equipe dans un match
         * \return Liste des statistiques de l'equipe
         */
        public static List<DYN_stat> RechercherStatistiquesEquipeMatch(int idt, int idm)
        {
			try
			{
				BM_databaseEntities entityContext=Connexion_Bdd.getCurrentEntityContext();

				// Both match and team must match; a team with no rows in that match yields an
				// empty list, not null.
				return entityContext.DYN_stat
                    .Where(stat => stat.match_id == idm && stat.id_equipe == idt)
                    .ToList();
			}
			catch(Exception e)
			{
				Transverse.Helper.Monitoring.Exception("Problème pour rechercher les statistiques d'une équipe dans un match,",e);
				return new List<DYN_stat>();
			} 
            
        }

        /**
         * Ajout des statistiques
         * */
        public static void AjouterStatistiqueJoueur(DYN_stat stats, bool save_changes)
        {
            try
            {
                BM_databaseEntities entityContext = Connexion_Bdd.getCurrentEntityContext();

                entityContext.DYN_stat.AddObject(stats);

                // With save_changes false the added row stays pending in the shared context until
                // some later SaveChanges on it.
                if (save_changes)
                    entityContext.SaveChanges();
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception("Probleme pour ajouter les statistiques des joueurs dans la bdd Statistiques dao, ", e);
            }
        }

        /**
         * Suppression des statistiques d'un match
         * */
        public void SupprimerStatistiquesDunMatch(int id_match, bool save_changes)
        {
            try
            {
                BM_databaseEntities entityContext = Connexion_Bdd.getCurrentEntityContext();

                var statsToRemove = from stats in entityContext.DYN_stat
                          where stats.match_id == id_match
                          select stats;

                // Each matching row is only marked deleted here; nothing leaves the database until
                // SaveChanges runs, either below or later.
                foreach (DYN_stat statsEmail in statsToRemove)
                {
                    entityContext.DYN_stat.DeleteObject(statsEmail);
                }

                if (save_changes)
                    entityContext.SaveChanges();
            }
            catch (Exception error)
            {
                Transverse.Helper.Monitoring.Exception(error, this.GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod());
            }
        }
    }
}
