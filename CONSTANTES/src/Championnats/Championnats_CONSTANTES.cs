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

        /// <summary>
        /// Competitions that the pre-match screen names: friendlies carry competition id 0, the
        /// European cups their ids above. No league of the database carries BProLigue or
        /// LifeSportLeague, so their ids lie outside the range of league ids.
        /// </summary>
        public enum Championnats
        {
            AmicauxFrancais = 0,
            Euroleague = ID_EUROLEAGUE,
            Eurocup = ID_EUROCUP,
            Eulj = ID_EUROCHALLENGE,
            BProLigue = -1,
            LifeSportLeague = -2
        }

        /// <summary>
        /// League news (DYN_info_ligue type) about a match: a forfeit is type 3, which the news
        /// screen shows without details.
        /// </summary>
        public enum Message_Match_Info_Ligue
        {
            Forfait_Match = 3
        }
    }
}
