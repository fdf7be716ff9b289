/*
 * Drives the chat tab: one grid lists connected players, another lists players with opened
 * conversations, and a text box shows the selected conversation. refreshConnecte rebuilds both
 * grids from the static conv list and reseau.infosConnectes while keeping the current selection.
 * Selecting a row sets interlocuteur and prints its Chat from ClientServices.listChat, creating an
 * empty one if none exists. Sending hands a Message to ClientServices.envoyerMessageChat and
 * appends it to the matching local Chat.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Collections.ObjectModel;
using Classes;
namespace BPM2014 {
    /// <summary>
    /// Logique d'interaction pour onglet_chat.xaml
    /// </summary>
    public partial class onglet_chat : UserControl {
        public ObservableCollection<Joueur> _Data { get; set; }
        public ObservableCollection<Joueur> _DataConversation { get; set; } 
        /// <summary>
        /// Holds the same list object as reseau.infosConnectes._connectes, not a copy; it decides
        /// whether interlocuteur counts as connected.
        /// </summary>
        public List<Classes.Joueur> conn = new List<Classes.Joueur>();
        public Classes.Joueur interlocuteur;
        /// <summary>
        /// Static, so every onglet_chat instance shares the opened conversations. Its order is the
        /// row order of dg_conversation, and the index lookups rely on that.
        /// </summary>
        public static List<Classes.Joueur> conv = new List<Classes.Joueur>();

        public onglet_chat() {
            InitializeComponent();
            refreshConnecte();
        }
        public void refreshConnecte() {
            try {
                Joueur sel=null;
                // The selected partner is captured before the grids are rebound, so it can be
                // found again by Id afterwards.
                if (dg_conversation.SelectedIndex != -1) sel = conv[dg_conversation.SelectedIndex];

                
                _Data = new ObservableCollection<Joueur>();
                _DataConversation = new ObservableCollection<Joueur>();

                reseau.MutexInfosConnectes.WaitOne();
                conn = reseau.infosConnectes._connectes;
                reseau.MutexInfosConnectes.ReleaseMutex();
                int sel_ind = -1;
                // Rebuilds conversation rows in conv order and records the selected player's new
                // index. For example, with conv A, B, C and B selected, sel_ind becomes 1 and B's
                // chat is printed again.
                for (int i = 0; i < conv.Count(); i++) {
                    _DataConversation.Add(conv[i]);
                    if (sel != null) {
                        if (conv[i].Id == sel.Id) {
                            sel_ind = i;
                            printMessages(ClientServices.rechercherChat(ClientServices.joueur.Id, sel.Id));
                        }
                    }
                }
                for (int i = 0; i < conn.Count(); i++) {
                    _Data.Add(conn[i]);
                }

                dg_connectes.ItemsSource = CollectionViewSource.GetDefaultView(_Data);
                dg_conversation.ItemsSource = CollectionViewSource.GetDefaultView(_DataConversation);

                if (sel_ind != -1) dg_conversation.SelectedIndex = sel_ind;
            } catch (Exception ex) { Transverse.Helper.Monitoring.Exception("erreur refresh connecté dans onglet chat ", ex); }
        }
        public void Update() {
            refreshConnecte();
        }

        /// <summary>
        /// Replaces the displayed text with the whole chat, then adds a disconnect line if the
        /// current partner is no longer in conn.
        /// </summary>
        public void printMessages(Chat c) {
            champ_conversation.Text = "";
            champ_conversation.Text = c.printChat();
            if (!conn.Contains(interlocuteur) && interlocuteur != null){
                champ_conversation.Text += "\n/**** "+interlocuteur.Pseudo+" s'est déconnecté ****/";
            }
        }
        private void envoyer_click(object sender, RoutedEventArgs e) {
            envoyerMessage();
        }

        /// <summary>
        /// Empty input does nothing. For a connected partner, the message is sent and appended to
        /// every local Chat between the two ids, or a new Chat is made if none matched, then the
        /// conversation is reprinted. A disconnected partner only gets a dialog. The input is
        /// cleared in every non-empty case, including when no partner is selected.
        /// </summary>
        private void envoyerMessage() {
            if (champ_message.Text != "") {
                if (interlocuteur != null && conn.Contains(interlocuteur)) {
                    Message m = new Message(interlocuteur.Id, ClientServices.joueur.Id, ClientServices.joueur.Pseudo, interlocuteur.Pseudo, DateTime.Now, champ_message.Text);
                    ClientServices.envoyerMessageChat(new SerialisationMessage(m));
                    champ_conversation.Text = "";
                    bool exist = false;
                    for (int i = 0; i < ClientServices.listChat.Count; i++) {
                        if (ClientServices.listChat[i].ChatEntre(interlocuteur.Id, ClientServices.joueur.Id)) {
                            exist = true;
                            ClientServices.listChat[i].AjouterMessage(m);
                        }
                    }
                    if (!exist) {
                        Chat c = new Chat(m, interlocuteur.Id, ClientServices.joueur.Id);
                        ClientServices.listChat.Add(c);
                        this.champ_conversation.Text = "test";

                        printMessages(c);
                    }
                    else {
                        printMessages(ClientServices.rechercherChat(interlocuteur.Id, ClientServices.joueur.Id));
                    }
                }
                else if (interlocuteur != null && (!conn.Contains(interlocuteur))) {
                    MessageBox.Show(interlocuteur.Pseudo + " s'est déconnecté\nVous ne pouvez pas lui envoyer de messages");
                }
                this.champ_message.Text = "";
            }
        }

        /// <summary>
        /// The index maps straight into conv because this grid is built from it in the same order.
        /// A pair with no Chat yet gets an empty one in ClientServices.listChat, so later sends
        /// find it. A cleared selection sets interlocuteur to null, which blocks sending.
        /// </summary>
        private void dg_conversation_change(object sender, SelectionChangedEventArgs e) {
            if (dg_conversation.SelectedIndex >= 0) {
                this.champ_conversation.Text = "";
                interlocuteur = conv[dg_conversation.SelectedIndex];
                bool conversation_existe = false;
                for (int i = 0; i < ClientServices.listChat.Count; i++) {
                    if (ClientServices.listChat[i].ChatEntre(interlocuteur.Id, ClientServices.joueur.Id)) {
                        conversation_existe = true;
                    }
                }
                if (conversation_existe == false) {
                    ClientServices.listChat.Add(new Classes.Chat(ClientServices.joueur.Id, interlocuteur.Id));
                    this.champ_conversation.Text = "";
                }
                else {
                    printMessages(ClientServices.rechercherChat(interlocuteur.Id, ClientServices.joueur.Id));
                }
            }
            else {
                this.champ_conversation.Text = "";
                interlocuteur = null;
            }
        }

        /// <summary>
        /// Return in the message box sends, the same as the send button.
        /// </summary>
        private void champ_message_KeyDown(object sender, KeyEventArgs e) {
            if (e.Key == Key.Return) {
                envoyerMessage();
            }
        }


        /// <summary>
        /// With no partner selected, reports this through the monitoring helper.
        /// </summary>
        private void btn_siganler_Click(object sender, RoutedEventArgs e) {
            if (interlocuteur == null) {
                Transverse.Helper.Monitoring.Exception(null, "Aucun joueur n'a été sélectionné !");
            }
        }

        /// <summary>
        /// The player is taken from the selected row itself, so it matches what dg_connectes displays.
        /// Adding a conversation refreshes the grids and selects the new last row, which opens it
        /// through dg_conversation_change.
        /// </summary>
        private void dg_connectes_MouseDoubleClick(object sender, MouseButtonEventArgs e) {
            Joueur sel = dg_connectes.SelectedItem as Joueur;
            if (sel != null) {
                // A player already in conv is left as is, so double-clicking them neither
                // duplicates the row nor changes the selection.
                if (!conv.Contains(sel)) {
                    conv.Add(sel);
                    refreshConnecte();
                    dg_conversation.SelectedIndex = conv.Count - 1;
                }
            }
        }

    }
}
