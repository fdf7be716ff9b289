/*
 * Records and looks up trophies stored in DYN_trophe. The insert works on the shared context from
 * Connexion_Bdd.getCurrentEntityContext and can leave the save for later. Each lookup opens its
 * own BM_databaseEntities, copies the results out and disposes that context. Every method logs
 * exceptions through Monitoring with the class and method name, then returns its default (nothing,
 * an empty list or null) instead of rethrowing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELVIVO;
using System.Reflection;
using Transverse.Helper;

namespace BPM2014.DAO.Championnats
{
    public class Trophée_DAO
    {
        /// <summary>
        /// Adds a trophy row to the shared context. With save_changes false the row stays pending
        /// and is written only by a later SaveChanges on that same context, so several inserts can
        /// be saved at once.
        /// </summary>
        public void AjouterUnNouveauTrophe(int id_equipe, int id_championnat, int position, int coupe, int pays_id, int saison_debut, int id_coach, bool save_changes)
        {
            try
            {
                BM_databaseEntities instanceBdd = Connexion_Bdd.getCurrentEntityContext();

                // A trophy covers one season that ends a year after it starts, so saison_debut 5
                // gives saison_fin 6.
                DYN_trophe trophee = new WELVIVO.DYN_trophe()
                {
                    coupe = coupe,
                    id_championnat = id_championnat,
                    id_equipe = id_equipe,
                    pays_id = pays_id,
                    position = position,
                    saison_debut = saison_debut,
                    saison_fin = saison_debut + 1,
                    id_coach = id_coach
                };

                instanceBdd.DYN_trophe.AddObject(trophee);
                if (save_changes)
                {
                    instanceBdd.SaveChanges();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /**
         * Recherche tous les trophées pour une équipe, par ordre desc de saison
         */
        public List<DYN_trophe> RechercherTropheesParSaisonDesc(int id_equipe)
        {
            List<DYN_trophe> trophees = new List<DYN_trophe>();
            try
            {
                using (BM_databaseEntities instanceBdd = new BM_databaseEntities())
                {
                    // Sorts on saison_fin. For rows added by AjouterUnNouveauTrophe this is
                    // saison_debut + 1, so the order is newest season first.
                    IOrderedQueryable<DYN_trophe> requete = from trophee in instanceBdd.DYN_trophe
                                                            where trophee.id_equipe == id_equipe
                                                            orderby trophee.saison_fin descending
                                                            select trophee;

                    // The results are copied into the list while the context is still open,
                    // because the query could not be enumerated after the using block disposes the
                    // context.
                    foreach (DYN_trophe t in requete)
                    {
                        trophees.Add(t);
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

            return trophees;
        }

        /**
         * Recherche un trophée en fonction du championnat, de l'année et de la position
         */
        public DYN_trophe RechercherTropheeFromChampionnatAndAnnee(int id_championnat, int position, int saison_debut)
        {
            DYN_trophe trophee = null;
            try
            {
                using (BM_databaseEntities instanceBdd = new BM_databaseEntities())
                {
                    // Only rows whose coupe is 0 match. FirstOrDefault takes one unordered match
                    // if several share the championship, position and season, and gives null when
                    // none does, which is returned as is.
                    DYN_trophe requete = (from trophee_entity in instanceBdd.DYN_trophe
                                          where trophee_entity.id_championnat == id_championnat
                                          && trophee_entity.position == position
                                          && trophee_entity.coupe == 0
                                          && trophee_entity.saison_debut == saison_debut
                                          select trophee_entity).FirstOrDefault();

                    if (null != requete)
                    {
                        trophee = requete;
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

            return trophee;
        }

        /**
         * Recherche tous les trophées gagnés par un coach (peut importe l'ordre)
         */
        public List<DYN_trophe> RechercherTropheesParCoach(int id_coach)
        {
            List<DYN_trophe> trophees = new List<DYN_trophe>();
            try
            {
                using (BM_databaseEntities instanceBdd = new BM_databaseEntities())
                {
                    // No ordering is applied, so the trophies come back in whatever order the
                    // database returns them.
                    IQueryable<DYN_trophe> requete = from trophee in instanceBdd.DYN_trophe
                                                            where trophee.id_coach == id_coach
                                                            select trophee;

                    foreach (DYN_trophe t in requete)
                    {
                        trophees.Add(t);
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }

            return trophees;
        }
    }
}
