using System;
using System.Net.Sockets;
using System.Net;
using System.Threading;
using Transverse.Helper;
using BPM2014_METIER.Matchs.Joue;

namespace BPM2014
{
    /// <summary>
    /// Static state for one network match at a time, shared by the listening threads and the UI.
    /// </summary>
    public class ThreadClientMatch
    {
        #region Variables

        //variables locales à chaque clients
        public static Thread _EcouteMatchThread;    // Thread pour écouter et discuter avec le joueur adverse
        //ex si un joueur quitte, il faut lui dire que l'autre lui répond tjrs
        public static Thread _EcouteMatchThread2;   // du joueur qui a lancé le match : 2eme socket pour communiquer
        public static TcpListener _serveur;         // 1er Client en recherche un 2eme et ouvre sur son TcpListener, le 2eme se connecte
        public static Socket _autreConnexion;
        public static TcpClient _clientMatch = null;
        public static Mutex _mutexEnvoiMessage = new Mutex();
        public static Boolean _stop = false; // variable pour quitter les threads
        public static Boolean isHost = false;
        public static MatchJoue _infosMatch;
        public static System.Threading.Mutex MutexInfosMatch = new Mutex();

        public static string type = "host";

        public static bool _systemesEnvoyes, _systemesRecus;

        #endregion

        #region Routines des threads
        // permet d'écouter ce qui se dit entre les clients
        public static void routineEcouteMatch(object param)
        {
            try
            {
                // param must be the Socket accepted from the other player.
                Socket autreClient = (Socket)param;
                NetworkStream clientStream = new NetworkStream(autreClient);
                while (!_stop)
                {
                    Classes.Serialisation s = null;
                    while ((!_stop) && ((s = Classes.Serialisation.Receive(clientStream)) == null))
                    {
                    }
                    if (s is SerialisationInfoMatch && !_stop) // pas d'un match déjà quitté
                    {
                        if (Match_UC._match!=null){
                            lock (Match_UC._match)
                            {
                                // l'invité prend le match de l'hôte ; l'hôte y prend les coups de l'invité
                                SerialisationInfoMatch info = (SerialisationInfoMatch)s;
                                if (isHost)
                                    BPM2014.Modules.matchs.MatchEnDirect.AppliquerCoupsInvite(Match_UC._match, info.m);
                                else
                                    Match_UC._match = info.m;
                                Match_UC.MajDonneesReseau(true);
                            }
                        }
                        else
                        {
                            SerialisationInfoMatch info = (SerialisationInfoMatch)s;
                            MutexInfosMatch.WaitOne();
                            _infosMatch = info.m;       
                            MutexInfosMatch.ReleaseMutex();
                            envoyerMessage(new Classes.SerialisationString(1, 1, "1"));
                        }
                    }
                    else if (s is Classes.SerialisationString)
                    {
                        Classes.SerialisationString p = (Classes.SerialisationString)s;
                        // Type 1 is the acknowledgement sent in the branch above. Receiving it
                        // starts the local match.
                        if (p._type == 1)
                        {
                            lancer_match_reseau.LancerMatch(0);
                        }
                    }
                }

                //on ferme la connexion
                clientStream.Close();
                _serveur.Stop();
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme dans la routine du serveur d'écote pendant les matchs,",  ex);
            }
        }
        #endregion

        #region Méthodes

        /// <summary>
        /// La connexion des deux joueurs pour le match (lancer_match_reseau.Depart), à l'annonce du
        /// serveur, qui répond à l'invité avant de prévenir l'hôte. Chacun écoute d'abord sur son port
        /// de match ; l'invité accepte l'hôte puis se connecte à lui, l'hôte se connecte à l'invité
        /// puis l'accepte. L'hôte peut arriver avant que l'invité écoute : il réessaie tant que
        /// l'invité refuse, 10 secondes au plus. La connexion d'un match précédent est d'abord
        /// fermée : son écoute, restée dans Receive, s'arrête.
        /// </summary>
        public static void ConnecterAuMatch(bool hote, string ip, int port)
        {
            // Set before closing the old sockets so the old listening loops leave when their
            // Receive fails, and Join can return.
            _stop = true;
            if (_serveur != null)
            {
                _serveur.Stop();
                _autreConnexion?.Close();
                _clientMatch?.Close();
                _EcouteMatchThread?.Join();
                _EcouteMatchThread2?.Join();
            }
            // Cleared so the new match cannot see state received for the previous one.
            _infosMatch = null;
            _serveur = new TcpListener(IPAddress.Parse(getLocalIp()), hote ? ClientServices.PortMatchHost : ClientServices.PortMatchInvite);
            _serveur.Start();
            // The guest blocks in Accept before connecting and the host connects before accepting.
            // If both accepted first, neither would ever connect.
            if (!hote)
                _autreConnexion = _serveur.AcceptSocket();
            for (DateTime fin = DateTime.Now.AddSeconds(10); ; Thread.Sleep(100))
            {
                try
                {
                    // A fresh TcpClient for each attempt; a failed one is closed, and attempts are
                    // 100 ms apart.
                    _clientMatch = new TcpClient();
                    _clientMatch.Connect(IPAddress.Parse(ip), port);
                    break;
                }
                catch (SocketException)
                {
                    _clientMatch.Close();
                    // After 10 seconds the last SocketException reaches the caller.
                    if (DateTime.Now > fin)
                        throw;
                }
            }
            if (hote)
                _autreConnexion = _serveur.AcceptSocket();
            _serveur.Stop(); // l'écoute du match n'accepte que l'autre joueur
        }


        /// <summary>
        /// Errors are logged, not rethrown, so a failed send looks like a successful one to the
        /// caller.
        /// </summary>
        public static void Serialize(NetworkStream strm, Classes.Serialisation p)
        {
            try
            {
                var formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                formatter.Serialize(strm, p);
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour serializer la classe,", ex);
            }
        }

        // Permet d'envoyer un message à l'autre joueur avec qui on joue
        public static void envoyerMessage(Classes.Serialisation s)
        {
            try
            {
                // Sends from several threads must not interleave their serialized bytes on the
                // stream. The finally block always frees the mutex.
                _mutexEnvoiMessage.WaitOne();
                try
                {
                    //on vérifie que l'autre client est toujours présent!
                    if ((_clientMatch != null) && _clientMatch.Connected)
                    {
                        NetworkStream clientStream = _clientMatch.GetStream();
                        Serialize(clientStream, s);
                        clientStream.Flush();
                    }
                }
                finally
                {
                    _mutexEnvoiMessage.ReleaseMutex();
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour envoyer un Message à l'autre pendant les matchs,",  ex);
            }
        }

        /// <summary>
        /// Returns null on error, the same as no message.
        /// </summary>
        public static Classes.Serialisation recevoirMessage()
        {
            try
            {
                NetworkStream clientStream = _clientMatch.GetStream();
                Classes.Serialisation p = Classes.Serialisation.Receive(clientStream);
                return p;
            }
            catch (Exception ex)
            {
                Monitoring.Exception("Probleme pour recevoir Un message pendant les matchs,", ex);
                return null;
            }
        }


        /// <summary>
        /// Renvoie l'ip du host qui lance le match en réseaux
        /// </summary>
        /// <returns>ip de type chaîne de caractère</returns>
        public static string getLocalIp()
        {
            //on récupère l'host local et on boucle pour récupérer une adresse ip-v4 qui sera retournée
            IPHostEntry host;
            string localIP = "?";
            host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                    localIP = ip.ToString();
            }
            return localIP;
        }

        #endregion





    }
}
