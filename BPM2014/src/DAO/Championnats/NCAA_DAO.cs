/*
 * Reads NCAA data: conferences of a division, a team's conference, the teams that fill the 64-team
 * March Madness field and a team's conference ranking. The conference queries open their own
 * SqlServerCe connection from Connexion_Bdd.ConnexionString and read the rows with a data reader.
 * The team lookups go through Entity Framework, either on a new BM_databaseEntities or on the
 * shared context from Connexion_Bdd.getCurrentEntityContext. Every method catches its exceptions
 * and returns a fallback (the list built so far, null, 0 or 1), so callers cannot tell a failure
 * from missing data.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using WELVIVO;
using BPM2014_METIER.Championnats;
using System.Data.SqlServerCe;
using CONSTANTES.Championnats;

namespace BPM2014.DAO.Championnats 
{
    public class NCAA_DAO 
    {
        /// <summary>
        /// Builds one Conference_ncaa per STA_NCAA_conferences row of the given division, and the
        /// Conference_ncaa constructor reads the columns from the reader; if an exception occurs
        /// partway, the rows read so far are still returned.
        /// </summary>
        public List<Conference_ncaa> getConferencesNCAA(int division)
        {
            List<Conference_ncaa> conferences = new List<Conference_ncaa>();
            try
            {
                SqlCeConnection connection = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connection.Open();

                IDbCommand command = new SqlCeCommand("SELECT * FROM STA_NCAA_conferences WHERE division=" + division, connection);
                IDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    conferences.Add(new Conference_ncaa(reader));
                }

                reader.Dispose();
                connection.Close();
            } catch (Exception e) {
                Console.WriteLine("Probleme pour récupérer les conférences NCAA,", e);
            } 

            return conferences;
        }

        /// <summary>
        /// Runs the same query as getConferencesNCAA but keeps only the id column, converted with
        /// Convert.ToInt32; a division with no conferences gives an empty list.
        /// </summary>
        public List<int> getConferencesIdNCAA(int division)
        {
            List<int> conferences = new List<int>();
            try
            {
                SqlCeConnection connection = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connection.Open();

                IDbCommand command = new SqlCeCommand("SELECT * FROM STA_NCAA_conferences  WHERE division=" + division, connection);
                IDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    conferences.Add(Convert.ToInt32(reader["id"]));
                }

                reader.Dispose();
                connection.Close();
            } catch (Exception e) {
                Console.WriteLine("Probleme pour récupérer les conférences NCAA,", e);
            } 

            return conferences;
        }

        /// <summary>
        /// Returns the conference with the given id, or null when no row matches or the query
        /// fails; if several rows matched, the loop would keep the last one.
        /// </summary>
        public Conference_ncaa RechercherConferenceNCAAById(int conference_id)
        {
            Conference_ncaa conference = null;

            try
            {
                SqlCeConnection connection = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connection.Open();

                IDbCommand command = new SqlCeCommand("SELECT * FROM STA_NCAA_conferences WHERE id=" + conference_id, connection);
                IDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    conference = new Conference_ncaa(reader);
                }

                reader.Dispose();

                connection.Close();
            } catch(Exception e) {
                Console.WriteLine("Probleme pour récupérer une conférence NCAA par ID,", e);
            }

            return conference;
        }

        /// <summary>
        /// Looks up the university row of team idt in a context that is created and disposed here.
        /// </summary>
        public int getConferenceNCAAByEquipe(int idt)
        {
            try
            {
                using (BM_databaseEntities universitesMarchMadness = new BM_databaseEntities())
                {
                    // When no row matches, FirstOrDefault gives null and .Value throws
                    // InvalidOperationException, which the catch logs before returning 0; a
                    // matching row whose conference is null ends the same way.
                    int conference = (from universite in universitesMarchMadness.STA_NCAA_Universites
                                      where universite.id_equipe == idt
                                      select universite.conference).FirstOrDefault().Value;

                    return conference;
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour trouver la conférence dans laquelle l'équipe évolue,", e);
                return 0;
            }
        }

        /// <summary>
        /// Tops up the caller's list of qualified teams to 64 with the best remaining NCAA teams,
        /// ranked by win ratio; the list is changed in place.
        /// </summary>
        public void RechercherEquipesMarchMadness(ref List<int> listeEquipesQualifiees)
        {
            try
            {
                // Each team already in the list adds an " AND idt!=..." clause, so no team is
                // picked twice; with an empty list the filter stays empty and every NCAA team is a
                // candidate.
                string sql_filtre = "";
                for (int i = 0; i < listeEquipesQualifiees.Count; i++)
                {
                    sql_filtre += " AND idt!=" + listeEquipesQualifiees[i];
                }

                SqlCeConnection connection = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connection.Open();

                // victoire is converted to decimal before dividing so the ratio is not cut down by
                // integer division: 7 wins and 3 losses give 0.7 instead of 0.
                IDbCommand command = new SqlCeCommand("SELECT " +
                                                                " idt, " +
                                                                "CONVERT(decimal, victoire) / (defaite + victoire) AS pourcentage " +
                                                            "FROM " +
                                                                "DYN_classement_divisions " +
                                                            "WHERE " +
                                                                "idl=" + Championnats_CONSTANTES.ID_NCAA + " " +
                                                                sql_filtre + " " +
                                                            "ORDER BY " +
                                                                "pourcentage DESC", connection);
                IDataReader reader = command.ExecuteReader();

                while (reader.Read())
                {
                    // All rows are read, but a row is added only while the list holds fewer than
                    // 64 teams. With 30 teams already in, the 34 best-ranked remaining teams are
                    // appended and the rest are skipped; a list that already holds 64 is left
                    // unchanged.
                    if (listeEquipesQualifiees.Count < 64)
                    {
                        listeEquipesQualifiees.Add(Convert.ToInt32(reader["idt"]));
                    }
                }

                reader.Dispose();
                command.Dispose();

                connection.Close();
            } catch(Exception e) {
                Transverse.Helper.Monitoring.Exception("Probleme pour rechercher les équipes restantes de ncaa,", e);
            }
        }
       
        /// <summary>
        /// Returns the team's position_conf in competition compId, read through the shared current
        /// context.
        /// </summary>
        public int getClassement(int id_equipe, int compId)
        {
            // 1 is the fallback. When no row matches or position_conf is null, .Value throws, the
            // catch logs the exception and 1 is returned.
            int classement = 1;
            try
            {
                BM_databaseEntities instanceBdd = Connexion_Bdd.getCurrentEntityContext();

                IQueryable<int?> requete = from classementEntity in instanceBdd.DYN_classement_divisions
                                   where classementEntity.idl == compId
                                       && classementEntity.idt == id_equipe
                                   select classementEntity.position_conf;

                classement = Convert.ToInt32(requete.FirstOrDefault().Value);
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour récupérer le classement DAO NCAA, ", e);
            }

            return classement;
        }
    }
}
