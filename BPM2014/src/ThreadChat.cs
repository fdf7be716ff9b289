/*
 * Background loop that reads packets from the chat connection until _stopChat is set, passing
 * new-match packets and chat messages to the UI thread. A message is added to the conversation for
 * its two player ids, and if the sender has no conversation entry yet, the sender is looked up in
 * the last snapshot of connected players and added to the list. Packets of other types are
 * skipped, and any exception is logged and ends the loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Windows;
using System.Data;
using System.Data.SqlServerCe;
using System.Data.Common;
using BPM2014_METIER.Joueurs;
using Transverse.Helper;

namespace BPM2014
{
    class ThreadChat
    {

        #region Variables
        // Thread pour écouter le Chat
        public volatile static Boolean _stopChat = false;
        #endregion

        #region Méthodes
        public static void routineThreadChat()
        {
            try
            {
                NetworkStream clientStream = ClientServices._clientChat.GetStream();
                // A one-second read timeout keeps a read from blocking indefinitely, so _stopChat
                // is rechecked.
                clientStream.ReadTimeout = 1000;
                while (!_stopChat)
                {
                    Classes.Serialisation s = null;
                    // Spins until a packet arrives or a stop is requested; after a stop, s stays
                    // null and no branch runs.
                    while ((!_stopChat) && ((s = Classes.Serialisation.Receive(clientStream)) == null))
                    {
                    }
                    // UI objects may only be touched on the dispatcher thread; Invoke also makes
                    // this reader wait until the work is done.
                    if (s is Classes.SerialisationNouveauMatch)
                    {
                        //on est vers un match
                        reseau._This.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                        {
                            // This side starts the match with the host flag set to true.
                            reseau.LancerMatch((Classes.SerialisationNouveauMatch)s, true);
                        }));
                    }
                    else if (s is Classes.SerialisationMessage)
                    {
                        //on recoit un message, il faut rajouter le message à la liste
                        Classes.SerialisationMessage p = (Classes.SerialisationMessage)s;
                        reseau._This.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
                        {
                            //on ajoute le message à la conversation avec le joueur en question
                            Classes.Chat chat = ClientServices.rechercherChat(p.m.IdJD, p.m.IdJS);
                            // The message is stored even if the sender is later not found among
                            // connected players.
                            chat.AjouterMessage(p.m);
                            //on vérifie si le joueur est déjà dans la liste des conversations
                            int j = 0;
                            bool trouve = false;
                            // Linear search of the open conversations by sender id.
                            while ((j < onglet_chat.conv.Count()) && (!trouve))
                            {
                                if (onglet_chat.conv[j].Id == p.m.IdJS)
                                {
                                    trouve = true;
                                }
                                else j++;
                            }
                            if (trouve == false)
                            {
                                // The snapshot of connected players, replaced by the refresh
                                // thread, is read under its mutex.
                                reseau.MutexInfosConnectes.WaitOne();
                                List<Classes.Joueur> lesJoueurs = reseau.infosConnectes._connectes;
                                reseau.MutexInfosConnectes.ReleaseMutex();
                                //on recherche le joueur dans les connectés sauvegardés
                                Classes.Joueur joueur = null;
                                for (int i = 0; i < lesJoueurs.Count(); ++i)
                                {
                                    if (lesJoueurs[i].Id == p.m.IdJS)
                                    {
                                        joueur = lesJoueurs[i];
                                        break;
                                    }
                                }
                                // A sender missing from the snapshot gets no conversation entry.
                                if (joueur != null)
                                {
                                    onglet_chat.conv.Add(joueur);
                                }
                            }
                            // Lets pending UI work run so the new message shows at once.
                            reseau.DoEvents();

                        }));
                    }

                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme dans la routine du Chat,",ex);
            }
        }

        #endregion

    }
}
