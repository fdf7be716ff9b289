/*
 * Reads and writes a team's arena records through Entity Framework. One method inserts a per-match
 * attendance and revenue row, one reads that row back by match, and three overwrite one text
 * column of the team's DYN_salle row. The insert and the read open and dispose their own context.
 * The three updates work on the shared context from Connexion_Bdd and may leave their change for a
 * later SaveChanges. Errors raised while reaching the database are logged through Monitoring and
 * not rethrown.
 */
using System;
using System.Linq;

namespace BPM2014_DAO.Equipes
{
    public class Salle_DAO
    {
        /// <summary>
        /// Prefix of the label passed to Monitoring, giving "Salle_DAO &gt; " followed by the
        /// method signature.
        /// </summary>
        const string nomClasse = "Salle_DAO";

        /// <summary>
        /// Stores one DYN_salle_affluence row, copying each argument to its matching field. It does
        /// no validation and no lookup, so two calls for one match store two rows. Each of the four
        /// stands (sud, est, nord, ouest) takes five attendance values. Nothing checks that the
        /// detailed revenues add up to the int total_recettes.
        /// </summary>
        public static void addAffluencesDetailleesSalle(int _id_match, int id_equipe, DateTime date, int total_affluence, int total_place_salle, int total_recettes, int affluence_sud_1, int affluence_sud_2, int affluence_sud_3, int affluence_sud_4, int affluence_sud_5, int affluence_est_1,
            int affluence_est_2, int affluence_est_3, int affluence_est_4, int affluence_est_5, int affluence_nord_1, int affluence_nord_2, int affluence_nord_3, int affluence_nord_4, int affluence_nord_5, int affluence_ouest_1, int affluence_ouest_2, int affluence_ouest_3, int affluence_ouest_4, int affluence_ouest_5,
            double boutique_recettes, double buvette_recettes, double animations_recettes, double entretien_recettes, double boutique_ballons_recettes, double boutique_maillots_recettes, double boutique_casquettes_recettes, double boutique_sodas_recettes, double boutique_frites_recettes, double boutique_sandwichs_recettes, double boutique_bieres_recettes,
            double boutique_echarpes_recettes, double places_recettes, double entretien_buvette_recettes, double entretien_boutiques_recettes, double entretien_tribunes_recettes, double in_recettes, double out_recettes, double animations_cheerleaders_recettes, double animations_mascotte_recettes, double animations_speaker_recettes)
        {
            try
            {
                // This context is separate from the shared one, so the row is saved at once and
                // unsaved changes pending on the shared context are neither seen nor written.
                using (var db = new WELVIVO.BM_databaseEntities())
                {
                    // places_recettes goes to Places_recettes and total_place_salle to
                    // total_places_salle.
                    WELVIVO.DYN_salle_affluence _salle = new WELVIVO.DYN_salle_affluence()
                    {
                        id_match = _id_match,
                        id_equipe = id_equipe,
                        date = date,
                        total_affluence = total_affluence,
                        total_places_salle = total_place_salle,
                        total_recettes = total_recettes,
                        affluence_sud_1 = affluence_sud_1,
                        affluence_sud_2 = affluence_sud_2,
                        affluence_sud_3 = affluence_sud_3,
                        affluence_sud_4 = affluence_sud_4,
                        affluence_sud_5 = affluence_sud_5,
                        affluence_est_1 = affluence_est_1,
                        affluence_est_2 = affluence_est_2,
                        affluence_est_3 = affluence_est_3,
                        affluence_est_4 = affluence_est_4,
                        affluence_est_5 = affluence_est_5,
                        affluence_nord_1 = affluence_nord_1,
                        affluence_nord_2 = affluence_nord_2,
                        affluence_nord_3 = affluence_nord_3,
                        affluence_nord_4 = affluence_nord_4,
                        affluence_nord_5 = affluence_nord_5,
                        affluence_ouest_1 = affluence_ouest_1,
                        affluence_ouest_2 = affluence_ouest_2,
                        affluence_ouest_3 = affluence_ouest_3,
                        affluence_ouest_4 = affluence_ouest_4,
                        affluence_ouest_5 = affluence_ouest_5,
                        boutique_recettes = boutique_recettes,
                        buvette_recettes = buvette_recettes,
                        animations_recettes = animations_recettes,
                        entretien_recettes = entretien_recettes,
                        boutique_ballons_recettes = boutique_ballons_recettes,
                        boutique_maillots_recettes = boutique_maillots_recettes,
                        boutique_casquettes_recettes = boutique_casquettes_recettes,
                        boutique_sodas_recettes = boutique_sodas_recettes,
                        boutique_frites_recettes = boutique_frites_recettes,
                        boutique_sandwichs_recettes = boutique_sandwichs_recettes,
                        boutique_bieres_recettes = boutique_bieres_recettes,
                        boutique_echarpes_recettes = boutique_echarpes_recettes,
                        Places_recettes = places_recettes,
                        entretien_buvette_recettes = entretien_buvette_recettes,
                        entretien_boutiques_recettes = entretien_boutiques_recettes,
                        entretien_tribunes_recettes = entretien_tribunes_recettes,
                        in_recettes = in_recettes,
                        out_recettes = out_recettes,
                        animations_cheerleaders_recettes = animations_cheerleaders_recettes,
                        animations_mascotte_recettes = animations_mascotte_recettes,
                        animations_speaker_recettes = animations_speaker_recettes
                    };
                    db.DYN_salle_affluence.AddObject(_salle);
                    db.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // On failure no row is stored and the caller gets no signal beyond this log entry.
                Transverse.Helper.Monitoring.Exception("Probleme pour ajouter les affluences détaillées d'une salle,", ex);
            }
        }

        /// <summary>
        /// Returns the first row whose id_match equals idMatch; with several rows for one match,
        /// whichever the database yields first wins.
        /// </summary>
        public static WELVIVO.DYN_salle_affluence getAffluenceDetailleeMatch(int idMatch)
        {
            string nomMethode = nomClasse + " > " + System.Reflection.MethodBase.GetCurrentMethod().ToString();
            // Kept only when the query throws, so a failure returns a blank entity while a match
            // with no row returns null from FirstOrDefault.
            var lReturn = new WELVIVO.DYN_salle_affluence();
            try
            {
                using (var bdd = new WELVIVO.BM_databaseEntities())
                {
                    var q = bdd.DYN_salle_affluence.Where(sa => sa.id_match == idMatch).FirstOrDefault();
                    lReturn = q;
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, nomMethode);
            }
            return lReturn;
        }

        /// <summary>
        /// Overwrites the recettes string of the team's DYN_salle row as given. With save_changes
        /// false the edit stays pending on the shared context until a later SaveChanges, so callers
        /// can batch several updates into one save.
        /// </summary>
        public static void UpdateRecettes(int idt, string recettes, bool save_changes)
        {
            string nomMethode = nomClasse + " > " + System.Reflection.MethodBase.GetCurrentMethod().ToString();
            try
            {
                // Shared context, not disposed here, so the tracked entity and any unsaved edit
                // outlive this call.
                var bdd = WELVIVO.Connexion_Bdd.getCurrentEntityContext();
                // First throws when the team has no DYN_salle row; the catch logs it and nothing
                // changes.
                var salleJoueur = bdd.DYN_salle.First(i => i.id_equipe == idt);
                salleJoueur.recettes = recettes;
                if (save_changes)
                    bdd.SaveChanges();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, nomMethode);
            }
        }

        /// <summary>
        /// Same steps as UpdateRecettes, writing the propriete column instead.
        /// </summary>
        public static void UpdateProprietes(int idt, string propriete, bool save_change)
        {
            string nomMethode = nomClasse + " > " + System.Reflection.MethodBase.GetCurrentMethod().ToString();
            try
            {
                var bdd = WELVIVO.Connexion_Bdd.getCurrentEntityContext();
                var salleJoueur = bdd.DYN_salle.First(i => i.id_equipe == idt);
                salleJoueur.propriete = propriete;
                if (save_change)
                    bdd.SaveChanges();

            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, nomMethode);
            }
        }

        /// <summary>
        /// Same steps for the affluence column, a single string here rather than the per-stand
        /// integers of the match rows.
        /// </summary>
        public static void UpdateAffluence(int idt, string affluence, bool save_change)
        {
            string nomMethode = nomClasse + " > " + System.Reflection.MethodBase.GetCurrentMethod().ToString();
            try
            {
                var bdd = WELVIVO.Connexion_Bdd.getCurrentEntityContext();
                var salleJoueur = bdd.DYN_salle.First(i => i.id_equipe == idt);
                salleJoueur.affluence = affluence;
                if (save_change)
                    bdd.SaveChanges();

            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception(ex, nomMethode);
            }
        }
    }
}
