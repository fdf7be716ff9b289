/*
 * Shares countries program-wide through a static list and a static int array.
 */
using System.Collections.Generic;
using BPM2014_METIER.PaysMetier;

namespace Memoire.Pays
{
    public class Pays_Memoire {

        public static List<BPM2014_METIER.PaysMetier.Pays> ListePays;
        public static int[] CorrespondancePays;
    }
}
