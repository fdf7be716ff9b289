/*
 * Comparison delegates for sorting players and player ids with List.Sort or Array.Sort. Each
 * delegate compares one key: average, name or potential. The descending variants multiply the
 * result of CompareTo by -1, which turns the ascending order around.
 */
using System;
using BPM2014_METIER.Joueurs;

namespace BPM2014.Comparaisons
{
    public class ComparaisonJoueurs
    {
        #region TrierJoueursParMoyenneDesc

        public static Comparison<Joueur> TrierJoueursParMoyenneDesc = delegate(Joueur p1, Joueur p2)
        {
            int desc = -1;
            return desc*(((JoueurEtatCivil)p1.EtatCivil).Moyenne.CompareTo(p2.Moyenne));
        };

        /// <summary>
        /// Works on player ids rather than objects: each comparison calls
        /// Joueurs_SVC.RechercherJoueurMoyenne twice. A sort of n ids therefore makes two service
        /// lookups per comparison, roughly n log n comparisons in all.
        /// </summary>
        public static Comparison<Int32> TrierJoueursIntParMoyenneDesc = delegate(Int32 id_joueur1, Int32 id_joueur2)
        {
            int desc = -1;
            return (desc * (BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherJoueurMoyenne(id_joueur1, false).CompareTo(BPM2014.SVC.Joueurs.Joueurs_SVC.RechercherJoueurMoyenne(id_joueur2, false))));
        };

        #endregion TrierJoueursParMoyenneDesc

        #region TrierJoueursParMoyenneAsc

        public static Comparison<Joueur> TrierJoueursParMoyenneAsc = delegate(Joueur p1, Joueur p2)
        {
            // Ascending: it reads the first player's Moyenne through its EtatCivil cast and
            // compares it with p2.Moyenne.
            return ((JoueurEtatCivil)p1.EtatCivil).Moyenne.CompareTo(p2.Moyenne);
        };

        #endregion TrierJoueursParMoyenneAsc

        #region TrierJoueursParNomAsc

        public static Comparison<Joueur> TrierJoueursParNomAsc = delegate(Joueur p1, Joueur p2)
        {
            // The cast to JoueurEtatCivil throws InvalidCastException if EtatCivil is of another
            // type.
            return ((JoueurEtatCivil)p1.EtatCivil).Joueur_nom.CompareTo(((JoueurEtatCivil)p2.EtatCivil).Joueur_nom);
        };

        #endregion TrierJoueursParNomAsc

        #region TrierJoueursParNomDesc

        public static Comparison<Joueur> TrierJoueursParNomDesc = delegate(Joueur p1, Joueur p2)
        {
            int desc = -1;
            return desc*(((JoueurEtatCivil)p1.EtatCivil).Joueur_nom.CompareTo(((JoueurEtatCivil)p2.EtatCivil).Joueur_nom));
        };

        #endregion TrierJoueursParNomDesc

        #region TrierJoueursParPotentiel

        /// <summary>
        /// Despite having no Desc suffix, this puts higher PotentielDouble first because of the -1
        /// factor.
        /// </summary>
        public static Comparison<Joueur> TrierJoueursParPotentiel = delegate(Joueur p1, Joueur p2)
        {
            int desc = -1;
            return desc*(p1.Attributs.PotentielDouble.CompareTo(p2.Attributs.PotentielDouble));
        };

        #endregion TrierJoueursParPotentiel

    }
}
