using WELVIVO;
using System;
using System.Collections.Generic;
using System.Windows;

namespace BPM2014.SVC
{
    /// <summary>
    /// Service métier qui contrôle l'accès à la base de données
    /// </summary>
    internal class Journal_SVC
    {
     /// <summary>
    /// Persister un journal en base de données.
    /// </summary>
    /// <param name="journal"></param>
    /// <returns></returns>
        public static Boolean persisterJournal(DYN_presse_journal journal)
        {
            // The journal is saved as given; the returned Boolean comes straight from the DAO.
            return Journal_DAO.persisterJournal(journal);
        }

        /// <summary>
        /// Permet de récupérer un journal à une date
        /// </summary>
        /// <param name="id_championnat"></param>
        /// <param name="date"></param>
        /// <returns></returns>
        public static Journal recupererJournal(int id_championnat, DateTime date)
        {
            // Looks up a newspaper by championship and date. What comes back when no newspaper
            // exists for that date is decided by the DAO.
            return Journal_DAO.recupererJournal(id_championnat,date);
        }

        /// <summary>
        /// Permet de récupérer les dates des journaux qui ont été générées.
        /// </summary>
        /// <param name="id_championnat"></param>
        /// <returns></returns>
        public static List<DateTime> recupererDatesJournal(int id_championnat)
        {
            // Returns the dates that already have a generated newspaper for the championship, as
            // the DAO provides them.
            return Journal_DAO.recupererDatesJournal(id_championnat);
        }
    }
}
