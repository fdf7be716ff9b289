using System;
using System.Diagnostics;
using System.IO;

namespace Transverse.Helper
{
    /// <summary>
    /// Journal du programme : chaque message est écrit sur la console, dans la sortie Debug et à la
    /// fin du fichier texte log\BPM2014.log du dossier du programme. Le journal ne lève jamais
    /// d'exception.
    /// </summary>
    public static class Monitoring
    {
        private static readonly object _verrou = new object();

        private static string FichierLog
        {
            get { return Path.Combine(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log"), "BPM2014.log"); }
        }

        public static void Exception(string message, System.Exception e)
        {
            Ecrire("EXCEPTION", message + (e == null ? "" : Environment.NewLine + e));
        }

        public static void Exception(System.Exception e, string contexte)
        {
            Ecrire("EXCEPTION", contexte + (e == null ? "" : Environment.NewLine + e));
        }

        public static void Info(string message, string contexte)
        {
            Ecrire("INFO", message + " (" + contexte + ")");
        }

        public static void Error(string message, string contexte)
        {
            Ecrire("ERREUR", message + " (" + contexte + ")");
        }

        private static void Ecrire(string niveau, string texte)
        {
            string ligne = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " [" + niveau + "] " + texte;
            try
            {
                Console.WriteLine(ligne);
                Debug.WriteLine(ligne);
                lock (_verrou)
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(FichierLog));
                    File.AppendAllText(FichierLog, ligne + Environment.NewLine);
                }
            }
            catch
            {
                // Le journal ne doit jamais interrompre le programme.
            }
        }
    }
}
