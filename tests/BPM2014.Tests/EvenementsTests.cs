// Part 001's time and matches on a copy of the template game: a scheduled event stored and run by
// its name, a day's match simulated, a week of training as its plan says, and a coach judged at the
// season's end. The calendar, the saving of results and standings, and the day loop itself go through
// EF or the main window, which don't run under Mono (see the note).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;
using System.Linq;
using BPM2014.SVC;
using BPM2014.SVC.Equipes;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.Matchs.Simule;
using Memoire.Equipes;
using Memoire.Joueurs;
using Memoire.Partie;
using Xunit;

namespace BPM2014.Tests
{
    public class EvenementsTests : PartieTest
    {
        public EvenementsTests()
        {
            Partie_Memoire.DateActuelle = new DateTime(2013, 7, 2);
            Partie_Memoire.Equipe_id = 1;
            Appeler("MemoireService", "ChargerEvenements", _c);
        }

        [Fact]
        public void Evenement_EnregistreEtRelu_EstLanceParSonNomLeJourDit()
        {
            Executer("INSERT INTO DYN_observer (joueur_id, scout, date_debut, date_fin, fin, equipe_id) VALUES (20, 1, '2013-07-02', '2013-07-05', 0, 1)");
            int observation = Convert.ToInt32(new SqlCeCommand("SELECT MAX(id) FROM DYN_observer", _c).ExecuteScalar());
            Evenements_SVC.AjouterEvenement(0, 5, 7, 2013, new Metier.Evenements.FinRapportObservation(), observation, 20);

            Appeler("MemoireService", "ChargerEvenements", _c);
            List<Evenement> jour = Evenement.rechercherEvenementsParDate(5, 7, 2013);
            foreach (Evenement ev in jour)
                Evenements_SVC.GererJourSuivant(_c, ev);

            Assert.Equal("fin_rapport_observation", jour.Single().Fonction.Nom);
            Assert.Equal(1, Convert.ToInt32(Cmd("SELECT fin FROM DYN_observer WHERE id=@id", observation).ExecuteScalar()));
            Assert.Equal("calendrier", Evenement.rechercherEvenementsParDate(2, 7, 2013).Single().Fonction.Nom);
        }

        [Fact]
        public void MatchDuJour_EstSimuleEntreLesEquipesDeLaJournee()
        {
            ChargerEquipes(1, 2);
            MatchSimule ms = new MatchSimule(new CalendrierMatch(1, 1, 2, new DateTime(2013, 10, 5), 1, 0, 0, 0, 1, 0, 0), 10, 5);

            Matchs_SVC.CreateMatchSimule(ms);

            Assert.NotEqual(ms.ScoreHome, ms.ScoreAway);
            Assert.Equal(ms.ScoreHome, ms.Equipes[0].Joueurs.Sum(j => j.Stats.Points));
            Assert.Equal(ms.ScoreAway, ms.Equipes[1].Joueurs.Sum(j => j.Stats.Points));
            Assert.Contains(ms.Equipes.SelectMany(e => e.Joueurs), j => j.ObjetJoueur.EtatCivil.IdJoueur == ms.HommeDuMatch);
            Assert.Equal(5, ms.Equipes[0].Joueurs.Count(j => j.CinqDepart == 1));
        }

        [Fact]
        public void MatchDuJour_SansCinqJoueurs_EstPerduParForfaitSansSimulation()
        {
            ChargerEquipes(1, 2);
            Equipes_Memoire.ListeEquipe[2].Listej.RemoveRange(4, Equipes_Memoire.ListeEquipe[2].Listej.Count - 4);
            MatchSimule ms = new MatchSimule(new CalendrierMatch(1, 1, 2, new DateTime(2013, 10, 5), 1, 0, 0, 0, 1, 0, 0), 10, 5);

            Matchs_SVC.CreateMatchSimule(ms);

            Assert.Equal(30, ms.ScoreHome);
            Assert.Equal(0, ms.ScoreAway);
            Assert.False(ms.continuer);
        }

        [Fact]
        public void SemaineDEntrainement_ChangeLesJoueursDeLEquipeCommeLeDitLePlan()
        {
            // Wednesday: an hour of very intense speed work; Thursday: an hour of light 3-point work; saved
            // and read back by the training screen's statements, built as its WPF handlers build them (the
            // slot's number directly followed by "AND"); its other statements run on Friday's slot 5.
            Func<int, int, string> creneau = (heure, jour) => " WHERE equipe_id=1 AND heure=" + heure + "AND quand_jour=" + jour + " AND quand_mois=7 AND quand_annee=2013";
            string seance = "heure=5AND date_jour=5 AND date_mois=7 AND date_annee=2013", joueur = " FROM DYN_equipe_session WHERE joueur_id=3 AND " + seance;
            Executer("INSERT INTO DYN_equipe_train (equipe_id, type, quand_jour, quand_mois, quand_annee, autre, heure, autre2) VALUES (1, 0, 3, 7, 2013, 0, 1, 2)");
            Executer("INSERT INTO DYN_equipe_train (equipe_id, type, quand_jour, quand_mois, quand_annee, autre, heure, autre2) VALUES (1, 2, 4, 7, 2013, 6, 2, 0)");
            foreach (string sql in new[] { "SELECT COUNT(*) AS Nbr FROM DYN_equipe_train" + creneau(1, 3), "UPDATE DYN_equipe_train SET type=0,autre2=2, autre=0" + creneau(1, 3),
                "UPDATE DYN_equipe_train SET type=2,autre2=0, autre=6" + creneau(2, 4), "UPDATE DYN_equipe_train SET type=3,autre2=0, autre=1" + creneau(5, 5),
                "UPDATE DYN_equipe_train SET type=3, autre=1" + creneau(5, 5), "SELECT autre FROM DYN_equipe_train" + creneau(5, 5) + " ORDER BY autre DESC",
                "DELETE FROM DYN_equipe_train" + creneau(5, 5), "SELECT * FROM DYN_equipe_session WHERE " + seance,
                "SELECT COUNT(*) AS Nbr" + joueur, "SELECT type" + joueur, "SELECT intensite" + joueur })
                Executer(sql);
            Assert.Equal(new[] { "1,0,3,7,2013,0,1,2" }, Lignes("SELECT * FROM DYN_equipe_train" + creneau(1, 3)));
            Func<string, double[]> notes = sql => { var l = new List<double>(); using (IDataReader r = new SqlCeCommand(sql, _c).ExecuteReader()) while (r.Read()) l.Add(r.GetDouble(0)); return l.ToArray(); };
            double[] vitesse = notes("SELECT attribut_vitesse FROM DYN_joueur WHERE team_id=1 ORDER BY joueur_id");
            double[] troisPts = notes("SELECT attribut_3_points FROM DYN_joueur WHERE team_id=1 ORDER BY joueur_id");
            double[] autres = notes("SELECT attribut_vitesse FROM DYN_joueur WHERE team_id=2 ORDER BY joueur_id");

            EntrainementService.grosse_fonction(new DateTime(), 0, new DateTime(2013, 7, 7), _c);

            Assert.Equal(vitesse.Select(v => Math.Min(20, v + 0.3)), notes("SELECT attribut_vitesse FROM DYN_joueur WHERE team_id=1 ORDER BY joueur_id"), new Proche());
            Assert.Equal(troisPts.Select(v => Math.Min(20, v + 0.1)), notes("SELECT attribut_3_points FROM DYN_joueur WHERE team_id=1 ORDER BY joueur_id"), new Proche());
            Assert.Equal(autres, notes("SELECT attribut_vitesse FROM DYN_joueur WHERE team_id=2 ORDER BY joueur_id"));
        }

        [Fact]
        public void FinDeSaison_UnRelegueEstJugeSurSaPlaceDansLeChampionnatQuIlAJoue()
        {
            // Club 8 ended last of the first division (its play-offs, which write the main window's statics,
            // are followed in the code), its board wanting the second place; on 27 June it goes down first.
            Executer("INSERT INTO DYN_classement_final VALUES (1, 8, 8, 2013)");
            Executer("INSERT INTO DYN_objectifs VALUES (8, 2, 1, 2, 1, NULL)");
            Executer("INSERT INTO DYN_satisfaction VALUES (NULL, 8, 50, 50)");
            Partie_Memoire.DateActuelle = new DateTime(2014, 6, 27);
            ChargerEquipes(8);
            Equipes_SVC.ModifierDivisionEquipe(8, 4, _c);
            Satisfaction_SVC.evenementFinSaisonRenouvellementCoachs(_c);
            Assert.Equal(0, Convert.ToInt32(Cmd("SELECT equipe_id FROM DYN_coach WHERE id_coach=@id", 9).ExecuteScalar()));
        }

        class Proche : IEqualityComparer<double>
        {
            public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-9; }
            public int GetHashCode(double a) { return 0; }
        }
    }
}
