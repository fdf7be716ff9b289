// The program's texts: every key that its code hands to Langue.GetStringFromResources as written
// text, read from its compiled parts (001 and 004, the screens included), is found in the BPM
// resources that the main window gives Langue (frmSaisiesBoutons: Langue.RM = BPM.ResourceManager).
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Resources;
using MemoireLangue;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Xunit;

namespace BPM2014.Tests
{
    public class RessourcesTests
    {
        [Fact]
        public void ChaqueCleLueParLeProgrammeEstDansLesRessourcesBPM()
        {
            List<string> cles = new List<string>();
            foreach (Assembly a in new[] { typeof(SVC.Matchs_SVC).Assembly, typeof(BPM2014_METIER.Matchs.Statistiques).Assembly })
                foreach (MethodDefinition m in ModuleDefinition.ReadModule(a.Location).GetTypes().SelectMany(t => t.Methods).Where(m => m.HasBody))
                    foreach (Instruction i in m.Body.Instructions)
                        if (i.OpCode == OpCodes.Call && ((MethodReference)i.Operand).Name == "GetStringFromResources" && i.Previous.OpCode == OpCodes.Ldstr)
                            cles.Add((string)i.Previous.Operand);
            ResourceManager rm = Langue.RM;
            try
            {
                Langue.RM = (ResourceManager)typeof(SVC.Matchs_SVC).Assembly.GetType("BPM2014.BPM").GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                Assert.Contains("PREMATCH_COMPOSITION", cles); // a screen's key: the screens are read too
                // The empty key aside: the league history reads it for its logo columns, which have no title.
                Assert.DoesNotContain(cles.Distinct(), c => c != "" && Langue.GetStringFromResources(c) == null);
            }
            finally
            {
                Langue.RM = rm;
            }
        }
    }
}
