// Back to the menu, then another game: the EF connection of the window's thread (through which every
// BM_databaseEntities of that thread reads and writes) follows the game MettreString points at.
using System.Data.EntityClient;
using WELVIVO;
using Xunit;

namespace BPM2014.Tests
{
    public class ChangementDePartieTests
    {
        [Fact]
        public void LaConnexionEntityDuThreadSuitLaPartieChargee()
        {
            Connexion_Bdd.MettreString("Premiere");
            Assert.Contains(@"\Premiere.sdf;", Connexion_Bdd.getEntityconnection().ConnectionString);
            Connexion_Bdd.MettreString("Seconde");
            EntityConnection seconde = Connexion_Bdd.getEntityconnection();
            Assert.Contains(@"\Seconde.sdf;", seconde.ConnectionString);
            Assert.Same(seconde, Connexion_Bdd.getEntityconnection());
        }
    }
}
