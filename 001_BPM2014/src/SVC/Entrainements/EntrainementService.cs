using System;
using System.Data.SqlServerCe;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Entraînement des joueurs : la semaine d'entraînement collectif (le dimanche) et
    /// l'entraînement individuel (le 5 du mois).
    /// </summary>
    public class EntrainementService
    {
        public static void grosse_fonction(DateTime attente, int entrainementDimanche, DateTime dateActuelle, SqlCeConnection connev)
        {
        }

        public static void Entrainement_indiv(SqlCeConnection connev)
        {
        }
    }
}
