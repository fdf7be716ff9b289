/*
 * Saves and reads game systems through a database context that each method opens and disposes
 * itself. PersisterUnSysteme looks a system up by name, then either inserts a new row and copies
 * the stored id back onto the domain object, or updates some columns of the existing row.
 * RechercherTousLesSystemes returns every row sorted by name. Both methods log any exception
 * through Helper.Monitoring and do not rethrow it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;
using System.Data.Linq;
using BPM2014_METIER.Systemes; 
using WELVIVO;

using System.Reflection;
using Transverse;
using Helper = Transverse.Helper;

namespace BPM2014_DAO.Systemes
{
    public class Systemes_DAO
    {
        /// <summary>
        /// Cette méthode permet de persister un système de jeu dans la BDD. 
        /// </summary>
        /// <param name="_systeme">le systeme à persister</param>
        public void PersisterUnSysteme(Systeme _systeme)
        {

            try
            {


                using (BM_databaseEntities bdd = new BM_databaseEntities())
                {
                    // The name is the only match key, so a system whose name has changed finds no
                    // row and is inserted as a new one.
                    DYN_systemes systeme = bdd.DYN_systemes.FirstOrDefault(sys => sys.nom == _systeme.Nom);

                    if (systeme == null)
                    {
                        // New rows always get an empty description and scenario 0, and the
                        // duration comes from GetDureeSystemeBase.
                        DYN_systemes toAdd = new DYN_systemes()
                        {
                            defense = _systeme.TypeDeDefense,
                            description = "",
                            duree = _systeme.GetDureeSystemeBase(),
                            formation_depart = _systeme.FormationDepart,
                            id = _systeme.IdSysteme,
                            nom = _systeme.Nom,
                            protection = _systeme.Protection,
                            scenario = 0,
                            type = _systeme.TypeDeFinDuSysteme,
                        };

                        bdd.DYN_systemes.AddObject(toAdd);
                        bdd.SaveChanges();

                        // After SaveChanges the entity's id holds the stored value, so the
                        // caller's object carries the database id from here on.
                        _systeme.IdSysteme = toAdd.id;
                    }
                    else
                    {
                        // Only these four columns are refreshed; duree, protection, description
                        // and scenario keep their stored values.
                        systeme.nom = _systeme.Nom;
                        systeme.type = _systeme.TypeDeFinDuSysteme;
                        systeme.formation_depart = _systeme.FormationDepart;
                        systeme.defense = _systeme.TypeDeDefense;

                        bdd.SaveChanges();
                    }

                }
            }
            catch (Exception Ex)
            {
                // The error is only logged, so the caller cannot tell a failed save from a
                // successful one.
                Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }


        /// <summary>
        /// Cette méthode permet de rechercher tous les systèmes de jeu enregistrés dans la base de données. 
        /// </summary>
        /// <returns>la liste des systèmes enregistrés dans la BDD</returns>
        public List<DYN_systemes> RechercherTousLesSystemes()
        {
            List<DYN_systemes> systemes = new List<DYN_systemes>();

            try
            {
                using (BM_databaseEntities bddContext = new BM_databaseEntities())
                {

                    var _systemes = from systeme in bddContext.DYN_systemes
                                    orderby systeme.nom
                                    select systeme;

                    // Enumeration runs the query, so it must happen inside the using block while
                    // the context is still open.
                    foreach (var systeme in _systemes)
                    {
                        systemes.Add(systeme);
                    }

                }
            }
            catch (Exception Ex)
            {
                Helper.Monitoring.Exception(Ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
            // After a failure this is whatever was added before the error, possibly an empty list.
            return systemes;
        }

        




    }
}
