using System;
using System.Collections.Generic;
using System;
using System.Collections.Generic;
using WELVIVO;
using Memoire.Partie;
using System.Data;
using System.Data.SqlServerCe;
using Transverse;
using Transverse.Helper;
using BPM2014_METIER.Calendrier;
using BPM2014.DAO.Calendriers;
using BPM2014.SVC.Championnats;
using BPM2014_METIER.Championnats;
using BPM2014.DAO.Championnats;
using BPM2014_METIER.Enum;

namespace BPM2014.SVC.Championnats {
    /// <summary>
    /// Classe qui regroupe les services liés à l'eurocup
    /// </summary>
    public class Eurocup_SVC {

        /// <summary>
        /// Méthode qui recherche les match de l'eurocup saison régulière à un journee
        /// </summary>
        /// <param name="journee">Numéro de journée</param>
        /// <returns>Liste de match</returns>
        public static List<CalendrierMatch> RechercherMatchEurocupSaisonReguliere(int journee) {
            return Calendrier_DAO.RechercherMatchParChampionnatType(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, (int)Enumere.Type_Match_Eurocup.SAISON_REGULIERE, journee);
        }
        /// <summary>
        /// Méthode qui recherche les match de l'eurocup à un journee
        /// </summary>
        /// <param name="journee">Numéro de journée</param>
        /// <returns>Liste de match</returns>
        public static List<CalendrierMatch> RechercherMatchEurocupTop16(int journee) {
            return Calendrier_DAO.RechercherMatchParChampionnatType(CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP, (int)Enumere.Type_Match_Eurocup.TOP16, journee);
        }
        /// <summary>
        /// Méthode qui recherche les match de l'eurocup saison régulière à un journee
        /// </summary>
        /// <param name="journee">Numéro de journée</param>
        /// <param name="annee_debut">Année de début de saison</param>
        /// <param name="groupe">Groupe associé</param>
        public static List<CalendrierMatch> RechercherMatchEurocupSaisonReguliere(int journee, Int32 annee_debut, Int32 groupe) {
            // Returns Eurocup regular-season matches of one round and group for the season
            // starting in annee_debut. On error, it returns what was read so far, possibly an
            // empty list.
            List<CalendrierMatch> listMatch = new List<CalendrierMatch>();
            try {
                SqlCeConnection cnx = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cnx.Open();
                // The season window runs from 1 July of annee_debut, included, to 1 July of the
                // next year, excluded. Example: 2014 gives [2014-07-01, 2015-07-01).
                DateTime d = new DateTime(annee_debut, 7, 1);
                // The join on the home team means the group filter uses the home team's group row
                // for that season.
                IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_calendrier,DYN_classement_eurocup_saison_reguliere WHERE idt=equipe_home AND groupe=" + groupe + " AND annee=" + annee_debut + " AND journe=" + journee + " AND competition_id=" + CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP + " AND type=" + (int)Enumere.Type_Match_Eurocup.SAISON_REGULIERE + " AND ( (date>=@date1) AND (date<@date2))", cnx);
                SqlCeParameter sqlParam1 = new SqlCeParameter("@date1", SqlDbType.DateTime);
                sqlParam1.Value = d;
                cmd.Parameters.Add(sqlParam1);
                SqlCeParameter sqlParam2 = new SqlCeParameter("@date2", SqlDbType.DateTime);
                sqlParam2.Value = d.AddMonths(12);
                cmd.Parameters.Add(sqlParam2);
                IDataReader readerMatchs = cmd.ExecuteReader();
                while (readerMatchs.Read()) {
                    listMatch.Add(new CalendrierMatch(readerMatchs));
                }
                readerMatchs.Dispose();
                cmd.Dispose();
                cnx.Close();
            }
            catch (Exception e) {
                Monitoring.Exception("Probleme pour rechercher les matchs par eurocup SR antérieur,", e);
            }

            return listMatch;
        }
        /// <summary>
        /// Méthode qui recherche les match de l'eurocup à un journee
        /// </summary>
        /// <param name="journee">Numéro de journée</param>
        /// <param name="annee_debut">Année de début de saison</param>
        /// <param name="groupe">Groupe associé</param>
        public static List<CalendrierMatch> RechercherMatchEurocupTop16(int journee, Int32 annee_debut, Int32 groupe) {
            // Same search on the Eurocup Top 16 phase and its standings table. On error, it
            // returns the matches read so far.
            List<CalendrierMatch> listMatch = new List<CalendrierMatch>();
            try {
                SqlCeConnection cnx = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                cnx.Open();
                // Season window from 1 July of annee_debut up to, but excluding, 1 July a year
                // later.
                DateTime d = new DateTime(annee_debut, 7, 1);
                // The group filter applies through the home team's Top 16 standings row for that
                // year.
                IDbCommand cmd = new SqlCeCommand("SELECT * FROM DYN_calendrier,DYN_classement_eurocup_top16 WHERE idt=equipe_home AND groupe=" + groupe + " AND annee=" + annee_debut + " AND journe=" + journee + " AND competition_id=" + CONSTANTES.Championnats.Championnats_CONSTANTES.ID_EUROCUP + " AND type=" + (int)Enumere.Type_Match_Eurocup.TOP16 + " AND ( (date>=@date1) AND (date<@date2))", cnx);
                SqlCeParameter sqlParam1 = new SqlCeParameter("@date1", SqlDbType.DateTime);
                sqlParam1.Value = d;
                cmd.Parameters.Add(sqlParam1);
                SqlCeParameter sqlParam2 = new SqlCeParameter("@date2", SqlDbType.DateTime);
                sqlParam2.Value = d.AddMonths(12);
                cmd.Parameters.Add(sqlParam2);

                IDataReader readerMatchs = cmd.ExecuteReader();
                while (readerMatchs.Read()) {
                    listMatch.Add(new CalendrierMatch(readerMatchs));
                }
                readerMatchs.Dispose();
                cmd.Dispose();
                cnx.Close();
            }
            catch (Exception e) {
                Monitoring.Exception("Probleme pour rechercher les matchs par eurocup top16 antérieur,", e);
            }
            return listMatch;
        }
    }
}
