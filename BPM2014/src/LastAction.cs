/*
 * Pairs a player value with a shot-type value. The constructor sets both, and they stay public,
 * writable fields.
 */
using System.Data.SqlServerCe;
using WELVIVO;
using Transverse.Helper;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using BPM2014_METIER;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using System.Windows;
namespace BPM2014
{
    class LastAction
    {
        public int JoueurPoste;
        public int TypeTir;

        public LastAction(int joueur, int type)
        {
            JoueurPoste = joueur;
            TypeTir = type;
        }
    }
}
