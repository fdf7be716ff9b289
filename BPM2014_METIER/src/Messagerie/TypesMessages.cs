namespace BPM2014_METIER.Messages
{
    /// <summary>
    /// Types (DYN_messages.type) of the manager's mail about loans and transfers. The offers he
    /// answers are the types the inbox offers answers for and GestionContrats sends: 50 for a loan,
    /// 52 for a transfer, the offer's id in info_comple. The notices take free numbers of the inbox's
    /// transfer filter; they carry the player in info_comple and the team in info2.
    /// </summary>
    public enum TypesMessages
    {
        FIN_PRET = 37,
        DEBUT_PRET = 38,
        DEBUT_PRET_EMETTEUR = 39,
        REPONSE_PRET_EMETTEUR_END = 40,
        OFFRE_TRANSFERT_ACCEPTE_EMETTEUR = 42,
        OFFRE_TRANSFERT_ANNULE_EMETTEUR = 43,
        OFFRE_TRANSFERT_END = 47,
        REPONSE_TRANSFERT_EMETTEUR_END = 48,
        DEBUT_PRET_EMETTEUR_END = 50,
        OFFRE_TRANSFERT = 52
    }
}
