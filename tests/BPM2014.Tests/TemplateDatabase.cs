// Test helpers: a fresh game made from the template databases that the build puts beside the tests
// (database/BM_Database.sdf and database/sy.sdf, from BPM2014/database/*.sql), copied to a new
// temporary folder as new_partie copies them into the save folder, with WELVIVO.Connexion_Bdd pointed
// at the copies (Dispose deletes the folder); and PartieTest, the base of the tests on such a game.
using System;
using System.Collections;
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
using Memoire.Equipes;
using Memoire.Joueurs;
using WELVIVO;

namespace BPM2014.Tests
{
    public sealed class TemplateDatabase : IDisposable
    {
        public readonly string Dossier;
        public readonly string Fichier;
        public readonly string FichierSysteme;

        public TemplateDatabase()
        {
            string modele = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "database");
            Dossier = Path.Combine(Path.GetTempPath(), "bpm2014-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dossier);
            Fichier = Path.Combine(Dossier, "Partie_test.sdf");
            FichierSysteme = Path.Combine(Dossier, "sy_Partie_test.sdf");
            File.Copy(Path.Combine(modele, "BM_Database.sdf"), Fichier);
            File.Copy(Path.Combine(modele, "sy.sdf"), FichierSysteme);
            WELVIVO.Connexion_Bdd.ConnexionString = "Data Source=" + Fichier + ";Password=YOUR_DB_PASSWORD;Persist Security Info=True";
            WELVIVO.Connexion_Bdd.ConnexionSysteme = "Data Source=" + FichierSysteme + ";Password=YOUR_SYSTEM_DB_PASSWORD;Persist Security Info=True";
        }

        public void Dispose()
        {
            try { Directory.Delete(Dossier, true); } catch (IOException) { }
        }
    }

    /// <summary>
    /// A game from the template with a connection _c open on it; the program's texts come from 001's
    /// resources, here every text is its own key. Dispose gives the texts back.
    /// </summary>
    public abstract class PartieTest : IDisposable
    {
        class Textes : System.Resources.ResourceManager
        {
            public override string GetString(string name) { return name; }
        }

        readonly TemplateDatabase _base = new TemplateDatabase();
        readonly System.Resources.ResourceManager _textes = MemoireLangue.Langue.RM;
        protected readonly SqlCeConnection _c;

        protected PartieTest()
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

        protected SqlCeCommand Cmd(string sql, int id)
        {
            SqlCeCommand cmd = new SqlCeCommand(sql, _c);
            cmd.Parameters.AddWithValue("@id", id);
            return cmd;
        }

        protected void Executer(string sql)
        {
            new SqlCeCommand(sql, _c).ExecuteNonQuery();
        }

        // A query's rows, each its values joined by commas.
        protected List<string> Lignes(string sql)
        {
            List<string> lignes = new List<string>();
            using (IDataReader r = new SqlCeCommand(sql, _c).ExecuteReader())
                while (r.Read())
                    lignes.Add(string.Join(",", Enumerable.Range(0, r.FieldCount).Select(i => Convert.ToString(r[i]))));
            return lignes;
        }

        // A static method of a class internal to the program (MemoireService, GestionContrats...).
        protected static void Appeler(string classe, string methode, params object[] arguments)
        {
            typeof(BPM2014.SVC.Evenements_SVC).Assembly.GetType("BPM2014." + classe).GetMethod(methode).Invoke(null, arguments);
        }

        // A team as the program keeps it in memory: its DYN_equipe row, its coach (DYN_coach), and its
        // DYN_joueur rows as entities (what EF hands to Joueurs_DAO), then new Joueur(row, date).
        protected Equipe LireEquipe(int id, DateTime date, out Coach coach, out List<Joueur> joueurs)
        {
            Equipe equipe;
            using (IDataReader r = Cmd("SELECT * FROM DYN_equipe WHERE id_equipe=@id", id).ExecuteReader()) { r.Read(); equipe = new Equipe(r, _c); }
            using (IDataReader r = Cmd("SELECT * FROM DYN_coach WHERE equipe_id=@id", id).ExecuteReader()) { coach = r.Read() ? new Coach(r, _c, date) : null; }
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
                    joueurs.Add(new Joueur(dj, date));
                }
            }
            return equipe;
        }

        // The teams, coaches and players in memory, as the game's loaders leave them (MemoireService,
        // which keeps the coaches, is internal to the program).
        protected void ChargerEquipes(params int[] ids)
        {
            Type memoire = typeof(BPM2014.SVC.Evenements_SVC).Assembly.GetType("BPM2014.MemoireService");
            Equipes_Memoire.ListeEquipe = new List<Equipe> { new Equipe() };
            Equipes_Memoire.CorrespondanceIdEquipe = new Hashtable { { 0, 0 } };
            Joueurs_Memoire.ListeJoueurs = new List<Joueur>();
            Joueurs_Memoire.CorrespondanceIdJoueurs = new Hashtable();
            List<Coach> coachs = new List<Coach>();
            Hashtable idCoachs = new Hashtable();
            memoire.GetField("ListeCoachs").SetValue(null, coachs);
            memoire.GetField("CorrespondanceIdCoachs").SetValue(null, idCoachs);
            foreach (int id in ids)
            {
                Equipe equipe = LireEquipe(id, Memoire.Partie.Partie_Memoire.DateActuelle, out Coach coach, out List<Joueur> joueurs);
                if (coach != null)
                {
                    idCoachs[coach.id_coach] = coachs.Count;
                    coachs.Add(coach);
                }
                equipe.Listej = new List<int>();
                Equipes_Memoire.CorrespondanceIdEquipe[id] = Equipes_Memoire.ListeEquipe.Count;
                Equipes_Memoire.ListeEquipe.Add(equipe);
                foreach (Joueur j in joueurs)
                {
                    Joueurs_Memoire.CorrespondanceIdJoueurs[j.EtatCivil.IdJoueur] = Joueurs_Memoire.ListeJoueurs.Count;
                    Joueurs_Memoire.ListeJoueurs.Add(j);
                    equipe.Listej.Add(j.EtatCivil.IdJoueur);
                }
            }
        }

        // The match between the template's first two teams as MatchEnDirect.Creer builds it: the user's team at
        // home, ten-minute quarters, five fouls a player, the plays of a folder (the shipped ones by default).
        protected MatchJoue Match(string systemes = null)
        {
            Equipe[] equipes = new Equipe[2];
            Coach[] coachs = new Coach[2];
            List<Joueur>[] joueurs = new List<Joueur>[2];
            for (int e = 0; e < 2; e++)
                equipes[e] = LireEquipe(e + 1, new DateTime(2013, 7, 1), out coachs[e], out joueurs[e]);
            return MatchEnDirect.Creer(new CalendrierMatch(1, 1, 2, new DateTime(2013, 10, 5), 1, 0, 0, 0, 1, 0, 0), equipes, coachs, joueurs, 0, 10, 5,
                MatchEnDirect.ChargerSystemes(_c, systemes ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tactiques", "systemes")));
        }

        // The host's loop (Match_UC). When one of the user's players on court is sent off or injured,
        // the match waits; the user then sends in a bench player and the host makes the changes. Fails if
        // jusqua is not reached within max steps.
        protected static void Jouer(MatchJoue m, Func<bool> jusqua, int max = 20000)
        {
            for (int i = 0; i < max && !jusqua(); i++)
            {
                m.SimulerUnTick(10);
                if (m.EtatDuMatch != MatchJoue.CONSTANTE_EXPULSES && m.EtatDuMatch != MatchJoue.CONSTANTE_BLESSES) continue;
                JoueurMatchJoue[] j = m.Equipes[m.Score.UserId].Joueurs;
                Func<int, bool> horsJeu = k => j[k].Stats.Faute >= m.Score.FauteMax || j[k].Blesse >= 2;
                int banc = 5;
                for (int k = 0; k < 5; k++)
                {
                    if (!horsJeu(k)) continue;
                    while (banc < j.Length && horsJeu(banc)) banc++;
                    m.Score.Changement[m.Score.UserId][k] = ++banc;
                }
                m.GererChangements();
            }
            Xunit.Assert.True(jusqua());
        }
    }
}
