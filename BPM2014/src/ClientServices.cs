/*
 * Holds the client's static networking state and operations for a game server, over three TCP
 * connections: a main one, a refresh one and a chat one. initialisation generates the AES key and
 * IV. connexion then opens the main connection and sends the key, the IV and the credentials in
 * turn, each step gated on the server's reply. On success it opens the chat and refresh
 * connections and starts the refresh and chat background threads. Each send method writes to its
 * own connection under its own mutex. deconnexion notifies the server, stops and joins both
 * threads, and clears the player state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using Classes;
using System.Threading;
using Transverse.Helper;
using System.Windows;
using WELVIVO;
using System.Data.SqlServerCe;
using System.Data.Common;
using System.Data;
using System.Security.Cryptography;

namespace BPM2014
{
    public class ClientServices
    {
        /// <summary>
        /// Each mutex guards writes to exactly one connection, so a slow send on one socket never
        /// blocks sends on the other two.
        /// </summary>
        public static Mutex _mutexEnvoiMessage = new Mutex();
        public static Mutex _mutexEnvoiMessageRefresh = new Mutex();
        public static Mutex _mutexEnvoiMessageChat = new Mutex();

        public static TcpClient _client;
        public static TcpClient _clientRefresh;
        public static TcpClient _clientChat;


        public static ConnecteState Etat = ConnecteState.NonConnecte;
        public static Joueur joueur = null;
        /// <summary>
        /// Overwritten by initialisation with a generated 32-byte AES key and 16-byte IV; connexion
        /// sends whatever these arrays hold, so initialisation has to run before it.
        /// </summary>
        public static byte[] cles = new byte[32];
        public static byte[] cles_vecteur_init = new byte[16];
        public static List<Chat> listChat = new List<Chat>();

        public static int PortMatchHost = 8369;
        public static int PortMatchInvite = 8370;

        public static Thread _refreshThread;
        public static Thread _chatThread;

        /// <summary>
        /// AesManaged produces a random key and IV when constructed; both are read before the
        /// object is disposed. If this fails, the error is only logged and the previous arrays stay
        /// in place.
        /// </summary>
        public static void initialisation()
        {
            try
            {
                using (AesManaged oaes = new AesManaged())
                {
                    cles = oaes.Key;
                    cles_vecteur_init = oaes.IV;
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour initialiser le client,", ex);
            }

        }




        /// <summary>
        /// Runs a three-step handshake (codes 1, 2, 3) on the main connection, where each step only
        /// runs if the previous one succeeded. Returns true without repeating the handshake when
        /// the main client is already connected.
        /// </summary>
        public static bool connexion(string pseudo,string mdp)
        {
            try
            {
                if (_client != null)
                {
                    if (_client.Connected)
                        return true;
                }
                _client = new TcpClient();
                _client.Connect(DonneesServeur.IPSERVEUR, DonneesServeur.PORTSERVEUR);
                bool ouverture = true;


                // Code 1 carries the key's byte length and the key converted to a string by
                // Cryptage.getStringFromBytes.
                envoyerMessage(new SerialisationString(1,cles.Length, Cryptage.getStringFromBytes(cles)));



                NetworkStream ns = _client.GetStream();



               

                
                ouverture = false;
                // Receive blocks until the server answers. Only a SerialisationReponse whose
                // _reponse is exactly "1" lets the next step run; any other reply leaves ouverture
                // false and skips every later step.
                Serialisation s = Serialisation.Receive(ns);
                if (s is SerialisationReponse)
                {
                    SerialisationReponse SR = (SerialisationReponse)(Object)s;
                    if (SR._reponse == "1")
                    {
                        ouverture = true;
                    }
                }
                if (ouverture)
                {
                    
                    
                    // Code 2 sends the IV the same way the key was sent, again gated on a "1"
                    // reply.
                    envoyerMessage(new SerialisationString(2,cles_vecteur_init.Length, Cryptage.getStringFromBytes(cles_vecteur_init)));
                    


                    ouverture = false;
                    s = Serialisation.Receive(ns);

                    if (s is SerialisationReponse)
                    {
                        SerialisationReponse SR = (SerialisationReponse)(Object)s;
                        if (SR._reponse == "1")
                        {
                            ouverture = true;
                        }
                    }
                }


                if (ouverture)
                {
                    
                    ouverture = false;

                    byte[] logMDPencrypt = Cryptage.EncryptStringToBytes_Aes(pseudo + "<=$#$=>" + mdp, cles, cles_vecteur_init);

                    envoyerMessage(new SerialisationString(3,logMDPencrypt.Length, pseudo + "<=$#$=>" + mdp));
                    s = null;
                    // Login success is recognised only by a SerialisationJoueur reply, which is
                    // handed to reseau.etatClient.setJoueur. Any other reply type counts as a
                    // refusal.
                    s = Serialisation.Receive(ns);
                    if (s is SerialisationJoueur)
                    {
                        SerialisationJoueur SJ = (SerialisationJoueur)(Object)s;
                        reseau.etatClient.setJoueur(SJ);
                        ouverture = true;
                    }
                }
                if (ouverture)
                {
                    _clientChat = new TcpClient();
                    _clientChat.Connect(DonneesServeur.IPSERVEUR, DonneesServeur.PORTSERVEURCHAT);
                    // The stop flags are cleared before the threads start, because a previous
                    // deconnexion left them true and the new routines would otherwise be told to
                    // stop.
                    ThreadRefresh._stop = false;
                    ThreadChat._stopChat = false;

                    _refreshThread = new Thread(ThreadRefresh.routineThreadRefresh);
                    _refreshThread.Name = "Données refresh";
                    _refreshThread.IsBackground = true;
                    _refreshThread.Start();

                    _chatThread = new Thread(ThreadChat.routineThreadChat);
                    _chatThread.Name = "Données chat";
                    _chatThread.IsBackground = true;
                    _chatThread.Start();

                    _clientRefresh = new TcpClient();
                    _clientRefresh.Connect(DonneesServeur.IPSERVEUR, DonneesServeur.PORTSERVEURREFRESH);
                    frmSaisiesBoutons.Afficher_pop_up(1, "Connected, Bienvenue " + joueur.Pseudo, "Ok");
                    reseau.etatClient.Update();

                    
                }
                else
                {
                    // connexion refusée : le prochain essai repart d'une nouvelle connexion
                    _client.Close();
                    _client = null;
                }

                
                
                
                
                // The return value is true only when all three handshake steps succeeded and the
                // secondary connections were opened without throwing.
                return ouverture;
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Error while connecting to the server : ", ex);
                if (Etat == ConnecteState.NonConnecte)
                {
                    // connexion interrompue avant l'identification (serveur qui raccroche...) : le prochain essai repart d'une nouvelle connexion
                    _client.Close();
                    _client = null;
                }
                return false;
            }
        }

        /// <summary>
        /// Sends code 4 on the main connection before stopping the threads, so the notice goes out
        /// while the socket is still open. The player state is cleared and the display updated even
        /// when there is no connection.
        /// </summary>
        public static void deconnexion()
        {
            if (_client != null)
            {
                try
                {
                    // codeMessage  : 4 pour déconnexion

                    envoyerMessage(new SerialisationString(4, 1, "1"));
                    ThreadRefresh._stop = true;
                    // Join blocks until the refresh routine sees _stop and returns, so this call
                    // waits as long as that routine takes to notice the flag.
                    _refreshThread.Join();
                    ThreadChat._stopChat = true;
                    _chatThread.Join();
                    
                    _client.Close();
                    _client = null;
                    frmSaisiesBoutons.Afficher_pop_up(1, "Deconnexion effectuee", "Message");

                }
                catch (Exception ex)
                {
                    // On failure the reference is dropped without calling Close, so the next
                    // connexion builds a new TcpClient.
                    _client = null;
                    Monitoring.Exception("Pb de déconnexion,", ex);
                }
            }
            reseau.etatClient.setJoueur(null);
            reseau.etatClient.Update();
            
        }

        /// <summary>
        /// Scans reseau.infosConnectes._connectes under MutexInfosConnectes and stops at the first
        /// entry whose Id equals idj. For example, with connected ids 3, 7 and 9, idj 7 returns
        /// true after two checks. Any exception during the scan yields false, and the mutex is
        /// released after the catch in both cases.
        /// </summary>
        public static bool isConnecte(int idj)
        {
            reseau.MutexInfosConnectes.WaitOne();
            bool Connecte = false;
            try
            {
                for (int i = 0; i < reseau.infosConnectes._connectes.Count && !Connecte; i++)
                {
                    if (reseau.infosConnectes._connectes[i].Id == idj)
                    {
                        Connecte = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour savoir si un joueur est connecté,", ex);
                Connecte = false;
            }
            reseau.MutexInfosConnectes.ReleaseMutex();
            return Connecte;
        }



        /// <summary>
        /// Serialises s onto the main connection and flushes it. When there is no client or it is
        /// not connected, the message is dropped silently. Errors are logged and not rethrown, so
        /// callers cannot tell whether the send happened.
        /// </summary>
        public static void envoyerMessage(Serialisation s)
        {
            try
            {
                // WaitOne sits inside the try so that the finally block pairs it with ReleaseMutex
                // on every path.
                _mutexEnvoiMessage.WaitOne();
                if (_client != null)
                {
                    if (_client.Connected)
                    {
                        NetworkStream ns = _client.GetStream();
                        Serialisation.Serialize(ns, s);
                        ns.Flush();
                    }
                }
            }

            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour envoyer un Message au serveur,", ex);
            }
            finally
            {
                _mutexEnvoiMessage.ReleaseMutex();
            }
        }

        /// <summary>
        /// Same pattern as envoyerMessage, but on the refresh connection and its own mutex, so
        /// refresh traffic never interleaves with main-connection messages.
        /// </summary>
        public static void envoyerMessageRefresh(Serialisation s)
        {
            try
            {
                _mutexEnvoiMessageRefresh.WaitOne();
                if (_clientRefresh != null)
                {
                    if (_clientRefresh.Connected)
                    {
                        NetworkStream ns = _clientRefresh.GetStream();
                        Serialisation.Serialize(ns, s);
                        ns.Flush();
                    }
                }
            }

            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour envoyer un Message au serveur de refresh,", ex);
            }
            finally
            {
                _mutexEnvoiMessageRefresh.ReleaseMutex();
            }
        }

        /// <summary>
        /// Same pattern again for the chat connection. A null or disconnected chat client makes the
        /// call a silent no-op.
        /// </summary>
        public static void envoyerMessageChat(Serialisation s)
        {
            try
            {
                _mutexEnvoiMessageChat.WaitOne();
                if (_clientChat != null)
                {
                    if (_clientChat.Connected)
                    {
                        NetworkStream ns = _clientChat.GetStream();
                        Serialisation.Serialize(ns, s);
                        ns.Flush();
                    }
                }
            }

            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour envoyer un Message au serveur de chat,", ex);
            }
            finally
            {
                _mutexEnvoiMessageChat.ReleaseMutex();
            }
        }

        /// <summary>
        /// Reads one message from the main connection without taking any mutex. Any failure returns
        /// null, including a null _client, because the resulting exception is caught here.
        /// </summary>
        public static Serialisation recevoirMessage()
        {

            try
            {
                NetworkStream ns = _client.GetStream();
                Serialisation s = Serialisation.Receive(ns);
                return s;
            }

            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour recevoir Un message,", ex);
                return null;
            }
        }

        /// <summary>
        /// Returns the first chat in listChat for which ChatEntre(j1, j2) is true. Otherwise it
        /// creates a Chat(j1, j2), stores it and returns it. As a result, a second call with the
        /// same pair gets the instance created by the first call rather than a duplicate.
        /// </summary>
        public static Chat rechercherChat(int j1, int j2)
        {
            for (int i = 0; i < listChat.Count(); i++)
            {
                if (listChat[i].ChatEntre(j1, j2))
                    return listChat[i];
            }
            Chat c = new Chat(j1, j2);
            listChat.Add(c);
            return c;
        }




    }

    /// <summary>
    /// State of the client towards the game server (ClientServices.Etat): set by ConnexionClient.setJoueur.
    /// </summary>
    public enum ConnecteState
    {
        NonConnecte = 0,
        Connecte = 1,
    }
}
