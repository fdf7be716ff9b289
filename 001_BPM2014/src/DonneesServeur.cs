namespace BPM2014
{
    public class DonneesServeur
    {
        public static string IPSERVEUR = "203.0.113.10";
        public static int PORTSERVEUR = 8009;
        public static int PORTSERVEURCHAT = 8030;
        public static int PORTSERVEURREFRESH = 8031;
    }


}
