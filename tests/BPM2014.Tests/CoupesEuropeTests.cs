// The Euroleague, the Eurocup and the Eurochallenge on a game from the template, as far as they run under
// Mono: the game's memory is loaded as the game's entry loads it (MemoireService, internal to the program,
// by reflection), then the cups are made as the 'calendrier' event of 2 July makes them
// (Evenements_SVC.creer_calendrier, whose list of leagues reads the main window's LigueJoueur, so its steps
// are called here as it calls them). The cups' matches and the Eurocup's and the Eurochallenge's qualified
// clubs are written through EF (Calendrier_DAO), which doesn't run under Mono: what is read back is what
// is written by raw SQL (the groups' standings, the Euroleague's qualified clubs) and the cups' lists in
// memory, from which the draws take their clubs. The Eurochallenge's draw reads the main window's
// date_annee: it is followed through the code.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using Memoire.Partie;
using Xunit;

namespace BPM2014.Tests
{
    public class CoupesEuropeTests : PartieTest
    {
        static readonly Type Programme = typeof(Evenements_SVC).Assembly.GetType("BPM2014.MemoireService");

        public CoupesEuropeTests()
        {
            Partie_Memoire.DateActuelle = new DateTime(2013, 7, 2, 1, 0, 0);
            foreach (string charger in new[] { "ChargerChampionnats", "ChargerEquipe", "ChargerEvenements" })
                Programme.GetMethod(charger).Invoke(null, new object[] { _c });
        }

        List<int> Equipes(string sql)
        {
            List<int> equipes = new List<int>();
            using (IDataReader r = new SqlCeCommand(sql, _c).ExecuteReader())
                while (r.Read())
                    equipes.Add(Convert.ToInt32(r[0]));
            return equipes;
        }

        // The groups of a cup's regular season, as its draw writes their standings: "groupe,clubs".
        List<string> Groupes(string table, int annee)
        {
            List<string> groupes = new List<string>();
            using (IDataReader r = new SqlCeCommand("SELECT groupe, COUNT(*) FROM " + table + " WHERE annee=" + annee + " GROUP BY groupe ORDER BY groupe", _c).ExecuteReader())
                while (r.Read())
                    groupes.Add(r[0] + "," + r[1]);
            return groupes;
        }

        [Fact]
        public void La_premiere_saison_tire_les_poules_des_coupes_parmi_les_qualifies_de_la_partie()
        {
            // 2 July 2013: the template's three cups in memory, with their clubs: 24, 32 and 32, none in two.
            Assert.Equal(new[] { 24, 32, 32 }, new[] { 47, 49, 50 }.Select(id => Championnats_SVC.RechercherChampionnatParId(id).ListEquipes.Count));
            Assert.Equal(88, Equipes("SELECT DISTINCT id_equipe FROM DYN_qualifie_coupe_europe WHERE annee=2013").Count);

            // The Euroleague draws its 24 in four groups of six, the Eurocup its 32 in eight groups of four.
            Championnats_SVC.CreerCalendrier(47);
            Championnats_SVC.CreerCalendrier(49);

            Assert.Equal(Enumerable.Range(1, 4).Select(g => g + ",6"), Groupes("DYN_classement_euroleague_saison_reguliere", 2013));
            Assert.Equal(Equipes("SELECT id_equipe FROM DYN_qualifie_coupe_europe WHERE coupe_id=47 AND annee=2013 ORDER BY id_equipe"),
                Equipes("SELECT idt FROM DYN_classement_euroleague_saison_reguliere WHERE annee=2013 ORDER BY idt"));
            Assert.Equal(Enumerable.Range(1, 8).Select(g => g + ",4"), Groupes("DYN_classement_eurocup_saison_reguliere", 2013));
            Assert.Equal(Equipes("SELECT id_equipe FROM DYN_qualifie_coupe_europe WHERE coupe_id=49 AND annee=2013 ORDER BY id_equipe"),
                Equipes("SELECT idt FROM DYN_classement_eurocup_saison_reguliere WHERE annee=2013 ORDER BY idt"));
        }
    }
}
