/*
 * Adds a new fatigue row for a player on the shared Entity Framework context each call, without
 * looking for an existing one. Failures are logged, not rethrown.
 */
using System;
using Transverse.Helper;
using WELVIVO;

namespace BPM2014_DAO.Joueurs
{
    public class Fatigue_DAO
    {
        /// <summary>
        /// With save_changes false the row stays pending on the shared context until a later
        /// SaveChanges there.
        /// </summary>
        public void ajouterFatigueJoueur(int idj, int type_fatigue, DateTime dateTime, int fatigue,int type_blessure,int duree, bool save_changes)
        {
            try
            {
                var bdd = Connexion_Bdd.getCurrentEntityContext();
                // Only the Day, Month and Year of dateTime are kept, so the time of day is lost;
                // the fatigue amount goes to combien.
                var joueurFatigue = new WELVIVO.DYN_joueur_fatigue()
                {
                    id_joueur = idj,
                    type = type_fatigue,
                    type_blessure = type_blessure,
                    debut_jour = dateTime.Day,
                    debut_mois = dateTime.Month,
                    debut_annee = dateTime.Year,
                    combien = fatigue ,
                    duree = duree
                };
                bdd.DYN_joueur_fatigue.AddObject(joueurFatigue);
                if (save_changes)
                    bdd.SaveChanges();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Problème pour ajouter la fatigue à un joueur,", ex);
            }
        }
    }
}
