// Part 004's match jobs on a copy of the template game: a simulated match (MatchSimule) and a live
// match (MatchJoue) between two of its teams, built from their DYN_equipe, DYN_coach and DYN_joueur
// rows as the program builds them, then the rules the live match rests on.
using System;
using System.Collections.Generic;
using System.Linq;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Matchs.ActionsPrecedentes;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Matchs.Simule;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using Xunit;

namespace BPM2014.Tests
{
    public class MetierMatchsTests : PartieTest
    {
        readonly DateTime _date = new DateTime(2013, 7, 1);

        static CalendrierMatch Rencontre() { return new CalendrierMatch(1, 1, 2, new DateTime(2013, 10, 5), 1, 0, 0, 0, 1, 0, 0); }

        // A play as the play editor makes it, against one kind of defence: the point guard waits
        // with the ball, then drives to mid-range and shoots; the others wait at their spots.
        static Systeme Systeme(int defense)
        {
            Systeme s = new Systeme { Nom = "test" + defense, IdSysteme = defense + 1, TypeDeDefense = defense };
            double[,] places = { { 150, 130 }, { 120, 60 }, { 120, 200 }, { 60, 80 }, { 60, 180 } };
            for (int i = 1; i <= 5; i++)
            {
                Position p = new Position(places[i - 1, 0], places[i - 1, 1]);
                if (i > 1)
                {
                    s.AjouterObjectifToJoueur(i, new ObjectifARealiser { PositionAAtteindre = p, ElementDESystemeAAccomplir = new AttendreSansBallon { DureeAttenteEnMs = 5000 } });
                    continue;
                }
                s.AjouterObjectifToJoueur(1, new ObjectifARealiser { PositionAAtteindre = p, ElementDESystemeAAccomplir = new AttendreAvecBallon { DureeAttenteEnMs = 1000, IsAttenteStricte = true } });
                Position tir = new Position(80, 130);
                s.AjouterObjectifToJoueur(1, new ObjectifARealiser { PositionAAtteindre = tir, ElementDESystemeAAccomplir = new DeplacementOffensifAvecBallon { PositionAAtteindre = tir, VitesseDeDeplacement = 2 } });
                s.AjouterObjectifToJoueur(1, new ObjectifARealiser { PositionAAtteindre = tir, ElementDESystemeAAccomplir = new Tir() });
            }
            return s;
        }

        // The live match as its host screen sets it up: both teams, the hall, the plays, the
        // balancing coefficients and the computer team's shot permissions.
        MatchJoue MatchEnDirect()
        {
            EquipeMatchJoue[] equipes = new EquipeMatchJoue[2];
            for (int e = 0; e < 2; e++)
            {
                Equipe equipe = LireEquipe(e + 1, _date, out Coach coach, out List<Joueur> joueurs);
                equipes[e] = new EquipeMatchJoue(equipe, coach, joueurs, e);
            }
            MatchJoue m = new MatchJoue(Rencontre()) { Equipes = equipes, Systemes = Enumerable.Range(0, 6).Select(Systeme).ToList() };
            m.Salle = new SalleMatch(equipes[0].ObjetEquipe.Salle);
            m.CoefficientsPourBorner.InitialiserLesCoefficients();
            m.SetAutorisationsJoueurs();
            return m;
        }

        [Fact]
        public void MatchSimule_EntreDeuxEquipesDuModele_DonneScoreStatistiquesEtEvaluations()
        {
            MatchSimule ms = new MatchSimule(Rencontre(), 10, 5);
            ms.Equipes = new EquipeMatchSimule[2];
            for (int e = 0; e < 2; e++)
            {
                Equipe equipe = LireEquipe(e + 1, _date, out Coach coach, out List<Joueur> joueurs);
                EquipeMatchSimule em = new EquipeMatchSimule(equipe, coach, ms.ObjetMatch);
                em.Joueurs = joueurs.Select((j, i) => new JoueurMatchSimule(j, i < 5 ? 1 : 0)).ToArray();
                em.NbJoueur = joueurs.Count;
                em.CalculerMoyenne();
                ms.Equipes[e] = em;
            }

            ms.SimulerMatch();
            ms.TrouverStatPrelim();
            ms.StatIndiv();

            Assert.NotEqual(ms.ScoreHome, ms.ScoreAway);
            Assert.InRange(ms.ScoreHome, 40, 140);
            Assert.Equal(ms.ScoreHome, ms.Equipes[0].Joueurs.Sum(j => j.Stats.Points));
            Assert.Equal(ms.ScoreAway, ms.Equipes[1].Joueurs.Sum(j => j.Stats.Points));
            foreach (EquipeMatchSimule em in ms.Equipes)
            {
                Assert.Equal(em.Joueurs.Sum(j => j.Stats.Eval), em.Stats._Eval);
                Assert.Equal(10 * 4 * 60000 * 5, em.Joueurs.Sum(j => j.Stats.Minute));
            }
        }

        [Fact]
        public void MatchJoue_JoueTickParTickJusquALaFin()
        {
            MatchJoue m = MatchEnDirect();

            Jouer(m, () => m.Score.IsMatchTermine, 200000);

            Assert.True(m.Score.IsMatchTermine);
            Assert.Equal(MatchJoue.CONSTANTE_MATCH_TERMINE, m.EtatDuMatch);
            Assert.True(m.Score.GetQuartTempsActuel() >= 4);
            Assert.NotEqual(m.Score.GetPointsHome(), m.Score.GetPointsAway());
            for (int e = 0; e < 2; e++)
            {
                JoueurMatchJoue[] joueurs = m.Equipes[e].Joueurs;
                Assert.Equal(m.Score.GetPoints(e), joueurs.Sum(j => j.Stats.Points));
                Assert.Equal(m.Equipes[e].Stats._Faute, joueurs.Sum(j => j.Stats.Faute));
                // A player with FauteMax fouls leaves the court for good.
                Assert.All(joueurs, j => Assert.InRange(j.Stats.Faute, 0, m.Score.FauteMax));
                // Five players on court at every moment, whoever came in.
                Assert.Equal(5 * m.Score.TempsEcoule, joueurs.Sum(j => j.Stats.Minute));
            }
            // The computer's team rotates its bench.
            Assert.Contains(m.Equipes[1].Joueurs, j => j.CinqDepart == 0 && j.Stats.Minute > 0);
        }

        [Theory]
        [InlineData(4, 0)]
        [InlineData(5, 2)]
        public void Faute_DonneDeuxLancersFrancsDesLaCinquiemeFauteDEquipe(int fautesEquipe, int lancers)
        {
            MatchJoue m = MatchEnDirect();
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
        public void Horloges_FinDes24SecondesPuisFinDuQuartTemps()
        {
            MatchJoue m = MatchEnDirect();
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
            MatchJoue m = MatchEnDirect();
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
    }
}
