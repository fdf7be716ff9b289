// The inbox on a copy of the template game: messages sent as their senders send them
// (Messagerie_SVC.envoyerEmail), then their row read and linked as the reader
// (frmSaisiesBoutons.dataGrid1_SelectionChanged) reads and links it.
using System;
using System.Data;
using System.Linq;
using BPM2014.SVC;
using Xunit;

namespace BPM2014.Tests
{
    public class MessagerieTests : PartieTest
    {
        [Fact]
        public void LeLecteurLieLeJoueurLEquipeEtLaLigueQueLAuteurDuMessageYAMis()
        {
            int idt = 2;
            int idl = Convert.ToInt32(Cmd("SELECT championnat_id FROM DYN_equipe WHERE id_equipe=@id", idt).ExecuteScalar());
            int idj = Convert.ToInt32(Cmd("SELECT joueur_id FROM DYN_joueur WHERE team_id=@id ORDER BY joueur_id", idt).ExecuteScalar());
            // 15 (prematch, a forfeit won): the losing team; 84 (Satisfaction_SVC, the fans on a
            // signing): the bad-news variant, then the player; 98 (Nba_DOMAINE, a draft pick): the
            // player, his team, the pick and the league.
            DateTime date = new DateTime(2013, 8, 1);
            Messagerie_SVC.envoyerEmail(date, "TITRE_LIGUE", "MESSAGE_FORFAIT_0", 15, idt);
            Messagerie_SVC.envoyerEmail(date, "MESSAGE_AUTEUR_82", "MESSAGE_SUJET_84_1", 84, 1, idj);
            Messagerie_SVC.envoyerEmail(date, "TITRE_DIRIGEANT", "TITRE_MESSAGE_98", 98, "", idj, idt, 9, idl);

            Assert.Equal(new[] { 0, idt, 0, 0 }, Liens(15));
            Assert.Equal(new[] { idj, 0, 0, 0 }, Liens(84));
            Assert.Equal(new[] { idj, idt, idl, 0 }, Liens(98));
        }

        // The player, team, league and match ids the reader links (AfficherTexteMessage).
        int[] Liens(int type)
        {
            using (IDataReader lecteur = Cmd("SELECT * FROM DYN_messages WHERE type=@id", type).ExecuteReader())
            {
                lecteur.Read();
                int[] infos = Messagerie_SVC.InfosMessage(lecteur);
                return Messagerie_SVC.ChampsMessage(type).Select(champ => infos[champ]).ToArray();
            }
        }
    }
}
