/*
 * Declares a Euroleague ranking service class that has no members.
 */
using CONSTANTES.Championnats;
using BPM2014.SVC;
using BPM2014.SVC.Equipes;

namespace BPM2014.SVC.Classements
{
    public class Euroleague_SVC
    {
    }
}
