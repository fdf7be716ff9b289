/*
 * Turns a stored question/answer pair into display text. Both resource keys are resolved through
 * Langue and completed with the four info values, and the raw ids and info values are kept
 * alongside the labels.
 */
using MemoireLangue;
using System;

namespace BPM2014
{
    public class QuestionReponse
    {
        public int? id_question_reponse;
        public int? id_interview;

        public String id_question;
        public String libelle_question;

        public String id_reponse;
        public String libelle_reponse;

        public int? info1;
        public int? info2;
        public int? info3;
        public int? info4;

        public QuestionReponse(int? id_question_reponse, int? id_interview, String id_question
        , String id_reponse, int? info1, int? info2, int? info3, int? info4)
        {
            this.id_question_reponse = id_question_reponse;
            this.id_question = id_question;

            // Both keys are needed; if either is null, both labels stay null.
            if (id_question != null && id_reponse != null)
            {
                String quest = Langue.GetStringFromResources(id_question);
                String rep = Langue.GetStringFromResources(id_reponse);
                int?[] infos = { info1, info2, info3, info4 };
                try
                {
                    // Question and answer are joined with '@' so one remplirTexteInterview call
                    // fills both with the same info values, and the result is then split back at
                    // '@'.
                    String libelle_question_reponse = BPM2014.DOMAINES.Interviews.InterviewUtils_DOMAINE.remplirTexteInterview(quest + "@" + rep, infos);
                    
                    if (libelle_question_reponse != null)
                    {
                        String[] splitResult = libelle_question_reponse.Split('@');
                        libelle_question = splitResult[0];
                        // If the filled text has no '@', reading index 1 throws and the catch
                        // leaves libelle_reponse null while libelle_question is already set.
                        libelle_reponse = splitResult[1];
                    }
                }
                catch (Exception ) { }
            }
            
            this.id_interview = id_interview;
            this.id_reponse = id_reponse;
            
            this.info1 = info1;
            this.info2 = info2;
            this.info3 = info3;
            this.info4 = info4;
        }
        
    }
}
