/*
 * Shows the options panel and saves the choices. The constructor fills the localized labels and
 * sets the language list, windowed-mode box, error-report box and three resolution buttons from
 * the current thread culture, the saved settings and frmSaisiesBoutons.WIDTH/HEIGHT. The
 * button1_MouseDown handler writes the choices back to Properties.Settings.Default, writes the
 * language name to log_langue.txt and shows a confirmation popup. The list order in the
 * constructor and the index mapping in the handler must match: index 0 French through 5 Norwegian.
 */
#region

using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using MemoireLangue;
using Transverse.Helper;

#endregion

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour option.xaml
    /// </summary>
    public partial class option : UserControl
    {
        public option()
        {
            InitializeComponent();
            // Any exception during setup is logged and the rest of setup is skipped, so the later
            // controls keep their XAML defaults.
            try
            {
                //remplissage de tous les contenu des controles
                label_langue.Text = Langue.GetStringFromResources("OPTION_LANGUE") + " :";
                textBlock_resolution.Text = Langue.GetStringFromResources("RESOLUTION") + " :";
                textBlock_fenetre.Text = Langue.GetStringFromResources("FENETRE") + " :";
                textBlock_rapport.Text = Langue.GetStringFromResources("OPTION_RAPPORT") + " :";
                //initialisation des controles
                ressource_design.InitialiserComboBox(comboBox_langue, new[] { "Français", "English", "Deutsch", "Español", "Italiano", "Norsk" });
                //coche de la case de lalangue des paramètres de l'utilisateur

                comboBox_langue.SelectedIndex = 0;

                // The match is on the full EnglishName, so only a thread culture whose name equals
                // the neutral one selects the entry. For example, "en" gives "English" and
                // matches, while "en-US" gives "English (United States)" and leaves index 0.
                CultureInfo cul = new CultureInfo("en");
                if (Thread.CurrentThread.CurrentCulture.EnglishName == cul.EnglishName)
                {
                    comboBox_langue.SelectedIndex = 1;
                }
                cul = new CultureInfo("de");
                if (Thread.CurrentThread.CurrentCulture.EnglishName == cul.EnglishName)
                {
                    comboBox_langue.SelectedIndex = 2;
                }
                cul = new CultureInfo("es");
                if (Thread.CurrentThread.CurrentCulture.EnglishName == cul.EnglishName)
                {
                    comboBox_langue.SelectedIndex = 3;
                }
                cul = new CultureInfo("it");
                if (Thread.CurrentThread.CurrentCulture.EnglishName == cul.EnglishName)
                {
                    comboBox_langue.SelectedIndex = 4;
                }
                cul = new CultureInfo("no");
                if (Thread.CurrentThread.CurrentCulture.EnglishName == cul.EnglishName)
                {
                    comboBox_langue.SelectedIndex = 5;
                }
                ressource_design.InitialiserCheckBox(checkBox_fenetre, "");
                if (Properties.Settings.Default.Fenetre)
                {
                    checkBox_fenetre.IsChecked = true;
                }
                else
                {
                    checkBox_fenetre.IsChecked = false;
                }
                string[] devise = new string[5];
                for (int i = 0; i < 5; i++)
                {
                    devise[i] = Langue.GetStringFromResources("DEVISE_" + i);
                }
                ressource_design.InitialiserCheckBox(checkBox_rapport, "");
                if (Properties.Settings.Default.rapport_erreur)
                {
                    checkBox_rapport.IsChecked = true;
                }
                else
                {
                    checkBox_rapport.IsChecked = false;
                }
                ressource_design.InitialiserRadioButton(radioButton1, "1024 * 768");
                ressource_design.InitialiserRadioButton(radioButton2, "1280 * 768");
                ressource_design.InitialiserRadioButton(radioButton3, Langue.GetStringFromResources("RESOLUTION_AUTO"));
                // Only exactly 1280×768 selects the second button; any other current size,
                // including unrelated ones, checks 1024 * 768.
                if (frmSaisiesBoutons.WIDTH == 1280 && frmSaisiesBoutons.HEIGHT == 768)
                {
                    radioButton2.IsChecked = true;
                }
                else
                {
                    radioButton1.IsChecked = true;
                }
                // Checked after the size test, so when the Resolution_Auto setting is on, the
                // automatic button is also checked whatever the current size.
                if (Properties.Settings.Default.Resolution_Auto)
                {
                    radioButton3.IsChecked = true;
                }
            }
            catch (Exception ex)
            {
                // The log entry names the control type and this method, for example
                // "BPM2014.option > Void .ctor()".
                Monitoring.Exception(ex, this.GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }

        /// <summary>
        /// Nothing is applied to the running UI here. The choices are only stored in settings and
        /// the log file, and the popup tells the user.
        /// </summary>
        private void button1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            int choix_langue = comboBox_langue.SelectedIndex;
            //mise à jour de la langue de l'appli
            //ECRITURE dans le fichier log_langue.txt

            string log_langue = "Anglais";

            if (choix_langue == 0)
            {
                Properties.Settings.Default.paramCurrentUICulture = new CultureInfo("fr");
                log_langue = "Francais";
            }
            else if (choix_langue == 1)
            {
                log_langue = "Anglais";
                Properties.Settings.Default.paramCurrentUICulture = new CultureInfo("en");
            }
            else if (choix_langue == 2)
            {
                Properties.Settings.Default.paramCurrentUICulture = new CultureInfo("de");
                log_langue = "Allemand";
            }
            else if (choix_langue == 3)
            {
                Properties.Settings.Default.paramCurrentUICulture = new CultureInfo("es");
                log_langue = "Spanish";
            }
            else if (choix_langue == 4)
            {
                Properties.Settings.Default.paramCurrentUICulture = new CultureInfo("it");
                log_langue = "Italiano";
            }
            else if (choix_langue == 5)
            {
                Properties.Settings.Default.paramCurrentUICulture = new CultureInfo("no");
                log_langue = "Norsk";
            }
            // The language is saved on its own before any file I/O, so it persists even if writing
            // log_langue.txt throws.
            Properties.Settings.Default.Save();
            try
            {
                // A failed delete is ignored. The write below is not guarded, so its exception
                // leaves the handler, and the resolution and checkbox settings are then never
                // saved.
                File.Delete("log_langue.txt");
            }
            catch
            {
            }
            // Relative path, so the file lands in the process's current working directory, not
            // necessarily next to the executable.
            File.WriteAllText("log_langue.txt", log_langue);
            if (radioButton1.IsChecked == true)
            {
                Properties.Settings.Default.Resolution_hauteur = 768;
                Properties.Settings.Default.Resolution_largeur = 1024;
                Properties.Settings.Default.Resolution_Auto = false;
            }
            else if (radioButton2.IsChecked == true)
            {
                Properties.Settings.Default.Resolution_hauteur = 768;
                Properties.Settings.Default.Resolution_largeur = 1280;
                Properties.Settings.Default.Resolution_Auto = false;
            }
            else if (radioButton3.IsChecked == true)
            {
                Properties.Settings.Default.Resolution_Auto = true;
            }
            else
            {
                Properties.Settings.Default.Resolution_hauteur = 768;
                Properties.Settings.Default.Resolution_largeur = 1024;
                Properties.Settings.Default.Resolution_Auto = false;
            }
            // Windowed mode overrides automatic resolution. For example, with windowed checked and
            // the automatic button chosen, the saved result is 1024×768 with Resolution_Auto
            // false.
            if (checkBox_fenetre.IsChecked == true)
            {
                Properties.Settings.Default.Fenetre = true;
                if (radioButton3.IsChecked == true)
                {
                    Properties.Settings.Default.Resolution_hauteur = 768;
                    Properties.Settings.Default.Resolution_largeur = 1024;
                    Properties.Settings.Default.Resolution_Auto = false;
                }
            }
            else
            {
                Properties.Settings.Default.Fenetre = false;
            }
            if (checkBox_rapport.IsChecked == true)
            {
                Properties.Settings.Default.rapport_erreur = true;
            }
            else
            {
                Properties.Settings.Default.rapport_erreur = false;
            }
            // The second save persists the resolution, window and error-report values changed
            // after the first save.
            Properties.Settings.Default.Save();
            frmSaisiesBoutons.Afficher_pop_up(1, Langue.GetStringFromResources("CGT_LANGUE_FINAL"), Langue.GetStringFromResources("POPUP_INFO"));

        }
    }
}
