// A new game, as far as it runs under Mono: NouvellePartie_SVC's two methods read and write statics
// of frmSaisiesBoutons (info_db, AnneeDebut, Afficher_pop_up), a WPF Window, so Mono can't compile them
// and the pruning and the user's coach are followed through the code only. What runs: new_partie's tree
// of the template's leagues (read from <current directory>\database) under the program's texts, the copy
// into the save folder that MettreString then points at, routineThreadCorrectionBDD's creerPartieFin, the
// first day read back as change_design_to_game reads it, and the countries that the game's entry loads
// (MemoireService.ChargerPays). The save folder is the program's own, under SpecialFolder.Personal
// (Mono reads $HOME once, at start-up): the game gets a name of its own there and is deleted at the end.
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using BPM2014.Comparaisons;
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.PaysSVC;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.PaysMetier;
using Memoire.Pays;
using MemoireLangue;
using WELVIVO;
using Xunit;

namespace BPM2014.Tests
{
    public class NouvellePartieTests : IDisposable
    {
        readonly string _nom = "Test_" + Guid.NewGuid().ToString("N");
        readonly string _courant = Environment.CurrentDirectory;
        readonly ResourceManager _textes = Langue.RM;
        static readonly Assembly Programme = typeof(Evenements_SVC).Assembly;

        // The program's folder and texts, as frmSaisiesBoutons sets them (Langue.RM = BPM.ResourceManager).
        public NouvellePartieTests()
        {
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Langue.RM = (ResourceManager)Programme.GetType("BPM2014.BPM").GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
        }

        public void Dispose()
        {
            Langue.RM = _textes;
            Environment.CurrentDirectory = _courant;
            File.Delete(Connexion_Bdd.DossierSauvegarde + _nom + ".sdf");
            File.Delete(Connexion_Bdd.DossierSauvegarde + "sy_" + _nom + ".sdf");
        }

        static object[] Ligne(SqlCeConnection c, string sql)
        {
            using (SqlCeCommand cmd = new SqlCeCommand(sql, c))
            using (SqlCeDataReader r = cmd.ExecuteReader())
            {
                r.Read();
                object[] v = new object[r.FieldCount];
                r.GetValues(v);
                return v;
            }
        }

        [Fact]
        public void UneNouvellePartieCommenceLe1erJuillet()
        {
            // new_partie.RemplirTreeView: the countries sorted by name, each (with its flag) over its men's
            // leagues (sex combo index 0) sorted by division.
            List<string> arbre = new List<string>();
            var parDivision = (Comparison<Championnat>)Programme.GetType("BPM2014.ComparaisonChampionnats").GetField("TrierParDivisionAsc").GetValue(null);
            using (SqlCeConnection t = new SqlCeConnection(Connexion_Bdd.Provisoire("BM_Database")))
            {
                t.Open();
                List<Pays> pays = Pays_SVC.GetTousLesPays(t);
                pays.Sort(ComparaisonPays.TrierPaysParNomAsc);
                foreach (Pays p in pays)
                {
                    List<Championnat> ligues = Championnats_SVC.RechercherChampionnatParPays(p.id, t);
                    ligues.Sort(parDivision);
                    foreach (Championnat ch in ligues.FindAll(l => l.Sexe == 0))
                        arbre.Add(p.NomPays + (File.Exists(Pays_SVC.GetDrapeauLink(p.Abrev)) ? " (drapeau) " : " ") + ch.id);
                }
            }
            Assert.Equal(new[] { "Allemagne (drapeau) 5", "Belgique (drapeau) 16", "Bosnie (drapeau) 56", "Croatie (drapeau) 19",
                "Espagne (drapeau) 2", "Etats-unis (drapeau) 44", "Etats-unis (drapeau) 71", "France (drapeau) 1", "France (drapeau) 4", "Grèce (drapeau) 11",
                "Hollande (drapeau) 46", "Israël (drapeau) 12", "Italie (drapeau) 20", "Lettonie (drapeau) 45", "Lituanie (drapeau) 10",
                "Monténégro (drapeau) 18", "Pologne (drapeau) 36", "République Tchèque (drapeau) 54", "Russie (drapeau) 21", "Serbie (drapeau) 24",
                "Slovénie (drapeau) 40", "Turquie (drapeau) 25", "Ukraine (drapeau) 41" }, arbre);

            Directory.CreateDirectory(Connexion_Bdd.DossierSauvegarde);
            File.Copy(Path.GetFullPath("database") + @"\BM_Database.sdf", Connexion_Bdd.DossierSauvegarde + _nom + ".sdf");
            File.Copy(Path.GetFullPath("database") + @"\sy.sdf", Connexion_Bdd.DossierSauvegarde + "\\sy_" + _nom + ".sdf");
            Connexion_Bdd.MettreString(_nom);
            Evenements_SVC.creerPartieFin();

            using (SqlCeConnection c = new SqlCeConnection(Connexion_Bdd.ConnexionString))
            using (SqlCeConnection s = new SqlCeConnection(Connexion_Bdd.ConnexionSysteme))
            {
                c.Open();
                s.Open();
                Assert.Equal(new object[] { 1, 7, 2013 }, Ligne(c, "SELECT * FROM DYN_date"));
                Assert.Equal(new object[] { 1 }, Ligne(c, "SELECT entrainement_on FROM DYN_param_partie"));
                Assert.Equal(new object[] { 8, 8 }, Ligne(c, "SELECT COUNT(*), COUNT(DISTINCT id_equipe) FROM DYN_classement WHERE id_champ=1"));

                // The game's entry keeps the countries sorted by name.
                Programme.GetType("BPM2014.MemoireService").GetMethod("ChargerPays").Invoke(null, new object[] { c });
                Assert.Equal(arbre.ConvertAll(l => l.Substring(0, l.IndexOf(" ("))).Distinct(), Pays_Memoire.ListePays.ConvertAll(p => p.NomPays));
            }
        }
    }
}
