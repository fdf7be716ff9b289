// The NBA's and the NCAA's seasons on a game from the template, loaded as the game's entry loads it, the
// season turn's events run as the day loop runs them. Their matches go through EF: what is read back is
// what raw SQL writes (standings, progress, the next events).
using System;
using System.Collections.Generic;
using System.Linq;
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using CONSTANTES.Championnats;
using Memoire.Partie;
using Xunit;

namespace BPM2014.Tests
{
    public class SaisonNbaNcaaTests : PartieTest, IDisposable
    {
        readonly string _courant = Environment.CurrentDirectory;

        public SaisonNbaNcaaTests()
        {
            // The program's folder is the current one (App makes it so): the NBA's schedule is read there.
            Environment.CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory;
            Partie_Memoire.Equipe_id = 1;
            foreach (string charger in new[] { "ChargerChampionnats", "ChargerPays", "ChargerEquipe", "ChargerCoachs", "ChargerEvenements" })
                Appeler("MemoireService", charger, _c);
        }

        public new void Dispose()
        {
            Environment.CurrentDirectory = _courant;
            base.Dispose();
        }

        // The events of a day, as the day loop finds them in memory.
        static List<string> Evenements(int jour, int mois, int annee)
        {
            return Evenement.rechercherEvenementsParDate(jour, mois, annee).Select(e => e.Fonction.Nom + " " + e.Arg_id + " " + e.Arg_id3).OrderBy(e => e).ToList();
        }

        [Fact]
        public void La_deuxieme_saison_NBA_repart_de_zero_et_se_classe_par_division_et_conference()
        {
            // The first season's end: its standings and its progress (the play-offs' 1), as its matches
            // and play-offs left them; on 2 July the 'calendrier' event makes the league's new season
            // (Evenements_SVC.creer_calendrier, whose list of leagues reads the main window's LigueJoueur,
            // so it is called here for the NBA as it calls it for each professional league).
            Executer("UPDATE DYN_classement_divisions SET victoire=idt%50, defaite=82-idt%50, points=82+idt%50, position_div=1, position_conf=1 WHERE idl=44");
            Executer("INSERT INTO avancement_championnat (id_championnat, avancement) VALUES (44, 1)");
            Partie_Memoire.DateActuelle = new DateTime(2014, 7, 2, 1, 0, 0);
            Championnats_SVC.CreerCalendrier(Championnats_CONSTANTES.ID_NBA);

            // The standings start again at 0 and the progress at the regular season, which ends after the
            // schedule's 171 days (14 April), with the play-offs two days later and the draft in June.
            Assert.Equal(new[] { "30,0" }, Lignes("SELECT COUNT(*), SUM(victoire+defaite+points+position_div+position_conf) FROM DYN_classement_divisions WHERE idl=44"));
            Assert.Equal(new[] { "0" }, Lignes("SELECT avancement FROM avancement_championnat WHERE id_championnat=44"));
            Assert.Equal(new[] { "fin_saison_reguliere 44 0" }, Evenements(16, 4, 2015).Where(e => e.Contains(" 44 ")));
            Assert.Equal(new[] { "GenererJoueursInscritsALaDraft 44 0" }, Evenements(15, 6, 2015));
            Assert.Equal(new[] { "GenererTirageAuSortDraft 44 0" }, Evenements(22, 6, 2015));

            // The matches as FinMatchNBA counts them (2 points a win, 1 a loss; clubs level on points), then the standings: each
            // division from 1 to 5 by points; in each conference its three division winners and the best
            // other club at places 1-4, the others from 5 by points: PlayoffsNBA takes places 1-8.
            Executer("UPDATE DYN_classement_divisions SET victoire=idt%4, defaite=41-idt%4, points=41+idt%4 WHERE idl=44");
            Championnats_SVC.DoClassement(44);

            for (int div = 1; div <= 6; div++)
                Assert.Equal(new[] { "1", "2", "3", "4", "5" }, Lignes("SELECT position_div FROM DYN_classement_divisions WHERE idl=44 AND division=" + div + " ORDER BY points DESC, position_div"));
            for (int conf = 0; conf <= 1; conf++)
            {
                List<string> places = Lignes("SELECT position_conf, position_div FROM DYN_classement_divisions WHERE idl=44 AND conf=" + conf + " ORDER BY position_conf");
                Assert.Equal(Enumerable.Range(1, 15).Select(p => p.ToString()), places.Select(p => p.Split(',')[0]));
                Assert.Equal(3, places.Take(4).Count(p => p.EndsWith(",1")));
                List<string> suite = Lignes("SELECT points FROM DYN_classement_divisions WHERE idl=44 AND conf=" + conf + " AND position_conf>4 ORDER BY position_conf");
                Assert.Equal(suite.OrderByDescending(int.Parse), suite);
            }
        }

        [Fact]
        public void Des_clubs_NBA_a_egalite_sans_match_entre_eux_se_classent_par_leur_ratio()
        {
            // Division 1's five clubs level on points, none of their games played: their ratio of points
            // scored to points conceded (DYN_stat_equipe_moyenne, 1.00 to 1.04 by id) orders them.
            Executer("UPDATE DYN_classement_divisions SET points=50 WHERE idl=44");
            Executer("INSERT INTO DYN_stat_equipe_moyenne SELECT 44, 0, idt, idt-226, 100" + string.Concat(Enumerable.Repeat(", 0", 29))
                + " FROM DYN_classement_divisions WHERE idl=44 AND division=1");
            Partie_Memoire.DateActuelle = new DateTime(2014, 1, 15, 1, 0, 0);
            Championnats_SVC.DoClassement(44);

            Assert.Equal(new[] { "330", "329", "328", "327", "326" }, Lignes("SELECT idt FROM DYN_classement_divisions WHERE idl=44 AND division=1 ORDER BY position_div"));
        }

        [Fact]
        public void Des_clubs_NBA_a_egalite_qui_se_sont_recus_se_departagent_sur_leurs_matchs_ensemble()
        {
            // Division 1: 326 and 327 level at the top, 329 and 330 at the bottom. In each pair the first
            // won at home by 20 and lost away by 5, so it leads on their games together, though its ratio
            // (DYN_stat_equipe_moyenne) is the lower.
            Executer("UPDATE DYN_classement_divisions SET points=CASE WHEN idt<328 THEN 60 WHEN idt>328 THEN 50 ELSE 55 END WHERE idl=44");
            int match = 1000;
            foreach (int[] paire in new[] { new[] { 326, 327 }, new[] { 329, 330 } })
            {
                foreach (int[] jeu in new[] { new[] { paire[0], paire[1], 90, 70 }, new[] { paire[1], paire[0], 80, 75 } })
                {
                    match++;
                    Executer("INSERT INTO DYN_calendrier (competition_id, equipe_home, equipe_away, date, pays_id, match_id, coupe, journe, archives, type) VALUES (44, " + jeu[0] + ", " + jeu[1] + ", '2013-12-" + (match - 990) + " 00:00:00', 2, " + match + ", 0, 1, 0, 0)");
                    Executer("INSERT INTO DYN_resultat (id_match, home_score, away_score, homme_match) VALUES (" + match + ", " + jeu[2] + ", " + jeu[3] + ", 0)");
                }
                foreach (int t in paire)
                    Executer("INSERT INTO DYN_stat_equipe_moyenne SELECT 44, 0, " + t + ", " + (t == paire[0] ? 100 : 110) + ", 100" + string.Concat(Enumerable.Repeat(", 0", 29)));
            }
            Partie_Memoire.DateActuelle = new DateTime(2014, 1, 15, 1, 0, 0);
            Championnats_SVC.DoClassement(44);

            Assert.Equal(new[] { "326", "327", "328", "329", "330" }, Lignes("SELECT idt FROM DYN_classement_divisions WHERE idl=44 AND division=1 ORDER BY position_div"));
        }

        [Fact]
        public void La_saison_NCAA_se_joue_dans_ses_conferences_jusqu_a_leurs_playoffs()
        {
            // 2 July: the 'calendrier' event makes the NCAA's season. Each university has its row in the
            // standings of its conference and group; phase 1, in its group home and away on six Saturdays
            // from 16 November, is followed the next day, 22 December, by phase 2.
            Partie_Memoire.DateActuelle = new DateTime(2013, 7, 2, 1, 0, 0);
            Championnats_SVC.CreerCalendrier(Championnats_CONSTANTES.ID_NCAA);

            Assert.Equal(new[] { "356,1,1", "357,1,1", "358,1,1", "359,1,1", "360,2,1", "361,2,1", "362,2,1", "363,2,1" },
                Lignes("SELECT idt, conf, division FROM DYN_classement_divisions WHERE idl=71 ORDER BY idt"));
            Assert.Equal(new[] { "0" }, Lignes("SELECT avancement FROM avancement_championnat WHERE id_championnat=71"));
            Evenement passage = Evenement.rechercherEvenementsParDate(22, 12, 2013).Single();
            Assert.Equal("passage_phase1_ncaa", passage.Fonction.Nom);

            // Phase 1's results as FinMatchNCAA counts them (2 points a win, 1 a loss). On 22 December the
            // event ranks each conference and makes phase 2, each university once against the others of
            // its conference on three Saturdays from 28 December; the next day, 12 January, the conferences'
            // play-offs start with their first round.
            Executer("UPDATE DYN_classement_divisions SET victoire=idt%5, defaite=6-idt%5, points=6+idt%5 WHERE idl=71");
            Partie_Memoire.DateActuelle = new DateTime(2013, 12, 22, 1, 0, 0);
            Evenements_SVC.GererJourSuivant(_c, passage);

            Assert.Equal(new[] { "359,1", "358,2", "357,3", "356,4", "363,1", "362,2", "361,3", "360,4" },
                Lignes("SELECT idt, position_conf FROM DYN_classement_divisions WHERE idl=71 ORDER BY conf, position_conf"));
            Assert.Equal(new[] { "1" }, Lignes("SELECT avancement FROM avancement_championnat WHERE id_championnat=71"));
            Assert.Equal(new[] { "fin_saison_reguliere_ncaa 0 1" }, Evenements(12, 1, 2014));
        }

        [Fact]
        public void Les_equipes_NCAA_sont_celles_de_ses_conferences()
        {
            // The universities of the NCAA's conferences (STA_NCAA_Universites), as the game keeps them in memory.
            Assert.Equal(Enumerable.Range(356, 8), Ncaa_SVC.getEquipesNCAA().Select(e => e.IdEquipe).OrderBy(t => t));
        }

        [Fact]
        public void Les_playoffs_NBA_finis_classent_leurs_16_clubs_devant_les_14_de_la_loterie()
        {
            // A season's play-offs as PlayoffsNBA and the matches leave them (DYN_playoff_correspondance,
            // the games, their results): in each conference the 8 clubs of lowest id, each series won by
            // its first club (in one game here), the finals by conference 0's champion; the play-off
            // clubs ended the regular season with more points than the others.
            Executer("UPDATE DYN_classement_divisions SET points=CASE WHEN (idt-326)%15<8 THEN 100 ELSE 50 END+idt%7 WHERE idl=44");
            Partie_Memoire.DateActuelle = new DateTime(2014, 6, 10, 1, 0, 0);
            int match = 1000;
            Action<int, int, int, int, int> serie = (tour, idm, conf, home, away) =>
            {
                match++;
                Executer("INSERT INTO DYN_calendrier (competition_id, equipe_home, equipe_away, date, pays_id, match_id, coupe, journe, archives, type) VALUES (44, " + home + ", " + away + ", '2014-05-01 00:00:00', 2, " + match + ", 0, " + tour + ", 0, 1)");
                Executer("INSERT INTO DYN_resultat (id_match, home_score, away_score, homme_match) VALUES (" + match + ", 100, 90, 0)");
                Executer("INSERT INTO DYN_playoff_correspondance (id_championnat, match_id, tour, match, idm, conference, annee) VALUES (44, " + match + ", " + tour + ", 1, " + idm + ", " + conf + ", 2013)");
            };
            List<int>[] restants = { Enumerable.Range(326, 8).ToList(), Enumerable.Range(341, 8).ToList() };
            for (int tour = 1; tour <= 3; tour++)
                for (int conf = 0; conf <= 1; conf++)
                {
                    for (int idm = 1; idm <= restants[conf].Count / 2; idm++)
                        serie(tour, idm, conf, restants[conf][2 * idm - 2], restants[conf][2 * idm - 1]);
                    restants[conf] = restants[conf].Where((t, k) => k % 2 == 0).ToList();
                }
            serie(4, 1, 0, restants[0][0], restants[1][0]);

            // The event after the finals ends the season with its final standings, whose places 17-30
            // take the draft lottery's tickets (Nba_DOMAINE.GenererTirageAuSortDraft).
            DOMAINES.Championnats.Nba_DOMAINE.PlayoffsNBA(_c, 4, Championnats_CONSTANTES.ID_NBA);

            List<string> final = Lignes("SELECT id_equipe FROM DYN_classement_final WHERE id_champ=44 AND annee_debut_championnat=2013 ORDER BY position");
            Assert.Equal(new[] { "326", "341" }, final.Take(2));
            Assert.Equal(new[] { "330", "345" }, final.Skip(2).Take(2).OrderBy(t => t));
            Assert.Equal(Enumerable.Range(326, 8).Concat(Enumerable.Range(341, 8)).Select(t => t.ToString()), final.Take(16).OrderBy(t => t));
            Assert.Equal(Enumerable.Range(334, 7).Concat(Enumerable.Range(349, 7)).Select(t => t.ToString()), final.Skip(16).OrderBy(t => t));
        }
    }
}
