namespace CONSTANTES.Equipes
{
    public class Equipes_CONSTANTES
    {
        /// <summary>
        /// Values match the TYPE_CHAMPIONNAT constants, with youth as -1.
        /// </summary>
        public enum typeEquipe
        {
            EQUIPE_PRO = 0,
            EQUIPE_ESPOIR = 1,
            EQUIPE_JEUNE = -1

        }
    }
}
