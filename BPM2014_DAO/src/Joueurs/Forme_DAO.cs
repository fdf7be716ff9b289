/*
 * Sets a player's form value and last physical date, updating the player's DYN_joueur_forme row or
 * adding one when none exists. It works on the shared context and saves only when save_changes is
 * true. Start and end are logged as Info, but the end message is skipped when an exception is
 * caught and logged.
 */
using WELVIVO;
using System;
using System.Linq;
using System.Reflection;
using Transverse.Helper;

namespace BPM2014_DAO.Joueurs
{
    public class Forme_DAO
    {
        public void UpdateFormeJoueur(int idj, int forme, DateTime dateTime, bool save_changes)
        {
            // GetType gives the runtime type, so a derived class appears under its own name in the
            // log label.
            string nomMethode = GetType() + " > " + System.Reflection.MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", nomMethode);
                var bdd = Connexion_Bdd.getCurrentEntityContext();
                // Rows added earlier on this context but not yet saved are not seen by the query,
                // so they are looked up first among the pending added entries.
                var joueurForme = bdd.ObjectStateManager.GetObjectStateEntries(System.Data.EntityState.Added)
                    .Select(e => e.Entity).OfType<WELVIVO.DYN_joueur_forme>().FirstOrDefault(djf => djf.idj == idj)
                    ?? bdd.DYN_joueur_forme.Where(djf=>djf.idj==idj).FirstOrDefault();
                // Since pending rows are found first, two unsaved calls for one idj update a
                // single new row instead of adding two.
                if (joueurForme!=null)
                {
                    joueurForme.forme = forme;
                    joueurForme.dernier_physique = dateTime;
                    if (save_changes)
                        bdd.SaveChanges();
                }
                else
                { 
                    WELVIVO.DYN_joueur_forme joueurformenew = new WELVIVO.DYN_joueur_forme()
                    {
                        idj = idj,
                        dernier_physique = dateTime,
                        forme = forme
                    };
                    bdd.DYN_joueur_forme.AddObject(joueurformenew);
                    if (save_changes)
                        bdd.SaveChanges();
                }
                 Monitoring.Info("Fin fonction",nomMethode);
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
            }
        }
    }
}
