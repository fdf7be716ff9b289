/*
 * Reads NCAA data: conferences through NCAA_DAO, the teams of a conference, and conference matches
 * for a given matchday within a season. The direct queries each open their own SQL Server Compact
 * connection from Connexion_Bdd.ConnexionString and turn rows into Equipe objects through
 * Equipes_SVC or into CalendrierMatch objects. Failures are logged through Monitoring and the list
 * collected so far is returned, so callers get an empty or partial list rather than an exception.
 * getEquipesNCAA combines the conference and team lookups into one list.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.Collections.Generic;
using BPM2014.DAO.Championnats;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Equipes;
using BPM2014.SVC.Equipes;
using WELVIVO;
using Transverse.Helper;
using BPM2014.DOMAINES;
using MemoireLangue;
using CONSTANTES.Championnats;

namespace BPM2014.SVC.Championnats
{
    public class Ncaa_SVC
    {
        public static List<Conference_ncaa> getConferencesNCAA(int division )
        {
            NCAA_DAO dao = new NCAA_DAO();
            return dao.getConferencesNCAA(division);
        }

        public static List<Equipe> getEquipeByConferencesNCAA(int id_conference)
        {
            List<Equipe> values = new List<Equipe>();
            try
            {
                SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conn.Open();
                // Only team ids are read here; each id is then resolved into a full Equipe object
                // one lookup at a time.
                IDbCommand cmd = new SqlCeCommand("SELECT id_equipe FROM STA_NCAA_Universites WHERE conference=@conference", conn);

                SqlCeParameter p_conference = new SqlCeParameter("@conference", SqlDbType.Int);
                p_conference.Value = id_conference;
                cmd.Parameters.Add(p_conference);

                IDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Teams are added in the order the rows come back, so an exception midway
                    // leaves the earlier teams in the returned list.
                    values.Add(Equipes_SVC.RechercherEquipeParId(Convert.ToInt32(reader["id_equipe"]), false));
                }
                reader.Dispose();
                conn.Close();

            }
            catch (Exception Exp)
            {
                Monitoring.Exception("Probleme pour récupérer les équipes d'une conférence NCAA,", Exp);
            }

            return values;
        }

        // Fonction qui recherche les matchs SR pour la dernière saison
        public static List<CalendrierMatch> RechercherMatchNCAASR(int journee, int annee_debut, int conference)
        {

            List<CalendrierMatch> lcalendrier = new List<CalendrierMatch>();
            try
            {
                SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conn.Open();
                // The season window starts on 1 July of annee_debut and @date2 ends it twelve
                // months later, exclusive. Start year N covers 1 July N up to but not including 1
                // July N+1.
                DateTime date = new DateTime(annee_debut, 7, 1);
                // The join on idt=equipe_home matches each calendar row to the home team's row in
                // DYN_classement_divisions, so the conf filter applies to the home team's
                // conference. The competition id is concatenated from the constant, and type=0 is
                // the only condition that differs from RechercherMatchNCAASR2.
                IDbCommand cmd = new SqlCeCommand(
                "SELECT * FROM DYN_calendrier,DYN_classement_divisions WHERE " +
                 "idt=equipe_home AND conf=@conf AND " +
                 "journe=@journee AND " +
                 "competition_id=" + Championnats_CONSTANTES.ID_NCAA + " AND " +
                 "type=0 AND ( (date>=@date1) AND (date<@date2))" ,
                conn);

                // ajout des parametres
                SqlCeParameter p_conf = new SqlCeParameter("@conf", SqlDbType.Int);
                p_conf.Value = conference;
                cmd.Parameters.Add(p_conf);

                SqlCeParameter p_journee = new SqlCeParameter("@journee", SqlDbType.Int);
                p_journee.Value = journee;
                cmd.Parameters.Add(p_journee);

                SqlCeParameter d_date1 = new SqlCeParameter("@date1", SqlDbType.DateTime);
                d_date1.Value = date;
                cmd.Parameters.Add(d_date1);

                SqlCeParameter d_date2 = new SqlCeParameter("@date2", SqlDbType.DateTime);
                d_date2.Value = date.AddMonths(12);
                cmd.Parameters.Add(d_date2);


                IDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    // Each CalendrierMatch is built from the joined row, which carries columns
                    // from both tables.
                    lcalendrier.Add(new CalendrierMatch(reader));
                }
                reader.Dispose();
                cmd.Dispose();
                conn.Close();
            }
            catch (Exception Exp)
            {
                Monitoring.Exception("Probleme pour rechercher les matchs par ncaa SR antérieur,", Exp);
            }

            return lcalendrier;
        }

        // Fonction qui recherche les matchs pour la dernière saison en SR
        public static List<CalendrierMatch> RechercherMatchNCAASR2(int journee, int annee_debut, int conference)
        {

            List<CalendrierMatch> lcalendrier = new List<CalendrierMatch>();
            try
            {
                SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conn.Open();
                DateTime date = new DateTime(annee_debut, 7, 1);
                // Same query as RechercherMatchNCAASR except for type=1, with the same date
                // window, conference and matchday parameters.
                IDbCommand cmd = new SqlCeCommand(
                "SELECT * FROM DYN_calendrier,DYN_classement_divisions WHERE " +
                 "idt=equipe_home AND conf=@conf AND " +
                 "journe=@journee AND " +
                 "competition_id=" + Championnats_CONSTANTES.ID_NCAA + " AND " +
                 "type=1 AND ( (date>=@date1) AND (date<@date2))",
                conn);

                // ajout des parametres
                SqlCeParameter p_conf = new SqlCeParameter("@conf", SqlDbType.Int);
                p_conf.Value = conference;
                cmd.Parameters.Add(p_conf);

                SqlCeParameter p_journee = new SqlCeParameter("@journee", SqlDbType.Int);
                p_journee.Value = journee;
                cmd.Parameters.Add(p_journee);

                SqlCeParameter d_date1 = new SqlCeParameter("@date1", SqlDbType.DateTime);
                d_date1.Value = date;
                cmd.Parameters.Add(d_date1);

                SqlCeParameter d_date2 = new SqlCeParameter("@date2", SqlDbType.DateTime);
                d_date2.Value = date.AddMonths(12);
                cmd.Parameters.Add(d_date2);


                IDataReader reader = cmd.ExecuteReader();
                while (reader.Read())
                {
                    lcalendrier.Add(new CalendrierMatch(reader));
                }
                reader.Dispose();
                cmd.Dispose();
                conn.Close();
            }
            catch (Exception Exp)
            {
                Monitoring.Exception("Probleme pour rechercher les matchs par euroleague top16 antérieur,", Exp);
            }

            return lcalendrier;
        }

        public static Conference_ncaa getConferenceNCAAById(int conference_id)
        {
            NCAA_DAO dao = new NCAA_DAO();
            return dao.RechercherConferenceNCAAById(conference_id);
        }

        public static int getConferenceNCAAByEquipe(int idt)
        {
            NCAA_DAO dao = new NCAA_DAO();
            return dao.getConferenceNCAAByEquipe(idt);
        }

        // recupérer toutes les équipes
        public static List<Equipe> getEquipesNCAA()
        {
            List<Equipe> lEquipe = new List<Equipe>();
            // Division 1's conferences, the NCAA's that the pages list.
            List<Conference_ncaa> lConferences = getConferencesNCAA(1);
            // Teams are concatenated conference by conference in the DAO's order. A conference
            // whose team query fails contributes only the teams read before the error.
            for(int i=0;i<lConferences.Count;i++)
            {
                List<Equipe> lEquipeByConf = getEquipeByConferencesNCAA(lConferences[i].Id);
                for(int j=0;j<lEquipeByConf.Count;j++)
                {
                    lEquipe.Add(lEquipeByConf[j]);
                }
            }
            return lEquipe;
        }
    }
}
