using BPM2014_DAO.Joueurs;
using System;
using System.Windows;

namespace BPM2014.SVC.Joueurs
{
    /// <summary>
    /// Static entry point for recording player fatigue; every call builds a new DAO and passes all
    /// arguments through unchanged.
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
        #endregion
    }
}
