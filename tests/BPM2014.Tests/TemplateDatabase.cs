// Test helper: a fresh game made from the template databases that the build puts beside the tests
// (database/BM_Database.sdf and database/sy.sdf, from 001_BPM2014/database/*.sql), copied to a new
// temporary folder as new_partie copies them into the save folder, with WELVIVO.Connexion_Bdd pointed
// at the copies. Dispose deletes the folder.
using System;
using System.IO;

namespace BPM2014.Tests
{
    public sealed class TemplateDatabase : IDisposable
    {
        public readonly string Dossier;
        public readonly string Fichier;
        public readonly string FichierSysteme;

        public TemplateDatabase()
        {
            string modele = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "database");
            Dossier = Path.Combine(Path.GetTempPath(), "bpm2014-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dossier);
            Fichier = Path.Combine(Dossier, "Partie_test.sdf");
            FichierSysteme = Path.Combine(Dossier, "sy_Partie_test.sdf");
            File.Copy(Path.Combine(modele, "BM_Database.sdf"), Fichier);
            File.Copy(Path.Combine(modele, "sy.sdf"), FichierSysteme);
            WELVIVO.Connexion_Bdd.ConnexionString = "Data Source=" + Fichier + ";Password=YOUR_DB_PASSWORD;Persist Security Info=True";
            WELVIVO.Connexion_Bdd.ConnexionSysteme = "Data Source=" + FichierSysteme + ";Password=YOUR_SYSTEM_DB_PASSWORD;Persist Security Info=True";
        }

        public void Dispose()
        {
            try { Directory.Delete(Dossier, true); } catch (IOException) { }
        }
    }
}
