/*
 * Stores interviews through the shared context and reads back those of one championship over a
 * date range. Both methods catch every exception, log it and return a plain result instead, false
 * or an empty list, so callers never see the error.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using WELVIVO;
using Transverse.Helper;
using System.Reflection;

namespace WELVIVO
{
    public class Interview_DAO
    {
        /// <summary>
        /// Adds to the shared context and saves. Returns false on any failure, after logging.
        /// </summary>
        public static Boolean persisterInterview(DYN_interview interview)
        {
            String ligne = MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", ligne);
                BM_databaseEntities entityContext = WELVIVO.Connexion_Bdd.getCurrentEntityContext();

                entityContext.DYN_interview.AddObject(interview);

                try
                {
                    entityContext.SaveChanges();
                }
                catch
                {
                    // When saving fails, the interview and its question-answer rows are detached
                    // so they do not stay pending in the shared context and get saved, or fail,
                    // again with the caller's next SaveChanges. The rows are copied with ToList
                    // first, since detaching may change the collection being walked.
                    foreach (DYN_interview_question_reponse questionReponse in interview.DYN_interview_question_reponse.ToList())
                    {
                        entityContext.DYN_interview_question_reponse.Detach(questionReponse);
                    }
                    entityContext.DYN_interview.Detach(interview);
                    // Rethrowing hands the error to the outer catch, which logs it and returns
                    // false.
                    throw;
                }

                Monitoring.Info("Fin fonction", ligne);

            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, ligne);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Interviews given after the championship's matches between the two dates, both included.
        /// An interview belongs to the championship of its match. Empty on failure, after logging.
        /// </summary>
        public static List<DYN_interview> recupererInterviewChampionnatEntreDeuxDates(DateTime dateDeDepart, DateTime dateDeFin, int id_championnat)
        {
            String ligne = MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", ligne);
                BM_databaseEntities entityContext = WELVIVO.Connexion_Bdd.getCurrentEntityContext();

                // The bounds compare full date values, time included, and the championship is read
                // through the interview's calendar entry.
                List<DYN_interview> interviews = entityContext.DYN_interview.Where(i => i.date >= dateDeDepart && i.date <= dateDeFin
                                                                                     && i.DYN_calendrier.competition_id == id_championnat).ToList();

                Monitoring.Info("Fin fonction", ligne);
                return interviews;
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, ligne);
                return new List<DYN_interview>();
            }
        }
    }
}
