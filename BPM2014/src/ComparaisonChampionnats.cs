/*
 * Holds two Comparison delegates for sorting Championnat lists: one sorts ascending by NomChamp
 * and the other ascending by Division, each through that field's CompareTo.
 */
using System;
using BPM2014_METIER.Championnats;

namespace BPM2014
{
    class ComparaisonChampionnats
    {
        public static Comparison<Championnat> TrierChampionnatParNomAsc = delegate(Championnat p1, Championnat p2) { return p1.NomChamp.CompareTo(p2.NomChamp);};
        public static Comparison<Championnat> TrierParDivisionAsc = delegate(Championnat p1, Championnat p2) { return p1.Division.CompareTo(p2.Division); };
    }
}
