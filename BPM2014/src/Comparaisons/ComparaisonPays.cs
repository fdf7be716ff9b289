/*
 * Static Comparison<Pays> delegates sort countries ascending, either by NomPays or by the
 * nationality that Pays_SVC.GetPaysNationalite returns for each id.
 */
using System;

using BPM2014_METIER.PaysMetier;
using BPM2014.SVC.PaysSVC;

namespace BPM2014.Comparaisons
{
    public class ComparaisonPays
    {
        public static Comparison<Pays> TrierPaysParNomAsc = (p1, p2) => p1.NomPays.CompareTo(p2.NomPays);
        public static Comparison<Pays> TrierPaysParNationaliteAsc = (p1, p2) => Pays_SVC.GetPaysNationalite(p1.id).CompareTo(Pays_SVC.GetPaysNationalite(p2.id));
    }
}
