/*
 * Assembles one newspaper issue: stored articles become Article objects, and the previous week's
 * match results are loaded through Calendrier_SVC.
 */
using WELVIVO;
using BPM2014.SVC;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BPM2014
{
    public class Journal
    {
        public int? id_journal;
        public int? id_championnat;
        public DateTime? date;

        public List<Article> articles;

        public List<JournalResultat> resultats;

        public Journal(int? id_journal, int? id_championnat, DateTime? date, List<WELVIVO.DYN_presse_article> articlesDYN)
        {
            this.id_journal = id_journal;
            this.id_championnat = id_championnat;
            this.date = date;

            articles = new List<Article>();
            Article article;
            foreach (DYN_presse_article dya in articlesDYN)
            {
                // importance must hold a value, or .Value throws.
                article = new Article(dya.id_article, dya.id_journal, dya.id_titre, dya.info1, dya.info2, dya.info3, dya.info4, dya.type_article, dya.importance.Value, dya.DYN_interview.ToList());
                articles.Add(article);
            }

            // The results window runs from seven days and one hour before the issue date to one
            // hour before it; an issue at 20:00 gives 19:00 a week earlier up to 19:00 that day.
            // Both id_championnat and date must have values.
            resultats = Calendrier_SVC.RechercherResultatsMatchs(id_championnat.Value, date.Value.AddDays(-7).AddHours(-1), date.Value.AddHours(-1));

        }

    }
}
