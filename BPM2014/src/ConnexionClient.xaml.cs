/*
 * A login panel that connects or disconnects through ClientServices and redraws itself from the
 * shared connection state. setJoueur receives a SerialisationJoueur, where null means no player,
 * and sets ClientServices.Etat and ClientServices.joueur to match. It then swaps the credential
 * fields for a welcome line with a friends link, or back again, and calls Update. Update reads
 * Etat to set the button caption, and shows a badge when reseau.infosConnectes._amis has entries.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Net.Sockets;
using Classes;


namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour ConnexionClient.xaml
    /// </summary>
    public partial class ConnexionClient : UserControl
    {
        /// <summary>
        /// Starts as a player with an empty name and 0, becomes the received player on login and
        /// null on logout.
        /// </summary>
        private Joueur _j;
        public ConnexionClient()
        {
            InitializeComponent();
            _j = new Joueur("", 0);

        }

        public void Update()
        {
            // An Etat equal to 0 is treated as disconnected; any other value counts as connected.
            ConnecteState Etat = ClientServices.Etat;
            
            if (Etat == 0)
            {
                button_clic.Content = "Connexion";
                // Cleared on every call so repeated Update calls replace the badge instead of
                // stacking a new one each time.
                grid_notif.Children.Clear();
                grid_notif.Visibility = Visibility.Hidden;

                
            }
            else
            {
                button_clic.Content = "Déconnexion";
                
                grid_notif.Children.Clear();
                grid_notif.Visibility = Visibility.Visible;
                // One badge carries the whole count, e.g. 3 pending entries give a single
                // notification showing 3.
                if (reseau.infosConnectes._amis.Count > 0) // nb demandes d'ajouts au rdv
                {

                    
                    notification n = new notification(reseau.infosConnectes._amis.Count);
                    grid_notif.Children.Add(n);
                }
                
            }
        }

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {
            if (ClientServices.Etat == 0)
            {
                string pseudo = textBox_pseudo.Text;
                string mdp = textBox_password.Password;
                
                // The password goes through Cryptage.EncodeMD5 before it reaches connexion, so the
                // raw text is never passed on.
                ClientServices.connexion(pseudo, Cryptage.EncodeMD5(mdp));
            }
            else
            {
                ClientServices.deconnexion();
            }
        }

        private void amis_Click(object sender, RoutedEventArgs e)
        {
            reseau.ajouterOnglet(new Onglet(new onglet_vue_amis(ClientServices.joueur)));
        }

        internal void setJoueur(SerialisationJoueur ap)
        {
            // A null player resets the shared state to disconnected and brings the login fields
            // back.
            if (ap == null)
            {
                ClientServices.Etat = 0;
                _j = null;
                ClientServices.joueur = null;
                
                textBox_password.Visibility = Visibility.Visible;
                textBox_pseudo.Visibility = Visibility.Visible;
                label_connecte.Visibility = Visibility.Hidden;
                label_login.Visibility = Visibility.Visible;
                label_mdp.Visibility = Visibility.Visible;




            }
            else
            {
                ClientServices.Etat = ConnecteState.Connecte;
                _j = ap.j;
                ClientServices.joueur = ap.j;
                
                textBox_password.Visibility = Visibility.Hidden;
                textBox_pseudo.Visibility = Visibility.Hidden;
                
                label_connecte.Visibility = Visibility.Visible;
                label_login.Visibility = Visibility.Hidden;
                label_mdp.Visibility = Visibility.Hidden;
                
                // Text set here is followed by a space and a link appended to the same TextBlock,
                // so the link sits after the welcome message.
                label_connecte.Text = "Bienvenue " + ap.j.Pseudo + " !";
                // lien vers l'onglet des amis du joueur connecté
                Hyperlink h = new Hyperlink();
                h.Inlines.Add(MemoireLangue.Langue.GetStringFromResources("RESEAU_ONGLET_VUE_AMIS"));
                // amis_Click opens the friends tab for ClientServices.joueur, which was set just
                // above.
                h.Click += new RoutedEventHandler(amis_Click);
                label_connecte.Inlines.Add(" ");
                label_connecte.Inlines.Add(h);

            }
            // Runs last so the button caption and badge reflect the Etat just assigned.
            Update();
            
        }

    }
}
