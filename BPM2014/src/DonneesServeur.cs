/*
 * Holds the server address, read from application settings, and fixed ports for the main, chat and
 * refresh connections.
 */
namespace BPM2014
{
    public class DonneesServeur
    {
        public static string IPSERVEUR = Properties.Settings.Default.IPServeur;
        public static int PORTSERVEUR = 8009;
        public static int PORTSERVEURCHAT = 8030;
        public static int PORTSERVEURREFRESH = 8031;
    }


}
