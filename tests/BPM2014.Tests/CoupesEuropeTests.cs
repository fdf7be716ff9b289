// The three European cups on a game from the template, loaded as the game's entry loads it, made as the
// 'calendrier' event of 2 July makes them (creer_calendrier's steps, as it calls them). Their matches and
// new entrants go through EF: what is read back is written by raw SQL, and the cups' lists in memory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using Memoire.Partie;
using Xunit;

namespace BPM2014.Tests
{
    public class CoupesEuropeTests : PartieTest
    {
        public CoupesEuropeTests()
        {
            Partie_Memoire.DateActuelle = new DateTime(2013, 7, 2, 1, 0, 0);
            foreach (string charger in new[] { "ChargerChampionnats", "ChargerEquipe", "ChargerEvenements" })
                Appeler("MemoireService", charger, _c);
        }

        List<int> Equipes(string sql)
        {
            return Lignes(sql).ConvertAll(int.Parse);
        }

        // The groups of a cup's regular season, as its draw writes their standings: "groupe,clubs".
        List<string> Groupes(string table, int annee)
        {
            return Lignes("SELECT groupe, COUNT(*) FROM " + table + " WHERE annee=" + annee + " GROUP BY groupe ORDER BY groupe");
        }

        // The first season's final standings of the European leagues named, as their play-offs file them: each
        // league's clubs from the last to the first (the Euroleague's club, its first, last).
        void ClassementsFinals(string ligues)
        {
            Executer("INSERT INTO DYN_classement_final (id_champ, id_equipe, position, annee_debut_championnat) SELECT championnat_id, id_equipe, "
                + "ROW_NUMBER() OVER (PARTITION BY championnat_id ORDER BY id_equipe DESC), 2013 FROM DYN_equipe WHERE type=0 AND championnat_id IN (" + ligues + ")");
        }

        [Fact]
        public void La_premiere_saison_tire_les_poules_des_coupes_parmi_les_qualifies_de_la_partie()
        {
            // 2 July 2013: the template's three cups in memory, with their clubs: 24, 32 and 32, none in two.
            Assert.Equal(new[] { 24, 32, 32 }, new[] { 47, 49, 50 }.Select(id => Championnats_SVC.RechercherChampionnatParId(id).ListEquipes.Count));
            Assert.Equal(88, Equipes("SELECT DISTINCT id_equipe FROM DYN_qualifie_coupe_europe WHERE annee=2013").Count);

            // The Euroleague draws its 24 in four groups of six, then the Eurocup its 32 in eight groups of four,
            // each group's twelve matches (their clubs and home sides are written through EF).
            Championnats_SVC.CreerCalendrier(47);

            Assert.Equal(Enumerable.Range(1, 4).Select(g => g + ",6"), Groupes("DYN_classement_euroleague_saison_reguliere", 2013));
            Assert.Equal(Equipes("SELECT id_equipe FROM DYN_qualifie_coupe_europe WHERE coupe_id=47 AND annee=2013 ORDER BY id_equipe"),
                Equipes("SELECT idt FROM DYN_classement_euroleague_saison_reguliere WHERE annee=2013 ORDER BY idt"));
            Assert.Equal(Enumerable.Range(1, 8).Select(g => g + ",4"), Groupes("DYN_classement_eurocup_saison_reguliere", 2013));
            Assert.Equal(Equipes("SELECT id_equipe FROM DYN_qualifie_coupe_europe WHERE coupe_id=49 AND annee=2013 ORDER BY id_equipe"),
                Equipes("SELECT idt FROM DYN_classement_eurocup_saison_reguliere WHERE annee=2013 ORDER BY idt"));
            Assert.Equal(Enumerable.Range(1, 8).Select(g => g + ",12"), Groupes("DYN_eurocup_saison_reguliere", 2013));
        }

        [Fact]
        public void Une_partie_chargee_en_hiver_garde_les_clubs_des_coupes_de_la_saison()
        {
            // A game entered on 15 January 2014 is in the season 2013: its cups' clubs are the 2013 qualified.
            Partie_Memoire.DateActuelle = new DateTime(2014, 1, 15, 1, 0, 0);
            Appeler("MemoireService", "ChargerChampionnats", _c);
            Assert.Equal(new[] { 24, 32, 32 }, new[] { 47, 49, 50 }.Select(id => Championnats_SVC.RechercherChampionnatParId(id).ListEquipes.Count));
        }

        [Fact]
        public void La_fin_de_saison_qualifie_les_coupes_suivantes_par_les_classements_finals()
        {
            // The first season's end: every European league's final standings.
            ClassementsFinals("SELECT id FROM DYN_championnat WHERE championnat_pays>2");

            // 2 July 2014, before the cups' draws: the Euroleague keeps its clubs, the past season's rows go, and
            // it takes 7 more, the best of the Eurocup's list in its leagues' order and places (league 11's best
            // two, league 10's best, league 16's...) out of the cups; then the Eurocup its 25 places (its 7
            // others are the Euroleague preliminary round's losers) in the same order, league 10's next two,
            // league 16's next...; then the Eurochallenge its 32 in its own order, the other cups' clubs aside.
            List<int> euroleague = Equipes("SELECT id_equipe FROM DYN_qualifie_coupe_europe WHERE coupe_id=47 AND annee=2013 ORDER BY id_equipe");
            Partie_Memoire.DateActuelle = new DateTime(2014, 7, 2, 1, 0, 0);
            Evenements_SVC.QualifierCoupesEurope(_c);

            Assert.Equal(euroleague, Equipes("SELECT id_equipe FROM DYN_qualifie_coupe_europe WHERE coupe_id=47 AND annee=2014 ORDER BY id_equipe"));
            Assert.Empty(Equipes("SELECT id_equipe FROM DYN_qualifie_coupe_europe WHERE annee<2014"));
            List<int>[] coupes = new[] { 47, 49, 50 }.Select(id => Championnats_SVC.RechercherChampionnatParId(id).ListEquipes.ToList()).ToArray();
            Assert.Equal(euroleague, coupes[0].Take(24).OrderBy(t => t));
            Assert.Equal(new[] { 94, 93, 22, 34, 98, 76, 56 }, coupes[0].Skip(24));
            Assert.Equal(new[] { 21, 20, 33, 97 }, coupes[1].Take(4));
            Assert.Equal(25, coupes[1].Count);
            Assert.Equal(new[] { 60, 59, 58, 40 }, coupes[2].Take(4));
            Assert.Equal(32, coupes[2].Count);
            Assert.Equal(31 + 25 + 32, coupes.SelectMany(t => t).Distinct().Count());

            // The second season's draws: the Euroleague's preliminary round, 8 of its clubs in three rounds whose 7
            // losers leave it for the Eurocup, which is drawn with its regular season once the round is over (the
            // round's results go through EF: followed through the code); the first season's test draws 32.
            Championnats_SVC.CreerCalendrier(47);
            Assert.Equal(new[] { "0,4", "1,2", "2,1" }, Lignes("SELECT tour, COUNT(*) FROM DYN_euroleague_preliminaire WHERE annee=2014 GROUP BY tour"));
            Assert.Empty(Lignes("SELECT idt FROM DYN_classement_euroleague_saison_reguliere UNION SELECT idt FROM DYN_classement_eurocup_saison_reguliere"));

            // A preliminary match's end, as FinMatchEuroleague hands it on once it has read the match through EF (the
            // rest reads it again through EF: followed through the code): the loser, a kept club, is out of the
            // reloaded Euroleague (its entrants' rows are written through EF).
            typeof(BPM2014.DOMAINES.Championnats.Euroleague_DOMAINE).GetMethod("FinMatchPreliminaire", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { Equipes("SELECT id_match FROM DYN_euroleague_preliminaire WHERE tour=0")[0], euroleague[1], euroleague[0] });
            Appeler("MemoireService", "ChargerChampionnats", _c);
            Assert.Equal(euroleague.Skip(1), Championnats_SVC.RechercherChampionnatParId(47).ListEquipes.OrderBy(t => t));
        }

        [Fact]
        public void Des_classements_qui_ne_remplissent_pas_les_coupes_les_laissent_incompletes()
        {
            // Only six leagues of four filed final standings (a new game left the others out): of their 18 clubs
            // outside the Euroleague, 7 join it and 11 go to the Eurocup, none is left for the Eurochallenge, and
            // no earlier season has standings to fill the places left.
            ClassementsFinals("10, 16, 45, 24, 19, 41");
            Partie_Memoire.DateActuelle = new DateTime(2014, 7, 2, 1, 0, 0);
            Evenements_SVC.QualifierCoupesEurope(_c);

            Assert.Equal(11, Championnats_SVC.RechercherChampionnatParId(49).ListEquipes.Count);
            Assert.Empty(Championnats_SVC.RechercherChampionnatParId(50).ListEquipes);
        }

        [Fact]
        public void Des_clubs_a_egalite_dans_une_poule_se_departagent_sur_leurs_deux_matchs_ensemble()
        {
            // Group 1 of the Eurocup and of the Eurochallenge: 1 and 2 level at the top, 3 and 4 at the bottom. In
            // each pair the first won at home by 20 and lost away by 5, so it leads on their games together, though
            // its ratio (DYN_stat_equipe_moyenne) is the lower.
            Partie_Memoire.DateActuelle = new DateTime(2014, 1, 15, 1, 0, 0);
            int match = 1000;
            foreach (int coupe in new[] { 49, 50 })
            {
                string table = coupe == 49 ? "DYN_classement_eurocup_saison_reguliere" : "DYN_classement_eurochallenge_saison_reguliere";
                Executer("INSERT INTO avancement_championnat (id_championnat, avancement) VALUES (" + coupe + ", 0)");
                for (int t = 1; t <= 4; t++)
                    Executer("INSERT INTO " + table + " (idl, idt, position, victoire, defaite, points, groupe, annee) VALUES (" + coupe + ", " + t + ", 0, 0, 0, " + (t < 3 ? 10 : 6) + ", 1, 2013)");
                foreach (int[] paire in new[] { new[] { 1, 2 }, new[] { 3, 4 } })
                {
                    foreach (int[] jeu in new[] { new[] { paire[0], paire[1], 90, 70 }, new[] { paire[1], paire[0], 80, 75 } })
                    {
                        match++;
                        Executer("INSERT INTO DYN_calendrier (competition_id, equipe_home, equipe_away, date, pays_id, match_id, coupe, journe, archives, type) VALUES (" + coupe + ", " + jeu[0] + ", " + jeu[1] + ", '2013-12-" + (match % 20 + 1) + " 00:00:00', 0, " + match + ", 0, 1, 0, 0)");
                        Executer("INSERT INTO DYN_resultat (id_match, home_score, away_score, homme_match) VALUES (" + match + ", " + jeu[2] + ", " + jeu[3] + ", 0)");
                    }
                    foreach (int t in paire)
                        Executer("INSERT INTO DYN_stat_equipe_moyenne SELECT " + coupe + ", 0, " + t + ", " + (t == paire[0] ? 100 : 110) + ", 100" + string.Concat(Enumerable.Repeat(", 0", 29)));
                }
            }
            BPM2014.DOMAINES.Championnats.Eurocup_DOMAINE.DoClassementEurocup(_c);
            BPM2014.DOMAINES.Championnats.Eurochallenge_DOMAINE.DoClassementEurochallenge(_c);

            Assert.Equal(new[] { "1", "2", "3", "4" }, Lignes("SELECT idt FROM DYN_classement_eurocup_saison_reguliere ORDER BY position"));
            Assert.Equal(new[] { "1", "2", "3", "4" }, Lignes("SELECT idt FROM DYN_classement_eurochallenge_saison_reguliere ORDER BY position"));
        }
    }
}
