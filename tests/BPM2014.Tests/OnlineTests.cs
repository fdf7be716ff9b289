// Online play against the game server's stand-in (stubs/ServeurJeu), started in-process on
// free loopback ports with a fresh database of two players. alice is the program's client, ClientServices
// at the address and ports of DonneesServeur: the exchanges of ClientServices.connexion, ThreadRefresh,
// onglet_chat, onglet_vue_partie and onglet_vue_joueur go through its sending and receiving (connexion
// itself, the threads and the screens reach WPF, which Mono lacks). bob is a second player, connected
// with the same messages (Classes.Serialisation*).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading.Tasks;
using System.Data.SqlServerCe;
using Classes;
using ServeurJeu;
using Xunit;

namespace BPM2014.Tests
{
    public sealed class OnlineTests : IDisposable
    {
        private readonly string fichier = Path.Combine(Path.GetTempPath(), "bpm2014-serveur-" + Guid.NewGuid().ToString("N") + ".sdf");
        private readonly Serveur serveur;

        public OnlineTests()
        {
            Serveur.CreerBase(fichier, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ServeurJeu.sql"));
            using (SqlCeConnection c = new SqlCeConnection("Data Source=" + fichier))
            {
                c.Open();
                SqlCeCommand cmd = new SqlCeCommand("INSERT INTO Joueurs (pseudo, mdp) VALUES ('alice', @a), ('bob', @b)", c);
                cmd.Parameters.AddWithValue("@a", Cryptage.EncodeMD5("pa"));
                cmd.Parameters.AddWithValue("@b", Cryptage.EncodeMD5("pb"));
                cmd.ExecuteNonQuery();
            }
            serveur = new Serveur(fichier, 0, 0, 0);
            serveur.Demarrer();
            DonneesServeur.PORTSERVEUR = serveur.Port;
            DonneesServeur.PORTSERVEURCHAT = serveur.PortChat;
            DonneesServeur.PORTSERVEURREFRESH = serveur.PortRefresh;
        }

        public void Dispose()
        {
            serveur.Arreter();
            File.Delete(fichier);
        }

        // ClientServices.connexion's handshake; on success the chat and refresh connections and a first
        // refresh (by then the server has taken both). A missing answer fails after 5 s.
        private static Joueur ConnecterAlice(string mdp)
        {
            ClientServices.initialisation();
            ClientServices._client = new TcpClient(DonneesServeur.IPSERVEUR, DonneesServeur.PORTSERVEUR);
            ClientServices._client.ReceiveTimeout = 5000;
            ClientServices.envoyerMessage(new SerialisationString(1, ClientServices.cles.Length, Cryptage.getStringFromBytes(ClientServices.cles)));
            Assert.Equal("1", ((SerialisationReponse)ClientServices.recevoirMessage())._reponse);
            ClientServices.envoyerMessage(new SerialisationString(2, ClientServices.cles_vecteur_init.Length, Cryptage.getStringFromBytes(ClientServices.cles_vecteur_init)));
            Assert.Equal("1", ((SerialisationReponse)ClientServices.recevoirMessage())._reponse);
            ClientServices.envoyerMessage(new SerialisationString(3, 48, "alice<=$#$=>" + Cryptage.EncodeMD5(mdp)));
            SerialisationJoueur sj = ClientServices.recevoirMessage() as SerialisationJoueur;
            if (sj == null)
                return null;
            ClientServices.joueur = sj.j;
            ClientServices._clientChat = new TcpClient(DonneesServeur.IPSERVEUR, DonneesServeur.PORTSERVEURCHAT);
            ClientServices._clientRefresh = new TcpClient(DonneesServeur.IPSERVEUR, DonneesServeur.PORTSERVEURREFRESH);
            ClientServices._clientChat.ReceiveTimeout = ClientServices._clientRefresh.ReceiveTimeout = 5000;
            RefreshAlice();
            return sj.j;
        }

        // ThreadRefresh's request and answer.
        private static SerialisationRefresh RefreshAlice()
        {
            ClientServices.envoyerMessageRefresh(new SerialisationString(5, 1, "1"));
            return (SerialisationRefresh)Serialisation.Receive(ClientServices._clientRefresh.GetStream());
        }

        private sealed class Bob
        {
            public TcpClient Principal, Chat, Refresh;
            public Joueur Joueur;

            public Bob(Serveur serveur)
            {
                Principal = new TcpClient("127.0.0.1", serveur.Port);
                Principal.ReceiveTimeout = 5000;
                Demander(Principal, new SerialisationString(1, 1, "k"));
                Demander(Principal, new SerialisationString(2, 1, "v"));
                Joueur = ((SerialisationJoueur)Demander(Principal, new SerialisationString(3, 46, "bob<=$#$=>" + Cryptage.EncodeMD5("pb")))).j;
                Chat = new TcpClient("127.0.0.1", serveur.PortChat);
                Refresh = new TcpClient("127.0.0.1", serveur.PortRefresh);
                Chat.ReceiveTimeout = Refresh.ReceiveTimeout = 5000;
                Refresher();
                // The server takes the chat connection on a thread of its own: a line to himself comes back once it has.
                Demander(Chat, new SerialisationMessage(new Message(Joueur.Id, Joueur.Id, "bob", "bob", DateTime.Now, "")));
            }

            public Serialisation Demander(TcpClient t, Serialisation s)
            {
                Serialisation.Serialize(t.GetStream(), s);
                return Serialisation.Receive(t.GetStream());
            }

            public SerialisationRefresh Refresher()
            {
                return (SerialisationRefresh)Demander(Refresh, new SerialisationString(5, 1, "1"));
            }
        }

        // What the server does with a message that gets no answer shows in a later refresh: asked again
        // until it shows, for 5 s at most.
        private static bool Attendre(Func<bool> condition)
        {
            for (DateTime fin = DateTime.Now.AddSeconds(5); !condition(); System.Threading.Thread.Sleep(50))
                if (DateTime.Now > fin) return false;
            return true;
        }

        [Fact]
        public void ConnexionAvecLeBonMotDePasseSeulementEtDeconnexion()
        {
            Assert.Null(ConnecterAlice("faux"));
            Assert.Equal("alice", ConnecterAlice("pa").Pseudo);
            Bob bob = new Bob(serveur);
            Assert.Equal(2, bob.Refresher()._connectes.Count);

            ClientServices.envoyerMessage(new SerialisationString(4, 1, "1"));
            Assert.True(Attendre(() => bob.Refresher()._connectes.Count == 1));
            Assert.Equal(new[] { "bob" }, bob.Refresher()._connectes.ConvertAll(j => j.Pseudo));
        }

        // A refused login leaves the server's database as it was: no ranking row for a player that isn't there.
        [Fact]
        public void UnMauvaisMotDePasseNEcritPasDeClassement()
        {
            Assert.Null(ConnecterAlice("faux"));
            using (SqlCeConnection c = new SqlCeConnection("Data Source=" + fichier))
            {
                c.Open();
                Assert.Equal(0, Convert.ToInt32(new SqlCeCommand("SELECT COUNT(*) FROM Classement", c).ExecuteScalar()));
            }
        }

        [Fact]
        public void UneLigneDeChatArriveAuDestinataire()
        {
            Joueur alice = ConnecterAlice("pa");
            Bob bob = new Bob(serveur);
            ClientServices.envoyerMessageChat(new SerialisationMessage(
                new Message(bob.Joueur.Id, alice.Id, alice.Pseudo, "bob", DateTime.Now, "bonjour")));
            Message m = ((SerialisationMessage)Serialisation.Receive(bob.Chat.GetStream())).m;
            Assert.Equal("bonjour", m.Contenu);
            Assert.Equal(alice.Id, m.IdJS);
        }

        [Fact]
        public void UnePartieCreeeEstVueRejointeUneFoisEtLanceLeMatch()
        {
            ConnecterAlice("pa");
            Bob bob = new Bob(serveur);
            Partie p = new Partie(bob.Joueur, TypePartie.Carriere_coach);
            p.EquipeHost = new EquipeMatch(0, "Team A", "Team A", "team_a", "TA", 1, "Team A City", 0, -16777011, -32944);
            int id = ((SerialisationPartie)bob.Demander(bob.Principal, new SerialisationPartie(p))).p.IdPartie;
            Assert.NotEqual(0, id);

            Partie vue = RefreshAlice()._parties.Find(x => x.IdPartie == id);
            Assert.Equal(TypePartie.Carriere_coach, vue.TypePartie);
            vue.Invite = ClientServices.joueur;
            ClientServices.envoyerMessage(new SerialisationPartie(vue));
            // The guest is answered before the host is told: its answer is there when the host's notice comes.
            Assert.True(bob.Chat.Client.Poll(5000000, SelectMode.SelectRead));
            Assert.NotEqual(0, ClientServices._client.Available);
            SerialisationNouveauMatch invite = (SerialisationNouveauMatch)ClientServices.recevoirMessage();
            SerialisationNouveauMatch hote = (SerialisationNouveauMatch)Serialisation.Receive(bob.Chat.GetStream());
            Assert.Equal(ThreadClientMatch.getLocalIp() + ":" + ClientServices.PortMatchHost, invite.IP_autre + ":" + invite.Port_autre);
            Assert.Equal(ThreadClientMatch.getLocalIp() + ":" + ClientServices.PortMatchInvite, hote.IP_autre + ":" + hote.Port_autre);
            Assert.Equal("alice", hote.p.Invite.Pseudo);

            Assert.Empty(RefreshAlice()._parties);
            ClientServices.envoyerMessage(new SerialisationPartie(vue));
            Assert.IsType<SerialisationReponse>(ClientServices.recevoirMessage());
        }

        // lancer_match_reseau.Depart's connection, one side through the program (ThreadClientMatch), the other by
        // hand, which tries the program's port first (refused), again once the program has started, and listens
        // only once its link is in. The program as the host tries again while refused; then twice as the guest,
        // on the same ports, the host first: the first match's listener must be gone. Each side then holds the
        // other's link.
        [Fact]
        public void LeMatchSeConnecteQuelQueSoitLePremier()
        {
            int portHote = ClientServices.PortMatchHost, portInvite = ClientServices.PortMatchInvite;
            string ip = ThreadClientMatch.getLocalIp();
            int port = PortLibre(ip);
            TcpListener autre = new TcpListener(IPAddress.Parse(ip), port);
            try
            {
                ClientServices.PortMatchHost = PortLibre(ip);
                ClientServices.PortMatchInvite = PortLibre(ip);
                foreach (bool hote in new[] { true, false, false })
                {
                    TcpClient lien = null;
                    Func<bool> connecter = () => { try { lien = new TcpClient(ip, hote ? ClientServices.PortMatchHost : ClientServices.PortMatchInvite); return true; } catch (SocketException) { return false; } };
                    Assert.False(connecter());
                    Task programme = Task.Run(() => ThreadClientMatch.ConnecterAuMatch(hote, ip, port));
                    Assert.True(Attendre(connecter));
                    autre.Start();
                    Task<Socket> accepte = autre.AcceptSocketAsync();
                    Assert.True(accepte.Wait(10000) && programme.Wait(10000));
                    using (Socket s = accepte.Result)
                    using (lien)
                    {
                        Assert.Equal(lien.Client.LocalEndPoint, ThreadClientMatch._autreConnexion.RemoteEndPoint);
                        Assert.Equal(s.RemoteEndPoint, ThreadClientMatch._clientMatch.Client.LocalEndPoint);
                    }
                }
            }
            finally
            {
                ClientServices.PortMatchHost = portHote;
                ClientServices.PortMatchInvite = portInvite;
            }
        }

        private static int PortLibre(string ip)
        {
            TcpListener l = new TcpListener(IPAddress.Parse(ip), 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void UneDemandeDAmiAccepteeFaitDeuxAmis()
        {
            ConnecterAlice("pa");
            Bob bob = new Bob(serveur);
            ClientServices.envoyerMessage(new SerialisationAmi(new Amis(0, ClientServices.joueur.Id, bob.Joueur.Id, 0)));
            Amis demande = null;
            Assert.True(Attendre(() => (demande = bob.Refresher()._amis.Find(a => a.Idj1 == ClientServices.joueur.Id)) != null));
            demande.Etat = 1;
            Serialisation.Serialize(bob.Principal.GetStream(), new SerialisationAmi(demande));
            Assert.True(Attendre(() => bob.Refresher()._amis.Count == 0));
            Assert.NotEqual(-1, RefreshAlice()._joueur.estAmi(bob.Joueur.Id));
        }
    }
}
