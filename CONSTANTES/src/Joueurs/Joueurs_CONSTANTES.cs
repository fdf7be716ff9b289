/*
 * Player codes: sex, JOUEUR_PRO versus JOUEUR_ESPOIR, and colour values.
 */
namespace CONSTANTES.Joueurs
{
    public class Joueurs_CONSTANTES
    {
        public const int SEXE_MASCULIN = 0;
        public const int SEXE_FEMININ = 1;
        public const int JOUEUR_PRO = 0;
        public const int JOUEUR_ESPOIR = 1;


        /// <summary>
        /// Colour codes step by 10 from 0 to 60, leaving unused values between them.
        /// </summary>
        public const int COULEUR_BLANC = 0;
        public const int COULEUR_BRONZE = 10;
        public const int COULEUR_METISSE = 20;
        public const int COULEUR_MARRON = 30;
        public const int COULEUR_MARRON_FONCE = 40;
        public const int COULEUR_NOIR = 50;
        public const int COULEUR_ASIATIQUE = 60;
    }
}
