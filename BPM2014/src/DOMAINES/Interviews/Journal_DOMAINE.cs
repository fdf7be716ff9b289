/*
 * Builds and saves a weekly press journal for one championship. creerJournal fetches the
 * interviews of the seven days ending at the given date and keeps the types listed for MATCH
 * articles. It groups them by match and makes one article per match, whose headline key and
 * importance depend on the score gap. The headline's # placeholders are resolved to team ids and
 * scores through recupererIdentifiantVariable, winner first. The journal is persisted only when it
 * holds at least one article.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using WELVIVO;

using Transverse.Helper;
using MemoireLangue;
using CONST = CONSTANTES;
using MEMOIRE_JOUEURS = Memoire.Joueurs;
using MEMOIRE_PARTIE = Memoire.Partie;

using BPM2014.SVC;
using BPM2014_METIER.Calendrier;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Coachs;
using BPM2014.SVC.Championnats;

namespace BPM2014.DOMAINES.Interviews
{
    class Journal_DOMAINE
    {

        /// <summary>
        /// Permet de récupérer l'identifiant en base de la donnée mentionnée dans la variable "[lettre][numero]".
        /// </summary>
        /// <param name="lettre"></param>
        /// <param name="numero"></param>
        /// <returns></returns>
        private static int? recupererIdentifiantVariable(string lettre, int numero, int[] parametres)
        {
            try
            {
                int? resultat = null;
                // creerJournal passes first team, second team, first score, second score, the
                // first being the winner, or the away side on a tie. t1 and t2 return the teams,
                // s1 and s2 the scores, and anything else returns null. Fewer than four entries
                // throws, and the catch returns null without logging.
                int equipeHome = parametres[0];
                int equipeAway = parametres[1];
                int scoreHome = parametres[2];
                int scoreAway = parametres[3];

                if (lettre == "t")
                {
                    if (numero == 1)
                    {
                        int i = equipeHome;
                        int? ii = i;
                        resultat = ii;
                    }
                    else if (numero == 2)
                    {
                        int i = equipeAway;
                        int? ii = i;
                        resultat = ii;
                    }
                }
                else if (lettre == "s")
                {
                    if (numero == 1)
                    {
                        int i = scoreHome;
                        int? ii = i;
                        resultat = ii;
                    }
                    else if (numero == 2)
                    {
                        int i = scoreAway;
                        int? ii = i;
                        resultat = ii;
                    }
                }
                return resultat;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool creerJournal(DateTime date, int id_championnat)
        {
            

            string nomContexte = MethodInfo.GetCurrentMethod().ToString();

            try
            {
                Monitoring.Info("Debut fonction", nomContexte);
                DYN_presse_journal djournal = new DYN_presse_journal();

                djournal.id_championnat = id_championnat;
                djournal.date = date;


                // The window starts seven days before date and ends at date.
                DateTime dateMin = date.AddDays(-7);

                List<DYN_interview> tInterview = Interview_SVC.recupererInterviewChampionnatEntreDeuxDates(dateMin, date, id_championnat);

                //On groupe les interview par match (parfait pour remplir la table article) !
                Dictionary<int?,List<DYN_interview>> interviewGroupeMatch = tInterview.Where(i => CONST.Interviews_CONSTANTES.TYPE_ARTICLE_INTERVIEW["MATCH"].Contains(i.type_interview))
                                                                            .GroupBy(i=> i.id_match) //Regroupement par match.
                                                                            .ToDictionary(g => g.Key, g => g.ToList());

                // Each entry is one match, and all of its interviews go into the same article.
                foreach (KeyValuePair<int?, List<DYN_interview>> k in interviewGroupeMatch)
                {
                    DYN_presse_article darticle = new DYN_presse_article();
                    int importance = 0;
                    darticle.type_article = "MATCH";
                    int?[] tabIdentifiants = new int?[4];
                    // Groups are never empty, so FirstOrDefault yields an interview whose calendar
                    // entry gives the teams and the result.
                    DYN_calendrier match = k.Value.FirstOrDefault().DYN_calendrier;
                    // Without a calendar entry or result, the article is still added: typed MATCH,
                    // with no title, importance 0 and no infos.
                    if (match != null && match.DYN_resultat !=null)
                    {
                        int ecart = 0;
                        try
                        {
                            // A missing score throws on .Value and skips only this article, not
                            // the whole journal.
                            ecart = Math.Abs(match.DYN_resultat.away_score.Value - match.DYN_resultat.home_score.Value);
                        }
                        catch (Exception exc)
                        {
                            Monitoring.Exception(string.Format("Les valeurs des scores du match n'ont pas été remplis pour le match avec pour id : {0}{1}Message d'erreur : {2}"
                            ,match.match_id, System.Environment.NewLine ,exc.Message), exc);
                            continue;
                        }
                        string titre = string.Empty;
                        // Example gaps: 85-78 gives 7, PETIT_ECART with importance 2. 100-80 gives
                        // 20, MOYEN_ECART with 3. 110-80 gives 30, GRAND_ECART with 4. A gap of
                        // exactly 10 counts as medium and exactly 25 as large.
                        if ( ecart < 10)
                        {
                            titre = "PETIT_ECART";
                            importance = 2;
                        }
                        else if(ecart >= 10 && ecart < 25)
                        {
                            titre = "MOYEN_ECART";
                            importance = 3;
                        }
                        else
                        {
                            titre = "GRAND_ECART";
                            importance = 4;
                        }

                        // Number of headline variants for this gap. With 3 variants the key is
                        // PRESSE_TITRE_MATCH_PETIT_ECART0, 1 or 2, and no sex suffix is added.
                        int nbTitresPossibles = CONST.Interviews_CONSTANTES.NB_TITRE_TYPE_ARTICLE["MATCH"][titre];
                        //récupération du titre desiré.
                        Tuple<string, string> resultatHeadline = InterviewUtils_DOMAINE.recupererRandomLibelleIdentifiant("PRESSE_TITRE_MATCH_" + titre, nbTitresPossibles);
                        // The headline key is stored. Item1, the text, is used only to find the
                        // placeholders.
                        darticle.id_titre = resultatHeadline.Item2;
                        darticle.importance = importance;
                        //remplissage des infos du titre (match) équipe gagnante melès et tout ça. 
                        if (match.DYN_resultat.away_score >= match.DYN_resultat.home_score)
                        {
                            // The away side goes first when it scored as much or more, so on a tie
                            // the away team is t1. Example: home 80, away 92 gives {away, home,
                            // 92, 80}.
                            tabIdentifiants = InterviewUtils_DOMAINE.recupererIdentifiantVariableTexte(resultatHeadline.Item1, new int[] { match.equipe_away.Value, match.equipe_home.Value, match.DYN_resultat.away_score.Value, match.DYN_resultat.home_score.Value }, recupererIdentifiantVariable);
                        }
                        else
                        {
                            tabIdentifiants = InterviewUtils_DOMAINE.recupererIdentifiantVariableTexte(resultatHeadline.Item1, new int[] { match.equipe_home.Value, match.equipe_away.Value, match.DYN_resultat.home_score.Value, match.DYN_resultat.away_score.Value}, recupererIdentifiantVariable);
                        }
                        darticle.info1 = tabIdentifiants[0];
                        darticle.info2 = tabIdentifiants[1];
                        darticle.info3 = tabIdentifiants[2];
                        darticle.info4 = tabIdentifiants[3];
                    }
                    // Interviews are attached even when no headline could be built for the match.
                    foreach (DYN_interview i in k.Value)
                    {
                        darticle.DYN_interview.Add(i);
                    }
                    djournal.DYN_presse_article.Add(darticle);
                }

                Monitoring.Info("Fin fonction", nomContexte);
                // When no match article was built, nothing is saved and false is returned;
                // otherwise the persistence result is returned.
                if(djournal.DYN_presse_article.Count() > 0)
                {
                    return Journal_SVC.persisterJournal(djournal);
                }
                return false;
            }
            catch (Exception exc)
            {
                Monitoring.Exception(exc, nomContexte);
                return false;
            }
        }
    }
}
