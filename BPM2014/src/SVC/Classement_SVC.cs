/*
 * Reads a team's position from the standings tables through a SQL Server Compact connection
 * supplied by the caller. Both queries use named parameters and fall back to 1 on any error.
 */
using System;
using System.Data.SqlServerCe;
using Transverse.Helper;
using CONSTANTES.Championnats;

namespace BPM2014.SVC
{
    public class Classement_SVC
    {
        /// <summary>
        /// The connection is neither opened nor closed here. NBA and NCAA read the conference
        /// position from DYN_classement_divisions, filtered on idl. Every other championship reads
        /// DYN_classement.
        /// </summary>
        public static int getClassementFromIdt(int idt, int idc, SqlCeConnection connev)
        {
            try
            {
                SqlCeCommand cmd;
                if (idc == Championnats_CONSTANTES.ID_NBA || idc == Championnats_CONSTANTES.ID_NCAA)
                    cmd = new SqlCeCommand("SELECT position_conf FROM DYN_classement_divisions WHERE idt=@idt AND idl=@idc", connev);
                else
                    cmd =new SqlCeCommand("SELECT position FROM DYN_classement WHERE id_equipe=@idt AND id_champ=@idc", connev);
                cmd.Parameters.AddWithValue("@idt", idt);
                cmd.Parameters.AddWithValue("@idc", idc);

                // ExecuteScalar gives null when no row matches, and Convert.ToInt32 turns that
                // into 0. A NULL column value makes the conversion throw, and the catch then
                // returns 1.
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception Exp)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour aller chercher le classement d'une équipe donnée,", Exp);
                return 1;
            }
        }

        /// <summary>
        /// Reads the final position for the season whose start year comes from
        /// Calculs.GetAnneeDebut. No row gives 0, and an error gives 1.
        /// </summary>
        public static int getClassementFinalFromIdt(int idt, int idc, SqlCeConnection connev)
        {
            try
            {
                SqlCeCommand cmd = new SqlCeCommand("SELECT position FROM DYN_classement_final WHERE id_equipe=@idt AND id_champ=@idc AND annee_debut_championnat=@annee", connev);
                cmd.Parameters.AddWithValue("@idt", idt);
                cmd.Parameters.AddWithValue("@idc", idc);
                cmd.Parameters.AddWithValue("@annee", Calculs.GetAnneeDebut());

                return Convert.ToInt32(cmd.ExecuteScalar());
            }
            catch (Exception Exp)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour aller chercher le classement final d'une équipe donnée,", Exp);
                return 1;
            }
        }
    }
}
