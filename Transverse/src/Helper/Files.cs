using System.IO;

namespace Transverse.Helper
{
    public static class Files
    {
        /// <summary>
        /// Vrai si le fichier existe et qu'un autre programme le tient ouvert (il ne peut pas être
        /// ouvert en lecture/écriture exclusive).
        /// </summary>
        public static bool IsFileLocked(FileInfo fichier)
        {
            if (!fichier.Exists)
                return false;
            try
            {
                using (fichier.Open(FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                }
            }
            catch (IOException)
            {
                return true;
            }
            return false;
        }
    }
}
