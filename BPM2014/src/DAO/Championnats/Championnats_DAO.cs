/*
 * Data access for championships: it reads the team ids, name and abbreviation of a championship,
 * updates a championship's progress row, adds league news entries and deletes old ones. Each
 * method catches every exception and logs it through Monitoring. It then returns a fallback (an
 * empty list, an empty string or nothing) instead of throwing. The read and delete methods open
 * their own entity context and dispose it. envoyerInformationLigue writes through the shared
 * context from Connexion_Bdd. updateAvancementChampionnat runs a raw SqlCe command on a connection
 * string from Connexion_Bdd.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using WELVIVO;
using System.Data.SqlServerCe;
using Transverse.Helper;

namespace BPM2014.DAO.Championnats
{
    /// <summary>
    /// Mixes instance and static methods; instance methods build their log label from GetType,
    /// while static ones use a literal class name.
    /// </summary>
    public class Championnats_DAO
    {
        private const string nomClasse = "Championnats_DAO";

        //Autres
        //---------------------------------

        /**
        *  Recherche des équipes en fonction du championnat
        *  @param id_champ : identifiant du championnat
        */
        public List<int> RechercherEquipesIdParChampionnat(int id_champ)
        {
            // Label combines the runtime type name with the method signature, so a derived class
            // would log under its own name.
            String stringSearch = this.GetType().ToString() + " > " + MethodBase.GetCurrentMethod().ToString();
            
            try
            {
                Monitoring.Info("Debut fonction", stringSearch);

                List<int> ids = new List<int>();
                using (BM_databaseEntities BMEntities = new BM_databaseEntities())
                {
                    IQueryable<int> query = from equipes in BMEntities.DYN_equipe
                                            where equipes.championnat_id == id_champ
                                            select equipes.id_equipe;

                    // ToList runs the query here, inside the using block; a deferred IQueryable
                    // enumerated after the context is disposed could not reach the database.
                    ids = query.ToList();
                }

                Monitoring.Info("Fin fonction", stringSearch);
                return ids;
            }
            catch(Exception ex)
            {
                Monitoring.Exception(ex, stringSearch);
                // A failure returns an empty list, the same result as a championship with no
                // teams.
                return new List<int>();
            }
        }

        /**
         * Mettre à jour l'avancement du championnat
         * @param idl : Id ligue/division
         * @param avancement : Avancement en EM
         */
        public static void updateAvancementChampionnat(int idl, int avancement)
        {
            String stringSearch = "Championnats_DAO > " + MethodBase.GetCurrentMethod().ToString();

            try
            {
                Monitoring.Info("Debut fonction", stringSearch);

                SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conn.Open();

                // Both values are ints concatenated into the statement, for example avancement 12
                // and idl 3 give "SET avancement=12 WHERE id_championnat=3"; every matching row is
                // updated, and an id with no row changes nothing and inserts nothing.
                IDbCommand comm = new SqlCeCommand("UPDATE avancement_championnat SET avancement=" + avancement + " WHERE id_championnat=" + idl, conn);
                comm.ExecuteNonQuery();

                comm.Dispose();
                conn.Close();

                Monitoring.Info("Fin fonction", stringSearch);
            }
            catch (Exception e)
            {
                // Errors are logged and swallowed, so the caller gets no sign that the update
                // failed.
                Monitoring.Exception(e, stringSearch);
            }
        }

        /**
         * Envoyer un message pour publier dans l'actualité du state
         * @param date : date du message
         * @param idl : ligue du message
         * @param type_info : type (0 : resultat de match, autre : voir les préçisions)
         * @param info1 : resultat
         * @param info2 : Id domicile
         * @param info3 : ID ext
         * @param info4 : type de play-off (0 = moyenne)
         * @param info5 : groupe
         * @param info6 : journée
         * @param info7 : EM
         * @param info8 : EM du play-off ou du groupe
        */
        public static void envoyerInformationLigue(DateTime date, int idl, int type_info, int info1, int info2, int info3,
                                                    int info4, int info5, int info6, int info7, int info8, int info9,
                                                    bool save_changes)
        {
            string method_search = "Championnats_DAO > " + MethodBase.GetCurrentMethod().ToString();

            try
            {
                Monitoring.Info("Debut fonction", method_search);

                // Shared context: with save_changes false the info waits for a later SaveChanges
                // on that context.
                BM_databaseEntities instanceBdd = Connexion_Bdd.getCurrentEntityContext();
                {
                    // Every parameter is copied unchanged into the new row; their meaning depends
                    // on type_info as described in the header.
                    DYN_info_ligue info = new WELVIVO.DYN_info_ligue()
                    {
                        ligue_id = idl,
                        type = type_info,
                        date = date,
                        info1 = info1,
                        info2 = info2,
                        info3 = info3,
                        info4 = info4,
                        info5 = info5,
                        info6 = info6,
                        info7 = info7,
                        info8 = info8,
                        info9 = info9
                    };

                    // AddObject only queues the insert in the context; nothing reaches the
                    // database yet.
                    instanceBdd.DYN_info_ligue.AddObject(info);
                    if (save_changes)
                    {
                        // SaveChanges commits everything pending on the shared context, including
                        // entries queued earlier by calls made with save_changes false.
                        instanceBdd.SaveChanges();
                    }
                }

                Monitoring.Info("Fin fonction", method_search);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, method_search);
            }
        }

        //Rechercher
        //---------------------------------
        
        /**
         * Rechercher le nom du championnat
         */
        public String rechercherChampionnatNomParId(int id_championnat)
        {
            // Stays empty when no championship matches the id or when the query fails.
            String nomChampionnat = "";
            String stringSearch = this.GetType().ToString() + " > " + MethodBase.GetCurrentMethod().ToString();

            try
            {
                using (BM_databaseEntities basedeDonnees = new BM_databaseEntities())
                {
                    // FirstOrDefault yields the first matching name, or null when none matches,
                    // which the check below turns into an empty result.
                    string nom = (from champ in basedeDonnees.DYN_championnat
                                  where champ.id == id_championnat
                                  select champ.nom_championnat).FirstOrDefault();

                    if (nom != null)
                    {
                        nomChampionnat = nom.ToString();
                    }
                }
            }
            catch(Exception ex)
            {
                // Only failures are logged here; unlike the methods above, no start or end entry
                // is written.
                Monitoring.Exception(ex, stringSearch);
            }

            return nomChampionnat;
        }

        /**
        * Rechercher l'abréviation du championnat par ID
        */
        public static String RechercherAbreviationChampionnat(int id_championnat)
        {
            // Returned unchanged, as an empty string, for an unknown id or a failed query.
            String abreviation = "";
            String stringSearch = "Championnats_DAO > " + MethodBase.GetCurrentMethod().ToString();

            try
            {
                using (BM_databaseEntities basedeDonnees = new BM_databaseEntities())
                {
                    // Reads abreviation_logo, taking the first match, or null if the id is absent.
                    string abrev = (from champ in basedeDonnees.DYN_championnat
                                    where champ.id == id_championnat
                                    select champ.abreviation_logo).FirstOrDefault();

                    if (abrev != null)
                    {
                        abreviation = abrev.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, stringSearch);
            }

            return abreviation;
        }

        //Supprimer
        //---------------------------------

        public void SupprimerInfosLigue(DateTime dateTime)
        {
            try
            {
                using(BM_databaseEntities instanceBdd = new BM_databaseEntities())
                {
                    IQueryable<DYN_info_ligue> query = from messages in instanceBdd.DYN_info_ligue
                                                       where messages.date < dateTime
                                                       select messages;

                    // Each matching entity is loaded and marked for deletion, so the number of
                    // rows read grows with the number of old entries.
                    foreach (DYN_info_ligue i in query)
                    {
                        instanceBdd.DYN_info_ligue.DeleteObject(i);
                    }

                    // All deletions are sent in one SaveChanges; if an exception occurs before
                    // this call, none of them reach the database.
                    instanceBdd.SaveChanges();
                }
            }
            catch (Exception e)
            {
                // The log label is built only here, when an error occurs.
                Monitoring.Exception(e, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
    }
}
