/*
 * Creates and saves one post-match interview for a player. creerInterviewJoueur picks the player's
 * sex suffix and chooses which questions to ask. traitementQuestionReponses then builds each
 * question row with a randomly drawn answer key. The # placeholders in the question, answer and
 * title texts are resolved to database ids by handing recupererIdentifiantVariableInterview to
 * InterviewUtils_DOMAINE.recupererIdentifiantVariableTexte, and only keys and ids are stored,
 * never the filled text. A single failed question stops the interview before anything is
 * persisted, and errors are logged and turned into null or false.
 */
using System;
using System.Reflection;

using BPM2014;
using BPM2014.SVC;
using WELVIVO;
using BPM2014_METIER.Calendrier;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Coachs;

using Transverse.Helper;
using MemoireLangue;
using CONST = CONSTANTES;
using MEMOIRE_JOUEURS = Memoire.Joueurs;
using MEMOIRE_PARTIE = Memoire.Partie;

namespace BPM2014.DOMAINES.Interviews
{
    class InterviewApresMatchJoueur_DOMAINE
    {
        /// <summary>
        /// Resource key of the title. It is stored as is in id_titre_interview, and its text is
        /// read only to find which ids its placeholders need.
        /// </summary>
        static string id_titre_interview = "INTERVIEW_JOUEUR_TITRE";



        /// <summary>
        /// Permet de récupérer l'identifiant en base de la donnée mentionnée dans la variable "[lettre][numero]".
        /// lettre : t équipe
        ///          j joueur
        ///          k coach
        ///          c championnat
        /// parametres : [0] identifiant du joueur, [1] identifiant du match.
        /// </summary>
        /// <param name="lettre"></param>
        /// <param name="numero"></param>
        /// <returns></returns>
        private static int? recupererIdentifiantVariableInterview(string lettre, int numero, int[] parametres)
        {
            try
            {
                // Letter and number come from a placeholder such as #t2. Combinations not handled
                // below, such as j2 or c2, leave the result null.
                int? resultat = null;
                // parametres must hold the player id and then the match id. A shorter array
                // throws, and the catch returns null.
                int identifiantJoueur = parametres[0];
                int identifiantMatch = parametres[1];

                if (lettre == "t")
                {
                    if (numero == 1)
                    {
                        resultat = Joueurs_SVC.RechercherEquipeIdJoueur(identifiantJoueur,false);
                    }
                    else if (numero == 2)
                    {
                        // t2 is the opposing team: if the player's team is the away side, the home
                        // team is returned, otherwise the away team. A team matching neither side
                        // also yields the away team. Example: home 4, away 9, player's team 9
                        // gives 4.
                        int equipeJoueur = Joueurs_SVC.RechercherEquipeIdJoueur(identifiantJoueur,false);
                        CalendrierMatch match = Calendrier_SVC.RechercherMatchFromId(identifiantMatch);
                        int equipeAway = match.equipeAway;
                        int equipeHome = match.equipeHome;
                        if (equipeAway == equipeJoueur)
                        {
                            resultat = equipeHome;
                        }
                        else
                        {
                            resultat = equipeAway;
                        }
                    }
                }
                else if (lettre == "j")
                {
                    if (numero == 1)
                    {
                        resultat = identifiantJoueur;
                    }
                }
                else if (lettre == "k")
                {
                    if (numero == 1)
                    {
                        // k1 is the coach linked to the player's own side.
                        int idcoach = Coachs_SVC.RechercherIdCoachJoueur(identifiantJoueur);
                        resultat = idcoach; 
                    }
                    else if (numero == 2)
                    {
                        // k2 repeats the opponent choice made for t2 and then returns that team's
                        // coach. Example: home 4, away 9, player's team 4 gives the coach of team
                        // 9.
                        int equipeJoueur = Joueurs_SVC.RechercherEquipeIdJoueur(identifiantJoueur,false);
                        int equipeId;
                        CalendrierMatch match = Calendrier_SVC.RechercherMatchFromId(identifiantMatch);
                        int equipeAway = match.equipeAway;
                        int equipeHome = match.equipeHome;
                        if (equipeAway == equipeJoueur)
                        {
                            equipeId = equipeHome;
                        }
                        else
                        {
                            equipeId = equipeAway;
                        }
                        int idcoach = Coachs_SVC.RechercherCoachIdEquipe(equipeId);
                        resultat = idcoach;
                    }
                }
                else if (lettre == "c")
                {
                    if (numero == 1)
                    {
                        // c1 is the championship of the player.
                        int idChampionnat = Joueurs_SVC.RechercherChampionnatJoueur(identifiantJoueur, false);
                        resultat = idChampionnat;
                    }
                }
                return resultat;
            }
            catch (Exception exc)
            {
                // The placeholder then gets no id, and the caller sees null in that slot.
                Monitoring.Exception(exc, "InterviewApresMatchJoueur_DOMAINE > " + MethodInfo.GetCurrentMethod());
                return null;
            }
        }

        /// <summary>
        /// Permet de récupérer le libellé lors d'une question afin de populer la table DYN_interview_question_reponse.
        /// </summary>
        /// <param name="typeInterview"></param>
        /// <param name="indiceQuestion"></param>
        /// <returns></returns>
        private static DYN_interview_question_reponse traitementQuestionReponses(string typeInterview, int indiceQuestion
                                                                    ,string sexeJoueur, int id_joueur, int id_match)
        {
            try
            {
                string nomContexte = MethodInfo.GetCurrentMethod().ToString();
                Monitoring.Info("Debut fonction", nomContexte);
                // Keys are built from type, question index and sex. Type JOUEUR_VICTOIRE, index 2
                // and sex F give the question key INTERVIEW_JOUEUR_VICTOIRE_QUESTION2F. The answer
                // keys become INTERVIEW_JOUEUR_VICTOIRE_QUESTION2_REPONSE0F, _REPONSE1F and so on,
                // because the random index goes before the sex suffix.
                string prefixeVariableQuestion =
                    string.Format("INTERVIEW_{0}_QUESTION{1}", typeInterview, indiceQuestion);
                string libelleQuestion = prefixeVariableQuestion + sexeJoueur;
                DYN_interview_question_reponse diqr = new DYN_interview_question_reponse();
                // The row stores the key, not the text.
                diqr.id_question = libelleQuestion;

                string texte = MemoireLangue.Langue.GetStringFromResources(prefixeVariableQuestion + sexeJoueur);
                // A missing question text logs the key and returns null, which makes
                // creerInterviewJoueur abandon the whole interview.
                if (texte == null)
                {
                    InterviewUtils_DOMAINE.erreurVariable(prefixeVariableQuestion + sexeJoueur, nomContexte);
                    return null;
                }

                // For each type, the table holds one answer count per question index, with -1
                // marking an unknown count. An index beyond the array throws and ends in the catch
                // with null.
                int indiceReponse = CONST.Interviews_CONSTANTES.NB_REPONSE_QUESTION_TYPE_INTERVIEW[typeInterview][indiceQuestion];
                if (indiceReponse == -1)
                {
                    Monitoring.Error(string.Format("Le nombre de réponse n'a pas été trouvé pour l'interview de type {0} et pour la question numéro {1}"
                                                    , typeInterview, indiceQuestion), nomContexte);
                    return null;
                }

                // Item1 is the answer text and Item2 its key. When no answer text is found this
                // call returns null, and reading Item2 then ends in the catch with a null result.
                Tuple<string, string> resultat = InterviewUtils_DOMAINE.recupererRandomLibelleIdentifiant(prefixeVariableQuestion + "_REPONSE", indiceReponse,sexeJoueur);
                diqr.id_reponse = resultat.Item2;
                // Question and answer texts are joined so that the placeholders of both are read
                // in one pass. Their ids fill info1 to info4 in order of appearance, question
                // first.
                string texteReponse = String.Format("{0}.{1}",texte,resultat.Item1);
                // Same layout that recupererIdentifiantVariableInterview reads: player id, then
                // match id.
                int[] parametres = new int[] {id_joueur,id_match};
                int?[] tabIdentifiants = InterviewUtils_DOMAINE.recupererIdentifiantVariableTexte(texteReponse,parametres, recupererIdentifiantVariableInterview);
                diqr.info1 = tabIdentifiants[0];
                diqr.info2 = tabIdentifiants[1];
                diqr.info3 = tabIdentifiants[2];
                diqr.info4 = tabIdentifiants[3];

                Monitoring.Info("Fin fonction", nomContexte);
                return diqr;
            }
            catch (Exception exc)
            {
                Monitoring.Exception(exc, MethodInfo.GetCurrentMethod().ToString());
                return null;
            }
        }

        /// <summary>
        /// Returns true only when every question was built and Interview_SVC.persisterInterview
        /// reported success. type_interview must be a key of both NB_QUESTION_INTERVIEW and
        /// NB_REPONSE_QUESTION_TYPE_INTERVIEW, otherwise the lookup throws and false is returned.
        /// </summary>
        public static bool creerInterviewJoueur(string type_interview, DateTime date, int id_joueur, int id_match)
        {
            try
            {
                string nomContexte = MethodInfo.GetCurrentMethod().ToString();
                Monitoring.Info("Debut fonction", nomContexte);

                //Détermination du sexe d'un joueur (M / F)
                string sexeJoueur = "M";
                // A stored sex of 1 selects the F suffix; null or any other value keeps M.
                int? lSexeJoueur = Joueurs_SVC.RechercherSexeJoueur(id_joueur,false);
                if (lSexeJoueur != null)
                {
                    int sexe = lSexeJoueur ?? 0;
                    if (sexe == 1 && lSexeJoueur != null)
                    {
                        sexeJoueur = "F";
                    }
                }

                // nbQuestion is how many questions the interview must hold. nbTypeInterview is how
                // many distinct questions exist for the type, one per answer-count entry.
                int nbQuestion = CONST.Interviews_CONSTANTES.NB_QUESTION_INTERVIEW[type_interview];
                int nbTypeInterview = CONST.Interviews_CONSTANTES.NB_REPONSE_QUESTION_TYPE_INTERVIEW[type_interview].Length;
                DYN_interview interview = new DYN_interview();
                interview.date = date;
                interview.id_match = id_match;
                interview.id_joueur = id_joueur;
                interview.type_interview = type_interview;
                // With fewer questions wanted than available, distinct indices are drawn at
                // random. For 5 available and 3 wanted the result may be {4, 0, 2}, asked in that
                // order.
                if (nbQuestion < nbTypeInterview)
                {
                    int[] tabIndices = InterviewUtils_DOMAINE.getTabIntRandomInterview(nbTypeInterview, nbQuestion);
                    for (int i = 0; i < tabIndices.Length; i++)
                    {
                        DYN_interview_question_reponse resQuestiopnReponse = traitementQuestionReponses(type_interview, tabIndices[i],sexeJoueur,  id_joueur, id_match);
                        // The first question that fails returns false at once, so a partly filled
                        // interview is never persisted.
                        if (resQuestiopnReponse != null)
                        {
                            interview.DYN_interview_question_reponse.Add(resQuestiopnReponse);
                        }
                        else { return false; }
                    }
                }
                else if(nbQuestion == nbTypeInterview)
                {
                    // With exactly as many wanted as available, every question is asked in index
                    // order from 0 to n-1.
                    for (int i = 0; i < nbTypeInterview; i++)
                    {
                        DYN_interview_question_reponse resQuestiopnReponse = traitementQuestionReponses(type_interview, i, sexeJoueur, id_joueur, id_match);
                        if (resQuestiopnReponse != null)
                        {
                            interview.DYN_interview_question_reponse.Add(resQuestiopnReponse);
                        }
                        else { return false; }

                    }
                }
                else
                {
                    // More questions wanted than exist cannot be satisfied, so the interview is
                    // refused.
                    Monitoring.Error(string.Format("Il n'y a pas assez de question pour remplir l'interview de type {0}.", type_interview)
                        , nomContexte);
                    return false;
                }


                // The title text is needed to locate its placeholders, so a missing text fails the
                // whole interview.
                string texte = MemoireLangue.Langue.GetStringFromResources(id_titre_interview);
                if (texte == null)
                {
                    InterviewUtils_DOMAINE.erreurVariable(id_titre_interview, nomContexte);
                    return false;
                }

                int[] parametres = new int[] {id_joueur,id_match};
                int?[] tabIdentifiants = InterviewUtils_DOMAINE.recupererIdentifiantVariableTexte(texte, parametres, recupererIdentifiantVariableInterview);
                    // Only the title key and its resolved ids are kept, not the filled title.
                    interview.id_titre_interview = id_titre_interview;
                    interview.info1 = tabIdentifiants[0];
                    interview.info2 = tabIdentifiants[1];
                    interview.info3 = tabIdentifiants[2];
                    interview.info4 = tabIdentifiants[3];

                // The result is that of the persistence call, and Fin fonction is logged either
                // way.
                if (Interview_SVC.persisterInterview(interview))
                {
                    Monitoring.Info("Fin fonction", nomContexte);
                    return true;
                }
                else
                {
                    Monitoring.Info("Fin fonction", nomContexte);
                    return false;
                }
                
            }
            catch (Exception exc)
            {
                Monitoring.Exception(exc, MethodInfo.GetCurrentMethod().ToString());
                return false;
            }
        }


    }

}
