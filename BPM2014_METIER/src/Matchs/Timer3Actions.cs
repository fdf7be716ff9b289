using System;
using System.Xml.Serialization;

namespace BPM2014_METIER.Matchs
{
    /// <summary>
    /// Serialized as a whole; every field is public so the XML serializer can write and read it
    /// back without extra mapping.
    /// </summary>
    [Serializable]
    public class Timer3Actions
    {
        public int Ok;     // pour passer a l'action suivante
        public int rangj;        // rang l'equipe qui choisi
        /// <summary>
        /// -1 marks no player holding the ball; zero cannot serve, since it is a valid rank.
        /// </summary>
        public int Passeurj = -1;        // rang du joueur au ballon dans l'equipe
        /// <summary>
        /// -1 likewise marks no threatening defender.
        /// </summary>
        public int Defenseurj = -1;     // rang du joueur qui menace au ballon dans l'equipe
        public int equipej;    // rang du joueur qui effectue l'action
        public int Ajoute;  // 0 pas affiche, 1 affiche medecin, 2 affichae ambulance

        public int Defequipe;     // equipe de contre pour la derniere action
        public Statistiques Stats = new Statistiques();   // Statistiques de l'action


        public Statistiques PassJ = new Statistiques();  // stats du joueur passeur//

        public Statistiques Defenj = new Statistiques();  // stats du joueur defenseur//

    }
}
