// Each game entry (MettreString), another save or the same again, gives the window's thread a new EF
// connection to it and drops its context for a new one (no EF model loads under Mono: one is put there).
using System.Runtime.Serialization;
using WELVIVO;
using Xunit;

namespace BPM2014.Tests
{
    public class ChangementDePartieTests : Connexion_Bdd
    {
        [Fact]
        public void ChaqueEntreeDonneAuThreadUneConnexionEtUnContexteNeufs()
        {
            MettreString("Premiere");
            Assert.Contains(@"\Premiere.sdf;", getEntityconnection().ConnectionString);
            MettreString("Seconde");
            var seconde = getEntityconnection();
            Assert.Contains(@"\Seconde.sdf;", seconde.ConnectionString);
            currentEntite = (BM_databaseEntities)FormatterServices.GetUninitializedObject(typeof(BM_databaseEntities));
            Assert.Same(currentEntite, getCurrentEntityContext());
            MettreString("Seconde");
            Assert.NotSame(seconde, getEntityconnection());
            Assert.Null(currentEntite);
        }
    }
}
