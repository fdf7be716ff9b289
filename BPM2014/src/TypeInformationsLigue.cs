namespace BPM2014
{
    /// <summary>
    /// League news types (DYN_info_ligue type) that PretService sends: 26 is the mid-season move of
    /// a player to another team (loan start), 27 his return (loan end); both carry the player in
    /// info1 and the team in info2.
    /// </summary>
    public enum TypeInformationsLigue
    {
        DEBUTPRET = 26,
        FINPRET = 27
    }
}
