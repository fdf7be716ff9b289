// The inbox reader (frmSaisiesBoutons.dataGrid1_SelectionChanged) on a copy of the template game: the
// messages are stored as their writer (Messagerie_DAO.envoyerEmail) stores them (through EF, which doesn't
// run under Mono, so the rows are written here), then read and linked by the reader's own members.
using System;
using System.Data;
using System.Linq;
using System.Threading;
using BPM2014.DOMAINES.Interviews;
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
            Ecrire(15, idt.ToString(), 0, 0, 0, 0);
            Ecrire(84, "1", idj, 0, 0, 0);
            Ecrire(98, "", idj, idt, 9, idl);

            Assert.Equal(new[] { 0, idt, 0, 0 }, Liens(15));
            Assert.Equal(new[] { idj, 0, 0, 0 }, Liens(84));
            Assert.Equal(new[] { idj, idt, idl, 0 }, Liens(98));
        }

        [Fact]
        public void LeTitreDUnArticleDeMatchPeutEtreChacunDeSesTitres()
        {
            // Journal_DOMAINE draws the headline of a close match among its 2 titles (NB_TITRE_TYPE_ARTICLE).
            var titres = Enumerable.Range(0, 40).Select(i =>
            {
                Thread.Sleep(2); // each draw makes a Random seeded from the clock
                return InterviewUtils_DOMAINE.recupererRandomLibelleIdentifiant("PRESSE_TITRE_MATCH_PETIT_ECART", 2).Item2;
            }).Distinct().OrderBy(t => t);
            Assert.Equal(new[] { "PRESSE_TITRE_MATCH_PETIT_ECART0", "PRESSE_TITRE_MATCH_PETIT_ECART1" }, titres);
        }

        void Ecrire(int type, string infoComple, params int[] info2a5)
        {
            var cmd = Cmd("INSERT INTO DYN_messages (auteur, sujet, date, lu, type, info_comple, info2, info3, info4, info5, info6, info7, info8, info9) " +
                "VALUES ('TITRE_DIRIGEANT', 'TITRE_LIGUE', '2013-08-01', 0, @id, @c, @i2, @i3, @i4, @i5, 0, 0, 0, 0)", type);
            cmd.Parameters.AddWithValue("@c", infoComple);
            for (int i = 0; i < 4; i++)
                cmd.Parameters.AddWithValue("@i" + (i + 2), info2a5[i]);
            cmd.ExecuteNonQuery();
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
