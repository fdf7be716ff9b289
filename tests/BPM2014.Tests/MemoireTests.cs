using System;
using System.Data.SqlServerCe;
using BPM2014_METIER.Joueurs.Blessures;
using Memoire.Joueurs;
using Xunit;

namespace BPM2014.Tests
{
    // Part 008's injury list on a copy of the template game: loaded from STA_blessure by
    // Blessures_Memoire into CalculBlessure at the game's start, then read for an injured player
    // by the id that the league news (types 8 and 9) carry.
    public class MemoireTests : PartieTest
    {
        [Fact]
        public void LaBlessureDUnJoueurSeLitDansLaListeDeSTA_blessure()
        {
            var cmd = new SqlCeCommand("SELECT id, duree_min, duree_max FROM STA_blessure ORDER BY id DESC", _c);
            int id, min, max;
            using (var r = cmd.ExecuteReader()) { r.Read(); id = r.GetInt32(0); min = r.GetInt32(1); max = r.GetInt32(2); }
            cmd.CommandText = "SELECT COUNT(*) FROM STA_blessure";
            int nombre = (int)cmd.ExecuteScalar();

            Blessures_Memoire.InitialiserListeBlessures(_c);

            CalculBlessure liste = Blessures_Memoire.Blessures;
            Assert.Equal(nombre, liste.ListeBlessures.Count);
            TypeDeBlessure blessure = liste.ListeBlessures[liste.IndexOf(id)];
            Assert.Equal(new[] { id, min, max }, new[] { blessure.Id, blessure.DureeMin, blessure.DureeMax });
            Assert.Equal("BLESSURE_" + id, blessure.NomBlessure);
            Assert.Equal(-1, liste.IndexOf(id + 1));
        }
    }
}
