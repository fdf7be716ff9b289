using CONSTANTES.Championnats;

namespace BPM2014_METIER.Enum
{
    /// <summary>
    /// Enumérations des compétitions : identifiants des championnats et types de matchs des coupes
    /// d'Europe (les phases de leurs constantes).
    /// </summary>
    public class Enumere
    {
        public enum virtuoseCompetition
        {
            NBA = Championnats_CONSTANTES.ID_NBA,
            Euroleague = Championnats_CONSTANTES.ID_EUROLEAGUE,
            Eurocup = Championnats_CONSTANTES.ID_EUROCUP,
            Eurochallenge = Championnats_CONSTANTES.ID_EUROCHALLENGE
        }

        public enum Type_Match_Euroligue
        {
            SAISON_REGULIERE = Euroleague_CONSTANTES.PHASE_SR
        }

        public enum Type_Match_Eurocup
        {
            SAISON_REGULIERE = Eurocup_CONSTANTES.PHASE_SR,
            TOP16 = Eurocup_CONSTANTES.PHASE_TOP16
        }

        public enum Type_Match_Eurochallenge
        {
            SAISON_REGULIERE = Eurochallenge_CONSTANTES.PHASE_SR,
            TOP16 = Eurochallenge_CONSTANTES.PHASE_TOP16
        }
    }
}
