// The template game's clubs once a career is entered (MemoireService by reflection; the players read from
// their rows as Joueurs_DAO hands them through EF): the screens' images, the youth page, an offer,
// the awards' rankings.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using BPM2014.SVC;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.Contrats;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.PaysSVC;
using BPM2014_METIER.Calendrier;
using BPM2014_METIER.Championnats;
using BPM2014_METIER.Coachs;
using BPM2014_METIER.Contrats;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using BPM2014_METIER.PaysMetier;
using CONSTANTES.Equipes;
using Memoire.Championnats;
using Memoire.Equipes;
using Memoire.Joueurs;
using Memoire.Partie;
using Memoire.Pays;
using Xunit;

namespace BPM2014.Tests
{
    public class PartieModeleTests : PartieTest
    {
        public PartieModeleTests()
        {
            Partie_Memoire.DateActuelle = new DateTime(2013, 7, 1, 1, 0, 0);
            Partie_Memoire.Equipe_id = 1;
            foreach (string charger in new[] { "ChargerChampionnats", "ChargerPays", "ChargerEquipe", "ChargerCoachs", "ChargerEvenements" })
                Appeler("MemoireService", charger, _c);
            Joueurs_Memoire.ListeJoueurs = new List<Joueur>();
            Joueurs_Memoire.CorrespondanceIdJoueurs = new Hashtable();
            foreach (Equipe equipe in Equipes_Memoire.ListeEquipe.Skip(1).ToList())
            {
                LireEquipe(equipe.IdEquipe, Partie_Memoire.DateActuelle, out Coach coach, out List<Joueur> joueurs);
                foreach (Joueur j in joueurs)
                {
                    Joueurs_SVC.InstancierJoueur(j);
                    Joueurs_Memoire.ListeJoueurs.Add(j);
                    Joueurs_Memoire.CorrespondanceIdJoueurs.Add(j.EtatCivil.IdJoueur, Joueurs_Memoire.ListeJoueurs.Count - 1);
                    Appeler("MemoireService", "AjouterJoueurDansEquipe", j.EtatCivil.IdEquipe, j.EtatCivil.IdJoueur);
                }
            }
            Contrats_SVC.initialiserListeMemoireContrat(_c);
        }

        [Fact]
        public void Logos_et_drapeaux_sont_ou_les_ecrans_les_cherchent()
        {
            // Each team's logo as Equipes_SVC gives it to the screens, and as choisir_equipe builds it from
            // the current folder (App makes it the program's); each league's and each country's (also its
            // cup's).
            foreach (Equipe e in Equipes_Memoire.ListeEquipe.Skip(1))
            {
                Assert.NotEqual("", Equipes_SVC.GetLinkLogo(e.abrev_logo));
                Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "images") + "\\logos\\Clubs\\" + e.abrev_logo + ".jpg"), e.abrev_logo);
            }
            foreach (Championnat ch in Championnats_Memoire.LChamp)
                Assert.NotEqual("", Championnats_SVC.GetLienLogo(ch.AbrevLogo));
            foreach (Pays p in Pays_Memoire.ListePays)
                Assert.True(File.Exists(Pays_SVC.GetDrapeauLink(p.id)), p.Abrev);
        }

        [Fact]
        public void La_page_des_espoirs_du_club_liste_ses_espoirs()
        {
            // frmSaisiesBoutons.afficher_espoir_liste: a professional club shows its youth team's page,
            // whose list is afficher_espoir.Remplir's.
            Equipe club = Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false);
            Assert.Equal(Equipes_CONSTANTES.typeEquipe.EQUIPE_PRO, club.TypeEquipe);
            int idEspoirs = Equipes_SVC.RechercherEquipeEspoirIdAssociee(club.IdEquipe, false);
            List<int> espoirs = Joueurs_SVC.RechercherJoueursEquipe(idEspoirs).ConvertAll(j => j.EtatCivil.IdJoueur);

            List<int> attendus = new List<int>();
            using (var r = Cmd("SELECT joueur_id FROM DYN_joueur WHERE statut=1 AND team_id IN (SELECT id_equipe FROM DYN_equipe WHERE type=@id)", club.IdEquipe).ExecuteReader())
                while (r.Read()) attendus.Add(Convert.ToInt32(r[0]));
            Assert.Equal(5, attendus.Count);
            Assert.Equal(attendus, espoirs.OrderBy(id => id));
            // The youth team plays the youth league of the club's league, whose standings and calendar
            // each season's 'calendrier' event builds with the league's.
            Assert.Equal(Championnats_SVC.RechercherChampionnatParId(club.ChampionnatId, false).IdChampionnatEspoir, Equipes_SVC.RechercherEquipeParId(idEspoirs, false).ChampionnatId);
        }

        [Fact]
        public void Une_offre_dans_la_masse_salariale_restante_est_signee_par_le_joueur()
        {
            // Envoyer_contrat: the room left each month is the payroll ceiling less twelve months of the
            // running contracts of the players and the coach, whose salaries EF looks up (read here from
            // the same rows); the coach's is the 5,000 that NouvellePartie_SVC gives every coach.
            Equipe club = Equipes_SVC.RechercherEquipeParId(Partie_Memoire.Equipe_id, false);
            long salaires = Convert.ToInt64(Cmd("SELECT SUM(salaire) FROM DYN_contrat WHERE accepte=0 AND id_equipe=@id", club.IdEquipe).ExecuteScalar()) + 5000;
            double reste = (club.MasseSalariale - 12 * salaires) / 12d;

            // The screen's own offer, 5,000 a month, to a player that another club has released; it
            // passes the screen's checks and is saved as pending (accepte 2).
            int idj = Convert.ToInt32(Cmd("SELECT MIN(joueur_id) FROM DYN_joueur WHERE team_id=@id", 2).ExecuteScalar());
            Contrats_SVC.LibererJoueur(idj, _c);
            int salaire = 5000;
            Assert.True(reste - salaire >= 0, "reste " + reste);
            Contrats_SVC.Persist(new ContratJoueur(idj, club.IdEquipe, 24, 1, 7, 2013, 30, 6, 2015, salaire, 0, 0, 1, 1, 0, 2, 1, 7, 2013, 0, 0, 0, 0, 0, 0, 0), _c);

            // The player's answer (event choisir_contrat): he signs.
            Appeler("GestionContrats", "Choisir_contrat", _c, idj, 0);
            Assert.Equal(club.IdEquipe, Convert.ToInt32(Cmd("SELECT team_id FROM DYN_joueur WHERE joueur_id=@id", idj).ExecuteScalar()));
            Assert.Equal(salaire, Convert.ToInt32(Cmd("SELECT salaire FROM DYN_contrat WHERE accepte=0 AND id_joueur=@id", idj).ExecuteScalar()));
        }

        [Fact]
        public void Le_meilleur_defenseur_a_la_meilleure_note_moyenne_par_match()
        {
            // The month's awards (RecompensesJoueur) rank the players of its matches by TriStatistiquesBDD:
            // player 1 blocks 10 then 0 shots (5 a match), player 2 0 then 12 (6 a match).
            TriStatistiquesBDD tri = Classer(new[] { 9001, 1, 0, 0, 10 }, new[] { 9001, 2, 0, 0, 0 }, new[] { 9002, 1, 0, 0, 0 }, new[] { 9002, 2, 0, 0, 12 });
            Assert.Equal(2, tri.GetMeilleursDefenseurs(2)[0].id_joueur);
        }

        [Fact]
        public void Les_rebonds_par_match_gardent_leurs_demis()
        {
            // The rebound ranking averages a player's rebounds a match: 1 defensive then none, and no
            // offensive then 1, make 1 rebound a match.
            classe_statistiques_bdd rebondeur = Classer(new[] { 9001, 1, 1, 0, 0 }, new[] { 9002, 1, 0, 1, 0 }).GetMeilleursRebondeur()[0];
            Assert.Equal(1.0, rebondeur.rebond_def + rebondeur.rebond_off);
        }

        // The statistics of matches 9001 and 9002, one row a player and match: match, player, defensive
        // rebounds, offensive rebounds, blocks.
        private TriStatistiquesBDD Classer(params int[][] lignes)
        {
            foreach (int[] l in lignes)
                Executer("INSERT INTO DYN_stat (match_id, id_joueur, minute, points, tir_tente, tir_reussi, trois_pts_tente, trois_pts_reussi, lf_tente, lf_reussi, rebond_def, rebond_off, contre, passe_decisive, " +
                    "interception, faute, faute_provoquee, balle_perdue, evaluation, id_equipe, id_championnat, coupe, cinq_majeur) VALUES (" + l[0] + ", " + l[1] + ", 1800000, 0, 0, 0, 0, 0, 0, 0, " + l[2] + ", " + l[3] + ", " + l[4] + ", 0, 0, 0, 0, 0, 0, 1, 1, 0, 1)");
            return new TriStatistiquesBDD(new[] { 9001, 9002 }.Select(id => new CalendrierMatch(1, 1, 2, Partie_Memoire.DateActuelle, 1, 0, 0, 0, 1) { match_id = id }).ToList(), _c);
        }
    }
}
