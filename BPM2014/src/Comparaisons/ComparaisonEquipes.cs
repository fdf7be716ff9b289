/*
 * Provides two Comparison<Equipe> delegates for List.Sort: one orders teams by short name
 * ascending, the other by their Equipes_SVC average descending.
 */
using System;
using BPM2014_METIER.Equipes;
using BPM2014.SVC.Equipes;

namespace BPM2014.Comparaisons
{
    public class ComparaisonEquipes
    {
        public static System.Comparison<Equipe> TrierEquipesParNomCourtAsc = delegate(Equipe p1, Equipe p2)
        {
            return p1.NomCourtEquipe.CompareTo(p2.NomCourtEquipe);
        };
        public static System.Comparison<Equipe> TrierEquipesParMoyenneDesc = delegate(Equipe p1, Equipe p2)
        {
            // Negating the comparison puts higher averages first; each comparison calls
            // RechercherMoyenneEquipe twice.
            return (-1 * Equipes_SVC.RechercherMoyenneEquipe(p1.IdEquipe, false).CompareTo(Equipes_SVC.RechercherMoyenneEquipe(p2.IdEquipe, false)));
        };
    }
}
