using BPM2014_METIER.Matchs.Joue;

namespace BPM2014_METIER.Enum
{
    /// <summary>
    /// Déroulement du match, avec les valeurs de MatchJoue.EtatDuMatch.
    /// </summary>
    public enum EtatDeroulementMatch
    {
        en_cours = MatchJoue.CONSTANTE_AUCUN_EVT,
        fin_match = MatchJoue.CONSTANTE_MATCH_TERMINE
    }
}
