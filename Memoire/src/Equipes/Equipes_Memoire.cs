/*
 * Shares teams program-wide through a static list and a static Hashtable.
 */
using System.Collections.Generic;
using BPM2014_METIER.Equipes;
using System.Collections;

namespace Memoire.Equipes
{
    public class Equipes_Memoire {

        public static List<Equipe> ListeEquipe;
        public static Hashtable CorrespondanceIdEquipe;
    }
}
