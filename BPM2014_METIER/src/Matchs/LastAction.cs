namespace BPM2014_METIER.Matchs
{
    /// <summary>
    /// Objet ephemere stockant les informations sur la derniere action effectuee.
    /// </summary>
    [System.Serializable]
    internal class LastAction
    {
        /// <summary>
        /// Poste du joueur depuis lequel a ete effectue la derniere action.
        /// </summary>
        public int JoueurPoste { get; set; }

        /// <summary>
        /// Type de tir de la derniere action.
        /// </summary>
        public int TypeTir { get; set; }

        /// <summary>
        /// Construteur de la classe.
        /// </summary>
        /// <param name="_joueurPoste">Poste du joueur depuis lequel a ete effectue la derniere action.</param>
        /// <param name="type">Type de tir de la derniere action.</param>
        public LastAction(int _joueurPoste, int type)
        {
            JoueurPoste = _joueurPoste;
            TypeTir = type;
        }
    }
}
