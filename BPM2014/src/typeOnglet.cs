namespace BPM2014
{
    /// <summary>
    /// Type of a tab of the online screen (Onglet): one per onglet_* view. PRINCIPAL is the first
    /// value, so default(typeOnglet) is the main tab.
    /// </summary>
    public enum typeOnglet
    {
        PRINCIPAL,
        VUE_JOUEUR,
        VUE_ENLIGNE,
        CREATION_PARTIE,
        VUE_PARTIE,
        VUE_CHAT,
        VUE_AMIS,
        VUE_NOTIFICATIONS,
        CYCLEDEVIE
    }
}
