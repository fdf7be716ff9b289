// The live match as Match_UC builds it (MatchEnDirect) on a copy of the template game: the day's
// line-ups as the pre-match screen saves them, the shipped plays and tactic, played through MatchJoue
// to its end, and the result handed to Matchs_SVC's saving. (Matchs_SVC writes through EF, which
// does not run under Mono: the rows themselves are not read back here.)
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using BPM2014.Modules.matchs;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Matchs.Simule;
using WELVIVO;
using Xunit;

namespace BPM2014.Tests
{
    public class MatchLiveTests : IDisposable
    {
        class Textes : System.Resources.ResourceManager
        {
            public override string GetString(string name) { return name; }
        }

        readonly TemplateDatabase _base = new TemplateDatabase();
        readonly SqlCeConnection _c;
        readonly DateTime _date = new DateTime(2013, 7, 1);
        readonly System.Resources.ResourceManager _textes = MemoireLangue.Langue.RM;

        public MatchLiveTests()
        {
            MemoireLangue.Langue.RM = new Textes();
            _c = new SqlCeConnection(Connexion_Bdd.ConnexionString);
            _c.Open();
        }

        public void Dispose()
        {
            _c.Close();
            _base.Dispose();
            MemoireLangue.Langue.RM = _textes;
        }

        SqlCeCommand Cmd(string sql, int id)
        {
            SqlCeCommand cmd = new SqlCeCommand(sql, _c);
            cmd.Parameters.AddWithValue("@id", id);
            return cmd;
        }

        // The teams as the program keeps them in memory: DYN_equipe, DYN_coach, DYN_joueur rows.
        void LireEquipe(int id, out Equipe equipe, out Coach coach, out List<Joueur> joueurs)
        {
            using (IDataReader r = Cmd("SELECT * FROM DYN_equipe WHERE id_equipe=@id", id).ExecuteReader()) { r.Read(); equipe = new Equipe(r, _c); }
            using (IDataReader r = Cmd("SELECT * FROM DYN_coach WHERE equipe_id=@id", id).ExecuteReader()) { coach = r.Read() ? new Coach(r, _c, _date) : null; }
            if (coach != null) equipe.CoachId = coach.id_coach;
            joueurs = new List<Joueur>();
            using (IDataReader r = Cmd("SELECT * FROM DYN_joueur WHERE team_id=@id ORDER BY joueur_id", id).ExecuteReader())
            {
                while (r.Read())
                {
                    DYN_joueur dj = new DYN_joueur();
                    for (int i = 0; i < r.FieldCount; i++)
                    {
                        var p = typeof(DYN_joueur).GetProperty(r.GetName(i));
                        if (p != null && p.CanWrite && !r.IsDBNull(i))
                            p.SetValue(dj, Convert.ChangeType(r.GetValue(i), Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType));
                    }
                    joueurs.Add(new Joueur(dj, _date));
                }
            }
        }

        [Fact]
        public void MatchEnDirect_DuPrematchALaFin_DonneLeResultatDuMatchJoue()
        {
            Equipe[] equipes = new Equipe[2];
            Coach[] coachs = new Coach[2];
            List<Joueur>[] compositions = new List<Joueur>[2];
            List<int> ordre = null;
            for (int e = 0; e < 2; e++)
            {
                LireEquipe(e + 1, out equipes[e], out coachs[e], out List<Joueur> joueurs);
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

            // Match_UC's loop: the engine runs; a player of the user's who must leave is replaced
            // from the bench before play goes on.
            for (int i = 0; i < 200000 && !m.Score.IsMatchTermine; i++)
            {
                m.SimulerUnTick(10);
                if (m.EtatDuMatch != MatchJoue.CONSTANTE_EXPULSES && m.EtatDuMatch != MatchJoue.CONSTANTE_BLESSES) continue;
                JoueurMatchJoue[] j = m.Equipes[1].Joueurs;
                Func<int, bool> horsJeu = k => j[k].Stats.Faute >= m.Score.FauteMax || j[k].Blesse >= 2;
                for (int k = 0, banc = 5; k < 5; k++)
                {
                    if (!horsJeu(k)) continue;
                    while (banc < j.Length && horsJeu(banc)) banc++;
                    m.Score.Changement[1][k] = ++banc;
                }
                m.GererChangements();
            }
            Assert.True(m.Score.IsMatchTermine);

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
    }
}
