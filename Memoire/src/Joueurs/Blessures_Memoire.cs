/*
 * Loads every row of the STA_blessure table into one static CalculBlessure object, counting the
 * rows first so the constructor receives that count alongside the reader. Any failure is logged
 * through Monitoring instead of thrown, and Blessures then keeps its previous value.
 */
using System;
using System.Data.SqlServerCe;
using System.Data;
using BPM2014_METIER.Joueurs.Blessures;
using BPM2014_METIER.Joueurs;
using Transverse.Helper;
namespace Memoire.Joueurs
{
    public class Blessures_Memoire{


        // Fonction qui mets en mémoire les blessures
        public static CalculBlessure Blessures;
        public static void InitialiserListeBlessures(SqlCeConnection connev)
        {
            try
            {
                // Compte du nombre de blessures
                IDbCommand countBlessures = new SqlCeCommand("SELECT COUNT(*) FROM STA_blessure", connev);
                int count = Convert.ToInt32(countBlessures.ExecuteScalar());

                // Rows come sorted by ascending id, so CalculBlessure reads them in id order.
                IDbCommand commande_blessure = new SqlCeCommand("SELECT * FROM STA_blessure ORDER BY id ASC", connev);
                IDataReader result_blessure = (IDataReader)commande_blessure.ExecuteReader();
                Blessures = new CalculBlessure(result_blessure, count);
            }
            catch (Exception CodeErreur)
            {
                Monitoring.Exception("Erreur mise en mémoire des blessures", CodeErreur);
            }
        }
    }
}
