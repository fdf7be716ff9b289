using BPM2014.SVC.Joueurs;

namespace BPM2014
{
    /// <summary>
    /// One row of the pre-match grid: the line-up slot and the home and away players in it
    /// (id 0 leaves the name empty).
    /// </summary>
    public class ListePreMatch
    {
        public int Index { get; set; }
        public string JoueurDomicile { get; set; }
        public string JoueurExterieur { get; set; }

        public ListePreMatch(int index, int id_joueur_domicile, int id_joueur_exterieur)
        {
            Index = index;
            JoueurDomicile = id_joueur_domicile > 0 ? Joueurs_SVC.RechercherNomCourtJoueur(id_joueur_domicile, false) : "";
            JoueurExterieur = id_joueur_exterieur > 0 ? Joueurs_SVC.RechercherNomCourtJoueur(id_joueur_exterieur, false) : "";
        }
    }
}
