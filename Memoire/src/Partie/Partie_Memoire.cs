/*
 * Holds the current game session as static properties over private static fields: a team id, a
 * coach id, the current date and an XML page string.
 */
using System;
namespace Memoire.Partie
{
    public class Partie_Memoire {
        /// <summary>
        /// Zero until a caller sets it.
        /// </summary>
        private static int equipe_id = 0;
        public static int Equipe_id
        {
            get { return Partie_Memoire.equipe_id; }
            set { Partie_Memoire.equipe_id = value; }
        }

        private static int coach_id = 0;
        public static int Coach_id
        {
            get { return Partie_Memoire.coach_id; }
            set { Partie_Memoire.coach_id = value; }
        }

        /// <summary>
        /// Left unset, this is DateTime.MinValue.
        /// </summary>
        private static DateTime date_actuelle;
        public static DateTime DateActuelle
        {
            get { return Partie_Memoire.date_actuelle; }
            set { Partie_Memoire.date_actuelle = value; }
        }

        /// <summary>
        /// Null until a caller sets it.
        /// </summary>
        private static string xml_page;
        public static string PageXml
        {
            get { return Partie_Memoire.xml_page; }
            set { Partie_Memoire.xml_page = value; }
        }
    }
}
