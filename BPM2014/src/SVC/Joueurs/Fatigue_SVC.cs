using BPM2014_DAO.Joueurs;
using CONSTANTES.Joueurs;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Windows;

namespace BPM2014.SVC.Joueurs
{
    /// <summary>
    /// Static entry point for recording player fatigue (every call builds a new DAO and passes all
    /// arguments through unchanged) and for its daily recovery.
    /// </summary>
    public class Fatigue_SVC
    {
        #region fatigue_joueur
        /// <summary>
        /// ajouterFatigueJoueur : Ajout d'une FatigueJoueur
        /// </summary>
        /// <param name="idj"></param>
        /// <param name="type_fatigue"></param>
        /// <param name="dateTime"></param>
        /// <param name="fatigue"></param>
        public static void ajouterFatigueJoueur(int idj, int type_fatigue, DateTime dateTime, int fatigue,
                                                    int type_blessure, int duree, bool save_changes)
        {
            // The fatigue value, injury type and duration are not checked here, so the DAO
            // receives exactly what the caller gave.
            Fatigue_DAO fatigue_dao = new Fatigue_DAO();
            fatigue_dao.ajouterFatigueJoueur(idj, type_fatigue, dateTime, fatigue, type_blessure, duree, save_changes);
        }

        /// <summary>
        /// Chaque jour, les fatigues d'entraînement et de match dont la durée est passée
        /// s'effacent : une ligne commencée le jour J pour duree jours compte jusqu'au jour
        /// J + duree. Les lignes de blessure restent.
        /// </summary>
        public static void RecupererFatigues(SqlCeConnection connev, DateTime date)
        {
            List<int> passees = new List<int>();
            SqlCeCommand cmd = new SqlCeCommand("SELECT id, debut_jour, debut_mois, debut_annee, duree FROM DYN_joueur_fatigue WHERE type<>@blessure", connev);
            cmd.Parameters.AddWithValue("@blessure", Fatigue_CONSTANTES.TYPE_FATIGUE_BLESSURE);
            IDataReader r = cmd.ExecuteReader();
            while (r.Read())
            {
                DateTime debut = new DateTime(Convert.ToInt32(r["debut_annee"]), Convert.ToInt32(r["debut_mois"]), Convert.ToInt32(r["debut_jour"]));
                if (debut.AddDays(Convert.ToInt32(r["duree"])) < date.Date)
                    passees.Add(Convert.ToInt32(r["id"]));
            }
            r.Dispose();
            cmd.Dispose();
            foreach (int id in passees)
            {
                cmd = new SqlCeCommand("DELETE FROM DYN_joueur_fatigue WHERE id=@id", connev);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
        }
        #endregion
    }
}
