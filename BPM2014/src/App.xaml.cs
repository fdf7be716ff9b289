using System;
using System.IO;
using System.Windows;
using Memoire.Steam;

namespace BPM2014
{
    /// <summary>
    /// Démarrage du programme : dossier du programme, Steam, fenêtre principale à la résolution choisie
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // Tous les chemins lus (images\, database\, tactiques\, sound\, log_langue.txt) sont relatifs au dossier du programme
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            Steam_Memoire.InitialiserSteam();
            frmSaisiesBoutons fenetre = new frmSaisiesBoutons(false, 0);
            // Sans résolution (WIDTH, HEIGHT), Form1_Load n'ouvre pas le menu principal
            fenetre.ChangeRes(BPM2014.Properties.Settings.Default.Fenetre);
            if (BPM2014.Properties.Settings.Default.Fenetre)
            {
                // Mode fenêtré : une fenêtre de la taille choisie, sinon plein écran (frmSaisiesBoutons.xaml)
                fenetre.WindowStyle = WindowStyle.SingleBorderWindow;
                fenetre.WindowState = WindowState.Normal;
                fenetre.Width = frmSaisiesBoutons.WIDTH;
                fenetre.Height = frmSaisiesBoutons.HEIGHT;
            }
            MainWindow = fenetre;
            fenetre.Show();
        }
    }
}
