// Jobs of 001's screens that run outside WPF, on a copy of the template game: a play drawn in the plays
// editor (new_systeme) on each formation, in the match's plays menu and played; the shortlist's removal,
// the NBA draft picks of a new season and an offer refused from the inbox.
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using BPM2014_METIER.Matchs.Joue;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using Xunit;

namespace BPM2014.Tests
{
    public class EcransPartieTests : PartieTest
    {
        public EcransPartieTests()
        {
            Memoire.Partie.Partie_Memoire.DateActuelle = new DateTime(2013, 8, 1, 1, 0, 0);
        }

        [Fact]
        public void UnSystemeDeLEditeurEstAuMenuDuMatchEtSeJoue()
        {
            string dossier = Path.Combine(Path.GetTempPath(), "bpm2014-sys-" + Guid.NewGuid().ToString("N"));
            string systemes = Directory.CreateDirectory(Path.Combine(dossier, "tactiques", "systemes")).FullName;
            string courant = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dossier;
                // A play on each formation, drawn by the editor's clicks (ActionsSysteme), saved as button_valider_Click
                // (WPF) saves it, its DYN_systemes row (EF) written here: the point guard waits with the ball, dribbles
                // 70 and shoots; the second screens, the others wait, then each cuts 40.
                for (int f = 0; f <= 1; f++)
                {
                    Systeme s = new Systeme { Nom = "Pick" + f, FormationDepart = f, TypeDeDefense = DefensesSysteme.Defenses[0] };
                    for (int j = 1; j <= 5; j++)
                        foreach (int[] clic in j == 1 ? new[] { new[] { 3, 150, 130 }, new[] { 1, 80, 130 }, new[] { 5, 80, 130 } } : new[] { new[] { j == 2 ? 4 : 2, 30 * j, 60 }, new[] { 0, 30 * j, 100 } })
                            s.AjouterObjectifToJoueur(j, ActionsSysteme.Objectif(clic[0], new Position(clic[1], clic[2])));
                    s.SaveToXML();
                    Executer("INSERT INTO DYN_systemes VALUES (" + (7 + f) + ", 'Pick" + f + "', " + f + ", '', 27, 0, 1, 0, 0)");
                }

                MatchJoue m = Match(systemes);
                // The match's plays menu lists each under its formation, defence line 0, 2-point finish, point guard.
                for (int f = 0; f <= 1; f++)
                    Assert.Equal(new[] { "Pick" + f }, m.ChercherTousLesSystemesSelonLeJoueurFormationFinEtDefense(1, 1, f, 0).Select(s => s.Nom));

                // At each drawn shot (after the point guard's non-strict wait), the first three's last wait or screen
                // lasted 17 ticks (1,020 ms) and the next action has started; a cut reached its target.
                string Nom(Fondamental f) => f.GetType().Name + f.GetType().GetProperty("AttenteEffectueeEnMs")?.GetValue(f) + " ";
                string Fin(JoueurMatchJoue p) => Nom(p.GetAvantDerniereActionRealisee().ElementSysteme) + Nom(p.GetDerniereActionRealisee().ElementSysteme)
                    + Nom(p.GetObjectifARealiserEnCours().ElementDESystemeAAccomplir);
                bool atteint = false;
                Jouer(m, () =>
                {
                    JoueurMatchJoue[] j = m.Equipes[m.GetRangEquipeQuiALaBalle()].Joueurs;
                    if (j[0].GetObjectifARealiserEnCours().ElementDESystemeAAccomplir is Tir && j[0].GetAvantDerniereActionRealisee().ElementSysteme is AttendreAvecBallon a && !a.IsAttenteStricte)
                    {
                        Assert.Matches("^AttendreAvecBallon1020 .*FaireEcran1020 Deplacement.*AttendreSansBallon1020 Deplacement", Fin(j[0]) + Fin(j[1]) + Fin(j[2]));
                        atteint |= j[2].RechercherCountObjectifs() == 0;
                    }
                    return m.Score.GetQuartTempsActuel() > 2;
                }, 100000);
                Assert.True(atteint);
                Assert.True(m.Score.GetPointsHome() > 0 && m.Score.GetPointsAway() > 0);
            }
            finally
            {
                Environment.CurrentDirectory = courant;
                Directory.Delete(dossier, true);
            }
        }

        [Fact]
        public void UnJoueurRetireDeLaListeDeSuiviNEnFaitPlusPartie()
        {
            ListeSuivi.initialiserListeJoueursSuivis(_c);
            ListeSuivi.ajouterJoueurSuivi(5);
            ListeSuivi.ajouterJoueurSuivi(6);
            ListeSuivi.retirerJoueurSuivi(5);
            Assert.False(ListeSuivi.isJoueurSuivi(5));
            Assert.True(ListeSuivi.isJoueurSuivi(6));
            Assert.Equal(new[] { "6" }, Lignes("SELECT id_joueur FROM DYN_liste"));
        }

        [Fact]
        public void ChaqueSaisonNbaAjouteLesDeuxChoixDeDraftDeLAnneeQuiEntreDansLesCinquanteAns()
        {
            Memoire.Partie.Partie_Memoire.DateActuelle = new DateTime(2014, 10, 1, 1, 0, 0);
            BPM2014.DOMAINES.Championnats.Nba_DOMAINE.GenererPicksDeLaSaison(_c);
            BPM2014.DOMAINES.Championnats.Nba_DOMAINE.GenererPicksDeLaSaison(_c);
            Assert.Equal(CONSTANTES.Championnats.NBA_CONSTANTES.IDT_EQUIPES.SelectMany(t => new[] { t + ",1," + t + ",0,0", t + ",2," + t + ",0,0" }),
                Lignes("SELECT idt, tour, idt_initiale, position, joueur_choisi FROM DYN_draft_pick WHERE annee=2064 AND id_championnat=44 ORDER BY idt, tour"));
        }

        [Fact]
        public void UneOffreDeTransfertRefuseeDepuisLaMessagerieDisparait()
        {
            // The offer as GestionContrats makes it for the user's player: the transfer and the mail
            // (type 52, the transfer's id in info_comple, which the answer link carries; its DAO writes
            // through EF, so the row is written here). The answer's deadline event is removed through EF,
            // followed in the code.
            new SqlCeCommand("INSERT INTO DYN_transfert (accepte, idj, idt_emet, idt_recep, montant) VALUES (0, 3, 2, 1, 100000)", _c).ExecuteNonQuery();
            int id = Convert.ToInt32(new SqlCeCommand("SELECT MAX(id) FROM DYN_transfert", _c).ExecuteScalar());
            Appeler("MemoireService", "ChargerEvenements", _c);
            Cmd("INSERT INTO DYN_messages (auteur, sujet, date, lu, info_comple, info2, info3, type) VALUES ('TITRE_DIRIGEANT', 'MESSAGE_OFFRE_TRANSFERT_TITRE', '2013-08-01', 0, @id, 3, 2, 52)", id).ExecuteNonQuery();

            Appeler("TransfertsService", "RefuserTransfertUser", _c, id);

            Assert.Empty(Lignes("SELECT id FROM DYN_transfert"));
            Assert.Empty(Lignes("SELECT id FROM DYN_messages WHERE type=52"));
        }
    }
}
