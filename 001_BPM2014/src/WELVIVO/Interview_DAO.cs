using System;
using WELVIVO;
using Transverse.Helper;
using System.Reflection;

namespace WELVIVO
{
    public class Interview_DAO
    {
        /// <summary>
        /// Adds to the shared context and saves. Returns false on any failure, after logging.
        /// </summary>
        public static Boolean persisterInterview(DYN_interview interview)
        {
            String ligne = MethodBase.GetCurrentMethod().ToString();
            try
            {
                Monitoring.Info("Debut fonction", ligne);
                BM_databaseEntities entityContext = WELVIVO.Connexion_Bdd.getCurrentEntityContext();

                entityContext.DYN_interview.AddObject(interview);

                entityContext.SaveChanges();

                Monitoring.Info("Fin fonction", ligne);

            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, ligne);
                return false;
            }

            return true;
        }
    }
}
