/*
 * Lists the playoff correspondence match ids for one championship, round, year and idm that have
 * no row in DYN_resultat, meaning games without a recorded result. It opens its own SqlCe
 * connection from Connexion_Bdd.ConnexionString and builds the SQL text directly from the
 * arguments.
 */
using System;
using System.Collections.Generic;
using WELVIVO;
using BPM2014_METIER.Calendrier;

namespace BPM2014.DAO.Calendriers
{
    public class ChampionnatRegulier_Calendrier_DAO
    {
        public static List<DYN_playoff_correspondance> RechercherMatchPlayoffsNotInResultats(int id_champ, int tour, int annee, int idm, string More)
        {
            List<DYN_playoff_correspondance> dycc = new List<DYN_playoff_correspondance> { };
            try
            {
                System.Data.SqlServerCe.SqlCeConnection con = new System.Data.SqlServerCe.SqlCeConnection(Connexion_Bdd.ConnexionString);
                con.Open();

                // More is appended verbatim after the WHERE conditions, so callers pass a trailing
                // SQL fragment, or an empty string for none.
                System.Data.IDbCommand dbcmd = new System.Data.SqlServerCe.SqlCeCommand("SELECT DYN_playoff_correspondance.match_id " +
                " FROM DYN_playoff_correspondance WHERE DYN_playoff_correspondance.match_id NOT IN (SELECT id_match FROM DYN_resultat)" +
                " AND DYN_playoff_correspondance.id_championnat=" + id_champ + " AND DYN_playoff_correspondance.tour=" + tour + " AND DYN_playoff_correspondance.annee=" + annee + " AND DYN_playoff_correspondance.idm=" + idm
                + " " + More, con);

                System.Data.IDataReader dbread = dbcmd.ExecuteReader();

                while (dbread.Read())
                {
                    dycc.Add(new DYN_playoff_correspondance
                    {
                        match_id = Convert.ToInt32(dbread["match_id"])
                    });
                }
                dbread.Dispose();
                con.Close();
            }
            catch (Exception e)
            {
                // On any failure the error is logged and the rows read so far are returned, so an
                // empty list can mean either no pending match or an error.
                Transverse.Helper.Monitoring.Exception("Problème pour rechercher un match de playoffs not in resultats eurochallenge,", e);
            }
            return dycc;
        }
    }
}
