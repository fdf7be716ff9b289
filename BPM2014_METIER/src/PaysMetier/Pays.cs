/*
 * Builds a country from one data reader row. The id and abbreviation come from columns, and the
 * country name and both nationality labels come from localized resources whose keys are built from
 * that abbreviation, which also names the flag image file.
 */
using System;
using System.IO;
using Transverse.Helper;
using MemoireLangue;
using System.Reflection;
using System.Data;
using System.Xml.Serialization;

namespace BPM2014_METIER.PaysMetier
{
    /// <summary>
    /// Classe métier de pays
    /// </summary>
    public class Pays
    {
        public int id;
        public String NomPays = "";
        public String NationaliteMasculine = "";
        public String NationaliteFeminine = "";
        public String Abrev = "";

        /// <summary>
        /// Constructeur secondaire
        /// </summary>
        /// <param name="p">Le reader de données </param>
        public Pays(IDataReader p) 
        {
            try
            {
                // Any failure reading or converting the id column leaves id at 0 and lets the rest
                // of the row load.
                try { id = Convert.ToInt32(p["id"]); }
                catch { id = 0; }

                Abrev = Convert.ToString(p["abreviation"]);

                NomPays = Langue.GetStringFromResources("PAYS_" + Abrev);
                NationaliteMasculine = Langue.GetStringFromResources("NATION_" + Abrev);
                NationaliteFeminine = Langue.GetStringFromResources("NATION_" + Abrev + "_1");
                
            }
            catch (Exception Ex)
            {
                Monitoring.Exception("Probleme constructeur pays" + id.ToString(), Ex);
            }
        }

        public String GetLienDrapeau()
        {
            String ExeFilePath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // The path is images\pays\<abbreviation>.png under the directory holding the executing
            // assembly, joined with backslashes.
            return ExeFilePath + "\\images\\pays\\" + Abrev + ".png";
        }
    }
}
