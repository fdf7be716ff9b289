// Jobs of 001's screens that run outside WPF: a play made as the plays editor (new_systeme) makes it,
// filed under a defence of its list, saved to its file and read back as the editor opens it; then, on
// a copy of the template game, the shortlist's removal, the NBA draft picks of a new season and an
// offer refused from the inbox.
using System;
using System.Collections.Generic;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BPM2014_METIER.Systemes;
using BPM2014_METIER.Systemes.ElementsSystemes;
using BPM2014_METIER.Systemes.ElementsSystemes.Attaque;
using Xunit;

namespace BPM2014.Tests
{
    public class EcransTests
    {
        [Fact]
        public void UnSystemeEnregistreSeRelitCommeLEditeurLeCree()
        {
            string dossier = Path.Combine(Path.GetTempPath(), "bpm2014-sys-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dossier, "tactiques", "systemes"));
            string courant = Environment.CurrentDirectory;
            try
            {
                Environment.CurrentDirectory = dossier;
                // Filed under the editor's "2-3" line, as the editor maps its defence list.
                int ligne = Array.IndexOf(DefensesSysteme.Textes, "NEWSYS_ZONE_23");
                Systeme s = new Systeme { Nom = "Pick", FormationDepart = 2, TypeDeDefense = DefensesSysteme.Defenses[ligne] };
                for (int j = 1; j <= 5; j++)
                    s.AjouterObjectifToJoueur(j, new ObjectifARealiser { PositionAAtteindre = new Position(40 * j, 100), ElementDESystemeAAccomplir = new DeplacementOffensifSansBallon() });
                s.AjouterObjectifToJoueur(4, new ObjectifARealiser { PositionAAtteindre = new Position(200, 30), ElementDESystemeAAccomplir = new Penetration() });
                s.SaveToXML();

                Systeme lu;
                using (StreamReader r = new StreamReader(Path.Combine("tactiques", "systemes", "Pick.xml")))
                    lu = (Systeme)new XmlSerializer(typeof(Systeme)).Deserialize(r);
                Assert.Equal(new object[] { "Pick", 2, CONSTANTES.Systemes.Defenses_CONSTANTES.DEFENSE_ZONE_2_3, 4, 2 }, new object[] { lu.Nom, lu.FormationDepart, lu.TypeDeDefense, lu.JoueurQuiTire, lu.TypeDeFinDuSysteme });
                Assert.Equal(ligne, DefensesSysteme.Ligne(lu.TypeDeDefense));
                Assert.Equal(2, lu.ListeSequencesSysteme.ObjectifsJoueurs[4].Count);
                Assert.IsType<Penetration>(lu.GetLastObjectif(4).ElementDESystemeAAccomplir);
                Assert.Equal(200, lu.GetLastObjectif(4).PositionAAtteindre.X);
            }
            finally
            {
                Environment.CurrentDirectory = courant;
                Directory.Delete(dossier, true);
            }
        }
    }

    public class EcransPartieTests : PartieTest
    {
        public EcransPartieTests()
        {
            Memoire.Partie.Partie_Memoire.DateActuelle = new DateTime(2013, 8, 1, 1, 0, 0);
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
            // (type 52, the transfer's id in info_comple; its DAO writes through EF, so the row is
            // written here). The answer's deadline event is removed through EF, followed in the code.
            new SqlCeCommand("INSERT INTO DYN_transfert (accepte, idj, idt_emet, idt_recep, montant) VALUES (0, 3, 2, 1, 100000)", _c).ExecuteNonQuery();
            int id = Convert.ToInt32(new SqlCeCommand("SELECT MAX(id) FROM DYN_transfert", _c).ExecuteScalar());
            Appeler("MemoireService", "ChargerEvenements", _c);
            Cmd("INSERT INTO DYN_messages (auteur, sujet, date, lu, info_comple, info2, info3, type) VALUES ('TITRE_DIRIGEANT', 'MESSAGE_OFFRE_TRANSFERT_TITRE', '2013-08-01', 0, @id, 3, 2, 52)", id).ExecuteNonQuery();

            // The answer link carries the mail's info_comple.
            int idMessage = Convert.ToInt32(Lignes("SELECT info_comple FROM DYN_messages WHERE type=52")[0]);
            Appeler("TransfertsService", "RefuserTransfertUser", _c, idMessage);

            Assert.Empty(Lignes("SELECT id FROM DYN_transfert"));
            Assert.Empty(Lignes("SELECT id FROM DYN_messages WHERE type=52"));
        }
    }
}
