using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlServerCe;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Documents;
using WELVIVO;
using MemoireLangue;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Championnats;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Logique d'interaction pour frmSaisiesBoutons.xaml : lecture d'un message de la messagerie
    /// </summary>
    public partial class frmSaisiesBoutons : Window
    {
        // Vrai pendant la mise à jour de la liste après lecture, dont la sélection ne doit pas relire le message.
        private bool lectureMessageEnCours = false;

        /// <summary>
        /// Reads the message selected in the inbox: author, subject and date, then its text, built
        /// from its type (resource MESSAGE_type_0, or MESSAGE_type_info2 for the morale notes,
        /// MESSAGE_type_info_comple for the fans' and board's good or bad word, 82 to 85) with
        /// the player (#j1), team (#t1), league (#l1) or match (#m1) it names as links, then the
        /// answers it offers: accept or refuse a loan (50) or transfer (52) offer for one's player,
        /// a coach's contract (81, 89) or an NBA trade (102), and the transfer page of a player whose
        /// club accepted one's bid (11). The message is marked read.
        /// DYN_messages keeps info_comple (text) and info2..info9; most senders write the player in
        /// info_comple and the team in info2, which is the rule unless a type says otherwise.
        /// </summary>
        public void dataGrid1_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (lectureMessageEnCours || show_messagerie == null || show_messagerie.dataGrid1.SelectedIndex < 0)
                return;
            try
            {
                ICollectionView vue = CollectionViewSource.GetDefaultView(show_messagerie.dataGrid1.ItemsSource);
                vue.MoveCurrentToPosition(show_messagerie.dataGrid1.SelectedIndex);
                ListeMessage message = (ListeMessage)vue.CurrentItem;
                if (message == null) return;

                int[] infos = null;
                int type = 0;
                SqlCeConnection connection = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                connection.Open();
                SqlCeCommand select = new SqlCeCommand("SELECT * FROM DYN_messages WHERE id=@id", connection);
                select.Parameters.AddWithValue("@id", message.Id);
                IDataReader lecteur = select.ExecuteReader();
                bool trouve = lecteur.Read();
                if (trouve)
                {
                    type = Convert.ToInt32(lecteur["type"]);
                    infos = SVC.Messagerie_SVC.InfosMessage(lecteur);
                    show_messagerie.label_de.Text = Convert.ToString(lecteur["auteur"]);
                    show_messagerie.label_sujet.Text = Convert.ToString(lecteur["sujet"]);
                    show_messagerie.label_le.Text = (lecteur["date"] == DBNull.Value) ? "" : Convert.ToDateTime(lecteur["date"]).ToString("d", CultureInfo.CurrentCulture);
                }
                lecteur.Dispose();
                select.Dispose();
                if (trouve)
                {
                    SqlCeCommand lu = new SqlCeCommand("UPDATE DYN_messages SET lu=1 WHERE id=@id", connection);
                    lu.Parameters.AddWithValue("@id", message.Id);
                    lu.ExecuteNonQuery();
                    lu.Dispose();
                }
                connection.Close();
                if (!trouve) return;

                show_messagerie.linkLabel_message.Inlines.Clear();
                AfficherTexteMessage(type, infos);
                AfficherReponsesMessage(type, infos);

                if (!message.Lu)
                {
                    message.Lu = true;
                    lectureMessageEnCours = true;
                    vue.Refresh();
                    lectureMessageEnCours = false;
                    int nonLus = 0;
                    foreach (ListeMessage m in show_messagerie._Data)
                        if (!m.Lu) nonLus++;
                    BouttonsHaut.SetNbNonLu(nonLus);
                }
            }
            catch (Exception ex)
            {
                lectureMessageEnCours = false;
                Monitoring.Exception("Probleme pour lire le message,", ex);
            }
        }

        private void AfficherTexteMessage(int type, int[] infos)
        {
            int[] champs = SVC.Messagerie_SVC.ChampsMessage(type);
            // infos[0] reste à 0 : un champ 0 (aucun) donne l'id 0
            int idj = infos[champs[0]], idt = infos[champs[1]], idl = infos[champs[2]], idm = infos[champs[3]];

            string cle = "MESSAGE_" + type + "_0";
            if (type == 33 || type == 34)
                cle = "MESSAGE_" + type + "_" + infos[2];
            else if (type >= 82 && type <= 85)
                cle = "MESSAGE_" + type + "_" + infos[1];
            string texte = null;
            if (idj > 0 && Joueurs_SVC.RechercherSexeJoueur(idj) == 1)
                texte = Langue.GetStringFromResources(cle + "_1");
            if (texte == null)
                texte = Langue.GetStringFromResources(cle) ?? "";

            string[] balises = new string[] { "#j1", "#t1", "#l1", "#m1" };
            int[] ids = new int[] { idj, idt, idl, idm };
            string[] valeurs = new string[4];
            RoutedEventHandler[] actions = new RoutedEventHandler[] { afficher_joueur_detail_Hyperlink, afficher_equipe_detail_Hyperlink, afficher_ligue_Hyperlink, afficher_stats_Hyperlink };
            if (idj > 0) valeurs[0] = Joueurs_SVC.RechercherNomCompletJoueur(idj);
            if (idt > 0) valeurs[1] = Equipes_SVC.RechercherNomCourtEquipe(idt);
            if (idl > 0) valeurs[2] = Championnats_SVC.RechercherChampionnatParId(idl).NomChamp;
            if (idm > 0)
            {
                BPM2014_METIER.Calendrier.CalendrierMatch cm = SVC.Calendrier_SVC.RechercherMatchFromId(idm);
                if (cm != null)
                    valeurs[3] = Equipes_SVC.RechercherNomCourtEquipe(cm.equipeHome) + " - " + Equipes_SVC.RechercherNomCourtEquipe(cm.equipeAway);
            }
            // A name that the text does not place is added after it, so every link is offered.
            for (int i = 0; i < balises.Length; i++)
            {
                if (ids[i] > 0 && valeurs[i] != null && !texte.Contains(balises[i]))
                    texte += " " + balises[i];
                if (ids[i] <= 0 || valeurs[i] == null)
                    balises[i] = null;
            }
            show_messagerie.linkLabel_message.Inlines.Add(Utils.GetXamlHyperlink(texte, balises, valeurs, actions, ids));
        }

        private void AfficherReponsesMessage(int type, int[] infos)
        {
            switch (type)
            {
                case 11:
                    AjouterLienReponse(Langue.GetStringFromResources("LISTE_TRAN"), infos[2], afficher_transfert_message);
                    break;
                case 50:
                    AjouterLienReponse(Langue.GetStringFromResources("MESSAGE_50_1"), infos[1], accepter_pret);
                    AjouterLienReponse(Langue.GetStringFromResources("MESSAGE_50_2"), infos[1], refuser_pret);
                    break;
                case 52:
                    AjouterLienReponse(Langue.GetStringFromResources("MESSAGE_52_1"), infos[1], accepter_transfert);
                    AjouterLienReponse(Langue.GetStringFromResources("MESSAGE_52_2"), infos[1], refuser_transfert);
                    break;
                case 81:
                case 89:
                    AjouterLienReponse(Langue.GetStringFromResources("MESSAGE_81_1"), infos[1], accepter_offre);
                    AjouterLienReponse(Langue.GetStringFromResources("MESSAGE_81_2"), infos[1], refuser_offre, afficher_messagerie);
                    break;
                case 102:
                    AjouterLienReponse(Langue.GetStringFromResources("MESSAGE_102_1"), infos[1], SVC.Championnats.Nba_SVC.AccepterTradeHyperlink, afficher_messagerie);
                    AjouterLienReponse(Langue.GetStringFromResources("MESSAGE_102_2"), infos[1], SVC.Championnats.Nba_SVC.RefuserTradeHyperlink, afficher_messagerie);
                    break;
            }
        }

        // Une réponse : un lien sur sa propre ligne, dont le Tag porte l'id de l'offre
        private void AjouterLienReponse(string libelle, int id, params RoutedEventHandler[] actions)
        {
            Hyperlink lien = new Hyperlink(new Run(libelle));
            lien.Tag = id;
            foreach (RoutedEventHandler action in actions)
                lien.Click += action;
            show_messagerie.linkLabel_message.Inlines.Add(new LineBreak());
            show_messagerie.linkLabel_message.Inlines.Add(lien);
        }

        // Le club a accepté l'offre : la fiche de transfert du joueur permet de lui proposer un contrat
        private void afficher_transfert_message(object sender, RoutedEventArgs e)
        {
            Joueuri = Convert.ToInt32(((Hyperlink)sender).Tag);
            afficher_transfert_liste(sender, e);
        }
    }
}
