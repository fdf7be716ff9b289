// Part 004's live-match rules on a copy of the template game: the match between two of its teams
// built by the program's own MatchEnDirect.Creer with the shipped plays, then the clocks, an injury on
// court, the free throws of a foul and the play the user picks.
using System;
using System.IO;
using System.Linq;
using BPM2014.Modules.matchs;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.ActionsPrecedentes;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Systemes;
using CONSTANTES.Systemes;
using Xunit;

namespace BPM2014.Tests
{
    public class MetierMatchsTests : PartieTest
    {
        [Theory]
        [InlineData(4, 0)]
        [InlineData(5, 2)]
        public void Faute_DonneDeuxLancersFrancsDesLaCinquiemeFauteDEquipe(int fautesEquipe, int lancers)
        {
            MatchJoue m = Match();
            Jouer(m, () => m.Score.IsTempsDefileActuellement && m.ActionPrecedente == null && m.Score.TempsEcoule > 5000);
            int attaque = m.GetRangEquipeQuiALaBalle(), defense = m.GetRangEquipeQuiDefend();
            while (m.Score.GetFautes(defense) < fautesEquipe) m.Score.AjouterStatistiques(defense, new Statistiques { Faute = 1 });
            JoueurMatchJoue tireur = m.Equipes[attaque].Joueurs[1];
            int points = m.Score.GetPoints(attaque);

            // The whistled foul is the last of the team's fouls. Free throws are all shot as soon
            // as play restarts (one tick later if the stoppage was used for substitutions).
            m.ActionPrecedente = new Faute(false, m) { JoueurQuiFaitLaFaute = 2, RangEquipeDuJoueurQuiFaitLaFaute = defense, JoueurQuiProvoqueLaFaute = 2 };
            for (int i = 0; i < 3 && tireur.Stats.LfTente == 0; i++) m.SimulerUnTick(0);

            Assert.Equal(lancers, tireur.Stats.LfTente);
            Assert.Equal(points + tireur.Stats.LfReussi, m.Score.GetPoints(attaque));
        }

        [Fact]
        public void Contre_UnTirContreEstCompteUneFois()
        {
            MatchJoue m = Match();
            Jouer(m, () => m.Score.IsTempsDefileActuellement && m.ActionPrecedente == null && m.Score.TempsEcoule > 5000);
            int attaque = m.GetRangEquipeQuiALaBalle(), defense = m.GetRangEquipeQuiDefend();
            JoueurMatchJoue tireur = m.Equipes[attaque].Joueurs[1], contreur = m.Equipes[defense].Joueurs[1];
            int tirs = tireur.Stats.TirTente, contres = contreur.Stats.Contre;

            // The block as Tir leaves it: the shot and the block pending on the action.
            TirContre contre = new TirContre(false, m) { JoueurQuiFaitLeContre = 2, RangEquipeDuJoueurQuiFaitLeContre = defense };
            contre.AjouterStatPending(new StatistiquesPendings { IdJoueur = tireur.ObjetJoueur.EtatCivil.IdJoueur, RangEquipe = attaque, Stats = new Statistiques { TirTente = 1 } });
            contre.AjouterStatPending(new StatistiquesPendings { IdJoueur = contreur.ObjetJoueur.EtatCivil.IdJoueur, RangEquipe = defense, Stats = new Statistiques { Contre = 1 } });
            m.ActionPrecedente = contre;
            m.SimulerUnTick(0);

            Assert.Equal(tirs + 1, tireur.Stats.TirTente);
            Assert.Equal(contres + 1, contreur.Stats.Contre);
        }

        [Fact]
        public void Horloges_FinDes24SecondesPuisFinDuQuartTemps()
        {
            MatchJoue m = Match();
            Jouer(m, () => m.Score.TempsEcoule > 5000);
            Jouer(m, () => m.Score.IsTempsDefileActuellement && m.ActionPrecedente == null);
            int attaque = m.GetRangEquipeQuiALaBalle();
            int temps = m.Score.TempsEcoule;

            m.Score.Horloge24 = 30;
            m.SimulerUnTick(10);
            Assert.IsType<Fin24Secondes>(m.ActionPrecedente);
            Assert.Equal(temps + 30, m.Score.TempsEcoule);
            m.SimulerUnTick(10);
            Assert.Equal(1 - attaque, m.Score.EquipeQuiPossedeLaBalle);

            m.Score.AjouterStatistiques(0, new Statistiques { Faute = 1 });
            m.Score.Horloge24 = 20000;
            m.Score.QuartTempsTime = 30;
            Jouer(m, () => m.ActionPrecedente is FinQuartTemps, 100);
            m.SimulerUnTick(10);
            Assert.Equal(2, m.Score.GetQuartTempsActuel());
            Assert.Equal(MatchJoue.CONSTANTE_QUARTTEMPS_FINI, m.EtatDuMatch);
            Assert.Equal(0, m.Score.FauteHome);
            Assert.Equal(10 * 60 * 1000, m.Score.QuartTempsTime);
        }

        [Fact]
        public void Blessure_UnBlesseSurLeTerrainArreteLeMatchJusquASonRemplacement()
        {
            MatchJoue m = Match();
            JoueurMatchJoue blesseIA = m.Equipes[1].Joueurs[2];
            JoueurMatchJoue blesseUtilisateur = m.Equipes[0].Joueurs[3];
            blesseIA.Blesse = 2;
            blesseUtilisateur.Blesse = 2;

            m.SimulerUnTick(10);
            Assert.Equal(MatchJoue.CONSTANTE_BLESSES, m.EtatDuMatch);
            Assert.Equal(0, m.Score.TempsEcoule);

            // The user sends his eighth player in; the host then makes the changes, the computer's
            // included.
            m.Score.Changement[0][3] = 8;
            m.GererChangements();
            Assert.Same(blesseUtilisateur, m.Equipes[0].Joueurs[7]);
            Assert.DoesNotContain(blesseIA, m.Equipes[1].Joueurs.Take(5));
            Assert.Equal(4, m.Equipes[0].Joueurs[3].DefenseurPoste);

            Jouer(m, () => m.Score.TempsEcoule > 5000);
            Assert.True(m.Score.TempsEcoule > 5000);
        }

        // The user picks, in the match's plays menu, a play ending in a three-point shot: it is the
        // one run when his team next has the ball.
        [Fact]
        public void Systeme_UnSystemeATroisPointsChoisiParLUtilisateurEstJoue()
        {
            MatchJoue m = Match();
            m.Score.EquipeQuiPossedeLaBalle = m.Score.UserId;
            int defense = m.Equipes[m.GetRangEquipeQuiDefend()].TypeDefense;
            Systeme troisPts = MatchEnDirect.ChargerSystemes(_c, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "tactiques", "systemes"))
                .First(s => s.TypeDeDefense == defense);
            troisPts.IdSysteme = 99;
            troisPts.TypeDeFinDuSysteme = Systemes_CONSTANTES.TYPE_FIN_3PTS;
            m.Systemes.Add(troisPts);
            m.ChoixFuturSysteme = 99;

            Assert.Same(troisPts, m.ChercherUnSystemeAAppliquer());
        }
    }
}
