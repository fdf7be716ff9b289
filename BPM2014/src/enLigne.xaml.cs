/*
 * A panel that shows how many players are online and opens the online-players tab when its title
 * link is clicked. The constructor puts the link in the title, fills the group box header with
 * blanks and calls Update once. Update reads reseau.infosConnectes only while holding
 * reseau.MutexInfosConnectes, which it releases in a finally block.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Net.Sockets;
using Classes;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour enLigne.xaml
    /// </summary>
    public partial class EnLigne : UserControl
    {
        public EnLigne()
        {
            InitializeComponent();

            string contenu = "Joueurs en ligne";
            var hp = new Hyperlink();
            hp.Click += new RoutedEventHandler(hp_Click);
            hp.Inlines.Add(contenu);

            textBlock_titre.Inlines.Clear();
            textBlock_titre.Inlines.Add(hp);
            groupBox.Header = " ";
            // The header gets one space and then contenu.Length + 9 more: "Joueurs en ligne" has
            // 16 characters, so it ends up 26 spaces wide.
            for (int i = 0; i < contenu.Length + 9; i++)
            {
                groupBox.Header += " ";
            }
            Update();
        }

        void hp_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                reseau.ajouterOnglet(new Onglet(new onglet_vue_enligne()));
            }
            catch (Exception ex)
            {
                // A failure is logged and not rethrown, so the click never raises an exception to
                // the UI.
                Monitoring.Exception("Probleme pour afficher les joueurs en ligne,", ex);
            }
            
        }

        public void Update()
        {
            try
            {
                
                // WaitOne has no timeout, so this blocks until any other holder of the mutex
                // releases it.
                reseau.MutexInfosConnectes.WaitOne();
                try
                {
                if (reseau.infosConnectes != null)
                {
                    textBlock_texte.Text = reseau.infosConnectes._connectes.Count + " joueurs connectés";
                }
                else
                {
                    // With no connection data the text is blanked instead of showing a count.
                    textBlock_texte.Text = "";
                }
                }
                finally
                {
                    reseau.MutexInfosConnectes.ReleaseMutex();
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine("Probleme pour update enligne,", ex);
            }
            

        }



    }
}
