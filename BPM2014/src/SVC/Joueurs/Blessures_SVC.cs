/*
 * Reports a player's injury state as an image path or as the whole days left, and records a new
 * state. The end date of the injury comes from Joueurs_DAO. The update writes through the DAO
 * first, then changes the player object returned by Joueurs_SVC.
 */
using System;

using System.Reflection;
using Transverse.Helper;
using BPM2014_DAO.Joueurs;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Calendrier;

namespace BPM2014.SVC.Joueurs
{
    public class Blessures_SVC
    {
        /// <summary>
        /// fonction qui permet d'obtenir la source de l'image qui représente 
        /// l'état de joué d'un joueur (blessé/forme normal/suspendu)
        /// </summary>
        /// <param name="blessure"></param>
        /// <returns></returns>
        public static string RechercherSourceImageBlesse(int blessure)
        {
            // Paths are built from the folder of the running assembly; no injury and any unknown
            // type both give the transparent image.
            switch (blessure)
            {
                case CONSTANTES.Blessures_CONSTANTES.TYPE_BLESSURE_AUCUNE:
                    return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\transp.png";
                case CONSTANTES.Blessures_CONSTANTES.TYPE_BLESSURE_LEGERE:
                    return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\icones\\blessure_1.bmp";
                case CONSTANTES.Blessures_CONSTANTES.TYPE_BLESSURE_IMPORTANTE:
                    return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\icones\\blessure_2.bmp";
                default:
                    return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\transp.png";
            }
        }

        public static int rechercherDureeRestanteBlessure(int id_joueur, DateTime date_actuelle)
        {
            // TimeSpan.Days keeps only whole days and truncates toward zero. An end 2.5 days ahead
            // gives 2, and an end already passed gives zero or a negative count.
            return (rechercherDateFinBlessure(id_joueur)-date_actuelle).Days;
        }
        public static DateTime rechercherDateFinBlessure(int id_joueur)
        {
            return Joueurs_DAO.rechercherDateFinBlessure(id_joueur);
        }

        public static void UpdateBlessureJoueur(int idj, int blessure, bool save_changes)
        {
            // The database is written first, then Blesse is set on the player returned by
            // RechercherJoueurParId, so that object holds the same value.
            Joueurs_DAO.UpdateBlessureJoueur(idj, blessure, save_changes);
            Joueurs_SVC.RechercherJoueurParId(idj, false).Blesse = blessure;
        }
    }
}
