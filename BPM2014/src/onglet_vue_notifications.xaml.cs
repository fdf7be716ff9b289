/*
 * Lists the friendship requests received, each with Accept and Refuse links. Update asks the
 * server for each requester's profile to get a display name, pairing every request with the reply
 * read right after it. The handlers find the request by the requester id stored in the link's Tag,
 * remove it from the shared list, send the answer with the new Etat, and then rebuild the list
 * through Update. Access to reseau.infosConnectes._amis happens while holding its mutex.
 */
#region usings

using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Classes;

#endregion


namespace BPM2014
{
    public partial class onglet_vue_notifications : UserControl
    {
        /// <summary>
        /// Request code for one player's data. The id travels as the string field of the message.
        /// </summary>
        private const int CLIENT_DEMANDE_JOUEUR = 6;
        private const int AMI = 1;
        private const int PASAMI = -1;

        public onglet_vue_notifications()
        {
            InitializeComponent();
            Update();
        }
        public void Update()
        {
            try
            {
                textblock_notification.Inlines.Clear();
                // The mutex stays held during the whole send and receive loop, so the request list
                // cannot change between sending a request and using the same entry's Idj1.
                reseau.MutexInfosConnectes.WaitOne();
                try
                {
                for (int ii = 0; ii < reseau.infosConnectes._amis.Count; ii++)
                {
                    //récuperer le joueur qui a mis en attente
                    ClientServices.envoyerMessage(new SerialisationString(CLIENT_DEMANDE_JOUEUR,0,reseau.infosConnectes._amis[ii].Idj1+""));
                    // Read straight after the send; a reply that is not a SerialisationJoueur
                    // skips this request and shows nothing for it.
                    Serialisation s = ClientServices.recevoirMessage();
                    if (s is SerialisationJoueur)
                    {
                        SerialisationJoueur sj = (SerialisationJoueur)s;
                        textblock_notification.Inlines.Add(sj.j.Pseudo + " souhaite etre votre ami.");
                        Hyperlink h = new Hyperlink();
                        h.Inlines.Add("Accepter");
                        // Only the requester id is stored. The handlers search the list again by
                        // this id, because the list may have changed since this link was built.
                        h.Tag = reseau.infosConnectes._amis[ii].Idj1;
                        h.Click += new RoutedEventHandler(accepter_amitie);
                        textblock_notification.Inlines.Add(h);
                        textblock_notification.Inlines.Add(" | ");
                        Hyperlink h2 = new Hyperlink();
                        h2.Tag = reseau.infosConnectes._amis[ii].Idj1;
                        h2.Inlines.Add("Refuser");
                        h2.Click += new RoutedEventHandler(refuser_amitie);
                        textblock_notification.Inlines.Add(h2);
                        textblock_notification.Inlines.Add(new LineBreak());
                    }
                }
                }
                finally
                {
                    reseau.MutexInfosConnectes.ReleaseMutex();
                }
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour mettre à jour la vue notifications,", e);
            }

        }
        /// <summary>
        /// Works only on the copy of the matched entry. The shared list loses the original, so the
        /// request disappears on the next Update.
        /// </summary>
        private void accepter_amitie(object sender, RoutedEventArgs e)
        {
            try
            {
                Hyperlink h = ((Hyperlink)sender);
                Amis ami = null;int index = -1;
                reseau.MutexInfosConnectes.WaitOne();
                for (int ii = 0; ami == null && ii < reseau.infosConnectes._amis.Count; ii++)
                {
                    if (reseau.infosConnectes._amis[ii].Idj1 == (int)h.Tag)
                    {
                        ami = new Amis(reseau.infosConnectes._amis[ii]);
                        index = ii;
                    }
                }
                // The request may already be gone, for example after a second click. The mutex is
                // released before returning and nothing is sent.
                if (ami == null) { reseau.MutexInfosConnectes.ReleaseMutex(); return; }
                ami.Etat = AMI;
                if (index > -1)
                    reseau.infosConnectes._amis.RemoveAt(index);
                reseau.MutexInfosConnectes.ReleaseMutex();
                // Sent after the mutex is released, so the shared data is not held during the
                // send.
                ClientServices.envoyerMessage(new SerialisationAmi(ami));
                // Update takes the mutex again, which is why it had to be released first.
                Update();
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
                Hyperlink h = ((Hyperlink)sender);
                Amis ami = null;int index = -1;
                reseau.MutexInfosConnectes.WaitOne();
                for (int ii = 0; ami == null && ii < reseau.infosConnectes._amis.Count; ii++)
                {
                    if (reseau.infosConnectes._amis[ii].Idj1 == (int)h.Tag)
                    {
                        ami = new Amis(reseau.infosConnectes._amis[ii]);
                        index = ii;
                    }
                }
                // Same lookup and early exit as accepter_amitie; only the Etat sent differs.
                if (ami == null) { reseau.MutexInfosConnectes.ReleaseMutex(); return; }
                ami.Etat = PASAMI;
                if (index>-1)
                reseau.infosConnectes._amis.RemoveAt(index);
                reseau.MutexInfosConnectes.ReleaseMutex();
                ClientServices.envoyerMessage(new SerialisationAmi(ami));
                Update();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour refuser la demande d'amitié,", ex);
            }
        }
    }
}
