using System;
using BPM2014_METIER.Matchs.Simule;
using Transverse.Helper;

namespace BPM2014.SVC
{
    /// <summary>
    /// Matchs simulés des autres équipes : construction et déroulement du MatchSimule, puis
    /// enregistrement du résultat, des statistiques et du classement.
    /// </summary>
    public class Matchs_SVC
    {
        public static void CreateMatchSimule(MatchSimule ms)
        {
        }

        public static void MAJResultat(MatchSimule ms)
        {
        }
    }
}
