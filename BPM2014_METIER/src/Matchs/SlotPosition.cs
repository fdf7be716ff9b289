namespace BPM2014_METIER.Matchs
{
    /// <summary>
    /// Rangs des joueurs d'une équipe en match : les rangs 0 à 4 sont les cinq sur le terrain, les
    /// remplaçants suivent à partir du rang 5.
    /// </summary>
    public enum SlotPosition
    {
        POSTE_REMPLACANT_1 = 5
    }
}
