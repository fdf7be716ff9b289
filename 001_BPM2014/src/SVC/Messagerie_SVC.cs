using System;
using System.Windows;
using BPM2014.DAO;
using WELVIVO;
using BPM2014.SVC.Joueurs;
using BPM2014_METIER;
using Memoire;
using Memoire.Partie;
using BPM2014_DAO;

namespace BPM2014.SVC
{
    /// <summary>
    /// Static entry points for in-game mail to the manager; each call builds its own
    /// Messagerie_DAO.
    /// </summary>
    public class Messagerie_SVC
    {
        /// <summary>
        /// The int overload only turns info_comple into text and forwards to the string overload's
        /// DAO call, so both store the value the same way.
        /// </summary>
        public static void envoyerEmail(DateTime date , string auteur , string sujet , int type , int info_comple , int info2 = 0, int info3 = 0, int info4 = 0, int info5 = 0, int info6 = 0, int info7 = 0, int info8 = 0, int info9 = 0)
        {
            Messagerie_DAO mess_dao = new Messagerie_DAO();
            mess_dao.envoyerEmail(date, auteur, sujet, type, info_comple.ToString(), info2, info3, info4, info5, info6, info7, info8, info9);
        }
        public static void envoyerEmail(DateTime date , string auteur , string sujet , int type , string info_comple , int info2 = 0, int info3 = 0, int info4 = 0, int info5 = 0, int info6 = 0, int info7 = 0, int info8 = 0, int info9 = 0)
        {
            Messagerie_DAO mess_dao = new Messagerie_DAO();
            mess_dao.envoyerEmail(date, auteur, sujet, type, info_comple, info2, info3, info4, info5, info6, info7, info8, info9);
        }

        /// <summary>
        /// The cutoff handed to the DAO is 15 days before the given date, e.g. the 20th gives the
        /// 5th.
        /// </summary>
        public static void supprimerMails(DateTime dateTime)
        {
            Messagerie_DAO mess_dao = new Messagerie_DAO();
            DateTime date = dateTime.AddDays(-15);
            mess_dao.supprimerEmails(date);
        }

    }
}
