namespace CONSTANTES.Championnats
{
    public class Championnats_CONSTANTES
    {
        /// <summary>
        /// Competition identifiers as constants; changing one means recompiling everything that
        /// compares against it.
        /// </summary>
        public const int ID_NBA = 44;
        public const int ID_EUROLEAGUE = 47;
        public const int ID_EUROCUP = 49;
        public const int ID_EUROCHALLENGE = 50;
        public const int ID_NCAA = 71;

        //Niveau Game Type
        public const int TYPE_CHAMPIONNAT_PRO = 0;
        /// <summary>
        /// Youth is -1 and espoir is 1, the same values as the typeEquipe enum.
        /// </summary>
        public const int TYPE_CHAMPIONNAT_JEUNE = -1;
        public const int TYPE_CHAMPIONNAT_ESPOIR = 1;
    }
}
