/*
 * Counts how many players in a squad can cover each of five positions, as fractional totals. The
 * caller builds an IAContrat with the squad size, fills its array with one JoueurIAContrat per
 * player, then calls Count. Count walks the array and raises the five public totals: an aptitude
 * of exactly 100 adds 1, 80 to 99 adds 0.5, and players with statut 6 are skipped.
 */
using System;
using System.Windows.Controls;
using System.Data.SqlServerCe;
using WELVIVO;

namespace BPM2014
{
    class IAContrat
    {
        /// <summary>
        /// Sized by the constructor but left empty. Every slot below nbJoueur must be set before
        /// Count runs, because a null slot throws and the catch stops the tally at that player.
        /// </summary>
        public JoueurIAContrat[] j;
        /// <summary>
        /// These start at 0 and only grow. For example, meneur aptitudes of 100, 85 and 85 give
        /// nb_meneur = 1 + 0.5 + 0.5 = 2.
        /// </summary>
        public double nb_meneur, nb_arriere, nb_ailier, nb_interieur, nb_pivot;
        public int nb, nbJoueur;

        public IAContrat(int p)
        {
            // The same value bounds the loop in Count, so it must not exceed the array length set
            // on the next line.
            nbJoueur = p;
            j = new JoueurIAContrat[p];
        }

        /// <summary>
        /// Adds to the totals without resetting them, so calling it twice on one object counts each
        /// player twice.
        /// </summary>
        public void Count()
        {
            try
            {
                for (int i = 0; i < nbJoueur; i++)
                {
                    // A player with statut 6 adds nothing to any position.
                    if (j[i].statut != 6)
                    {
                        // Each position is tested on its own, so one player can raise several
                        // totals; an aptitude below 80 adds nothing.
                        if (j[i].aptitude_meneur == 100)
                        {
                            nb_meneur++;
                        }
                        else if (j[i].aptitude_meneur >= 80)
                        {
                            nb_meneur += 0.5;
                        }
                        if (j[i].aptitude_arriere == 100)
                        {
                            nb_arriere++;
                        }
                        else if (j[i].aptitude_arriere >= 80)
                        {
                            nb_arriere += 0.5;
                        }
                        if (j[i].aptitude_ailier == 100)
                        {
                            nb_ailier++;
                        }
                        else if (j[i].aptitude_ailier >= 80)
                        {
                            nb_ailier += 0.5;
                        }
                        if (j[i].aptitude_interieur == 100)
                        {
                            nb_interieur++;
                        }
                        else if (j[i].aptitude_interieur >= 80)
                        {
                            nb_interieur += 0.5;
                        }
                        if (j[i].aptitude_pivot == 100)
                        {
                            nb_pivot++;
                        }
                        else if (j[i].aptitude_pivot >= 80)
                        {
                            nb_pivot += 0.5;
                        }
                    }
                }
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Pb count contrat", e); }
        }
    }

    class JoueurIAContrat
    {
        public int idj, aptitude_meneur, aptitude_arriere, aptitude_ailier, aptitude_interieur, aptitude_pivot, statut;

        public JoueurIAContrat(int idja, int m, int ar, int ai, int inte, int pi, int statut)
        {
            idj = idja;
            aptitude_meneur = m;
            aptitude_arriere = ar;
            aptitude_ailier = ai;
            aptitude_interieur = inte;
            aptitude_pivot = pi;
            this.statut = statut;
        }
    }
}
