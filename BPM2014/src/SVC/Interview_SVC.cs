using WELVIVO;
using System;
using System.Collections.Generic;
using System.Windows;

namespace BPM2014.SVC
{
    /// <summary>
    /// Service métier qui contrôle l'accès à la base de données
    /// </summary>
    internal class Interview_SVC
    {/// <summary>
     /// Persister une interview en base de données.
     /// </summary>
     /// <param name="interview"> : Interface du métier entre l'Interview et la base de données</param>
     /// <returns></returns>
        public static Boolean persisterInterview(DYN_interview interview)
        {
            // Passes the interview straight to the DAO; the returned Boolean is the DAO's own
            // result, with no check added here.
            return Interview_DAO.persisterInterview(interview);
        }

        /// <summary>
        /// Permet de récupérer les interviews en Base de Données entre deux dates
        /// </summary>
        /// <param name="id_championnat"></param>
        /// <returns></returns>
        public static List<DYN_interview> recupererInterviewChampionnatEntreDeuxDates(DateTime dateDeDepart, DateTime dateDeFin, int id_championnat)
        {
            // The range and championship filter are applied entirely by the DAO. Dates are passed
            // as given, with no ordering check between start and end.
            return Interview_DAO.recupererInterviewChampionnatEntreDeuxDates(dateDeDepart, dateDeFin, id_championnat);
        }
    }
}
