/*
 * Reads player contracts (DYN_contrat) and coach contracts (DYN_contrat_coach) through the entity
 * model, wraps rows into ContratJoueur and ContratCoach, and archives player contracts. The read
 * methods each open their own BM_databaseEntities and dispose of it, so they see only data already
 * saved. The two archiving methods change rows in the context from
 * Connexion_Bdd.getCurrentEntityContext() and save only when asked. Throughout, a contract with
 * accepte equal to 0 is the one treated as running, and archiving sets accepte to 4. Every method
 * logs exceptions through Monitoring and returns its default (null, 0 or a possibly partial list)
 * instead of throwing.
 */
using System;
using System.Linq;
using System.Reflection;
using WELVIVO;
using BPM2014_METIER.Contrats;
using Transverse.Helper;
using System.Collections.Generic;

namespace BPM2014_DAO.Contrats
{
    public class Contrats_DAO
    {
        /// <summary>
        /// Prefix of the method name passed to Monitoring, built as this value followed by " &gt; "
        /// and the method signature.
        /// </summary>
        private const string nomClasse = "Contrats_DAO";

        /// <summary>
        /// Returns the player's first contract with accepte 0, or null when there is none or the
        /// query fails; the query has no ordering, so if several such rows exist, which one comes
        /// back is not fixed.
        /// </summary>
        public static ContratJoueur RechercherContratJoueurEnCours(int id_joueur)
        {
            ContratJoueur cj = null;

            string nomMethode = (nomClasse + " > " + MethodBase.GetCurrentMethod().ToString());

            try
            {
                using (BM_databaseEntities entities = new BM_databaseEntities())
                {
                    var monContrat = entities.DYN_contrat.Where(contrat => contrat.id_joueur == id_joueur && contrat.accepte == 0).FirstOrDefault();

                    if (monContrat != null)
                    {
                        // The ContratJoueur is built while the context is still open, before the
                        // using block disposes of it.
                        cj = new ContratJoueur(monContrat);
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
            }

            return cj;
        }

        /// <summary>
        /// Same lookup as for players but on DYN_contrat_coach; it returns null when the coach has
        /// no contract with accepte 0 or on error.
        /// </summary>
        public static ContratCoach RechercherContratCoachEnCours(int id_coach)
        {
            ContratCoach cj = null;

            string nomMethode = (nomClasse + " > " + MethodBase.GetCurrentMethod().ToString());

            try
            {
                using (BM_databaseEntities entities = new BM_databaseEntities())
                {
                    var monContrat = entities.DYN_contrat_coach
                        .Where(contrat => contrat.id_coach == id_coach &&
                                            contrat.accepte == 0)
                        .FirstOrDefault();

                    if (monContrat != null)
                    {
                        cj = new ContratCoach(monContrat);
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
            }

            return cj;
        }

        /// <summary>
        /// Salary of the player's contract with accepte 0, or 0 when there is none or the read
        /// fails.
        /// </summary>
        public static int RechercherSalaireEnCoursJoueur(int id_joueur)
        {
            int res = 0;

            string nomMethode = (nomClasse + " > " + MethodBase.GetCurrentMethod().ToString());

            try
            {
                using (var entities = new BM_databaseEntities())
                {
                    var monSalaire = entities.DYN_contrat
                        .Where(contrat => contrat.id_joueur == id_joueur && contrat.accepte == 0)
                        .Select(contrat => contrat.salaire)
                        .FirstOrDefault();

                    // With no matching row, FirstOrDefault yields the type's default, which
                    // Convert.ToInt32 turns into 0. A salary outside the int range makes it throw,
                    // and the catch below then leaves res at 0.
                    res = Convert.ToInt32(monSalaire);
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
            }

            return res;
        }
        /// <summary>
        /// The coach salary is held in an int and widened to long only on return.
        /// </summary>
        public static long RechercherSalaireEnCoursCoach(int id_coach)
        {
            int res = 0;

            string nomMethode = (nomClasse + " > " + MethodBase.GetCurrentMethod().ToString());

            try
            {
                using (var entities = new BM_databaseEntities())
                {
                    var monSalaire = entities.DYN_contrat_coach
                        .Where(contrat => contrat.id_coach == id_coach && contrat.accepte == 0)
                        .Select(contrat => contrat.salaire)
                        .FirstOrDefault();

                    // salaire is nullable here, so a missing contract and a null salary both leave
                    // res at 0.
                    if (monSalaire.HasValue) res = Convert.ToInt32(monSalaire);
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
            }

            return res;
        }

        /// <summary>
        /// Collects every player contract with accepte 0 and a positive augmentation_annuelle, each
        /// wrapped as a ContratJoueur.
        /// </summary>
        public static List<ContratJoueur> RechercherContratsAugmentationSalaire()
        {
            var res = new List<ContratJoueur>();

            string nomMethode = (nomClasse + " > " + MethodBase.GetCurrentMethod().ToString());

            try
            {
                using (var entities = new BM_databaseEntities())
                {
                    var contrats = entities.DYN_contrat.Where(contrat => (contrat.augmentation_annuelle > 0 && contrat.accepte == 0));

                    // Enumerating runs the query while the context is still open. If an error
                    // occurs part way through, the returned list keeps the contracts added before
                    // it.
                    foreach (var c in contrats)
                    {
                        res.Add(new ContratJoueur(c));
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
            }

            return res;
        }

        /// <summary>
        /// Compares the fin_jour, fin_mois and fin_annee columns with the calendar day of dateTime
        /// and ignores its time of day, so only contracts with accepte 0 that end exactly on that
        /// day are returned.
        /// </summary>
        public static List<ContratJoueur> RechercherContratsFinis(DateTime dateTime)
        {
            var res = new List<ContratJoueur>();

            string nomMethode = (nomClasse + " > " + MethodBase.GetCurrentMethod().ToString());

            try
            {
                using (var entities = new BM_databaseEntities())
                {
                    var contrats = entities.DYN_contrat.Where(contrat => (contrat.fin_jour == dateTime.Day &&
                                                                              contrat.fin_mois == dateTime.Month &&
                                                                              contrat.fin_annee == dateTime.Year &&
                                                                              contrat.accepte == 0));

                    foreach (var c in contrats)
                    {
                        res.Add(new ContratJoueur(c));
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
            }

            return res;
        }

        /// <summary>
        /// Returns the contracts with accepte 0 recorded for the given team, or the entries
        /// gathered so far if the read fails.
        /// </summary>
        public static List<ContratJoueur> RechercherContratsEquipe(int id_equipe)
        {
            var res = new List<ContratJoueur>();

            string nomMethode = (nomClasse + " > " + MethodBase.GetCurrentMethod().ToString());

            try
            {
                using (var entities = new BM_databaseEntities())
                {
                    var contrats = entities.DYN_contrat.Where(contrat => contrat.id_equipe == id_equipe && contrat.accepte == 0);

                    foreach (var c in contrats)
                    {
                        res.Add(new ContratJoueur(c));
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
            }

            return res;
        }

        /// <summary>
        /// Unlike the other methods this one is not static, so calling it needs a Contrats_DAO
        /// instance.
        /// </summary>
        public List<ContratCoach> RechercherHistoriqueEquipesCoach(int id_coach)
        {
           var res = new List<ContratCoach>();

            string nomMethode = (nomClasse + " > " + MethodBase.GetCurrentMethod().ToString());

            try
            {
                using (var entities = new BM_databaseEntities())
                {
                    //On récupère uniquement les entités acceptées
                    var contrats =
                        entities.DYN_contrat_coach.Where(
                            contrat => contrat.id_coach == id_coach && (contrat.accepte == 0 || contrat.accepte == 4))
                            .OrderByDescending(i => i.debut_annee);

                    // Rows arrive ordered by debut_annee from newest to oldest; contracts that
                    // start in the same year have no set order among themselves.
                    foreach (var c in contrats)
                    {
                        res.Add(new ContratCoach(c));
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
            }

            return res;
        }

        /// <summary>
        /// Marks the player's first contract with accepte 0 as archived (accepte 4) and overwrites
        /// its end fields with the day, month and year of date; it does nothing when no such
        /// contract exists.
        /// </summary>
        public static void ArchiverContratJoueur(int id_joueur, DateTime date, bool save_changes)
        {
            string nommethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            try
            {
                Monitoring.Info("Debut fonction", nommethode);

                // Changes go to the context from Connexion_Bdd.getCurrentEntityContext() rather
                // than to a disposable one. With save_changes false they therefore stay pending
                // there until a later SaveChanges on that context.
                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();
                var contrat = entity.DYN_contrat.Where(c => c.id_joueur == id_joueur && c.accepte == 0).FirstOrDefault();

                if (contrat != null)
                {
                    contrat.accepte = 4;

                    contrat.fin_jour = date.Day;
                    contrat.fin_mois = date.Month;
                    contrat.fin_annee = date.Year;

                    if (save_changes) entity.SaveChanges();
                }

                Monitoring.Info("Fin fonction", nommethode);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nommethode);
            }
        }

        /// <summary>
        /// Archive tous les contrats d'un joueurs
        /// </summary>
        /// <param name="idj">identifiant du joueur</param>
        /// <param name="save_changes">sauvegarder les changements en fin de function</param>
        public static void ArchiverTousLesContratsDuJoueur(int idj, bool save_changes)
        {
            string nommethode = nomClasse + " > " + MethodBase.GetCurrentMethod();

            try
            {
                Monitoring.Info("Debut fonction", nommethode);

                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();
                // accepte < 4 selects every contract not yet archived, including those with
                // accepte 0. ToList loads them all before any of them is changed or saved.
                var contrats = entity.DYN_contrat.Where(contrat => contrat.id_joueur == idj && contrat.accepte < 4).ToList();

                foreach (var contrat in contrats)
                {
                    if (contrat != null)
                    {
                        contrat.accepte = 4;

                        // With save_changes set, this saves once per contract inside the loop,
                        // over the contracts already loaded into a list.
                        if (save_changes) entity.SaveChanges();
                    }
                }

                Monitoring.Info("Fin fonction", nommethode);
            }
            catch (Exception ex)
            {
                // Saves already made in the loop stay in the database when a later one fails; the
                // error is only logged, and the remaining contracts keep their pending change in
                // the context.
                Monitoring.Exception(ex, nommethode);
            }
        }
    }
}
