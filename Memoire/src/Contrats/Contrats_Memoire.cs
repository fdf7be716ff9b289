/*
 * Static in-memory lists of contracts, one pending and one signed, shared program-wide.
 */
using System.Collections.Generic;
using System.Data.SqlServerCe;
using BPM2014_METIER.Contrats;
namespace Memoire.Contrats
{
    public class Contrats_Memoire {

        public static List<Contrat> ListeMemoireContratPendings;
        public static List<Contrat> ListeMemoireContratSignes;
    }
}
