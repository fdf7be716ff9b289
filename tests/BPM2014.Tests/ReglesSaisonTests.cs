// Season and match rules on a copy of the template game: the career line's shooting percentages
// (Evenements_SVC.AjouterStatsMoyennes, whose career line itself is read and written through EF),
// the players a simulated match may field, the leagues' play-offs of four and the youth teams of the
// clubs that go up or down.
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.Linq;
using System.Reflection;
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Joueurs;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Matchs.Simule;
using Memoire.Championnats;
using Memoire.Partie;
using WELVIVO;
using Xunit;

namespace BPM2014.Tests
{
    public class ReglesSaisonTests : PartieTest
    {
        public ReglesSaisonTests()
        {
            Partie_Memoire.DateActuelle = new DateTime(2013, 10, 5);
        }

        // A match of the season and player 1's line in it, as Matchs_SVC.MAJResultat writes them.
        void Statistique(int deuxReussis, int deuxTentes, int troisReussis, int troisTentes)
        {
            new SqlCeCommand("INSERT INTO DYN_calendrier (competition_id, equipe_home, equipe_away, date, pays_id, coupe, journe, archives, type) VALUES (1, 1, 2, '2013-10-05', 1, 0, 1, 0, 0)", _c).ExecuteNonQuery();
            SqlCeCommand cmd = new SqlCeCommand("INSERT INTO DYN_stat (match_id, id_joueur, minute, points, tir_tente, tir_reussi, trois_pts_tente, trois_pts_reussi, lf_tente, lf_reussi, rebond_def, rebond_off, contre, passe_decisive, " +
                "interception, faute, faute_provoquee, balle_perdue, evaluation, id_equipe, id_championnat, coupe, cinq_majeur) VALUES (@match, 1, 1800000, @points, @dt, @dr, @tt, @tr, 0, 0, 2, 1, 0, 3, 1, 2, 1, 2, 10, 1, 1, 0, 1)", _c);
            cmd.Parameters.AddWithValue("@match", Convert.ToInt32(new SqlCeCommand("SELECT MAX(match_id) FROM DYN_calendrier", _c).ExecuteScalar()));
            cmd.Parameters.AddWithValue("@points", 2 * deuxReussis + 3 * troisReussis);
            cmd.Parameters.AddWithValue("@dt", deuxTentes);
            cmd.Parameters.AddWithValue("@dr", deuxReussis);
            cmd.Parameters.AddWithValue("@tt", troisTentes);
            cmd.Parameters.AddWithValue("@tr", troisReussis);
            cmd.ExecuteNonQuery();
        }

        [Fact]
        public void LaLigneDeCarriereGardeLesPourcentagesDeReussite()
        {
            // 8 of 20 two-pointers and 2 of 5 threes over two matches; no free throw.
            Statistique(5, 15, 2, 5);
            Statistique(3, 5, 0, 0);

            DYN_stat_archives saison = Evenements_SVC.MoyennesSaison(_c, new DateTime(2013, 7, 1)).Single();
            Assert.Equal(new double?[] { 40, 40, null }, new[] { saison.deuxpts, saison.troispts, saison.LF });
            Assert.Equal(2, saison.mj);
            // 2 defensive and 1 offensive rebounds a game: the career grid shows Reb + RebOff, 3.0.
            Assert.Equal(new double?[] { 2, 1 }, new[] { saison.Reb, saison.RebOff });

            // Added to the line of his 10 earlier games at the club: a season without free throws
            // leaves that percentage as it was.
            DYN_stat_archives ligne = new DYN_stat_archives { mj = 10, deuxpts = 50, troispts = 28, LF = 80 };
            Evenements_SVC.AjouterALaCarriere(ligne, saison);
            Assert.Equal(new double?[] { 48.333, 30, 80 }, new[] { ligne.deuxpts, ligne.troispts, ligne.LF }.Select(x => (double?)Math.Round(x.Value, 3)));
            Assert.Equal(12, ligne.mj);
        }

        [Fact]
        public void UnBlesseNeJouePas()
        {
            ChargerEquipes(1, 2);
            List<Joueur> equipe = Joueurs_SVC.RechercherJoueursEquipe(1, false);
            equipe[0].Blesse = 2;

            MatchSimule ms = new MatchSimule(new CalendrierMatch(1, 1, 2, new DateTime(2013, 10, 5), 1, 0, 0, 0, 1, 0, 0), 10, 5);
            Matchs_SVC.CreateMatchSimule(ms);
            Assert.Equal(equipe.Skip(1).Select(j => j.EtatCivil.IdJoueur), ms.Equipes[0].Joueurs.Select(j => j.ObjetJoueur.EtatCivil.IdJoueur));
            Assert.Equal(1, ms.Equipes[0].Joueurs[0].CinqDepart);
        }

        [Fact]
        public void EnFranceLesPlayoffsSeJouentAQuatreEtLePromuEtLeRelegueEmmenentLeursEspoirs()
        {
            foreach (string charger in new[] { "ChargerChampionnats", "ChargerEquipe" })
                Appeler("MemoireService", charger, _c);
            // The league screen draws a play-off bracket of 8 or 4 (calendrier_ligue_normal.RemplirPlayoffs):
            // France's leagues and the nineteen European ones play off their first four, of four clubs or more.
            List<Championnat> ligues = Championnats_Memoire.LChamp.Where(c => c != null && c.championnats_pays > 0 && c.championnats_pays != 2).ToList();
            Assert.Equal(23, ligues.Count);
            Assert.All(ligues, c => Assert.True(c.regles.playoff_nb_equipe == 4 && c.ListEquipes.Count >= 4, c.id + ""));

            // 27 June: Evenements_SVC.MonteeDescente (which sets the main window's LigueJoueur, so it is followed
            // through the code) moves league 1's last (8) down and league 4's first (89) up as it moves each club.
            MethodInfo changer = typeof(Evenements_SVC).GetMethod("ChangerDeChampionnat", BindingFlags.NonPublic | BindingFlags.Static);
            changer.Invoke(null, new object[] { _c, 8, Championnats_SVC.RechercherChampionnatParId(4) });
            changer.Invoke(null, new object[] { _c, 89, Championnats_SVC.RechercherChampionnatParId(1) });

            // Each club of either division has its youth team in that division's youth league, whose calendar
            // makes each youth match from the clubs' own (ChampionnatRegulier_DOMAINE.CreerCalendrierChampionnat).
            Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 89 }.Select(t => "1," + t + ",3").Concat(new[] { 8, 90, 99, 100 }.Select(t => "4," + t + ",6")),
                Lignes("SELECT e.championnat_id, e.id_equipe, y.championnat_id FROM DYN_equipe e JOIN DYN_equipe y ON y.type=e.id_equipe WHERE e.championnat_id IN (1, 4) ORDER BY 1, 2"));
        }
    }
}
