/*
 * Shares players program-wide through a static list and a static Hashtable; nothing here fills
 * them.
 */
using System.Collections.Generic;
using BPM2014_METIER.Joueurs;
using System.Collections;
using BPM2014_METIER.Joueurs.Blessures;
namespace Memoire.Joueurs
{
    public class Joueurs_Memoire {

        public static List<Joueur> ListeJoueurs;
        public static Hashtable CorrespondanceIdJoueurs;
    }
}
