/*
 * Builds an in-memory press article from stored values. The title key is looked up in the language
 * resources, and its # placeholders are filled in order with info1 to info4 through
 * InterviewUtils_DOMAINE.remplirTexteInterview. Every stored DYN_interview is turned into an
 * Interview. When id_titre is null, libelle_titre stays null.
 */
using System.Collections.Generic;
using System.Linq;

using WELVIVO;
using BPM2014.DOMAINES.Interviews;

namespace BPM2014
{
    public class Article
    {
        public int? id_article;
        public int? id_journal;
        public string id_titre;
        public int? info1;
        public int? info2;
        public int? info3;
        public int? info4;
        public string type_article;

        /// <summary>
        /// Display text of the title. Each # placeholder takes the next identifier, so in a text
        /// with #t1 and then #t2, the first takes info1 and the second info2.
        /// </summary>
        public string libelle_titre;
        public List<Interview> interviews;

        public int importance;


        /// <summary>
        /// Constructeur d'un Article de presse.
        /// </summary>
        /// <param name="id_article"></param>
        /// <param name="id_journal"></param>
        /// <param name="id_titre"></param>
        /// <param name="info1"></param>
        /// <param name="info2"></param>
        /// <param name="info3"></param>
        /// <param name="info4"></param>
        /// <param name="type_article"></param>
        /// <param name="importance"></param>
        /// <param name="interviewsDYN"></param>
        public Article(int? id_article, int? id_journal, string id_titre, int? info1, int? info2, int? info3, int? info4, string type_article, int importance, List<DYN_interview> interviewsDYN)
        {
            this.id_article = id_article;
            this.id_journal = id_journal;
            this.id_titre = id_titre;
            if (id_titre != null)
            {
            // The ids are passed in the order the placeholders should consume them. If filling
            // throws, remplirTexteInterview gives back the raw resource text unchanged.
            int?[] tabIdentifiant = { info1, info2, info3, info4 };
            string texteTmp = MemoireLangue.Langue.GetStringFromResources(id_titre);
            this.libelle_titre = InterviewUtils_DOMAINE.remplirTexteInterview(texteTmp, tabIdentifiant);
            }
            
            this.importance = importance;
            this.interviews = new List<Interview>();
            // interviewsDYN must not be null, since foreach over null throws. An empty list gives
            // an empty interviews list.
            foreach(DYN_interview difi in interviewsDYN)
            {
                Interview interview = new Interview(difi.id_interview, difi.id_article, difi.type_interview, difi.id_joueur, difi.id_coach, difi.date, difi.id_match, difi.id_titre_interview, difi.info1, difi.info2, difi.info3, difi.info4, difi.DYN_interview_question_reponse.ToList());
                interviews.Add(interview);
            }
            this.info1 = info1;
            this.info2 = info2;
            this.info3 = info3;
            this.info4 = info4;
            this.type_article = type_article;
        }

    }
}
