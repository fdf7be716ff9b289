/*
 * Builds the display form of an interview from stored values. The title key is resolved through
 * Langue resources and filled with the four info values. Each stored question/answer row becomes a
 * QuestionReponse whose labels are resolved the same way. The object is filled once in the
 * constructor and then read through public fields.
 */
using WELVIVO;
using BPM2014.DOMAINES.Interviews;
using System;
using System.Collections.Generic;
using MemoireLangue;

namespace BPM2014
{
    public class Interview
    {
        public int? id_interview;
        public int? id_article;
        
        public int? id_joueur;
        public int? id_coach;
        public int? id_match;

        public int? info1;
        public int? info2;
        public int? info3;
        public int? info4;

        public String type_interview;
        public String id_titre_interview;
        public String libelle_titre_interview;
        private DateTime? date;

        public List<QuestionReponse> questions;

        public Interview(int? id_interview, int? id_article, String type_interview,
        int? id_joueur, int? id_coach, DateTime? date, int? id_match, String id_titre, int? info1, int? info2, int? info3, int? info4,
        List<WELVIVO.DYN_interview_question_reponse> questionsDYN)
        {
            this.id_article = id_article;
            this.id_coach = id_coach;
            this.id_interview = id_interview;
            this.id_joueur = id_joueur;
            this.id_match = id_match;
            this.date = date;

            this.type_interview = type_interview;
            this.id_titre_interview = id_titre;
            // With no title key the title label stays null; otherwise the resource text is
            // completed by remplirTexteInterview using info1 to info4 in that order.
            if (id_titre_interview != null)
            {
                int?[] infos = { info1, info2, info3, info4 };
                String texte = Langue.GetStringFromResources(id_titre);

                libelle_titre_interview = BPM2014.DOMAINES.Interviews.InterviewUtils_DOMAINE.remplirTexteInterview(texte, infos);
            }
            questions = new List<QuestionReponse>();
            QuestionReponse qr;
            // questionsDYN must not be null, and rows are converted in their given order.
            foreach (DYN_interview_question_reponse oneQR in questionsDYN)
            {
                qr = new QuestionReponse(oneQR.id_question_reponse, oneQR.id_interview, oneQR.id_question, oneQR.id_reponse, oneQR.info1, oneQR.info2, oneQR.info3, oneQR.info4);
                questions.Add(qr);
                
            }

        }

    }
}
