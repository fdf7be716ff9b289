using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Threading;
using System.Xml.XPath;
using MemoireLangue;
using Xunit;

namespace BPM2014.Tests
{
    /// <summary>
    /// Ce que la partie 001 charge au lancement : les textes de la classe de ressources BPM, lus par
    /// Langue comme le fait la fenêtre principale, et les fichiers de données du dossier du programme,
    /// lus comme les écrans les lisent (ces écrans sont WPF et ne tournent pas sous Mono).
    /// </summary>
    public class RessourcesTests
    {
        private static string Fichier(params string[] chemin)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Path.Combine(chemin));
        }

        [Fact]
        public void Texte_de_la_cle_lu_par_Langue_dans_les_ressources_BPM()
        {
            // Comme frmSaisiesBoutons : culture lue dans log_langue.txt ("Anglais" -> en), puis
            // Langue.RM = BPM.ResourceManager.
            ResourceManager rm = Langue.RM;
            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Assert.Equal("Anglais", File.ReadAllText(Fichier("log_langue.txt")));
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                Type bpm = Assembly.Load("BPM2014").GetType("BPM2014.BPM");
                Langue.RM = (ResourceManager)bpm.GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);

                Assert.Equal("Choisissez une vitesse pour votre partie", Langue.GetStringFromResources("NEWSYS_CHOIXVITESSE"));
            }
            finally
            {
                Langue.RM = rm;
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }

        [Fact]
        public void Palette_et_tactique_par_defaut_lues_comme_les_ecrans()
        {
            // frmSaisiesBoutons.RecupColor : le premier enfant de Couleurs id 1 est sauté, les 21
            // suivants sont des couleurs RRGGBB (notes 0 à 20).
            XPathNavigator nav = new XPathDocument(Fichier("images", "couleur.xml")).CreateNavigator();
            XPathNodeIterator it = nav.Select("//Couleurs[@id='1']");
            Assert.True(it.MoveNext());
            it.Current.MoveToFirstChild();
            for (int note = 0; note <= 20; note++)
            {
                Assert.True(it.Current.MoveToNext());
                int.Parse(it.Current.Value.Substring(0, 6), NumberStyles.HexNumber);
            }

            // tactiques.ChargerPage : possession, formation, (sauté), distance de tir, pressing,
            // défense, par position sous Tactiques id 1.
            nav = new XPathDocument(Fichier("tactiques", "default.xml")).CreateNavigator();
            it = nav.Select("//Tactiques[@id='1']");
            Assert.True(it.MoveNext());
            it.Current.MoveToFirstChild();
            int possession = Convert.ToInt32(it.Current.Value);
            it.Current.MoveToNext();
            int formation = Convert.ToInt32(it.Current.Value);
            it.Current.MoveToNext();
            it.Current.MoveToNext();
            int distance = Convert.ToInt32(it.Current.Value);
            it.Current.MoveToNext();
            int pressing = Convert.ToInt32(it.Current.Value);
            Assert.True(it.Current.MoveToNext());
            int defense = Convert.ToInt32(it.Current.Value);
            Assert.Equal(new[] { 1, 0, 50, 50, 0 }, new[] { possession, formation, distance, pressing, defense });
        }
    }
}
