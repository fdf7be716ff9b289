// The live match as Match_UC builds it (MatchEnDirect) on a copy of the template game: the saved
// line-ups, the shipped plays and tactic, played to its end, and the result handed to Matchs_SVC's
// saving (through EF: its rows are not read back).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.Serialization;
using System.Threading.Tasks;
using BPM2014.Modules.matchs;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Matchs.Simule;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using Xunit;

namespace BPM2014.Tests
{
    public class MatchLiveTests : PartieTest
    {
        readonly DateTime _date = new DateTime(2013, 7, 1);

        [Fact]
        public void MatchEnDirect_DuPrematchALaFin_DonneLeResultatDuMatchJoue()
        {
            Equipe[] equipes = new Equipe[2];
            Coach[] coachs = new Coach[2];
            List<Joueur>[] compositions = new List<Joueur>[2];
            List<int> ordre = null;
            for (int e = 0; e < 2; e++)
            {
                equipes[e] = LireEquipe(e + 1, _date, out coachs[e], out List<Joueur> joueurs);
                if (e == 1)
                {
                    // The user's line-up as composition_match saves it: the last five start, in
                    // reverse, the first player is left out of the group, the rest on the bench.
                    ordre = joueurs.Select(j => j.EtatCivil.IdJoueur).Reverse().ToList();
                    for (int i = 0; i < ordre.Count; i++)
                    {
                        SqlCeCommand cmd = Cmd("INSERT INTO DYN_composition (id, id_joueur, poste, id_equipe) VALUES (1, @id, @poste, 2)", ordre[i]);
                        cmd.Parameters.AddWithValue("@poste", i < 5 ? i + 1 : i == ordre.Count - 1 ? 7 : 6);
                        cmd.ExecuteNonQuery();
                    }
                }
                compositions[e] = MatchEnDirect.Composition(e + 1, joueurs, _c);
            }
            string dossier = AppDomain.CurrentDomain.BaseDirectory;
            MatchJoue m = MatchEnDirect.Creer(new CalendrierMatch(1, 1, 2, new DateTime(2013, 10, 5), 1, 0, 0, 0, 1, 0, 0), equipes, coachs, compositions,
                1, 10, 5, MatchEnDirect.ChargerSystemes(_c, Path.Combine(dossier, "tactiques", "systemes")));
            MatchEnDirect.AppliquerTactique(m.Equipes[1], Path.Combine(dossier, "tactiques", "default.xml"));

            Assert.Equal(6, m.Systemes.Count);
            Assert.Equal(50, m.Equipes[1].DistanceTirs);
            List<int> ids = m.Equipes[1].Joueurs.Select(j => j.ObjetJoueur.EtatCivil.IdJoueur).ToList();
            Assert.Equal(ordre.Take(5), ids.Take(5));
            Assert.Equal(ordre.Count - 1, ids.Count);
            Assert.DoesNotContain(ordre.Last(), ids);
            Assert.Equal(12, m.Equipes[0].NbJoueur);

            // Match_UC's loop, the user's team being the second (rank 1 above).
            Jouer(m, () => m.Score.IsMatchTermine, 200000);

            MatchSimule ms = MatchEnDirect.Resultat(m);

            Assert.Equal(m.Score.GetPointsHome(), ms.ScoreHome);
            Assert.Equal(m.Score.GetPointsAway(), ms.ScoreAway);
            Assert.NotEqual(ms.ScoreHome, ms.ScoreAway);
            Assert.Same(m.ObjetMatch, ms.ObjetMatch);
            for (int e = 0; e < 2; e++)
            {
                JoueurMatchJoue[] joues = m.Equipes[e].Joueurs;
                JoueurMatchSimule[] sauves = ms.Equipes[e].Joueurs;
                Assert.Equal(joues.Select(j => j.ObjetJoueur.EtatCivil.IdJoueur), sauves.Select(j => j.ObjetJoueur.EtatCivil.IdJoueur));
                Assert.Equal(joues.Select(j => j.Stats.Points), sauves.Select(j => j.Stats.Points));
                Assert.Equal(joues.Select(j => j.Stats.Minute), sauves.Select(j => j.Stats.Minute));
                Assert.Equal(joues.Select(j => j.CinqDepart), sauves.Select(j => j.CinqDepart));
                Assert.Equal(5 * m.Score.TempsEcoule, sauves.Sum(j => j.Stats.Minute));
            }
            // The man of the match is the best of the match played, the winners' players counting more.
            JoueurMatchSimule homme = ms.Equipes.SelectMany(em => em.Joueurs).OrderByDescending(j => j.Stats.valeurHommeDuMatch).First();
            Assert.Equal(homme.ObjetJoueur.EtatCivil.IdJoueur, ms.HommeDuMatch);
        }

        // The system editor's "X" on a player's last pass takes the pass and its reception.
        [Fact]
        public void Systeme_SupprimerUnePasse_OteAussiSaReception()
        {
            Systeme s = new Systeme();
            s.AjouterObjectifToJoueur(1, new ObjectifARealiser { ElementDESystemeAAccomplir = new AttendreAvecBallon() });
            s.AjouterObjectifToJoueur(1, new ObjectifARealiser { ElementDESystemeAAccomplir = new Passe { DestinatairePasse = 2 } });
            s.AjouterObjectifToJoueur(2, new ObjectifARealiser { ElementDESystemeAAccomplir = new AttendreSansBallon() });
            s.AjouterObjectifToJoueur(2, new ObjectifARealiser { ElementDESystemeAAccomplir = new ReceptionPasse { ExpediteurPasse = 1 } });
            s.SupprimerLastObjectif(1);
            Assert.Single(s.ListeSequencesSysteme.ObjectifsJoueurs[1]);
            Assert.Single(s.ListeSequencesSysteme.ObjectifsJoueurs[2]);
        }

        // A move's estimated path (the free throws line the players up by it) ends on its target.
        [Fact]
        public void Deplacement_SesPositionsEstimeesFinissentSurLaCible()
        {
            DeplacementOffensifSansBallon d = new DeplacementOffensifSansBallon { PositionAAtteindre = new Position(100, 50), VitesseDeDeplacement = 3 };
            Assert.Equal(100, d.PositionsEstimees(new Position(0, 50))[0].Last());
        }

        // The host's match (lancer_match_reseau.Depart) reaches the guest, who plans a substitution,
        // sets a defence, asks for a time-out and sends it back while the host played on: the host keeps its
        // clock and score, takes the guest's moves, and its computer leaves the guest's team alone. No one
        // fouls out: the host would wait for the guest's substitute.
        [Fact]
        public void MatchEnReseau_LeMatchDeLHoteArriveChezLInviteEtSesCoupsChezLHote()
        {
            MatchJoue m = MatchEnLigne(out Classes.Partie p);
            m.reseau = true;
            m.Score.FauteMax = 99;
            Assert.Equal(6, m.Systemes.Count);
            Assert.Equal(p.JoueursInvite.Select(j => j.joueur_nom), m.Equipes[1].Joueurs.Select(j => j.ObjetJoueur.EtatCivil.Joueur_nom));
            Jouer(m, () => m.Score.GetPointsHome() > 0 && m.Score.GetPointsAway() > 0);
            Func<MatchJoue, string> etat = x => x.Score.TempsEcoule + " " + x.Score.GetPointsHome() + "-" + x.Score.GetPointsAway()
                + string.Join(",", x.Equipes.SelectMany(e => e.Joueurs).Select(j => j.ObjetJoueur.EtatCivil.Joueur_nom));

            MatchJoue invite = Envoyer(m);
            Assert.Equal(etat(m), etat(invite));
            List<int> ids = invite.Equipes[1].Joueurs.Select(j => j.ObjetJoueur.EtatCivil.IdJoueur).ToList();
            invite.Score.Changement[1][0] = 6;
            invite.Score.TempsMortDemande = 1;
            invite.Equipes[1].TypeDefense = 1;

            Jouer(m, () => m.Score.TempsEcoule > invite.Score.TempsEcoule + 20000);
            string hote = etat(m);
            MatchEnDirect.AppliquerCoupsInvite(m, Envoyer(invite));
            Assert.Equal(hote, etat(m));
            Jouer(m, () => m.Score.TempsmortAway < 2);
            Assert.Equal(1, m.Score.TempsmortAway);
            List<int> terrain = m.Equipes[1].Joueurs.Take(5).Select(j => j.ObjetJoueur.EtatCivil.IdJoueur).ToList();
            Assert.Contains(ids[5], terrain);
            Assert.DoesNotContain(ids[0], terrain);
            Jouer(m, () => m.Score.GetQuartTempsActuel() > 2);
            Assert.Equal(terrain, m.Equipes[1].Joueurs.Take(5).Select(j => j.ObjetJoueur.EtatCivil.IdJoueur));
            Assert.Equal(1, m.Equipes[1].TypeDefense);
        }

        // The host's match (MatchEnDirect.Creer, as Depart calls it) of a game whose teams are the
        // template's first two.
        MatchJoue MatchEnLigne(out Classes.Partie p)
        {
            p = new Classes.Partie(null, Classes.TypePartie.Carriere_coach);
            p.EquipeHost = new Classes.EquipeMatch(0, "Team A", "Team A", "team_a", "TA", 1, "Team A City", 0, -16777011, -32944);
            p.EquipeInvite = new Classes.EquipeMatch(0, "Team B", "Team B", "team_b", "TB", 1, "Team B City", 0, -16777011, -32944);
            p.JoueursHost = JoueursEnLigne(1);
            p.JoueursInvite = JoueursEnLigne(2);
            return MatchEnDirect.Creer(p, MatchEnDirect.ChargerSystemes(_c, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tactiques", "systemes")));
        }

        // The match sent as ThreadClientMatch sends it, here on loopback, and read as routineEcouteMatch
        // reads it. Mono has no WPF: the formatter reads every method signature of the types it writes,
        // and two engine types name Color and Brush, so they resolve to empty types.
        static MatchJoue Envoyer(MatchJoue m)
        {
            ResolveEventHandler wpf = (o, a) => !a.Name.StartsWith("PresentationCore,") ? null : _wpf ?? (_wpf = PresentationCoreVide(a.Name));
            AppDomain.CurrentDomain.AssemblyResolve += wpf;
            TcpListener autre = new TcpListener(IPAddress.Loopback, 0);
            autre.Start();
            MatchJoue recu;
            using (ThreadClientMatch._clientMatch = new TcpClient("127.0.0.1", ((IPEndPoint)autre.LocalEndpoint).Port))
            using (Socket s = autre.AcceptSocket())
            {
                s.ReceiveTimeout = 10000;
                Task envoi = Task.Run(() => ThreadClientMatch.envoyerMessage(new SerialisationInfoMatch(m)));
                recu = ((SerialisationInfoMatch)Classes.Serialisation.Receive(new NetworkStream(s))).m;
                envoi.Wait();
            }
            autre.Stop();
            AppDomain.CurrentDomain.AssemblyResolve -= wpf;
            return recu;
        }

        // A team's players as the online game carries them (onglet_creation_partie): JoueurMatch, the
        // DYN_joueur row by column name.
        List<Classes.JoueurMatch> JoueursEnLigne(int equipe)
        {
            List<Classes.JoueurMatch> joueurs = new List<Classes.JoueurMatch>();
            using (IDataReader r = Cmd("SELECT * FROM DYN_joueur WHERE team_id=@id ORDER BY joueur_id", equipe).ExecuteReader())
            {
                while (r.Read())
                {
                    object j = FormatterServices.GetUninitializedObject(typeof(Classes.JoueurMatch));
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        FieldInfo f = typeof(Classes.JoueurMatch).GetField(r.GetName(i));
                        if (f != null && !r.IsDBNull(i))
                            f.SetValue(j, Convert.ChangeType(r.GetValue(i), f.FieldType));
                    }
                    joueurs.Add((Classes.JoueurMatch)j);
                }
            }
            return joueurs;
        }

        static Assembly _wpf;

        static Assembly PresentationCoreVide(string nom)
        {
            ModuleBuilder mb = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName(nom), AssemblyBuilderAccess.Run).DefineDynamicModule("PresentationCore");
            mb.DefineType("System.Windows.Media.Color", TypeAttributes.Public | TypeAttributes.Sealed, typeof(ValueType)).CreateType();
            mb.DefineType("System.Windows.Media.Brush", TypeAttributes.Public).CreateType();
            return mb.Assembly;
        }
    }
}
