/*
 * Builds and stores a coach's post-match interview. creerInterviewCoach selects the questions for
 * an interview type, and traitementQuestionReponses builds each one by pairing a localized
 * question with a random answer. The placeholder ids in the texts are resolved through
 * recupererIdentifiantVariableInterview, which
 * InterviewUtils_DOMAINE.recupererIdentifiantVariableTexte calls back with the coach id and match
 * id. If any step fails, the result is null or false and nothing is persisted.
 */
using System;
using Transverse.Helper;
using MemoireLangue;
using CONSTANTES;
using WELVIVO;

namespace BPM2014.DOMAINES.Interviews
{
    class InterviewApresMatchCoach_DOMAINE
    {

        /// <summary>
        /// This is the resource key of the title text; it is also stored as-is in the interview
        /// record.
        /// </summary>
        private static string id_titre_interview = "INTERVIEW_COACH_TITRE";

        #region recupererIdentifiantVariableInterview

        /// <summary>
        /// Resolves a placeholder, given as letter plus number, to an id. parametres must hold the
        /// coach id at index 0 and the match id at index 1. Any combination it does not handle
        /// returns null, and so does any exception, for example a too-short array.
        /// </summary>
        static int?    recupererIdentifiantVariableInterview(string lettre, int numero, int[] parametres){
            try{
                int? id = null;
                int id_coach = parametres[0];
                int id_match = parametres[1];

                // "t" gives team ids: 1 is the coach's own team, 2 is the other team of the match.
                if (lettre == "t")
                {
                    if (numero == 1)//equipe
                    {
                       id = BPM2014.SVC.Coachs.Coachs_SVC.RechercherEquipeIdCoach(id_coach);
                    }
                    else if (numero == 2)//adversaire
                    {
                        int id_equipe = BPM2014.SVC.Coachs.Coachs_SVC.RechercherEquipeIdCoach(id_coach);
                        BPM2014_METIER.Calendrier.CalendrierMatch cm = BPM2014.SVC.Calendrier_SVC.RechercherMatchFromId(id_match);
                        int id_equipeAway = cm.equipeAway;
                        int id_equipeHome = cm.equipeHome;

                        // The opponent is whichever side of the calendar match is not the coach's
                        // team. If the coach's team is neither side, this still returns the away
                        // team.
                        if (id_equipeAway == id_equipe)
                        {
                            id = id_equipeHome;
                        }
                        else
                        {
                            id = id_equipeAway;
                        }
                    }

                }

                else if (lettre == "k")
                {
                    if (numero == 1)//coach
                    {
                        id = id_coach;

                    }
                    else if (numero == 2)//coach adverse
                    {
                        int id_equipe = BPM2014.SVC.Coachs.Coachs_SVC.RechercherEquipeIdCoach(id_coach);
                        BPM2014_METIER.Calendrier.CalendrierMatch cm = BPM2014.SVC.Calendrier_SVC.RechercherMatchFromId(id_match);
                        int id_equipeAway = cm.equipeAway;
                        int id_equipeHome = cm.equipeHome;
                        // The same opponent rule as above, then the coach of that team is looked
                        // up.
                        int id_equipe_adv = id_equipe == id_equipeAway ? id_equipeHome : id_equipeAway;
                        int id_coach_adv = BPM2014.SVC.Coachs.Coachs_SVC.RechercherCoachIdEquipe(id_equipe_adv);
                        id = id_coach_adv;                      

                    }

                }

                else if (lettre == "c")
                {
                    // Only number 1 is handled here, giving the coach's championship id.
                    if (numero == 1)//id_championnat
                    {
                        int id_championnat = BPM2014.SVC.Coachs.Coachs_SVC.RechercherChampionnatCoach(id_coach);
                        id = id_championnat;

                    }
                }

                return id;
                
            }
            catch (Exception)
            {
                
                return null;
            }
        }

        #endregion

        #region traitementQuestionReponses

        /// <summary>
        /// Builds one question/answer entry. It returns null if the question text is missing, the
        /// answer count is -1, or anything throws. A missing typeInterview key or an out-of-range
        /// question index ends up in that last case.
        /// </summary>
        private static DYN_interview_question_reponse traitementQuestionReponses(string typeInterview, int indiceQuestion, string sexeCoach, int id_coach, int id_match)
        {
            string methodName = System.Reflection.MethodBase.GetCurrentMethod().ToString();

            try
            {
                Monitoring.Info("Debut fonction", methodName);

                // For type "X", question 2 and a female coach, this gives "INTERVIEW_X_QUESTION2"
                // and "INTERVIEW_X_QUESTION2F". The version without the suffix is the base for the
                // answer keys.
                string id_question_key_memoire = string.Format("INTERVIEW_{0}_QUESTION{1}", typeInterview, indiceQuestion);
                string id_question_key = string.Format("{0}{1}", id_question_key_memoire, sexeCoach);

                DYN_interview_question_reponse dyn_DYN_interview_question_reponse = new DYN_interview_question_reponse();
                dyn_DYN_interview_question_reponse.id_question = id_question_key;

                String libelleMemoire = MemoireLangue.Langue.GetStringFromResources(id_question_key);
                if (libelleMemoire == null)
                {
                    InterviewUtils_DOMAINE.erreurVariable(id_question_key, methodName);
                    return null;
                }

                // The answer count is looked up per interview type and per question index; -1
                // marks an unknown count.
                Int32 nbReponses = Interviews_CONSTANTES.NB_REPONSE_QUESTION_TYPE_INTERVIEW[typeInterview][indiceQuestion];
                if (nbReponses == -1)
                {
                    Monitoring.Error(string.Format("Le nombre de réponse n'a pas été trouvé pour l'interview de type {0} et pour la question numéro {1}", typeInterview, indiceQuestion), methodName);
                    return null;
                }

                // Item1 is the chosen answer text and Item2 its identifier; only the identifier is
                // stored.
                Tuple<string, string> tuple = InterviewUtils_DOMAINE.recupererRandomLibelleIdentifiant(id_question_key_memoire + "_REPONSE", nbReponses, sexeCoach);

                dyn_DYN_interview_question_reponse.id_reponse = tuple.Item2;
                // Question and answer are joined so that placeholders in either are resolved in a
                // single pass.
                string texteQuestionReponse = string.Format("{0}.{1}", libelleMemoire, tuple.Item1);

                int[] parametres = { id_coach, id_match };
                Nullable<int>[] idsTextesQuestions = InterviewUtils_DOMAINE.recupererIdentifiantVariableTexte(texteQuestionReponse, parametres, recupererIdentifiantVariableInterview);

                // The first four resolved ids are stored in info1 to info4.
                dyn_DYN_interview_question_reponse.info1 = idsTextesQuestions[0];
                dyn_DYN_interview_question_reponse.info2 = idsTextesQuestions[1];
                dyn_DYN_interview_question_reponse.info3 = idsTextesQuestions[2];
                dyn_DYN_interview_question_reponse.info4 = idsTextesQuestions[3];

                Monitoring.Info("Fin fonction", methodName);
                return dyn_DYN_interview_question_reponse;
               
            }
            catch (Exception Ex)
            {
                Monitoring.Exception(Ex, methodName);
                return null;
            }
        }

        #endregion

        #region creerInterviewCoach

        /// <summary>
        /// Returns true only when every question was built and persisterInterview succeeded. Any
        /// failing question aborts before anything is saved.
        /// </summary>
        public static bool creerInterviewCoach(String type_interview, DateTime date, int id_coach, int id_match)
        {
            String methodName = System.Reflection.MethodBase.GetCurrentMethod().ToString();

            try
            {
                Monitoring.Info("Debut fonction", methodName);

                // Only sex value 1 gives "F"; null and every other value keep "M". The letter is
                // appended to the resource keys.
                String sexeCoach = "M";
                int? sexe = BPM2014.SVC.Coachs.Coachs_SVC.RechercherSexeCoach(id_coach);

                if (sexe != null)
                {
                    if (sexe == 1)
                    {
                        sexeCoach = "F";
                    }
                }



                // NB_QUESTION_INTERVIEW gives how many questions the interview needs;
                // NB_REPONSE_QUESTION_TYPE_INTERVIEW has one entry per available question.
                int nbQuestion = Interviews_CONSTANTES.NB_QUESTION_INTERVIEW[type_interview];
                if (nbQuestion == -1)
                {
                    return false;
                }

                int nbTypesReponse = Interviews_CONSTANTES.NB_REPONSE_QUESTION_TYPE_INTERVIEW[type_interview].Length;
                if (nbTypesReponse == -1)
                {
                    return false;
                }

                DYN_interview din = new DYN_interview();
                din.date = date;
                din.id_match = id_match;
                din.id_coach = id_coach;
                din.type_interview = type_interview;


                // When more questions are available than needed, for example 3 needed out of 5,
                // the indices come from getTabIntRandomInterview, and each one is used as a
                // question number.
                if (nbQuestion < nbTypesReponse)
                {
                    int[] indices = InterviewUtils_DOMAINE.getTabIntRandomInterview(nbTypesReponse, nbQuestion);
                    for (int i = 0; i < indices.Length; i++)
                    {                        
                        DYN_interview_question_reponse dyn_DYN_interview_question_reponse
                                = traitementQuestionReponses(type_interview, indices[i], sexeCoach, id_coach, id_match);

                        if (dyn_DYN_interview_question_reponse == null)
                        {
                            return false;
                        }

                        else
                        {
                            din.DYN_interview_question_reponse.Add(dyn_DYN_interview_question_reponse);
                        }
                        
                    }
                    
               }
                else if (nbQuestion == nbTypesReponse)
                {
                    // When exactly as many questions are available as needed, every question is
                    // used in order.
                    for (int i = 0; i < nbTypesReponse; i++)
                    {
                        DYN_interview_question_reponse dyn_DYN_interview_question_reponse
                                = traitementQuestionReponses(type_interview, i, sexeCoach, id_coach, id_match);

                        if (dyn_DYN_interview_question_reponse == null)
                        {
                            return false;
                        }

                        else
                        {
                            din.DYN_interview_question_reponse.Add(dyn_DYN_interview_question_reponse);
                        }
                       
                    }
                }
                else
                {
                    // Fewer available questions than required is treated as a configuration error.
                    Monitoring.Error(String.Format("Il n'y a pas assez de question pour remplir l'interview de type {0}.", type_interview), methodName);
                    return false;
                }


                string texte = Langue.GetStringFromResources(id_titre_interview);
                if (texte == null)
                {
                    InterviewUtils_DOMAINE.erreurVariable(id_titre_interview, methodName);
                    return false;
                }

                int[] parametres = { id_coach, id_match };
                // The title text goes through the same placeholder resolution as the questions,
                // with the same coach and match parameters.
                Nullable<int>[] idsTitreInterview = InterviewUtils_DOMAINE.recupererIdentifiantVariableTexte(texte, parametres, recupererIdentifiantVariableInterview);
 
                din.id_titre_interview = id_titre_interview;
                din.info1 = idsTitreInterview[0];
                din.info2 = idsTitreInterview[1];
                din.info3 = idsTitreInterview[2];
                din.info4 = idsTitreInterview[3];
                

                if (BPM2014.SVC.Interview_SVC.persisterInterview(din))
                {
                    Monitoring.Info("Fin fonction", methodName);
                    return true;
                }
                else
                {
                    Monitoring.Info("Fin fonction", methodName);
                    return false;
                }

            }
            catch (Exception Ex)
            {
                Monitoring.Exception(Ex, methodName);
                return false;
            }
        }

        #endregion
    }
}
