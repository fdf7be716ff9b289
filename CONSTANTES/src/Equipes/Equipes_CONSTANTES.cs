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

        /// <summary>
        /// Kind of a friendly (DYN_calendrier type when the competition id is 0): an invitation
        /// friendly is Calendrier_CONSTANTES.TYPE_MATCH_AMICAL.
        /// </summary>
        public enum AmicauxType
        {
            Invitation = Calendrier_CONSTANTES.TYPE_MATCH_AMICAL
        }

        /// <summary>
        /// Phase of a calendar match (DYN_calendrier type): the qualifying round.
        /// </summary>
        public enum CalendrierType
        {
            Qualifs = 1
        }
    }
}
