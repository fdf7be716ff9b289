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
            var cmd = new SqlCeCommand("SELECT MAX(id) FROM STA_blessure", _c);
            int id = (int)cmd.ExecuteScalar();
            cmd.CommandText = "SELECT COUNT(*) FROM STA_blessure";
            int nombre = (int)cmd.ExecuteScalar();

            Blessures_Memoire.InitialiserListeBlessures(_c);

            CalculBlessure liste = Blessures_Memoire.Blessures;
            Assert.Equal(nombre, liste.ListeBlessures.Count);
            TypeDeBlessure blessure = liste.ListeBlessures[liste.IndexOf(id)];
            Assert.Equal(id, blessure.Id);
            Assert.Equal("BLESSURE_" + id, blessure.NomBlessure);
            Assert.Equal(-1, liste.IndexOf(id + 1));
        }
    }
}
