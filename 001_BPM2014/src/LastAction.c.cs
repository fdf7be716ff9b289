using System.Data.SqlServerCe;
using WELVIVO;
using BPM2014.SVC.Ligue;
using Memoire.Ligue.Jouer.Jeu;
using Memoire.Ligue;
using Transverse.Helper;
using BPM2014.SVC.Joueurs;
using BPM2014.SVC.Equipes;
using BPM2014.SVC.Entrainements;
using BPM2014.SVC.RapportJaper;
using BPM2014.SVC.Stats_Jouees;
using Memoire.Ligue.Jouer.Match;
using BPM2014.SVC.JoueursQSE;
using SVC.Staffs;
using BPM2014_METIER;
using BPM2014_METIER.Matchs;
using BPM2014_METIER.Equipes;
using BPM2014_METIER.Joueurs;
using System.Windows;
using TradLib;
using BPM2014_METIER.StadeSaison;
namespace BPM2014
{
    /// <summary>
    /// Records the last shot: the player involved and the shot type, both as plain integers.
    /// </summary>
    class LastAction
    {
        public int JoueurPoste;
        public int TypeTir;

        /// <summary>
        /// Stores both values as given, with no range check on either.
        /// </summary>
        public LastAction(int joueur, int type)
        {
            JoueurPoste = joueur;
            TypeTir = type;
        }
    }
}
