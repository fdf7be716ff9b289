/*
 * Adds a bank transaction row (DYN_banque) for a team to the context from
 * Connexion_Bdd.getCurrentEntityContext() and saves it at once only when asked.
 */
using System.Reflection;
using WELVIVO;
using Transverse.Helper;

namespace BPM2014_DAO.Equipes
{
    public class Banque_DAO
    {
        /// <summary>
        /// With save_changes false, the row stays pending in the context until a later SaveChanges
        /// on it. Errors are logged and never reach the caller.
        /// </summary>
        public void addTransaction(int id_equipe, int type, int jour, int mois, int annee, long prix, int fait, bool save_changes)
        {
            string nomMethode = (GetType() + " > " + MethodBase.GetCurrentMethod().ToString());

            try
            {
                Monitoring.Info("Debut fonction", nomMethode);

                BM_databaseEntities entity = Connexion_Bdd.getCurrentEntityContext();
                var lign = new DYN_banque
                               {
                                   id_equipe = id_equipe,
                                   type = type,
                                   jour = jour,
                                   mois = mois,
                                   annee = annee,
                                   prix = prix,
                                   fait = fait
                               };

                entity.DYN_banque.AddObject(lign);
                if (save_changes)
                {
                    try
                    {
                        entity.SaveChanges();
                    }
                    catch
                    {
                        // Detaching after a failed save removes the row from the context, so a
                        // later SaveChanges on the same context does not try to insert it again.
                        // The rethrow sends the error to the outer catch for logging and skips the
                        // "Fin fonction" entry.
                        entity.Detach(lign);
                        throw;
                    }
                }

                Monitoring.Info("Fin fonction", nomMethode);
            }
            catch (System.Exception ex)
            {
                Monitoring.Exception(ex, nomMethode);
            }
        }
    }
}
