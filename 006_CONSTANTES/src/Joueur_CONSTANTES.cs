namespace CONSTANTES
{
    public class Joueur_CONSTANTES
    {
        /// <summary>
        /// Player status values (DYN_joueur statut): JOUEUR_PRO 0 and JOUEUR_ESPOIR 1 of
        /// Joueurs_CONSTANTES; a player picked for his national team would be SELECTION, a status
        /// no part of the game gives yet.
        /// </summary>
        public class Statut
        {
            public const int SELECTION = 2;
        }
    }
}
