// Jobs of 001's screens that run outside WPF: a play made as the plays editor (new_systeme) makes it,
// saved to its file and read back as the editor opens it.
using System;
using System.IO;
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
                Systeme s = new Systeme { Nom = "Pick", FormationDepart = 2, TypeDeDefense = 1 };
                for (int j = 1; j <= 5; j++)
                    s.AjouterObjectifToJoueur(j, new ObjectifARealiser { PositionAAtteindre = new Position(40 * j, 100), ElementDESystemeAAccomplir = new DeplacementOffensifSansBallon() });
                s.AjouterObjectifToJoueur(4, new ObjectifARealiser { PositionAAtteindre = new Position(200, 30), ElementDESystemeAAccomplir = new Penetration() });
                s.SaveToXML();

                Systeme lu;
                using (StreamReader r = new StreamReader(Path.Combine("tactiques", "systemes", "Pick.xml")))
                    lu = (Systeme)new XmlSerializer(typeof(Systeme)).Deserialize(r);
                Assert.Equal(new object[] { "Pick", 2, 1, 4, 2 }, new object[] { lu.Nom, lu.FormationDepart, lu.TypeDeDefense, lu.JoueurQuiTire, lu.TypeDeFinDuSysteme });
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
}
