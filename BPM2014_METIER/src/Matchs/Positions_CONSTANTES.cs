/*
 * Holds fixed court coordinates for placing players at throw-ins, jump balls, free throws, on the
 * bench and when they enter the game. It also provides a lookup that maps a substitute's slot rank
 * to a bench seat. Every field is a public static instance that all callers share.
 */
using System;
using System.Reflection;
using BPM2014_METIER.Systemes.ElementsSystemes;
using Helper = Transverse.Helper;

namespace BPM2014_METIER.Matchs
{
    public class Positions_CONSTANTES
    {
        // Remises en jeu.
        public static Position POSITION_REMISE_EN_JEU_PANIER_MARQUE = new Position( -23, 169 );
        public static Position POSITION_MENEUR_REMISE_EN_JEU_PANIER_MARQUE = new Position( 48, 213 );

        public static Position POSITION_REMISE_EN_JEU_COTE = new Position( 124, 270 );
        public static Position POSITION_MENEUR_REMISE_EN_JEU_COTE = new Position( 142, 230 );

        // Entre-deux.
        public static Position[] POSITIONS_ENTRE_DEUX_1 =
		{
			null,
			new Position( 151, 109 ), // SlotPosition.POSTE_AILIER_MARQUEUR.
			new Position( 160, 168 ), 
			new Position( 207, 85 ), 
			new Position( 0, 0 ),
			new Position( 0, 0 ) 
		};

        /// <summary>
        /// As in the first jump-ball table, entry 0 is null and holds no position.
        /// </summary>
        public static Position[] POSITIONS_ENTRE_DEUX_2 =
		{
			null,
			new Position( 0, 0 ),
			new Position( 0, 0 ),
			new Position( 186, 83 ),
			new Position( 0, 0 ),
			new Position( 0, 0 )
		};

        // LANCERS FRANCS.

        //*RAQUETTE.
        public static Position[] POSITIONS_DEFENSEURS_RAQUETTE_LANCER_FRANC =
        {
            new Position( 24, 165 ),
            new Position( 24, 75 ),
            new Position( 50, 165 ), 
            new Position( 50, 75 ), 
        };

        /// <summary>
        /// Only two attackers are placed along the lane, against four defenders. Entry 0 is the
        /// shooter's spot.
        /// </summary>
        public static Position[] POSITIONS_ATTAQUANTS_RAQUETTE_LANCER_FRANC =
        {
            new Position( 36, 165 ), // Lanceur.
            new Position( 36, 75 ),
        };

        //*NORMAL.
        public static Position[] POSITIONS_DEFENSEURS_LANCER_FRANC =
        {
            new Position( 138, 85 ),
            new Position( 130, 193 ), 
        };

        public static Position[] POSITIONS_ATTAQUANTS_LANCER_FRANC =
        {
            new Position( 116, 42 ),
            new Position( 98, 225 ), 
        };

        public static Position TIREUR_LANCER_FRANC = new Position( 86, 120 );

        // Remplacants.
        public static Position[] POSITIONS_REMPLACANTS = { new Position( 15,-36), new Position( 35,-36), new Position( 55,-36), new Position( 75,-36), new Position( 95,-36), new Position( 115,-36), new Position( 135,-36), new Position( 155,-36), new Position(175,-36) };

        /// <summary>
        /// Maps a bench rank to a seat. Rank POSTE_REMPLACANT_1 gives seat 0 at (15,-36), the next
        /// rank gives (35,-36), and each seat is 20 further along x. A rank outside the nine seats
        /// throws inside the try, the error is logged and the first seat is returned.
        /// </summary>
        public static Position GetPositionRemplacantFromRang(int rang)
        {
            Position position = POSITIONS_REMPLACANTS[0];

            try
            {
                position = POSITIONS_REMPLACANTS[rang - (int)SlotPosition.POSTE_REMPLACANT_1];
            }
            catch (Exception e)
            {
                Helper.Monitoring.Exception(e, "Positions_CONSTANTES > " + MethodBase.GetCurrentMethod());
            }

            // The returned Position is the shared static instance, not a copy, so changing it
            // changes the table for every later caller.
            return position;
        }

        public static Position POSITION_ENTREE_EN_JEU_JOUEUR = new Position(111, 131);
    }
}
