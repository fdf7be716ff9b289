/*
 * Shows one player's profile: name, online state, rank and points, and a friendship area that
 * depends on how that player is linked to the signed-in player. Update picks one of four
 * friendship states: own profile (area hidden), already a friend, a request received from them, or
 * a request sent to them. Any other player gets an "add" link. The click handlers send an Amis
 * message to the server and then redraw only the friendship area locally, without calling Update
 * again. Pending requests are looked up in reseau.infosConnectes under its mutex.
 */
#region usings

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Classes;
using System.Windows.Documents;

#endregion


namespace BPM2014
{
    public partial class onglet_vue_joueur : UserControl
    {
        /// <summary>
        /// Compared with the result of estAmi; any other value is treated as a friend.
        /// </summary>
        private const int NON_AMI = -1;
        /// <summary>
        /// AUCUN, ENTRANT and SORTANT are used only inside Update to record whether a pending
        /// request comes in, goes out, or does not exist.
        /// </summary>
        private const int AUCUN = 0;
        private const int ENTRANT = 1;
        private const int SORTANT = 2;
        /// <summary>
        /// From here down, these are the Etat values written into an Amis before it is sent.
        /// </summary>
        private const int EN_ATTENTE = 0;
        private const int AMI = 1;
        private const int PASAMI = -1;
        private const int RETIRE = -2;

        public Joueur _j;
        public onglet_vue_joueur(Joueur j)
        {
            InitializeComponent();
            _j = j;
            button_chat.Visibility = Visibility.Hidden;
            Update();
        }
        /// <summary>
        /// Rebuilds the colour from its channels and converts its "#AARRGGBB" text form into a
        /// brush through BrushConverter.
        /// </summary>
        public static Brush BrushFromColor(Color c)
        {
            BrushConverter bc = new BrushConverter();
            Color a = Color.FromArgb(c.A, c.R, c.G, c.B);
            return bc.ConvertFromString(a.ToString()) as Brush;
        }
        public void Update()
        {
            textBlock1.Text = _j.Pseudo;
            // The chat button appears only for online players other than the signed-in one.
            if (ClientServices.isConnecte(_j.Id))
            {
                cercle_en_ligne.Fill = BrushFromColor(Colors.Green);
                label_enligne.Text = "En ligne";
                if (_j.Id != ClientServices.joueur.Id)
                    button_chat.Visibility = Visibility.Visible;
                else
                    button_chat.Visibility = Visibility.Hidden;
            }
            else
            {
                cercle_en_ligne.Fill = BrushFromColor(Colors.Red);
                label_enligne.Text = "Déconnecté";
                button_chat.Visibility = Visibility.Hidden;
            }
            label_classement_valeur.Text = _j.Classement.Position +"     ";
            label_equipe_favorite_valeur.Text = "";
            label_points_valeur.Text = _j.Classement.Points + " pts (" + _j.Classement.Victoires + " victoires - " + _j.Classement.Defaites + " défaites)";
            //0) Si le profil est celui du joeur par défaut
            if (ClientServices.joueur == null || (ClientServices.joueur != null && _j.Id == ClientServices.joueur.Id))
            {
                // Own profile, or nobody signed in: no friendship actions are offered.
                label_amis.Visibility = Visibility.Hidden;
            }
            else
            {
                label_amis.Visibility = Visibility.Visible;
                // A match in either pending list overrides "not a friend".
                if (ClientServices.joueur.estAmi(_j.Id) == NON_AMI)
                {//non ami
                    reseau.MutexInfosConnectes.WaitOne();
                    
                    int en_attente = AUCUN;
                    // An incoming request is one where this player is Idj1. The loop condition
                    // stops at the first match.
                    for (int ii = 0; en_attente == AUCUN && ii < reseau.infosConnectes._amis.Count; ii++)
                    {
                        if (reseau.infosConnectes._amis[ii].Idj1 == _j.Id)
                            en_attente = ENTRANT;
                    }
                    // Checked only if no incoming request was found, so an incoming request wins
                    // when both exist.
                    for (int ii = 0; en_attente == AUCUN && ii < reseau.infosConnectes._amisEnvoyes.Count; ii++)
                    {
                        if (reseau.infosConnectes._amisEnvoyes[ii].Idj2 == _j.Id)
                            en_attente = SORTANT;
                    }
                    reseau.MutexInfosConnectes.ReleaseMutex();
                    if (en_attente == ENTRANT)
                    {
                        Hyperlink h = new Hyperlink();
                        h.Inlines.Add("Accepter sa demande d'amitié");
                        h.Click += new RoutedEventHandler(accepter_amitie);
                        label_amis.Inlines.Clear();
                        label_amis.Inlines.Add(h);
                        label_amis.Inlines.Add(new LineBreak());
                        label_amis.Inlines.Add(new LineBreak());
                        Hyperlink h2 = new Hyperlink();
                        h2.Inlines.Add("Refuser sa demande d'amitié");
                        h2.Click += new RoutedEventHandler(refuser_amitie);
                        label_amis.Inlines.Add(h2);
                    }
                    else if (en_attente == SORTANT)
                    {
                        // An outgoing request offers no action, only a status text.
                        label_amis.Text = "Demande d'amitié en attente";
                    }
                    else
                    {
                        Hyperlink h = new Hyperlink();
                        h.Inlines.Add("Ajouter " + _j.Pseudo + " à vos amis");
                        h.Click += new RoutedEventHandler(ajouter_ami);
                        label_amis.Inlines.Clear();
                        label_amis.Inlines.Add(h);
                    }
                }
                else
                {//ami
                    label_amis.Inlines.Clear();
                    label_amis.Inlines.Add(_j.Pseudo + " est votre ami");
                    label_amis.Inlines.Add(new LineBreak());
                    Hyperlink h = new Hyperlink();
                    h.Inlines.Add("Retirer de votre liste d'ami");
                    h.Click += new RoutedEventHandler(enlever_amitie);
                    label_amis.Inlines.Add(h);
                }
            }
        }
        private void ajouter_ami(object sender, RoutedEventArgs e)
        {
            try
            {
                // Signed-in player first and the viewed player second, with Etat set to
                // EN_ATTENTE.
                Amis ami = new Amis(0, ClientServices.joueur.Id, _j.Id,EN_ATTENTE);
                ClientServices.envoyerMessage(new SerialisationAmi(ami));
                label_amis.Text = "Demande d'amitié en attente";
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour ajouter le joueur à la liste d'amis,", ex);
            }
        }
        private void accepter_amitie(object sender, RoutedEventArgs e)
        {
            try
            {
                Amis ami = null;
                reseau.MutexInfosConnectes.WaitOne();
                // Uses the first incoming request from this player. A copy is taken so the shared
                // entry itself is not changed.
                for (int ii = 0; ami == null && ii < reseau.infosConnectes._amis.Count; ii++)
                {
                    if (reseau.infosConnectes._amis[ii].Idj1 == _j.Id)
                        ami = new Amis(reseau.infosConnectes._amis[ii]);
                }
                reseau.MutexInfosConnectes.ReleaseMutex();
                // If no request was found, ami is still null here, so the exception handler logs
                // it and nothing is sent.
                ami.Etat = AMI;
                ClientServices.envoyerMessage(new SerialisationAmi(ami));
                label_amis.Inlines.Clear();
                label_amis.Inlines.Add(_j.Pseudo + " est votre ami");
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour ajouter le joueur à la liste d'amis,", ex);
            }
        }
        private void refuser_amitie(object sender, RoutedEventArgs e)
        {
            try
            {
                Amis ami = null;
                reseau.MutexInfosConnectes.WaitOne();
                for (int ii = 0; ami == null && ii < reseau.infosConnectes._amis.Count; ii++)
                {
                    if (reseau.infosConnectes._amis[ii].Idj1 == _j.Id)
                        ami = new Amis(reseau.infosConnectes._amis[ii]);

                }
                reseau.MutexInfosConnectes.ReleaseMutex();
                // The refusal is sent as PASAMI, and the link to send a new request is shown
                // again.
                ami.Etat = PASAMI;
                ClientServices.envoyerMessage(new SerialisationAmi(ami));
                label_amis.Inlines.Clear(); Hyperlink h = new Hyperlink();
                h.Inlines.Add("Ajouter " + _j.Pseudo + " à vos amis");
                h.Click += new RoutedEventHandler(ajouter_ami);
                label_amis.Inlines.Add(h);
            }
            catch (Exception ex)
            {
               Transverse.Helper.Monitoring.Exception("Probleme pour refuser la demande d'amitié,", ex);
            }
        }
        private void enlever_amitie(object sender, RoutedEventArgs e)
        {
            try
            {
                // Here the viewed player comes first and the signed-in player second, the reverse
                // of ajouter_ami, with Etat set to RETIRE.
                Amis ami = new Amis(0, _j.Id, ClientServices.joueur.Id, RETIRE);
                ClientServices.envoyerMessage(new SerialisationAmi(ami));

                label_amis.Inlines.Clear(); Hyperlink h = new Hyperlink();
                h.Inlines.Add("Ajouter " + _j.Pseudo + " à vos amis");
                h.Click += new RoutedEventHandler(ajouter_ami);
                label_amis.Inlines.Add(h);
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour enlever la demande d'amitié,", ex);
            }
        }

     

       

        private void Button_Click_1(object sender, RoutedEventArgs e)
        {

        }
    }
}
