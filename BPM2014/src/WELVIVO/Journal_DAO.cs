/*
 * Saves press journals through the shared context and reads them back per championship: first the
 * ten most recent publication dates, then the journal of one chosen date with its articles.
 * Nothing here logs, and only the save catches errors.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace WELVIVO
{
    public class Journal_DAO
    {
        /// <summary>
        /// Persiter un journal
        /// </summary>
        public static Boolean persisterJournal(DYN_presse_journal journal)
        {

            BM_databaseEntities entityContext = WELVIVO.Connexion_Bdd.getCurrentEntityContext();

            entityContext.DYN_presse_journal.AddObject(journal);

            try
            {
                entityContext.SaveChanges();
            }
            catch
            {
                // A failed save detaches the articles and the journal, so the shared context does
                // not try them again on a later SaveChanges. The articles are copied first, since
                // detaching may change the collection.
                foreach (DYN_presse_article article in journal.DYN_presse_article.ToList())
                {
                    entityContext.DYN_presse_article.Detach(article);
                }
                entityContext.DYN_presse_journal.Detach(journal);
                return false;
            }

            return true;

        }

        /// <summary>
        /// Récupère les 10 dernières dates de journal du championnat fourni en paramètre
        /// </summary>
        public static List<DateTime> recupererDatesJournal(int id_championnat)
        {
            BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();

            // Newest first, capped at ten. Fewer come back when the championship has fewer
            // journals.
            List<DateTime> listDates = (from j in entity.DYN_presse_journal
                                        where j.id_championnat == id_championnat
                                        orderby j.date.Value descending
                                        select j.date.Value).Skip(0).Take(10).ToList<DateTime>();

            return (listDates);
        }

        /// <summary>
        /// Récupère le journal du championnat paru à cette date (une des dates de recupererDatesJournal),
        /// avec ses articles ; null s'il n'y en a pas.
        /// </summary>
        public static BPM2014.Journal recupererJournal(int id_championnat, DateTime date)
        {
            BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();

            // The match uses exact equality, so a date taken from recupererDatesJournal finds its
            // journal, while a date that differs only in its time does not.
            DYN_presse_journal journal = (from j in entity.DYN_presse_journal
                                          where j.id_championnat == id_championnat && j.date == date
                                          select j).FirstOrDefault();
            if (journal == null)
            {
                return null;
            }

            return new BPM2014.Journal(journal.id_journal, journal.id_championnat, journal.date, journal.DYN_presse_article.ToList());
        }
    }
}
