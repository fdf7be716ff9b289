using CONSTANTES.Systemes;

namespace BPM2014_METIER.Matchs
{
    /// <summary>
    /// Largeurs de la balle passées à Ballon.AjouterPosition : la taille standard est celle de la
    /// balle dessinée sur le terrain (FaireLancersFrancs passe la même valeur, 12).
    /// </summary>
    public static class TaillePositionBalle
    {
        public const int STANDARD = Systemes_CONSTANTES.BALLE_WIDTH;
    }
}
