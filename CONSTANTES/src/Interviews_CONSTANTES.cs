/*
 * Interview and article setup keyed by type strings: the match interview types, the player-only
 * subset, question and answer counts per type, the interview types behind each article type, and
 * title counts per ECART band for match articles.
 */
using System.Collections.Generic;

namespace CONSTANTES
{
    public class Interviews_CONSTANTES
    {
        public static List<string> TYPE_INTERVIEW_MATCH = new List<string> { "JOUEUR_VICTOIRE", "JOUEUR_DEFAITE", "COACH_VICTOIRE", "COACH_DEFAITE" };
        /// <summary>
        /// Player-only subset of TYPE_INTERVIEW_MATCH; both lists must spell the types exactly as
        /// the dictionary keys below to match them.
        /// </summary>
        public static List<string> TYPE_INTERVIEW_JOUEUR = new List<string> { "JOUEUR_VICTOIRE", "JOUEUR_DEFAITE" };

        /// <summary>
        /// Each type has 5 questions, while the answer-count arrays below hold 10 entries, or 9 for
        /// COACH_DEFAITE.
        /// </summary>
        public static Dictionary<string, int> NB_QUESTION_INTERVIEW = new Dictionary<string, int> { { "JOUEUR_VICTOIRE", 5 }, { "JOUEUR_DEFAITE", 5 }, { "COACH_VICTOIRE", 5 }, { "COACH_DEFAITE", 5 } };
        public static Dictionary<string, int[]> NB_REPONSE_QUESTION_TYPE_INTERVIEW = new Dictionary<string, int[]> { {"JOUEUR_VICTOIRE",new int[]{3,2,3,2,2,2,2,2,2,2}},
                                                                                                                {"JOUEUR_DEFAITE",new int[]{3,2,3,3,2,2,2,2,2,2}},
                                                                                                                {"COACH_VICTOIRE",new int[]{3,2,2,2,2,2,2,2,2,2}},
                                                                                                                {"COACH_DEFAITE",new int[]{2,2,3,3,2,2,2,2,2}}};


        public static Dictionary<string, List<string>> TYPE_ARTICLE_INTERVIEW = new Dictionary<string, List<string>>
        {
        {
            "MATCH",
            new List<string>()
            {
                "JOUEUR_VICTOIRE", 
                "JOUEUR_DEFAITE",
                "COACH_VICTOIRE",
                "COACH_DEFAITE"
            }
        }
        };

        /// <summary>
        /// MATCH articles get 2, 3 and 2 titles for GRAND, MOYEN and PETIT ECART.
        /// </summary>
        public static Dictionary<string, Dictionary<string, int>> NB_TITRE_TYPE_ARTICLE = new Dictionary<string, Dictionary<string, int>> 
        { 
            {
                "MATCH", 
                new Dictionary<string,int>() 
                {
                    {"GRAND_ECART",2},
                    {"MOYEN_ECART",3},
                    {"PETIT_ECART",2}
                }
            }
        };
    }
}
