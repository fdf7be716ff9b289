/*
 * Keeps a player's form between 1 and 100, saves it through Forme_DAO, then copies the value and
 * its date onto the player object from Joueurs_SVC.RechercherJoueurParId, where form is also read
 * back.
 */
using BPM2014_DAO.Joueurs;
using System;
using System.Windows;

namespace BPM2014.SVC.Joueurs
{
    public class Forme_SVC
    {
        #region fatigue_joueur
        /// <summary>
        /// UpdateFormeJoueur : Ajout/Update d'une FormeJoueur
        /// </summary>
        /// <param name="idj"></param>
        /// <param name="forme"></param>
        /// <param name="dateTime"></param>
        /// <param name="save_changes"></param>
        public static void UpdateFormeJoueur(int idj, int forme, DateTime dateTime, bool save_changes)
        {
            // Clamp before saving, so that a form of 0 is stored as 1 and 130 as 100.
            if (forme < 1)
            {
                forme = 1;
            }
            else if(forme>100)
            {
                forme = 100;
            }


            Forme_DAO Forme_dao = new Forme_DAO();
            Forme_dao.UpdateFormeJoueur(idj, forme, dateTime, save_changes);
            // The database write comes first; the player's MoralJoueur then receives the same
            // clamped form and date.
            var CurrJoueur =  Joueurs_SVC.RechercherJoueurParId(idj,false);
            CurrJoueur.MoralJoueur.JoueurForme = forme;
            CurrJoueur.MoralJoueur.DernierPhysique = dateTime;

        }
        #endregion fatigue_joueur

        #region Forme_joueur

        /// <summary>
        /// RechercherJoueurForme : Forme actuelle du joueur
        /// </summary>
        /// <param name="idj"></param>
        /// <param name="bdd"></param>
        /// <returns></returns>
        public static double RechercherJoueurForme(int idj,bool bdd = false)
        {
            // Reads the form from the player's MoralJoueur and not through Forme_DAO.
            return Joueurs_SVC.RechercherJoueurParId(idj, false).MoralJoueur.JoueurForme;
        }
        #endregion
    }
}
