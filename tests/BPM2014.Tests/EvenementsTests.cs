// Part 001's time and matches on a copy of the template game: a scheduled event stored and run by
// its name, a day's match simulated, a board's objective revised and judged, and a coach judged at the
// season's end. The calendar, the saving of results and standings, and the day loop itself go through
// EF or the main window, which don't run under Mono.
using System;
using System.Collections.Generic;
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
        public void PurgeDesEvenements_GardeCeuxDuJour()
        {
            // The purge event runs on the game's day, which the game keeps at 1 a.m.: that day's events stay.
            Partie_Memoire.DateActuelle = new DateTime(2013, 7, 2, 1, 0, 0);
            new Metier.Evenements.SupprimerEvenements().Start(null);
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
        public void FinDeSaison_SeulLObjectifReviseEnReunionChangeLaSatisfaction()
        {
            // A new career's objectives (routineThreadCreationObjectifsEtSatisfaction); club 2's board,
            // second by budget, then hears the user aim at the title (reunion_depart.button1_Click, case 0).
            Appeler("MemoireService", "ChargerChampionnats", _c);
            Appeler("MemoireService", "ChargerEquipe", _c);
            Satisfaction_SVC.CreerSatisfactionsEquipes(false);
            Evenements_SVC.DefinirObjectifs(_c, 1);
            Objectif o = Equipes_SVC.RechercherEquipeParId(2).Objectifs;
            o.Initial_championnat = o.Obj_championnat;
            o.Obj_championnat = 1;
            o.Persist(_c);
            Evenements_SVC.FinirObjectifsSaison(_c);
            Assert.Equal(new[] { 2 }, Equipes_SVC.RechercherToutesLesEquipesPros().Where(e => e.Satisfaction.Satisfaction_supporters != 50).Select(e => e.IdEquipe));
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
    }
}
