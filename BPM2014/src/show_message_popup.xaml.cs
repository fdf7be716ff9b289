/*
 * Modal message box whose mode nb selects its buttons: 0 shows Yes (button2) and No (button1), 1
 * shows only OK (button1). Each click stores a code in the static frmSaisiesBoutons.YesNoForm (0 =
 * No, 1 = Yes, 2 = OK), sets DialogResult and closes. The static ShowDialog makes the given form
 * the owner and centers the box over it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using MemoireLangue;
using System.Windows.Media.Effects;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour show_message_popup.xaml
    /// </summary>
    public partial class show_message_popup : Window
    {
        /// <summary>
        /// Mode kept for button1_Click, since button1 means No in mode 0 and OK in mode 1.
        /// </summary>
        int NB;

        public show_message_popup(int nb, string texte, string titre)
        {
            NB = nb;
            InitializeComponent();
            



            InitializeComponent();
            textBlock1.Text = texte;
            textBlock2.Text = titre;
            // The title style comes from the resource dictionary of the currently chosen design.
            textBlock2.Style = frmSaisiesBoutons.dictionary[frmSaisiesBoutons.DesignChoisi]["TextTitreGauche"] as Style;
            // Any nb other than 0 or 1 matches no case, so both buttons keep their XAML visibility
            // and content.
            switch (nb)
            {
                case 0:
                    button2.Visibility = Visibility.Visible;
                    button1.Visibility = Visibility.Visible;
                    ressource_design.InitialiserBouton(button1, Langue.GetStringFromResources("NON"));
                    ressource_design.InitialiserBouton(button2, Langue.GetStringFromResources("OUI"));

                    break;
                case 1:
                    // Hidden rather than Collapsed, so button2 still takes its space and button1
                    // stays where it is in mode 0.
                    button2.Visibility = Visibility.Hidden;
                    button1.Visibility = Visibility.Visible;
                    ressource_design.InitialiserBouton(button1, Langue.GetStringFromResources("OK"));

                    break;
            }

            button1.Click += new RoutedEventHandler(button1_Click);
            button2.Click += new RoutedEventHandler(button2_Click);
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // In any mode other than 0 or 1, this click only closes the box: YesNoForm keeps its
            // previous value and DialogResult is not set, so ShowDialog returns false.
            if (NB == 0)
            {
                frmSaisiesBoutons.YesNoForm = 0;
                DialogResult = false;
            }
            else
                if (NB == 1)
                {
                    frmSaisiesBoutons.YesNoForm = 2;
                    DialogResult = true;
                }
            Close();
        }

        private void button2_Click(object sender, EventArgs e)
        {
            frmSaisiesBoutons.YesNoForm = 1;
            DialogResult = true;
            Close();
        }
        

        /// <summary>
        /// Returns true for Yes or OK, false for No, and false when the window is closed some other
        /// way.
        /// </summary>
        public static bool? ShowDialog(frmSaisiesBoutons frmSaisiesBoutons, show_message_popup p)
        {
            p.Owner = frmSaisiesBoutons;
            p.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            bool? result = p.ShowDialog();

            return result;
        }
    }
}
