/*
 * Status codes for contracts, transfers and loans; each group restarts at 0, so a value means
 * something only within its group.
 */
namespace CONSTANTES
{
    public class Contrats_CONSTANTES
    {
        public const int TYPE_CONTRAT_EN_COURS = 0;
        public const int TYPE_CONTRAT_ACCEPTE = 1;
        public const int TYPE_OFFRE_CONTRAT = 2;
        public const int TYPE_OFFE_CONTRAT_TRANSFERT = 3;
        /// <summary>
        /// An old contract is 4, an old transfer is also 4, and an old loan is 2.
        /// </summary>
        public const int TYPE_CONTRAT_ANCIEN = 4;

        public const int TYPE_TRANSFERT_NON_ACCEPTE = 0;
        public const int TYPE_TRANSFERT_ATTENTE_JOUEUR = 1;
        public const int TYPE_TRANSFERT_NEGOCIATIONS_JOUEUR = 2;
        public const int TYPE_TRANSFERT_NEGOCIATIONS_JOUEUR_REFLEXION = 3;
        public const int TYPE_TRANSFERT_ANCIEN = 4;

        public const int TYPE_PRET_OFFRE = 0;
        public const int TYPE_PRET_ACCEPTE = 1;
        public const int TYPE_PRET_ANCIEN = 2;
    }
}
