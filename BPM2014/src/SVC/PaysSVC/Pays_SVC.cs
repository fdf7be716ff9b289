/*
 * Looks up countries and builds their flag image paths and nationality labels. Most lookups read
 * the in-memory list Pays_Memoire.ListePays, and the overloads taking a SqlCeConnection query the
 * DYN_pays table instead. Flag paths are the executing assembly's folder plus
 * images\pays\<abbreviation>.png. Nationality is chosen by a sex value: 0 gives the masculine
 * form, and any other value gives the feminine one.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Reflection;
using System.IO;
using BPM2014_METIER.PaysMetier;
using System.Data;

using Transverse.Helper;
using Memoire.Pays;


namespace BPM2014.SVC.PaysSVC
{
    public class Pays_SVC
    {

        /// <summary>
        /// The loop does not stop at the first hit, so if several entries share an id, the last one
        /// wins. Returns null when no entry matches.
        /// </summary>
        public static Pays GetPaysFromId(int id)
        {
            Pays P = null;
            for (int i = 0; i < Pays_Memoire.ListePays.Count; i++)
            {
                if (Pays_Memoire.ListePays[i].id == id)
                {
                    P = Pays_Memoire.ListePays[i];
                }
            }
            return P;
        }

        public static string GetStringPaysFromId(int idt, SqlCeConnection connev)
        {
            // Reads the abbreviation from the database rather than from memory. The connection
            // must already be open for ExecuteScalar to run.
            SqlCeCommand cmdcoachs = new SqlCeCommand("SELECT abreviation FROM DYN_pays WHERE id=@id", connev);
            cmdcoachs.Parameters.AddWithValue("@id", idt);
            String link_local_base =  Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+@"\images\pays\"+Convert.ToString(cmdcoachs.ExecuteScalar()) + ".png";
            cmdcoachs.Dispose();
            return link_local_base;
        }

        /// <summary>
        /// Returns a new list, so callers can add or remove items without altering
        /// Pays_Memoire.ListePays. The Pays objects themselves are the same instances.
        /// </summary>
        public static List<Pays> GetTousLesPays()
        {
            List<Pays> ls = new List<Pays>();
            foreach (Pays P in Pays_Memoire.ListePays)
            {
                ls.Add(P);
            }
            return ls;
        }

        public static List<Pays> GetTousLesPays(SqlCeConnection connev)
        {
            List<Pays> ls = new List<Pays>();
            IDbCommand cmdcoachs = new SqlCeCommand("SELECT * FROM DYN_pays", connev);
            // Each row is turned into a Pays by its reader-based constructor. The reader is
            // disposed only after the loop completes.
            IDataReader readerj = cmdcoachs.ExecuteReader();
            while (readerj.Read())
            {
                ls.Add(new Pays(readerj));
            }
            readerj.Dispose();
            return ls;
        }

        public static string GetPaysNationalite(int idp)
        {
            // The sex comes from the current game via MemoireService.getSexePartie(). If the id is
            // unknown, P is null and the property access throws.
            Pays P = Pays_SVC.GetPaysFromId(idp);
            if (MemoireService.getSexePartie() == 0)
            {
                return P.NationaliteMasculine;
            }
            else
            {
                return P.NationaliteFeminine;
            }
        }
        public static string GetPaysNationalite(int idp, int sexe)
        {
            Pays P = Pays_SVC.GetPaysFromId(idp);
            if (sexe == 0)
            {
                return P.NationaliteMasculine;
            }
            else
            {
                return P.NationaliteFeminine;
            }
        }

        public static string GetDrapeauLink(int id_pays)
        {

            try
            {
                // An unknown id makes GetPaysFromId return null, so .Abrev throws. The catch turns
                // that into an empty string.
                return GetDrapeauLink(Pays_SVC.GetPaysFromId(id_pays).Abrev);
            }
            catch
            {
                return "";
            }
        }
        public static string GetDrapeauLink(string abreviation)
        {
            try
            {
                // For example, with abbreviation "FR" and the assembly in C:\Jeu, the result is
                // C:\Jeu\images\pays\FR.png.
                return Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location)+ @"\images\pays\" + abreviation + ".png";
            }
            catch
            {
                return "";
            }
        }

    }
}
