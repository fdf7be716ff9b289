// Stand-in for the online game server (see Serveur.cs): the console program. Usage, under Mono:
//   mono ServeurJeu.exe [database] [port] [chat port] [refresh port]
// defaults: ServeurJeu.sdf next to the program (made from ServeurJeu.sql when missing), 8009, 8030,
// 8031 (DonneesServeur's ports), all on 127.0.0.1. It runs until stopped (Ctrl+C).
using System;
using System.IO;
using System.Threading;

namespace ServeurJeu
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string dossier = AppDomain.CurrentDomain.BaseDirectory;
            string baseDeDonnees = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(dossier, "ServeurJeu.sdf"));
            Serveur.CreerBase(baseDeDonnees, Path.Combine(dossier, "ServeurJeu.sql"));
            Serveur serveur = new Serveur(baseDeDonnees,
                args.Length > 1 ? Convert.ToInt32(args[1]) : 8009,
                args.Length > 2 ? Convert.ToInt32(args[2]) : 8030,
                args.Length > 3 ? Convert.ToInt32(args[3]) : 8031);
            serveur.Demarrer();
            Console.WriteLine("ServeurJeu sur 127.0.0.1, ports " + serveur.Port + ", " + serveur.PortChat + ", " + serveur.PortRefresh + ", base " + baseDeDonnees);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
