// Contracts and arena of part 001 (Contrats_SVC, Salle_SVC) on a game made from the template database,
// driven as the contract, release and arena screens and the contract answer (GestionContrats) drive them.
using System;
using System.Data.SqlServerCe;
using System.Linq;
using BPM2014.SVC.Contrats;
using BPM2014.SVC.Equipes;
using BPM2014_METIER.Contrats;
using BPM2014_METIER.Equipes.Salle;
using Xunit;

namespace BPM2014.Tests
{
    public class ContratsTests : PartieTest
    {
        /// <summary>
        /// xUnit builds a new instance for each Fact, so every test starts on 1 July 2013 with the
        /// teams, followed players and contract memory loaded again; the tests that need another
        /// date set it after this.
        /// </summary>
        public ContratsTests()
        {
            Memoire.Partie.Partie_Memoire.DateActuelle = new DateTime(2013, 7, 1);
            Appeler("MemoireService", "ChargerEquipe", _c);
            Appeler("ListeSuivi", "initialiserListeJoueursSuivis", _c);
            Contrats_SVC.initialiserListeMemoireContrat(_c);
        }

        /// <summary>
        /// Gives the first column of the first row of the command that Cmd builds from sql and id,
        /// or null when no row matches.
        /// </summary>
        private object Valeur(string sql, int id)
        {
            return Cmd(sql, id).ExecuteScalar();
        }

        private int JoueurDe(int idt)
        {
            // Gives the lowest joueur_id of team idt; a team with no player gives null from
            // ExecuteScalar, which Convert.ToInt32 turns into 0.
            return Convert.ToInt32(Valeur("SELECT joueur_id FROM DYN_joueur WHERE team_id=@id ORDER BY joueur_id", idt));
        }

        // As Envoyer_contrat: an offer (accepte 2) of team idt, ending 30 June 2015.
        private ContratJoueur Offrir(int idj, int idt, int salaire)
        {
            // Persist stores the contract through _c; the contract is returned so a test can hand
            // it on, as the sub-contract test does with its offer to team 6.
            ContratJoueur c = new ContratJoueur(idj, idt, 24, 1, 7, 2013, 30, 6, 2015, salaire, 0, 0, 2, 1, 0, 2, 1, 7, 2013, 0, 0, 0, 0, 0, 0, 0);
            Contrats_SVC.Persist(c, _c);
            return c;
        }

        [Fact]
        public void Un_joueur_licencie_quitte_l_effectif_et_l_equipe_paie_le_prix_du_licenciement()
        {
            int idj = JoueurDe(1);
            // The budget is read before the dismissal so the assert can check that exactly the
            // 30000 given as the price is taken from it.
            long budget = Convert.ToInt64(Valeur("SELECT budget FROM DYN_equipe WHERE id_equipe=@id", 1));
            Appeler("VirerJoueur", "LicencierJoueur", _c, idj, 1, 30000);

            // A dismissed player is expected to have team_id 0 and no remaining contract with
            // accepte 0.
            Assert.Equal(0, Convert.ToInt32(Valeur("SELECT team_id FROM DYN_joueur WHERE joueur_id=@id", idj)));
            Assert.Equal(0, Convert.ToInt32(Valeur("SELECT COUNT(*) FROM DYN_contrat WHERE accepte=0 AND id_joueur=@id", idj)));
            Assert.Equal(budget - 30000, Convert.ToInt64(Valeur("SELECT budget FROM DYN_equipe WHERE id_equipe=@id", 1)));
        }

        [Fact]
        public void Un_agrandissement_accepte_donne_a_la_salle_les_places_demandees()
        {
            // Eight stands whose places add up to 3400 (800+800+600+600+300+300); that sum is the
            // capacity expected once the works are done.
            int[] places = { 800, 800, 600, 600, 300, 300, 0, 0 };
            Salle_SVC.simuAgrandissementSalleDemande(1, places, new int[8], Enumerable.Repeat(12, 8).ToArray(), 100000, false);
            Assert.True(Salle_SVC.getEnTravaux(1));

            // The request is expected to schedule exactly this event, and its first row must be
            // the accepted variant; its arguments give the team, the aid, the price and the stands
            // text.
            SqlCeCommand cmd = new SqlCeCommand("SELECT fonction, arg_id, arg_id2, arg_id3, arg_id10 FROM DYN_evenement WHERE fonction LIKE 'simuagrandissement%'", _c);
            SqlCeDataReader r = cmd.ExecuteReader();
            Assert.True(r.Read());
            Assert.Equal("simuagrandissementsalleaccepte", r["fonction"]);
            int idt = Convert.ToInt32(r["arg_id"]), aide = Convert.ToInt32(r["arg_id2"]), prix = Convert.ToInt32(r["arg_id3"]);
            string tribunes = (string)r["arg_id10"];
            r.Close();
            // as the event SimuAgrandissementSalleAccepte does on its day
            Salle_SVC.simuAgrandissementSalleAccepte(idt, tribunes, aide, prix);

            // The arena is read back through _c so the new capacity comes from what
            // simuAgrandissementSalleAccepte wrote.
            SalleXML salle = new SalleXML(1, _c);
            Assert.Equal(places.Sum(), salle.getTribuneCapaciteTotale());
            Assert.Equal(2, salle.getTribuneNbCouronne());
            Assert.False(Salle_SVC.getEnTravaux(1));
        }

        [Fact]
        public void Regles_pret_offres_en_attente_et_contrat_signe_pour_plus_tard()
        {
            // a player on loan (running loan, accepte 1) is one no offer may be made for
            int prete = JoueurDe(4);
            // Team 5 lends to team 4 with accepte 1, a running loan; the next insert is a loan
            // from team 7 with accepte 0, only requested.
            Cmd("INSERT INTO DYN_pret (idj, idt_emet, idt_recep, date_jour, date_mois, date_annee, accepte) VALUES (@id, 5, 4, 1, 7, 2013, 1)", prete).ExecuteNonQuery();
            int demande = JoueurDe(6);
            Cmd("INSERT INTO DYN_pret (idj, idt_emet, idt_recep, date_jour, date_mois, date_annee, accepte) VALUES (@id, 7, 6, 1, 7, 2013, 0)", demande).ExecuteNonQuery();
            // The asserts expect only the running loan to count: the player lent by team 5 is on
            // loan, but the player whose loan is only requested is not.
            Assert.True(Contrats_SVC.IsJoueurPrete(5, prete));
            Assert.False(Contrats_SVC.IsJoueurPrete(7, demande));

            // the player signs one of his offers (choisir_contrat); the other pending offers go
            ChargerEquipes(2, 3, 4);
            int idj = JoueurDe(2);
            // The player is freed first, so the two offers are made to a free player.
            Contrats_SVC.LibererJoueur(idj, _c);
            Offrir(idj, 3, 40000);
            Offrir(idj, 4, 35000);
            // The asserts expect team 3, whose 40000 offer is the higher of the two, to get the
            // player, and the 35000 offer to be gone too.
            Appeler("GestionContrats", "Choisir_contrat", _c, idj, 0);
            Assert.Equal(3, Convert.ToInt32(Valeur("SELECT team_id FROM DYN_joueur WHERE joueur_id=@id", idj)));
            Assert.Empty(Contrats_SVC.rechercherContratsPendingsJoueur(idj));
            Assert.Equal(0, Convert.ToInt32(Valeur("SELECT COUNT(*) FROM DYN_contrat WHERE accepte=2 AND id_joueur=@id", idj)));

            // a player under contract who signs with another team joins it the day after his contract ends
            int sous_contrat = JoueurDe(5);
            // The running contract with team 5 ends on 15 July 2013; it is passed to
            // AccepterContratJoueurNonLibre but is not persisted here.
            ContratJoueur en_cours = new ContratJoueur(sous_contrat, 5, 12, 1, 7, 2012, 15, 7, 2013, 20000, 0, 0, 2, 1, 0, 0, 1, 7, 2012, 0, 0, 0, 0, 0, 0, 0);
            ContratJoueur offre = Offrir(sous_contrat, 6, 50000);
            Contrats_SVC.AccepterContratJoueurNonLibre(sous_contrat, new ContratChoixJoueur(sous_contrat, offre, false), en_cours, _c);
            Assert.Single(Contrats_SVC.rechercherContratsSignesJoueur(sous_contrat));
            // Until his contract ends, the player is expected to stay with team 5, with the offer
            // from team 6 held as his one signed contract.
            Assert.Equal(5, Convert.ToInt32(Valeur("SELECT team_id FROM DYN_joueur WHERE joueur_id=@id", sous_contrat)));

            // 16 July is the day after the running contract ends, which is the day the signed
            // contract is expected to take effect.
            Memoire.Partie.Partie_Memoire.DateActuelle = new DateTime(2013, 7, 16);
            Contrats_SVC.MettreLesContratsFinissants(_c);
            Assert.Equal(6, Convert.ToInt32(Valeur("SELECT team_id FROM DYN_joueur WHERE joueur_id=@id", sous_contrat)));
            // The contract with accepte 0 is now the one from team 6, so its salary is the 50000
            // of the offer.
            Assert.Equal(50000, Convert.ToInt32(Valeur("SELECT salaire FROM DYN_contrat WHERE accepte=0 AND id_joueur=@id", sous_contrat)));
            Assert.Empty(Contrats_SVC.rechercherContratsSignesJoueur(sous_contrat));
        }

        [Fact]
        public void Un_coach_estime_une_offre_de_sa_valeur_selon_la_date()
        {
            // as GestionContrats: on 1 July (start of the summer) a coach asks more than in September
            Appeler("MemoireService", "ChargerCoachs", _c);
            // The offer's salary is replaced by coach 2's own Valeur, so both calcul values are
            // taken against the same offer and only the date differs between them.
            ContratCoach offre = new ContratCoach(2, 1, 24, 1, 7, 2013, 30, 6, 2015, 0, 2, 1, 7, 2013, 0, 0, 0);
            offre.salaire = Convert.ToInt32(BPM2014.SVC.Coachs.Coachs_SVC.RechercherCoachParId(2).Valeur);
            double juillet = new ContratChoixCoach(2, offre).calcul;
            Memoire.Partie.Partie_Memoire.DateActuelle = new DateTime(2013, 9, 1);
            // With the same offer, calcul is expected to be higher on 1 September than on 1 July.
            Assert.True(new ContratChoixCoach(2, offre).calcul > juillet);
        }

        [Fact]
        public void Un_joueur_prete_garde_son_contrat_de_pret_quand_son_club_le_libere()
        {
            // as PretService.DebutPret: the borrower's contract runs until the loan's end, then the player leaves his club
            int idj = JoueurDe(1);
            ContratJoueur pret = new ContratJoueur(idj, 2, 12, 1, 7, 2013, 1, 7, 2014, 3000, 0, 0, 2, 1, 0, 0, 1, 7, 2013, 0, 0, 0, 0, 0, 0, 0);
            // The loan contract is stored before the player is freed, so LibererJoueur finds it
            // already in place.
            Contrats_SVC.Persist(pret, _c);
            Contrats_SVC.LibererJoueur(idj, _c);

            // After the release, the only contract with accepte 0 must be the loan contract,
            // compared through pret.id once Persist has stored it.
            Assert.Equal(pret.id, Convert.ToInt32(Valeur("SELECT id FROM DYN_contrat WHERE accepte=0 AND id_joueur=@id", idj)));
            Assert.Equal(1, Convert.ToInt32(Valeur("SELECT COUNT(*) FROM DYN_contrat WHERE accepte=0 AND id_joueur=@id", idj)));
        }

        [Fact]
        public void Une_offre_de_l_ordinateur_acceptee_paie_le_transfert_et_emmene_le_joueur()
        {
            // Team 1 is the seller in this test; the bid comes from team 2.
            Memoire.Partie.Partie_Memoire.Equipe_id = 1;
            Appeler("MemoireService", "ChargerEvenements", _c);
            ChargerEquipes(1, 2);
            Contrats_SVC.LibererJoueur(JoueurDe(2), _c); // a club bids with fewer than 12 players (EnvoyerA_Contrat)
            int idj = JoueurDe(1);
            Cmd("INSERT INTO DYN_transfert (idj, idt_emet, idt_recep, montant, accepte) VALUES (@id, 2, 1, 500000, 0)", idj).ExecuteNonQuery();
            int id = Convert.ToInt32(Valeur("SELECT id FROM DYN_transfert WHERE idj=@id", idj));
            // Both budgets are read before the transfer goes through, so the asserts can check
            // that the 500000 passes from team 2 to team 1.
            long acheteur = Equipes_SVC.RechercherEquipeParId(2, false).Budget, vendeur = Equipes_SVC.RechercherEquipeParId(1, false).Budget;

            // the user accepts the bid (page_transfert), the player answers the club's offer on the choisir_contrat day
            Appeler("TransfertsService", "AccepterTransfertUser", _c, id);
            Appeler("GestionContrats", "Choisir_contrat", _c, idj, id);

            Assert.Equal(2, Convert.ToInt32(Valeur("SELECT team_id FROM DYN_joueur WHERE joueur_id=@id", idj)));
            // The player's contract with accepte 0 is expected to be with team 2, the buyer, and
            // not with team 1.
            Assert.Equal(2, Convert.ToInt32(Valeur("SELECT id_equipe FROM DYN_contrat WHERE accepte=0 AND id_joueur=@id", idj)));
            Assert.Equal(acheteur - 500000, Equipes_SVC.RechercherEquipeParId(2, false).Budget);
            Assert.Equal(vendeur + 500000, Equipes_SVC.RechercherEquipeParId(1, false).Budget);
        }

        [Fact]
        public void Un_refus_relance_l_offre_de_chaque_club_acheteur_meme_a_douze_joueurs()
        {
            // two clubs of 12 players (payroll over 300 000) bid for a player, who turns down their offers
            ChargerEquipes(1, 2, 3);
            int idj = JoueurDe(1);
            // Two bids with accepte 1, from teams 2 and 3; each has an offer of salary 1 made
            // right after it.
            Cmd("INSERT INTO DYN_transfert (idj, idt_emet, idt_recep, montant, accepte) VALUES (@id, 2, 1, 500000, 1)", idj).ExecuteNonQuery();
            Cmd("INSERT INTO DYN_transfert (idj, idt_emet, idt_recep, montant, accepte) VALUES (@id, 3, 1, 500000, 1)", idj).ExecuteNonQuery();
            Offrir(idj, 2, 1);
            Offrir(idj, 3, 1);
            // Passing 0 as the transfer id makes this an answer to the offers alone, with no
            // transfer accepted beforehand.
            Appeler("GestionContrats", "Choisir_contrat", _c, idj, 0);

            // each buyer's counter is raised by the refusal, then by the new offer (EnvoyerOffreTransfert)
            Assert.Equal(2, Convert.ToInt32(Valeur("SELECT COUNT(*) FROM DYN_transfert WHERE accepte=3 AND idj=@id", idj)));
            // After the refusal, four pending offers are expected for the player, against the two
            // made before it.
            Assert.Equal(4, Contrats_SVC.rechercherContratsPendingsJoueur(idj).Count);
        }
    }
}
