/*
 * Deletes every DYN_objectifs row for one team id with a parameterized command on a connection the
 * caller supplies and must already have opened. Failures are logged and not rethrown.
 */
using System;
using System.Data.SqlServerCe;
using WELVIVO;
using Memoire.Partie;


namespace BPM2014.SVC.Equipes
{
    public class Objectifs_SVC
    {
        public static void SupprimerObjectifs(int EquipeId,SqlCeConnection connev)
        {

            try
            {
                SqlCeCommand cmd = new SqlCeCommand("DELETE FROM DYN_objectifs WHERE id_equipe=@id_equipe", connev);
                cmd.Parameters.AddWithValue("@id_equipe", EquipeId);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
            }
            catch (Exception e)
            { Transverse.Helper.Monitoring.Exception(e, typeof(Objectifs_SVC).Name + " > " + System.Reflection.MethodBase.GetCurrentMethod()); ; }
        }
    }
}
