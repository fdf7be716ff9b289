/*
 * Team data access over the BM_databaseEntities Entity Framework model: it reads single team
 * fields, counts players, lists team ids, and reads, creates or updates average team statistics
 * and satisfaction rows. Read-only lookups create and dispose their own context, while the
 * statistics, budget and satisfaction methods work on the context returned by
 * Connexion_Bdd.getCurrentEntityContext(), which is not disposed here. Added or changed objects on
 * that context stay pending until SaveChanges runs, either here when save_changes is true or in a
 * later call. Methods that query the database catch every exception, log it through
 * Monitoring.Exception and return a fallback value, so callers cannot tell missing data from a
 * failure.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BPM2014_METIER.Equipes;
using Transverse.Helper;
using WELVIVO;

namespace BPM2014_DAO.Equipes
{
    public class Equipes_DAO
    {
        /// <summary>
        /// Log label used only by UpdateSatisfaction and RechercherToutesLesEquipesId; the other
        /// methods build their label from the literal "Equipes_DAO &gt; " plus the method signature
        /// from reflection.
        /// </summary>
        private const string nomClasse = "Equipes_DAO";

        public static Equipe RechercherEquipeParId(int idt)
        {
            try
            {
                Equipe equipe = new Equipe();
                return equipe;
            }
            catch (Exception exception)
            {
                String methode = "Equipes_DAO > " + MethodBase.GetCurrentMethod().ToString();
                Transverse.Helper.Monitoring.Exception(exception, methode);
                return null;
            }
        }

        public static List<Equipe> RechercherEquipeParChampionnat(int idc)
        {
            List<Equipe> listEquipes = new List<Equipe>();
            return listEquipes;
        }

        public static int RechercherNbJoueursDansEquipe(int idt)
        {
            try
            {
                // A fresh context is created and disposed around the query, so the count is read
                // straight from the database and shares no pending changes with the current entity
                // context.
                using (BM_databaseEntities mcd = new BM_databaseEntities())
                {
                    // Counts the DYN_joueur rows whose team_id equals idt; a team with no players
                    // and a failed query both give 0.
                    int nbJoueurs = (from joueurs in mcd.DYN_joueur
                                     where joueurs.team_id == idt
                                     select (joueurs.joueur_id)).Count();
                    return nbJoueurs;
                }
            }
            catch (Exception exception)
            {
                String methode = "Equipes_DAO > " + MethodBase.GetCurrentMethod().ToString();
                Monitoring.Exception(exception, methode);
                return 0;
            }
        }

        public static int RechercherChampionnatIdFromEquipe(int idt)
        {
            String methode = "Equipes_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", methode);
                using (BM_databaseEntities mcd = new BM_databaseEntities())
                {
                    // First throws when no team has id idt, and Value throws when championnat_id
                    // is null; both cases are caught and the method returns 0.
                    var result = (from equipe in mcd.DYN_equipe
                                  where equipe.id_equipe == idt
                                  select equipe.championnat_id).First();
                    return result.Value;
                }
            }
            catch (Exception exception)
            {
                Monitoring.Exception(exception, methode);
                return 0;
            }
        }

        public static List<Equipe> GetEquipesJeunes()
        {
            String methode = "Equipes_DAO > " + MethodBase.GetCurrentMethod().ToString();
            List<Equipe> listeEquipes = new List<Equipe>();
            try
            {
                Monitoring.Info("Debut fonction", methode);
                using (BM_databaseEntities mcd = new BM_databaseEntities())
                {
                    // ToList runs the query while the context is still open, so the Equipe
                    // wrappers are built from loaded rows and not from a deferred query on a
                    // disposed context. The filter keeps only teams whose type equals -1.
                    List<DYN_equipe> listEquipe = (from equipe in mcd.DYN_equipe
                                                  where equipe.type == -1
                                                  select equipe).ToList();
                    foreach (DYN_equipe equi in listEquipe)
                    {
                        listeEquipes.Add(new Equipe(equi));
                    }
                }
                Monitoring.Info("Fin fonction", methode);
            }
            catch (Exception exception)
            {
                // If the failure comes after some teams were wrapped, the partly filled list is
                // returned as is.
                Monitoring.Exception(exception, methode);
            }
            return listeEquipes;
        }

        public static String RechercherNomCourtEquipe(int idt)
        {
            String methode = "Equipes_DAO > " + MethodBase.GetCurrentMethod().ToString();
            String nomCourt = "";
            try
            {
                Monitoring.Info("Debut fonction", methode);
                using (BM_databaseEntities mcd = new BM_databaseEntities())
                {
                    // First throws when the id is unknown, which leaves nomCourt as the empty
                    // string; a stored null short name is returned as null.
                    String req = (from equ in mcd.DYN_equipe
                                  where equ.id_equipe == idt
                                                select equ.nom_court_equipe).First();
                    nomCourt = req;
                }
                Monitoring.Info("Fin fonction", methode);
            }
            catch (Exception exception)
            {
                Monitoring.Exception(exception, methode);
            }
            return nomCourt;
        }

        public static int RecupererSexeEquipe(int id)
        {
            String methode = "Equipes_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", methode);
                using (BM_databaseEntities mcd = new BM_databaseEntities())
                {
                    // sexe is nullable, so FirstOrDefault yields null for an unknown team and
                    // Value then throws; the catch turns both that case and a null column into 0.
                    var sexe = (from equi in mcd.DYN_equipe
                                where equi.id_equipe == id
                                select equi.sexe).FirstOrDefault();
                    return sexe.Value;
                }
            }
            catch (Exception exception)
            {
                Monitoring.Exception(exception, methode);
                return 0;
            }
        }

        public static String RechercherAbrevLogo(int id_equipe)
        {
            String methode = "Equipes_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", methode);
                using (BM_databaseEntities mcd = new BM_databaseEntities())
                {
                    // FirstOrDefault returns null for an unknown team; the "logo" default below is
                    // used only when an exception is thrown.
                    var query = (from equipe in mcd.DYN_equipe
                                 where equipe.id_equipe == id_equipe
                                 select equipe.abrev_logo).FirstOrDefault();
                    return query;
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, methode);
                return "logo";
            }
        }

        public static int RechercherCountStatEquipeMoyenne(int idcomp, int coupe, int idt)
        {
            String methode = "Equipes_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", methode);
                var mcd = Connexion_Bdd.getCurrentEntityContext();
                // Counts the rows that match on championship, cup flag and team together, so it
                // can be used to test whether RechercherStatsEquipeMoyenne would find an existing
                // row.
                return (from count in mcd.DYN_stat_equipe_moyenne
                        where count.id_championnat == idcomp && count.coupe == coupe && count.id_equipe == idt
                        select count.id_equipe).Count();
            }
            catch (Exception exception)
            {
                Monitoring.Exception(exception, methode);
                return 0;
            }
        }

        public static void AjouterStatEquipeMoyenne(DYN_stat_equipe_moyenne stats, Boolean save_changes)
        {
            String methode = "Equipes_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", methode);
                var mcd = Connexion_Bdd.getCurrentEntityContext();
                // The object is only marked as added on the context; with save_changes false it is
                // inserted by whichever later SaveChanges runs on the same context. A failed save
                // is logged, and the added object is not detached here.
                mcd.DYN_stat_equipe_moyenne.AddObject(stats);
                if (save_changes)
                    mcd.SaveChanges();
                Monitoring.Info("Fin fonction", methode);
            }
            catch (Exception exception)
            {
                Monitoring.Exception(exception, methode);
            }
        }

        public static void UpdateStatEquipeMoyenne(DYN_stat_equipe_moyenne stats, Boolean save_changes)
        {
            String methode = "Equipes_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", methode);
                var mcd = Connexion_Bdd.getCurrentEntityContext();
                // ApplyCurrentValues copies the scalar values of stats onto the entity with the
                // same key that the context already tracks; if no such entity is tracked it
                // throws, and the error is only logged.
                mcd.DYN_stat_equipe_moyenne.ApplyCurrentValues(stats);
                if (save_changes)
                    mcd.SaveChanges();
                Monitoring.Info("Fin fonction", methode);
            }
            catch (Exception exception)
            {
                Monitoring.Exception(exception, methode);
            }
        }

        public static DYN_stat_equipe_moyenne RechercherStatsEquipeMoyenne(int idcomp, int coupe, int idt, Boolean ajouter)
        {
            String methode = "Equipes_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", methode);
                var mcd = Connexion_Bdd.getCurrentEntityContext();
                // The query reads the database, so a row added by an earlier call but not yet
                // saved is not found. Calling twice with ajouter true before SaveChanges therefore
                // adds two objects for the same triple.
                var res = (from count in mcd.DYN_stat_equipe_moyenne
                        where count.id_championnat == idcomp && count.coupe == coupe && count.id_equipe == idt
                        select count).FirstOrDefault();
                // A row found here is tracked by the context, so changes to it are saved by the
                // next SaveChanges without calling UpdateStatEquipeMoyenne.
                if (res != null)
                    return res;
                else
                {
                    if (ajouter)
                    {
                        // The new row starts with every counter, percentage and per-match value at
                        // zero, keyed by the three search arguments, ready for statistics to be
                        // accumulated onto it.
                        var stats = new DYN_stat_equipe_moyenne()
                        {
                            id_championnat = idcomp,
                            coupe = coupe,
                            id_equipe = idt,
                            attaque = 0,
                            defense = 0,
                            pourcent_3 = 0,
                            pourcent_2 = 0,
                            pourcent_1 = 0,
                            total_point = 0,
                            total_3 = 0,
                            reussi_3 = 0,
                            total_2 = 0,
                            reussi_2 = 0,
                            total_1 = 0,
                            reussi_1 = 0,
                            faute_total = 0,
                            faute_match = 0,
                            fautep_total = 0,
                            rebond_off_total = 0,
                            rebond_off_match = 0,
                            rebond_def_total = 0,
                            rebond_def_match = 0,
                            contre_total = 0,
                            contre_match = 0,
                            interception_total = 0,
                            interception_match = 0,
                            passe_total = 0,
                            passe_match = 0,
                            eval_total = 0,
                            eval_match = 0,
                            total_match = 0,
                        };
                        // Added without saving: the row is written only when SaveChanges runs on
                        // this context later.
                        mcd.DYN_stat_equipe_moyenne.AddObject(stats);

                        return stats;
                    }
                }

            }
            catch (Exception exception)
            {
                Monitoring.Exception(exception, methode);
                return new DYN_stat_equipe_moyenne();
            }
            // Reached when no row exists and ajouter is false. The returned entity is not attached
            // to any context and its championship, cup and team fields are left at their defaults,
            // so it cannot be told apart from the one returned after an error.
            return new DYN_stat_equipe_moyenne();
        }

        /// <summary>
        /// Unlike the other members this is an instance method, so callers need an Equipes_DAO
        /// object to reach it.
        /// </summary>
        public void MiseAJourBudgetEquipeSoustraction(int idt, Int64 enlever, Boolean save_changes)
        {
            String methode = "Equipes_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", methode);
                var mcd = Connexion_Bdd.getCurrentEntityContext();
                // First throws when no team has id idt; the error is logged and no budget changes.
                DYN_equipe equipe = mcd.DYN_equipe.First(i => i.id_equipe == idt);
                // Despite the name, the signed amount is added as given, as Equipes_SVC does in
                // memory (a gain is positive, a cost negative), with no lower bound: a budget of
                // 1000 with -1500 is stored as -500.
                equipe.budget += enlever;
                if (save_changes)
                    mcd.SaveChanges();
                Monitoring.Info("Fin fonction", methode);
            }
            catch (Exception exception)
            {
                Monitoring.Exception(exception, methode);
            }
        }

        public static List<int> RechercherEquipeIdParChampionnat(int id_championnat)
        {
            List<int> listeEquipesId = new List<int>();
            String methode = "Equipes_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", methode);
                using (BM_databaseEntities mcd = new BM_databaseEntities())
                {
                    // The query is deferred; the foreach below has to stay inside the using block
                    // so the rows are read before the context is disposed.
                    var retour = from equipe in mcd.DYN_equipe
                                 where equipe.championnat_id == id_championnat
                                 select equipe.id_equipe;
                    foreach (int val in retour)
                    {
                        listeEquipesId.Add(val);
                    }
                }
                Monitoring.Info("Fin fonction", methode);
            }
            catch (Exception exception)
            {
                // An error during enumeration returns the ids collected so far.
                Monitoring.Exception(exception, methode);
            }
            return listeEquipesId;
        }

        public static int[] RechercherNbJoueursParPoste(int id_equipe)
        {
            // Six slots so that indexes 1 to 5 map to meneur, arriere, ailier, interieur and
            // pivot; index 0 is never incremented.
            int[] listeNombreParPosteParEquipe = new int[6];
            String methode = "Equipes_DAO > " + MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", methode);
                var mcd = WELVIVO.Connexion_Bdd.getCurrentEntityContext();
                var retour = from joueur in mcd.DYN_joueur
                             where joueur.team_id == id_equipe
                             select new
                             {
                                 idj = joueur.joueur_id,
                                 meneur = joueur.aptitude_meneur,
                                 arriere = joueur.aptitude_arriere,
                                 ailier = joueur.aptitude_ailier,
                                 interieur = joueur.aptitude_interieur,
                                 pivot = joueur.aptitude_pivot,
                                 moyenne = joueur.moyenne
                             };
                foreach (var elem in retour)
                {
                    // Each player is counted at most once, in the first post of this order whose
                    // aptitude is exactly 100, and not at all if no aptitude is 100. For example,
                    // a player with arriere 100 and pivot 100 adds 1 to slot 2 only.
                    if (elem.meneur == 100)
                        listeNombreParPosteParEquipe[1]++;
                    else if (elem.arriere == 100)
                        listeNombreParPosteParEquipe[2]++;
                    else if (elem.ailier == 100)
                        listeNombreParPosteParEquipe[3]++;
                    else if (elem.interieur == 100)
                        listeNombreParPosteParEquipe[4]++;
                    else if (elem.pivot == 100)
                        listeNombreParPosteParEquipe[5]++;
                }
                Monitoring.Info("Fin fonction", methode);
            }
            catch (Exception exception)
            {
                // Counts made before the error stay in the returned array.
                Monitoring.Exception(exception, methode);
            }
            return listeNombreParPosteParEquipe;
        }

        public static void UpdateSatisfaction(Satisfaction satisfaction, Boolean save_changes)
        {
            try
            {
                var mcd = WELVIVO.Connexion_Bdd.getCurrentEntityContext();
                // An Id of 0 marks a satisfaction that has no row yet, so a new DYN_satisfaction
                // is created from the team id and both satisfaction values.
                if (satisfaction.Id == 0)
                {
                    var nouv_satisf = new DYN_satisfaction()
                    {
                        id_equipe = satisfaction.Id_equipe,
                        satisfaction_dirigeants = satisfaction.Satisfaction_dirigeants,
                        satisfaction_supporters = satisfaction.Satisfaction_supporters,
                    };
                    mcd.DYN_satisfaction.AddObject(nouv_satisf);
                    if(save_changes)
                    {
                        try
                        {
                            mcd.SaveChanges();
                        }
                        catch
                        {
                            // Detaching the failed object keeps it from staying in the context as
                            // a pending insert that a later SaveChanges would retry; the rethrow
                            // sends the error to the outer catch, which logs it.
                            mcd.Detach(nouv_satisf);
                            throw;
                        }
                    }
                }
                else
                {
                    // The existing row is looked up by team id, not by satisfaction.Id, and only
                    // the first match is updated.
                    var satisf_modif = (from satisf in mcd.DYN_satisfaction
                                        where satisf.id_equipe == satisfaction.Id_equipe
                                        select satisf).FirstOrDefault();

                    // When the team has no satisfaction row, nothing is written and nothing is
                    // logged.
                    if (satisf_modif != null)
                    {
                        satisf_modif.satisfaction_supporters = satisfaction.Satisfaction_supporters;
                        satisf_modif.satisfaction_dirigeants = satisfaction.Satisfaction_dirigeants;
                        if (save_changes)
                            mcd.SaveChanges();
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomClasse + " > UpdateSatisfaction");
            }
        }

        public static List<int> RechercherToutesLesEquipesId()
        {
            List<int> listeEquipesId = new List<int>();
            try
            {
                using (BM_databaseEntities mcd = new BM_databaseEntities())
                {
                    // Reads the id of every team with no filter; as above, the enumeration stays
                    // inside the using block so it completes before the context is disposed, and
                    // an error returns the ids read so far.
                    var retour = from equ in mcd.DYN_equipe
                                 select equ.id_equipe;
                    foreach (int val in retour)
                    {
                        listeEquipesId.Add(val);
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomClasse + " > " + MethodBase.GetCurrentMethod().ToString());
            }
            return listeEquipesId;
        }
    }
}
