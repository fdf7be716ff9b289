/*
 * Inserts one mood row for a player, holding the reason, penalty and start date, through the
 * shared entity context. If the save fails, the new row is detached, the error is logged and the
 * exception is rethrown to the caller.
 */
using System;
using System.Data.SqlClient;
using BPM2014_METIER; 
using WELVIVO;
using Transverse; 

namespace BPM2014_DAO.Joueurs
{
    public class Moral_DAO
    {
        public static void AjouterMoralJoueur(Int32 idj, Int32 raison, Int32 malus, DateTime dateTime)
        {
            try
            {
                // Uses the shared context from Connexion_Bdd rather than a fresh one, so
                // SaveChanges also persists any other pending changes on that context.
                BM_databaseEntities bdd = Connexion_Bdd.getCurrentEntityContext();
                DYN_joueur_moral toAdd = new DYN_joueur_moral()
                {
                    idj = idj,
                    raison = raison,
                    malus = malus,
                    debut = dateTime,
                };
                bdd.DYN_joueur_moral.AddObject(toAdd);
                try
                {
                    bdd.SaveChanges();
                }
                catch
                {
                    // Detaching drops the unsaved row from the shared context, so a later
                    // SaveChanges from another caller does not try to insert it again.
                    bdd.DYN_joueur_moral.Detach(toAdd);
                    throw;
                }
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour ajouter le moral d'un joueur,", ex);
                throw;
            }
        }


        
    }
}
