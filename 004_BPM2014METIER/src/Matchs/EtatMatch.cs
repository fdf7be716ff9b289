using BPM2014_METIER.Matchs.Joue;

namespace BPM2014_METIER.Matchs
{
    /// <summary>
    /// Etats de MatchJoue.EtatDuMatch : un match en cours n'a aucun événement qui l'arrête.
    /// </summary>
    public static class EtatMatch
    {
        public const int MatchEncours = MatchJoue.CONSTANTE_AUCUN_EVT;
    }
}
