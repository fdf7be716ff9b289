/*
 * Stadium costs and sales tuning: fixed unit prices for food, drinks and merchandise, facility
 * costs chosen by gamme, and coefficients that fall as a sale price rises. Each getPrix method
 * returns 0 for gamme -1 and for any value it does not list, and a cost for each listed tier. Each
 * getCoeff method splits prices into four bands with exclusive upper bounds and returns a lower
 * coefficient for each higher band.
 */
namespace CONSTANTES.Equipes
{
    public class Salles_CONSTANTES
    {
        //static values
        public readonly static decimal prixBuvette = 600;
        /// <summary>
        /// At these default prices every getCoeff method below returns its top band: soda at 0.1
        /// gives 1.0, and maillot at 8.0 gives 1.0.
        /// </summary>
        public readonly static decimal prixSoda = 0.1m;
        public readonly static decimal prixBiere = 0.6m;
        public readonly static decimal prixFrites = 0.5m;
        public readonly static decimal prixSandwich = 1.0m;
        public readonly static decimal prixBoutique = 500;
        public readonly static decimal prixMaillot = 8.0m;

        public readonly static decimal prixEcharpe = 4.0m;
        public readonly static decimal prixCasquette = 4.0m;
        public readonly static decimal prixBallon = 5.0m;

        /// <summary>
        /// prixEcran is an int constant, unlike the decimal readonly prices above.
        /// </summary>
        public const int prixEcran = 100000;

        /// <summary>
        /// Tiers 0, 1 and 2 cost 2000, 5000 and 10000; -1 is listed apart from default, though both
        /// give 0.
        /// </summary>
        public static int getPrixCheerleaders(int gamme)
        {
            switch (gamme)
            {
                case -1:
                    return 0;
                case 0:
                    return 2000;
                case 1:
                    return 5000;
                case 2:
                    return 10000;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Same tier pattern as the cheerleaders: 500, 1500 and 2500.
        /// </summary>
        public static int getPrixMascotte(int gamme)
        {
            switch (gamme)
            {
                case -1:
                    return 0;
                case 0:
                    return 500;
                case 1:
                    return 1500;
                case 2:
                    return 2500;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Speaker tiers rise more slowly: 1200 at tier 2 is twice the tier 0 cost.
        /// </summary>
        public static int getPrixSpeaker(int gamme)
        {
            switch (gamme)
            {
                case -1:
                    return 0;
                case 0:
                    return 600;
                case 1:
                    return 800;
                case 2:
                    return 1200;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Only method with a float result, so tier costs can be fractional: 1.74, 2.66, then 4.
        /// </summary>
        public static float getPrixEntretien(int gamme)
        {
            switch (gamme)
            {
                case -1:
                    return 0;
                case 0:
                    return 1.74f;
                case 1:
                    return 2.66f;
                case 2:
                    return 4;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Tier 2 costs four times tier 0: 1000 against 250.
        /// </summary>
        public static int getPrixPanneaux(int gamme)
        {
            switch (gamme)
            {
                case -1:
                    return 0;
                case 0:
                    return 250;
                case 1:
                    return 600;
                case 2:
                    return 1000;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Tribunes and tableau share 100 and 150 for tiers 0 and 1; only tier 2 differs.
        /// </summary>
        public static int getPrixTribunes(int gamme)
        {
            switch (gamme)
            {
                case -1:
                    return 0;
                case 0:
                    return 100;
                case 1:
                    return 150;
                case 2:
                    return 200;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Only tiers 0 and 1 are listed, so gamme 2 falls to default and returns 0; the same holds
        /// for casiers and jacuzzis.
        /// </summary>
        public static int getPrixDouches(int gamme)
        {
            switch (gamme)
            {
                case -1:
                    return 0;
                case 0:
                    return 1000;
                case 1:
                    return 10000;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Tier 2 jumps to 500, over three times the tier 1 cost.
        /// </summary>
        public static int getPrixTableau(int gamme)
        {
            switch (gamme)
            {
                case -1:
                    return 0;
                case 0:
                    return 100;
                case 1:
                    return 150;
                case 2:
                    return 500;
                default:
                    return 0;
            }
        }

        public static int getPrixCasiers(int gamme)
        {
            switch (gamme)
            {
                case -1:
                    return 0;
                case 0:
                    return 400;
                case 1:
                    return 500;
                default:
                    return 0;
            }
        }

        public static int getPrixJacuzzis(int gamme)
        {
            switch (gamme)
            {
                case -1:
                    return 0;
                case 0:
                    return 1500;
                case 1:
                    return 4000;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// A price of 19.99 gives 1.0, exactly 20 gives 0.8, 35 gives 0.6, and 40 or more gives
        /// 0.2; a negative price lands in the top band.
        /// </summary>
        public static decimal getCoeffMaillot(decimal prix)
        {
            if (prix < 20)
                return 1.0m;
            else if (prix < 30)
                return 0.8m;
            else if (prix < 40)
                return 0.6m;
            else
                return 0.2m;
        }

        /// <summary>
        /// Bands break at 10, 20 and 30: a ballon at 15 gives 0.8.
        /// </summary>
        public static decimal getCoeffBallon(decimal prix)
        {
            if (prix < 10)
                return 1.0m;
            else if (prix < 20)
                return 0.8m;
            else if (prix < 30)
                return 0.6m;
            else
                return 0.2m;
        }

        /// <summary>
        /// The third band is only 20 up to 25: 22 gives 0.6, and 25 gives 0.2.
        /// </summary>
        public static decimal getCoeffEcharpe(decimal prix)
        {
            if (prix < 10)
                return 1.0m;
            else if (prix < 20)
                return 0.8m;
            else if (prix < 25)
                return 0.6m;
            else
                return 0.2m;
        }

        /// <summary>
        /// Bands break at 10, 15 and 20, so 12 gives 0.8.
        /// </summary>
        public static decimal getCoeffCasquette(decimal prix)
        {
            if (prix < 10)
                return 1.0m;
            else if (prix < 15)
                return 0.8m;
            else if (prix < 20)
                return 0.6m;
            else
                return 0.2m;
        }

        /// <summary>
        /// The lowest band gives 0.1 rather than 0.2: frites at 3.5 give 0.6, and at 4 they give
        /// 0.1.
        /// </summary>
        public static decimal getCoeffFrites(decimal prix)
        {
            if (prix < 2)
                return 1.0m;
            else if (prix < 3)
                return 0.8m;
            else if (prix < 4)
                return 0.6m;
            else
                return 0.1m;
        }

        /// <summary>
        /// The second band spans 2 up to 4, so a sandwich at 3 still gives 0.8.
        /// </summary>
        public static decimal getCoeffSandwich(decimal prix)
        {
            if (prix < 2)
                return 1.0m;
            else if (prix < 4)
                return 0.8m;
            else if (prix < 5)
                return 0.6m;
            else
                return 0.2m;
        }

        /// <summary>
        /// The third band gives 0.4, the largest middle drop among these methods: soda at 3.5 gives
        /// 0.4.
        /// </summary>
        public static decimal getCoeffSoda(decimal prix)
        {
            if (prix < 2)
                return 1.0m;
            else if (prix < 3)
                return 0.8m;
            else if (prix < 4)
                return 0.4m;
            else
                return 0.1m;
        }

        /// <summary>
        /// The second band keeps 0.9, so biere at 2.5 loses only a tenth; 4 or more gives 0.1.
        /// </summary>
        public static decimal getCoeffBiere(decimal prix)
        {
            if (prix < 2)
                return 1.0m;
            else if (prix < 3)
                return 0.9m;
            else if (prix < 4)
                return 0.6m;
            else
                return 0.1m;
        }


    }
}
