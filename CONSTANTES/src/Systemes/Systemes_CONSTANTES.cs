/*
 * Holds constants for tactical systems: the folder for system files, formation and protection
 * codes, a tick interval, speed codes with their value tables, widths, action codes and ending
 * codes. The speed codes are small integers that match positions in the Double arrays.
 */
using System;

namespace CONSTANTES.Systemes
{
    public class Systemes_CONSTANTES
    {
        /// <summary>
        /// Relative path with escaped backslashes and a trailing separator, so a file name can be
        /// appended directly.
        /// </summary>
        public const string DOSSIER_SYSTEMES = "tactiques\\systemes\\";
        public const int TYPE_FORMATION_MODERNE = 0;
        public const int TYPE_FORMATION_4EXT = 1;

        public const int PROTECTION_EDITABLE = 0;
        public const int PROTECTION_VISUALISABLE = 1;
        public const int PROTECTION_PROTEGE = 2;

        public const int INTERVAL_TICK = 60;

        public const int VITESSE_DEPLACEMENT_TRES_LENTE = 0;
        public const int VITESSE_DEPLACEMENT_LENTE = 1;
        public const int VITESSE_DEPLACEMENT_NORMALE = 2;
        public const int VITESSE_DEPLACEMENT_RAPIDE = 3;
        public const int VITESSE_DEPLACEMENT_TRES_RAPIDE = 4;

        /// <summary>
        /// Positions 0 to 4 line up with the VITESSE_DEPLACEMENT codes; for example, code 3
        /// (RAPIDE) sits at 3.533333333.
        /// </summary>
        public static Double[] VITESSE_NORME = new Double[] { 1.208333333, 1.90055556, 2.706388889, 3.533333333, 4.641666667 };

        public const int VITESSE_BALLE_LENTE = 0;
        public const int VITESSE_BALLE_NORMALE = 1;
        public const int VITESSE_BALLE_RAPIDE = 2;

        public static Double[] VITESSE_BALLE = new Double[] { 5.138888889, 6.65, 8.16111111 };
        /// <summary>
        /// The shot speed is a separate value outside the VITESSE_BALLE table, lying between its
        /// slow and normal entries.
        /// </summary>
        public const Double VITESSE_BALLE_TIR = 5.838888889;

        public const int BALLE_WIDTH = 12;
        public const int JOUEUR_WIDTH = 22;

        /// <summary>
        /// Action codes skip 5 and 7 to 9, so unlike the speed codes they cannot serve as array
        /// positions.
        /// </summary>
        public const int TYPE_ACTION_ATTENDRE_AVEC_BALLON = 1;
        public const int TYPE_ACTION_DEPLACEMENT_AVEC_BALLON = 2;
        public const int TYPE_ACTION_PASSER = 3;
        public const int TYPE_ACTION_TIRER = 4;
        public const int TYPE_ACTION_PENETRER = 6;
        public const int TYPE_ACTION_ATTENDRE_SANS_BALLON = 10;
        public const int TYPE_ACTION_DEPLACEMENT_SANS_BALLON = 11;
        public const int TYPE_ACTION_FAIRE_ECRAN = 12;
        public const int TYPE_ACTION_RECEVOIR_PASSE = 13;

        public const int TYPE_FIN_3PTS = 0;
        public const int TYPE_FIN_2PTS = 1;
        public const int TYPE_FIN_PENETRATION = 2;
        public const int TYPE_FIN_TIR_INTERIEUR = 3;
    }
}
