namespace CONSTANTES
{
    public class Joueur_CONSTANTES
    {
        /// <summary>
        /// Player status (DYN_joueur statut) of the players whose career, titles and national
        /// selections, the player screen shows: the pros (Joueurs_CONSTANTES.JOUEUR_PRO), not the
        /// youth players.
        /// </summary>
        public class Statut
        {
            public const int SELECTION = CONSTANTES.Joueurs.Joueurs_CONSTANTES.JOUEUR_PRO;
        }
    }
}
