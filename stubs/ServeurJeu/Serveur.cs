// Stand-in for the online game server that the program's online mode talks to (not in this
// repository). It listens on loopback only, on three ports: the main one (handshake, login, logout,
// games, friend requests, one player's data), the chat one (chat lines relayed between connected
// players, and the new-match notice to a game's host) and the refresh one (games waiting for a guest,
// connected players, friend requests, the player's own data). Messages are the BinaryFormatter
// messages Classes.Serialisation* of Classes, one object per message, as the client sends them.
// Players, friendships, rankings, games (with their teams and rosters) and chats are kept in its own
// database through Classes's persistence, over the SQL CE stand-in (schema: ServeurJeu.sql).
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Classes;

namespace ServeurJeu
{
    public class Serveur
    {
        // Where the clients listen for a peer-to-peer match (ClientServices.PortMatchHost/PortMatchInvite).
        public const int PORT_MATCH_HOST = 8369;
        public const int PORT_MATCH_INVITE = 8370;

        // Codes of SerialisationString (ClientServices, ThreadRefresh, onglet_vue_notifications).
        private const int CLE_AES = 1;
        private const int VECTEUR_INIT = 2;
        private const int CONNEXION = 3;
        private const int DECONNEXION = 4;
        private const int REFRESH = 5;
        private const int DEMANDE_JOUEUR = 6;
        private const string SEPARATEUR = "<=$#$=>";

        // Amis.Etat as onglet_vue_joueur and onglet_vue_notifications send it.
        private const int EN_ATTENTE = 0;
        private const int AMI = 1;
        private const int PASAMI = -1;
        private const int RETIRE = -2;

        // One lock for the lists and the database connection.
        private readonly object verrou = new object();
        private readonly SqlCeConnection connev;
        private readonly TcpListener ecoute, ecouteChat, ecouteRefresh;
        private readonly List<ClassClient> clients = new List<ClassClient>();
        // Logged-in clients whose chat or refresh connection has not come yet (matched by address, in order).
        private readonly List<ClassClient> attenteChat = new List<ClassClient>();
        private readonly List<ClassClient> attenteRefresh = new List<ClassClient>();
        private readonly List<Partie> parties = new List<Partie>();
        private readonly List<Chat> chats = new List<Chat>();
        private volatile bool arret;

        public Serveur(string baseDeDonnees, int port, int portChat, int portRefresh)
        {
            connev = new SqlCeConnection("Data Source=" + baseDeDonnees);
            connev.Open();
            ecoute = new TcpListener(IPAddress.Loopback, port);
            ecouteChat = new TcpListener(IPAddress.Loopback, portChat);
            ecouteRefresh = new TcpListener(IPAddress.Loopback, portRefresh);
        }

        public int Port { get { return ((IPEndPoint)ecoute.LocalEndpoint).Port; } }
        public int PortChat { get { return ((IPEndPoint)ecouteChat.LocalEndpoint).Port; } }
        public int PortRefresh { get { return ((IPEndPoint)ecouteRefresh.LocalEndpoint).Port; } }

        /// <summary>
        /// Makes the database from the schema script when the file does not exist (SQLite takes an
        /// empty file as an empty database).
        /// </summary>
        public static void CreerBase(string baseDeDonnees, string script)
        {
            if (File.Exists(baseDeDonnees))
                return;
            File.Create(baseDeDonnees).Dispose();
            using (SqlCeConnection c = new SqlCeConnection("Data Source=" + baseDeDonnees))
            {
                c.Open();
                new SqlCeCommand(File.ReadAllText(script), c).ExecuteNonQuery();
            }
        }

        public void Demarrer()
        {
            Ecouter(ecoute, RoutineClient);
            Ecouter(ecouteChat, RoutineChat);
            Ecouter(ecouteRefresh, RoutineRefresh);
        }

        public void Arreter()
        {
            arret = true;
            ecoute.Stop();
            ecouteChat.Stop();
            ecouteRefresh.Stop();
            lock (verrou)
            {
                foreach (ClassClient c in clients.ToArray())
                    Deconnecter(c);
                connev.Close();
            }
        }

        private void Ecouter(TcpListener l, Action<Socket> routine)
        {
            l.Start();
            Thread t = new Thread(() =>
            {
                while (!arret)
                {
                    Socket s;
                    try { s = l.AcceptSocket(); }
                    catch (Exception) { return; }
                    Thread ts = new Thread(() => routine(s));
                    ts.IsBackground = true;
                    ts.Start();
                }
            });
            t.IsBackground = true;
            t.Start();
        }

        #region Port principal

        private void RoutineClient(Socket socket)
        {
            ClassClient client = new ClassClient();
            client.SocketClient = socket;
            client.DateConnexion = DateTime.Now;
            try
            {
                NetworkStream ns = new NetworkStream(socket);
                Serialisation s;
                while (!client._stop && (s = Serialisation.Receive(ns)) != null)
                {
                    client.DerniereRequete = DateTime.Now;
                    lock (verrou)
                    {
                        Serialisation reponse = Traiter(client, s);
                        if (reponse != null)
                            Serialisation.Serialize(ns, reponse);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Connexion terminee," + e.Message);
            }
            lock (verrou)
                Deconnecter(client);
        }

        private Serialisation Traiter(ClassClient client, Serialisation s)
        {
            SerialisationString m = s as SerialisationString;
            if (m != null && m._type == CLE_AES)
            {
                client.CleAES = Cryptage.getBytesFromString(m._message);
                return new SerialisationReponse("1");
            }
            if (m != null && m._type == VECTEUR_INIT)
            {
                client.CleVecteurInit = Cryptage.getBytesFromString(m._message);
                return new SerialisationReponse("1");
            }
            if (m != null && m._type == CONNEXION)
                return Connexion(client, m._message);
            if (client.JoueurClient == null)
                return new SerialisationReponse("0");
            if (m != null && m._type == DECONNEXION)
                client._stop = true;
            else if (m != null && m._type == DEMANDE_JOUEUR)
            {
                Joueur j = ChargerJoueur(Convert.ToInt32(m._message));
                return j != null ? (Serialisation)new SerialisationJoueur(j) : new SerialisationReponse("0");
            }
            else if (s is SerialisationPartie)
                return PartieRecue(client, ((SerialisationPartie)s).p);
            else if (s is SerialisationAmi)
                AmiRecu(((SerialisationAmi)s)._a);
            return null;
        }

        /// <summary>
        /// "pseudo&lt;=$#$=&gt;MD5(mdp)": the player of the database with that pair, else "0".
        /// </summary>
        private Serialisation Connexion(ClassClient client, string message)
        {
            int i = message.IndexOf(SEPARATEUR);
            if (i < 0)
                return new SerialisationReponse("0");
            Joueur j = new Joueur(message.Substring(0, i), message.Substring(i + SEPARATEUR.Length), connev);
            if (j.Id == 0)
                return new SerialisationReponse("0");
            client.JoueurClient = j;
            clients.Add(client);
            attenteChat.Add(client);
            attenteRefresh.Add(client);
            return new SerialisationJoueur(j);
        }

        /// <summary>
        /// A game with id 0 is a new one: stored and sent back with its id. Otherwise the sender
        /// joins it: if it still waits for a guest, both players get the new-match notice with the
        /// other's address and match port, the guest first (as the answer), then the host (on its
        /// chat connection): the guest listens for the host's connection, which comes on the notice.
        /// </summary>
        private Serialisation PartieRecue(ClassClient client, Partie p)
        {
            if (p.IdPartie == 0)
            {
                p.HostIP = AdresseMatch(client.SocketClient);
                p.Persist(connev);
                parties.Add(p);
                return new SerialisationPartie(p);
            }
            Partie partie = parties.Find(x => x.IdPartie == p.IdPartie && x.Etat == Etat.attente);
            ClassClient hote = partie == null ? null : clients.Find(c => c.JoueurClient.Id == partie.Host.Id);
            if (hote == null || hote == client || hote.SocketChat == null)
                return new SerialisationReponse("0");
            partie.Invite = client.JoueurClient;
            partie.EquipeInvite = p.EquipeInvite;
            partie.JoueursInvite = p.JoueursInvite ?? new List<JoueurMatch>();
            partie.InviteIP = AdresseMatch(client.SocketClient);
            partie.Etat = Etat.enCours;
            partie.Persist(connev);
            parties.Remove(partie);
            Envoyer(client.SocketClient, new SerialisationNouveauMatch(partie, partie.HostIP, PORT_MATCH_HOST));
            Envoyer(hote.SocketChat, new SerialisationNouveauMatch(partie, partie.InviteIP, PORT_MATCH_INVITE));
            return null;
        }

        private void AmiRecu(Amis a)
        {
            if (a.Etat == EN_ATTENTE || a.Etat == AMI)
                a.Persist(connev);
            else if (a.Etat == PASAMI)
                a.supprimer(connev);
            else if (a.Etat == RETIRE)
                Amis.supprimerUneAmitie(a.Idj1, a.Idj2, connev);
        }

        /// <summary>
        /// Logout or lost connection: the player leaves the connected list, its waiting games go,
        /// its conversations are stored, and its three connections are closed.
        /// </summary>
        private void Deconnecter(ClassClient client)
        {
            clients.Remove(client);
            attenteChat.Remove(client);
            attenteRefresh.Remove(client);
            if (client.JoueurClient != null)
            {
                int id = client.JoueurClient.Id;
                parties.RemoveAll(p => p.Etat == Etat.attente && p.Host.Id == id);
                foreach (Chat c in chats.FindAll(x => x.ListJ.Contains(id)))
                {
                    c.Persist(connev);
                    chats.Remove(c);
                }
            }
            foreach (Socket s in new Socket[] { client.SocketClient, client.SocketChat, client.SocketRefresh })
                if (s != null)
                    s.Close();
        }

        #endregion

        #region Ports chat et refresh

        /// <summary>
        /// A chat or refresh connection belongs to the first waiting client from its address (garder
        /// keeps it as that client's socket); each message it brings is handled under the lock.
        /// </summary>
        private void RoutineSecondaire(Socket socket, List<ClassClient> attente, Action<ClassClient> garder, string nom, Action<ClassClient, NetworkStream, Serialisation> traiter)
        {
            ClassClient client;
            lock (verrou)
            {
                client = Associer(attente, socket);
                if (client != null)
                    garder(client);
            }
            try
            {
                NetworkStream ns = new NetworkStream(socket);
                Serialisation s;
                while (client != null && (s = Serialisation.Receive(ns)) != null)
                    lock (verrou)
                        traiter(client, ns, s);
            }
            catch (Exception e)
            {
                Console.WriteLine("Connexion " + nom + " terminee," + e.Message);
            }
            socket.Close();
        }

        private void RoutineChat(Socket socket)
        {
            RoutineSecondaire(socket, attenteChat, c => c.SocketChat = socket, "chat", (client, ns, s) =>
            {
                if (s is SerialisationMessage)
                    Relayer(((SerialisationMessage)s).m);
            });
        }

        /// <summary>
        /// The line goes to its addressee (IdJD) if connected, and into the conversation of the two
        /// players, stored when one of them leaves.
        /// </summary>
        private void Relayer(Message m)
        {
            Chat c = chats.Find(x => x.ChatEntre(m.IdJS, m.IdJD));
            if (c == null)
            {
                c = new Chat(m.IdJS, m.IdJD);
                chats.Add(c);
            }
            c.AjouterMessage(m);
            ClassClient destinataire = clients.Find(x => x.JoueurClient.Id == m.IdJD);
            if (destinataire != null && destinataire.SocketChat != null)
                Envoyer(destinataire.SocketChat, new SerialisationMessage(m));
        }

        private void RoutineRefresh(Socket socket)
        {
            RoutineSecondaire(socket, attenteRefresh, c => c.SocketRefresh = socket, "refresh", (client, ns, s) =>
            {
                SerialisationString m = s as SerialisationString;
                if (m != null && m._type == REFRESH)
                    Serialisation.Serialize(ns, Refresh(client));
            });
        }

        /// <summary>
        /// Games waiting for a guest, connected players, friend requests received (_amis) and sent
        /// (_amisEnvoyes) still waiting, and the player as stored now (friends, ranking).
        /// </summary>
        private SerialisationRefresh Refresh(ClassClient client)
        {
            int id = client.JoueurClient.Id;
            client.JoueurClient = ChargerJoueur(id) ?? client.JoueurClient;
            return new SerialisationRefresh(parties.FindAll(p => p.Etat == Etat.attente), clients,
                ChargerAmis("SELECT * FROM Amis WHERE etat=0 AND idj2=@id", id),
                ChargerAmis("SELECT * FROM Amis WHERE etat=0 AND idj1=@id", id),
                client.JoueurClient);
        }

        #endregion

        #region Outils

        /// <summary>
        /// The logged-in client that waits for this kind of connection, from the same address.
        /// </summary>
        private static ClassClient Associer(List<ClassClient> attente, Socket socket)
        {
            ClassClient c = attente.Find(x => Adresse(x.SocketClient) == Adresse(socket));
            if (c != null)
                attente.Remove(c);
            return c;
        }

        private static string Adresse(Socket s)
        {
            return ((IPEndPoint)s.RemoteEndPoint).Address.ToString();
        }

        /// <summary>
        /// Where a client waits for the peer-to-peer match: its address as seen here, or, for a client on
        /// this machine (loopback), this machine's address as ThreadClientMatch.getLocalIp finds it (the
        /// last IPv4 address of the host name), where its match listener is bound.
        /// </summary>
        private static string AdresseMatch(Socket s)
        {
            IPAddress a = ((IPEndPoint)s.RemoteEndPoint).Address;
            if (IPAddress.IsLoopback(a))
                foreach (IPAddress ip in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
                    if (ip.AddressFamily == AddressFamily.InterNetwork)
                        a = ip;
            return a.ToString();
        }

        private static void Envoyer(Socket s, Serialisation message)
        {
            Serialisation.Serialize(new NetworkStream(s), message);
        }

        private Joueur ChargerJoueur(int id)
        {
            Joueur j = null;
            SqlCeCommand cmd = new SqlCeCommand("SELECT * FROM Joueurs WHERE id=@id", connev);
            cmd.Parameters.Add(new SqlCeParameter("@id", id));
            using (SqlCeDataReader r = cmd.ExecuteReader())
                if (r.Read())
                    j = new Joueur(r, connev);
            return j;
        }

        private List<Amis> ChargerAmis(string requete, int id)
        {
            List<Amis> liste = new List<Amis>();
            SqlCeCommand cmd = new SqlCeCommand(requete, connev);
            cmd.Parameters.Add(new SqlCeParameter("@id", id));
            using (SqlCeDataReader r = cmd.ExecuteReader())
                while (r.Read())
                    liste.Add(new Amis(r));
            return liste;
        }

        #endregion
    }
}
