/*
 * Thin service over Messagerie_DAO for posting messages and purging old ones, plus two helpers for
 * reading a message row. ChampsMessage maps a message type to the fields that hold its entities.
 * InfosMessage pulls those fields from a data row into an array indexed by the same field numbers,
 * so the two results can be combined directly.
 */
using System;
using System.Data;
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
    public class Messagerie_SVC
    {
        /// <summary>
        /// Turns info_comple into a string so both overloads fill the same column; Moral_SVC calls
        /// this overload with a player id. Each call builds a new Messagerie_DAO.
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
        /// Which field (1 = info_comple, 2..9 = info2..info9) holds the player, team, league and
        /// match of a message type, for the inbox reader (frmSaisiesBoutons.dataGrid1_SelectionChanged);
        /// 0 when it names none.
        /// </summary>
        public static int[] ChampsMessage(int type)
        {
            switch (type)
            {
                case 1: case 14: case 18: case 93: return new int[] { 0, 0, 0, 0 };
                case 8: case 9: case 46: case 33: case 34: return new int[] { 1, 0, 0, 0 };
                case 11: case 50: case 52: return new int[] { 2, 3, 0, 0 };
                case 15: case 16: case 87: case 91: return new int[] { 0, 1, 0, 0 };
                case 32: case 74: return new int[] { 0, 0, 0, 1 };
                case 75: case 76: case 77: case 78: return new int[] { 0, 0, 2, 0 };
                case 79: case 90: return new int[] { 0, 0, 1, 0 };
                case 80: case 82: case 83: return new int[] { 0, 2, 0, 0 };
                case 81: case 89: case 100: case 102: return new int[] { 0, 0, 0, 0 };
                case 96: case 97: return new int[] { 3, 0, 2, 0 };
                case 98: return new int[] { 2, 3, 5, 0 };
                case 99: return new int[] { 0, 0, 3, 0 };
                case 84: case 85: case 103: return new int[] { 2, 0, 0, 0 };
                default:
                    // No listed case falls in 55 to 73, so every type in that range gets player in
                    // field 1 and league in info2. Any other unlisted type gets player in field 1
                    // and team in info2.
                    if (type >= 55 && type <= 73) return new int[] { 1, 0, 2, 0 };
                    return new int[] { 1, 2, 0, 0 };
            }
        }

        /// <summary>
        /// A message's fields as the inbox reader reads its row: 1 = info_comple as a number (0 when
        /// it is not one), 2..9 = info2..info9 (0 when empty); 0 stays 0, ChampsMessage's "none".
        /// </summary>
        public static int[] InfosMessage(IDataRecord lecteur)
        {
            // Index 0 is never filled, so a 0 from ChampsMessage reads infos[0], which always
            // stays 0.
            int[] infos = new int[10];
            int.TryParse(Convert.ToString(lecteur["info_comple"]), out infos[1]);
            for (int i = 2; i <= 9; i++)
                infos[i] = (lecteur["info" + i] == DBNull.Value) ? 0 : Convert.ToInt32(lecteur["info" + i]);
            return infos;
        }

        public static void supprimerMails(DateTime dateTime)
        {
            Messagerie_DAO mess_dao = new Messagerie_DAO();
            // The cutoff passed to the DAO is 15 days before the given date.
            DateTime date = dateTime.AddDays(-15);
            mess_dao.supprimerEmails(date);
        }

    }
}
