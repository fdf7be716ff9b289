/*
 * NBA settings: phase codes, draft age bounds, the league's team ids, trade status codes and the
 * trade deadline.
 */
using System;
using System.Collections.Generic;
namespace CONSTANTES.Championnats
{

    public class NBA_CONSTANTES
    {
        public const int PHASE_SR = 0;
        public const int PHASE_PLAYOFFS = 1;

        /// <summary>
        /// Draft age bounds run from 19 to 23.
        /// </summary>
        public const int AGE_LIMITE_MAX_DRAFT = 23;
        public const int AGE_LIMITE_MIN_DRAFT = 19;

        /// <summary>
        /// Thirty consecutive team ids, 326 through 355, shared as one static list.
        /// </summary>
        public static List<int> IDT_EQUIPES = new List<int>() { 326, 327, 328, 329, 330, 331, 332, 333, 334, 335, 336, 337, 338, 339, 340, 341, 342, 343, 344, 345, 346, 347, 348, 349, 350, 351, 352, 353, 354, 355 };

        public const int TRADE_PENDING = 0;
        public const int TRADE_TERMINE = 1;
        public const int TRADE_REFUSE = 2;

        public static DateTime TRADE_LIMITE = new DateTime(2013, 2, 23);
    }
}
