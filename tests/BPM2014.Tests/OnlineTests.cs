// Online play (jobs 58-63) against the game server's stand-in (stubs/ServeurJeu), started in-process on
// free loopback ports with a fresh database of two players. The clients make the exchanges of the
// program's online client (ClientServices.connexion, ThreadChat, ThreadRefresh, onglet_creation_partie,
// onglet_vue_partie, onglet_vue_joueur) with its messages, Classes.Serialisation*.
using System;
using System.IO;
using System.Net.Sockets;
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
        }

        public void Dispose()
        {
            serveur.Arreter();
            File.Delete(fichier);
        }

        private sealed class Client
        {
            public TcpClient Principal = new TcpClient(), Chat, Refresh;
            public Joueur Joueur;

            public Serialisation Demander(TcpClient t, Serialisation s)
            {
                Serialisation.Serialize(t.GetStream(), s);
                return Serialisation.Receive(t.GetStream());
            }

            public Serialisation Refresher()
            {
                return Demander(Refresh, new SerialisationString(5, 1, "1"));
            }
        }

        // The handshake of ClientServices.connexion; on success the chat and refresh connections, and a
        // first refresh (by then the server has taken both connections). A missing answer fails after 5 s.
        private Client Connecter(string pseudo, string mdp)
        {
            Client c = new Client();
            c.Principal.Connect("127.0.0.1", serveur.Port);
            Assert.Equal("1", ((SerialisationReponse)c.Demander(c.Principal, new SerialisationString(1, 32, new string('k', 16))))._reponse);
            Assert.Equal("1", ((SerialisationReponse)c.Demander(c.Principal, new SerialisationString(2, 16, new string('v', 8))))._reponse);
            SerialisationJoueur sj = c.Demander(c.Principal, new SerialisationString(3, 48, pseudo + "<=$#$=>" + Cryptage.EncodeMD5(mdp))) as SerialisationJoueur;
            if (sj == null)
                return null;
            c.Joueur = sj.j;
            c.Chat = new TcpClient("127.0.0.1", serveur.PortChat);
            c.Refresh = new TcpClient("127.0.0.1", serveur.PortRefresh);
            c.Principal.ReceiveTimeout = c.Chat.ReceiveTimeout = c.Refresh.ReceiveTimeout = 5000;
            c.Refresher();
            return c;
        }

        [Fact]
        public void ConnexionAvecLeBonMotDePasseSeulementEtDeconnexion()
        {
            Assert.Null(Connecter("alice", "faux"));
            Client alice = Connecter("alice", "pa");
            Assert.Equal("alice", alice.Joueur.Pseudo);
            Client bob = Connecter("bob", "pb");
            Assert.Equal(2, ((SerialisationRefresh)bob.Refresher())._connectes.Count);

            Serialisation.Serialize(alice.Principal.GetStream(), new SerialisationString(4, 1, "1"));
            System.Threading.Thread.Sleep(300);
            Assert.Equal(new[] { "bob" }, ((SerialisationRefresh)bob.Refresher())._connectes.ConvertAll(j => j.Pseudo));
        }

        [Fact]
        public void UneLigneDeChatArriveAuDestinataire()
        {
            Client alice = Connecter("alice", "pa"), bob = Connecter("bob", "pb");
            Serialisation.Serialize(alice.Chat.GetStream(), new SerialisationMessage(
                new Message(bob.Joueur.Id, alice.Joueur.Id, "alice", "bob", DateTime.Now, "bonjour")));
            Message m = ((SerialisationMessage)Serialisation.Receive(bob.Chat.GetStream())).m;
            Assert.Equal("bonjour", m.Contenu);
            Assert.Equal(alice.Joueur.Id, m.IdJS);
        }

        [Fact]
        public void UnePartieCreeeEstVueRejointeUneFoisEtLanceLeMatch()
        {
            Client alice = Connecter("alice", "pa"), bob = Connecter("bob", "pb");
            Partie p = new Partie(alice.Joueur, TypePartie.Carriere_coach);
            p.EquipeHost = new EquipeMatch(0, "Team A", "Team A", "team_a", "TA", 1, "Team A City", 0, -16777011, -32944);
            int id = ((SerialisationPartie)alice.Demander(alice.Principal, new SerialisationPartie(p))).p.IdPartie;
            Assert.NotEqual(0, id);

            Partie vue = ((SerialisationRefresh)bob.Refresher())._parties.Find(x => x.IdPartie == id);
            Assert.Equal(TypePartie.Carriere_coach, vue.TypePartie);
            vue.Invite = bob.Joueur;
            SerialisationNouveauMatch invite = (SerialisationNouveauMatch)bob.Demander(bob.Principal, new SerialisationPartie(vue));
            SerialisationNouveauMatch hote = (SerialisationNouveauMatch)Serialisation.Receive(alice.Chat.GetStream());
            Assert.Equal(8369, invite.Port_autre);
            Assert.Equal(8370, hote.Port_autre);
            Assert.Equal("bob", hote.p.Invite.Pseudo);

            Assert.Empty(((SerialisationRefresh)bob.Refresher())._parties);
            Assert.IsType<SerialisationReponse>(bob.Demander(bob.Principal, new SerialisationPartie(vue)));
        }

        [Fact]
        public void UneDemandeDAmiAccepteeFaitDeuxAmis()
        {
            Client alice = Connecter("alice", "pa"), bob = Connecter("bob", "pb");
            Serialisation.Serialize(bob.Principal.GetStream(), new SerialisationAmi(new Amis(0, bob.Joueur.Id, alice.Joueur.Id, 0)));
            System.Threading.Thread.Sleep(300);
            Amis demande = ((SerialisationRefresh)alice.Refresher())._amis.Find(a => a.Idj1 == bob.Joueur.Id);
            demande.Etat = 1;
            Serialisation.Serialize(alice.Principal.GetStream(), new SerialisationAmi(demande));
            System.Threading.Thread.Sleep(300);
            SerialisationRefresh r = (SerialisationRefresh)alice.Refresher();
            Assert.Empty(r._amis);
            Assert.NotEqual(-1, r._joueur.estAmi(bob.Joueur.Id));
        }
    }
}
