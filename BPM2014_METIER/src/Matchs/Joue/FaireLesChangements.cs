using System;
using System.Reflection;
using BPM2014_METIER.Systemes.ElementsSystemes;
using Transverse.Helper;

namespace BPM2014_METIER.Matchs.Joue
{
    /// <summary>
    /// Fait, pendant un arrêt de jeu, les changements demandés par l'utilisateur (effectifmatch)
    /// ou par l'IA (ChangerDeuxJoueurs) : Score.Changement[equipe][rang] vaut le rang + 1 du joueur
    /// qui prend la place du joueur de ce rang sur le terrain (0 ou moins : pas de changement).
    /// </summary>
    public class FaireLesChangements
    {
        private MatchJoue _parent;

        public FaireLesChangements(MatchJoue _match)
        {
            _parent = _match;
        }

        /// <summary>
        /// Echange les joueurs demandés : l'entrant prend le rang, le poste défendu et la place sur
        /// le terrain du sortant, qui prend le rang de l'entrant. Les demandes sont ensuite remises
        /// à zéro.
        /// </summary>
        public void SOccuperDesChangements()
        {
            try
            {
                for (int e = 0; e < 2; e++)
                {
                    EquipeMatchJoue equipe = _parent.Equipes[e];
                    int[] changements = _parent.Score.Changement[e];
                    for (int sortant = 0; sortant < 5; sortant++)
                    {
                        int entrant = changements[sortant] - 1;
                        changements[sortant] = 0;
                        if (entrant < 0 || entrant == sortant || entrant >= equipe.NbJoueur)
                        {
                            continue;
                        }
                        // Deux joueurs du terrain qui échangent leurs postes : une seule demande.
                        if (entrant < 5 && changements[entrant] == sortant + 1)
                        {
                            changements[entrant] = 0;
                        }

                        JoueurMatchJoue joueurSortant = equipe.Joueurs[sortant];
                        JoueurMatchJoue joueurEntrant = equipe.Joueurs[entrant];
                        if (entrant >= 5)
                        {
                            joueurEntrant.DefenseurPoste = joueurSortant.DefenseurPoste;
                            joueurEntrant.TempsTerrain = _parent.Score.TempsEcoule;
                        }
                        // Une fois le match commencé, chacun prend la place de l'autre.
                        if (joueurSortant.GetEnCours() > 0 && joueurEntrant.GetEnCours() > 0)
                        {
                            Position placeSortant = joueurSortant.GetLastPosition(), regardSortant = joueurSortant.GetLastPointRegarde();
                            joueurSortant.AjouterPosition(joueurEntrant.GetLastPosition(), joueurEntrant.GetLastPointRegarde());
                            joueurEntrant.AjouterPosition(placeSortant, regardSortant);
                        }
                        equipe.Joueurs[sortant] = joueurEntrant;
                        equipe.Joueurs[entrant] = joueurSortant;
                        _parent.DesChangementsOntIlsEteEffectues = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, GetType() + " > " + MethodBase.GetCurrentMethod());
            }
        }
    }
}
