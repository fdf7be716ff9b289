namespace BPM2014_METIER.BPM_Constantes
{
    /// <summary>
    /// Index des aptitudes affichées d'un joueur, dans l'ordre des colonnes de
    /// DYN_joueur_affichage_notes (et des index lus par Joueur : TroisPts 0 ... Acc 24).
    /// </summary>
    public enum Constantes_Aptitude
    {
        Tir_3pts = 0,
        Tir_2pts = 1,
        Lancer_franc = 2,
        Défense_intérieur = 3,
        Défense_extérieur = 4,
        Interception = 5,
        Rebond_défensif = 6,
        Rebond_offensif = 7,
        Dribble = 8,
        Passe = 9,
        Pénétration = 10,
        Contre = 11,
        Tir_intérieur = 12,
        Collectif = 13,
        Sang_froid = 14,
        Placement = 15,
        Influence = 16,
        Vitesse = 17,
        Endurance = 18,
        Détente = 19,
        Puissance = 20,
        Expérience = 21,
        Création_shoot = 22,
        Explosivité = 23,
        Accélération = 24
    }
}
