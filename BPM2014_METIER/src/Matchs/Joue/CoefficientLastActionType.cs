/*
 * Declares five named values that tag the kind of last action.
 */
namespace BPM2014_METIER.Matchs.Joue
{
    public enum CoefficientLastActionType
    {
        CONTRE, FAUTE, INTERCEPTION, PANIER_REUSSI, PANIER_RATE
    }
}
