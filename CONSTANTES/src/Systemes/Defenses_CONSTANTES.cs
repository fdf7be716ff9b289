/*
 * Turns a defensive setup, a player slot (poste 1 to 5) and a point (Xb, Yb) into a fixed integer
 * target point, read from hand-set tables. Each setup has a pair of static methods, one giving X
 * and one giving Y, and all of them follow the same pattern. A per-slot default is set first. An
 * if/else-if chain over rectangular regions of (Xb, Yb) then runs, and the first region that
 * matches overwrites the default. A caller gets one point by calling both methods of a pair with
 * the same arguments; nothing is stored between calls.
 */
namespace CONSTANTES.Systemes
{
    /// <summary>
    /// Holds only constants and pure static lookups. The methods take no setup id, so a constant
    /// and a method pair are linked only by their names.
    /// </summary>
    public class Defenses_CONSTANTES
    {
        /// <summary>
        /// Setup identifiers 0 to 5 are consecutive and distinct. Values 2, 3, 4 and 5 match the
        /// Zone_2_3, Zone_3_2, Zone_1_3_1 and ZonePress method pairs by name. The two individual
        /// setups, 0 and 1, have no coordinate methods in this class.
        /// </summary>
        public const int DEFENSE_INDIV_DEMI_TERRAIN = 0;
        public const int DEFENSE_INDIV_TOUT_TERRAIN = 1;
        public const int DEFENSE_ZONE_2_3 = 2;
        public const int DEFENSE_ZONE_3_2 = 3;
        public const int DEFENSE_ZONE_1_3_1 = 4;
        public const int DEFENSE_ZONE_PRESS = 5;

        /// <summary>
        /// Returns the X of the target for poste in the 2-3 setup, chosen by the region that (Xb,
        /// Yb) falls in. For example, poste 3 with Xb = 120 and Yb = 50 matches the second region
        /// and returns 55.
        /// </summary>
        public static int Zone_2_3_x(int poste, double Xb, double Yb)
        {
            // Stays 0 when poste is outside 1 to 5, because no case in any switch below assigns
            // it. Such a poste therefore returns 0 whatever the point is.
            int RetourX = 0;
            // This default column is kept when (Xb, Yb) lies in none of the regions below. That
            // happens for Xb from 100 up to 152 with Yb = 130, which sits between the middle
            // bands, and for a NaN coordinate, which fails every comparison.
            switch (poste)
            {
                case 1: { RetourX = 99; break; }
                case 2: { RetourX = 98; break; }
                case 3: { RetourX = 43; break; }
                case 4: { RetourX = 45; break; }
                case 5: { RetourX = 44; break; }
            }
            // Branches are tested in order and only the first match applies, so Xb >= 152 wins
            // whatever Yb is. The second branch accepts Xb down to 98 while later ones split at
            // 100. As a result Xb = 99, Yb = 30 lands here (poste 3 gives 55) instead of in the Yb
            // <= 35 branch (which would give 35). Reordering the branches would change results for
            // Xb between 98 and 100.
            if (Xb >= 152) { switch (poste) { case 1: { RetourX = 111; break; } case 2: { RetourX = 111; break; } case 3: { RetourX = 51; break; } case 4: { RetourX = 51; break; } case 5: { RetourX = 50; break; } } }
            else if (Xb < 152 && Xb >= 98 && Yb <= 63) { switch (poste) { case 1: { RetourX = 93; break; } case 2: { RetourX = 97; break; } case 3: { RetourX = 55; break; } case 4: { RetourX = 52; break; } case 5: { RetourX = 52; break; } } }
            else if (Xb < 100 && Yb <= 35) { switch (poste) { case 1: { RetourX = 81; break; } case 2: { RetourX = 91; break; } case 3: { RetourX = 35; break; } case 4: { RetourX = 47; break; } case 5: { RetourX = 40; break; } } }
            else if (Xb < 100 && Yb > 35 && Yb <= 63) { switch (poste) { case 1: { RetourX = 77; break; } case 2: { RetourX = 85; break; } case 3: { RetourX = 36; break; } case 4: { RetourX = 46; break; } case 5: { RetourX = 42; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 63 && Yb <= 115) { switch (poste) { case 1: { RetourX = 86; break; } case 2: { RetourX = 102; break; } case 3: { RetourX = 38; break; } case 4: { RetourX = 49; break; } case 5: { RetourX = 51; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb >= 160 && Yb <= 195) { switch (poste) { case 1: { RetourX = 105; break; } case 2: { RetourX = 84; break; } case 3: { RetourX = 42; break; } case 4: { RetourX = 38; break; } case 5: { RetourX = 54; break; } } }
            else if (Xb < 100 && Yb > 63 && Yb <= 140) { switch (poste) { case 1: { RetourX = 73; break; } case 2: { RetourX = 82; break; } case 3: { RetourX = 36; break; } case 4: { RetourX = 46; break; } case 5: { RetourX = 41; break; } } }
            else if (Xb < 100 && Yb > 140 && Yb <= 195) { switch (poste) { case 1: { RetourX = 81; break; } case 2: { RetourX = 72; break; } case 3: { RetourX = 44; break; } case 4: { RetourX = 38; break; } case 5: { RetourX = 41; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 195) { switch (poste) { case 1: { RetourX = 93; break; } case 2: { RetourX = 90; break; } case 3: { RetourX = 51; break; } case 4: { RetourX = 45; break; } case 5: { RetourX = 53; break; } } }
            else if (Xb < 100 && Yb > 195 && Yb <= 225) { switch (poste) { case 1: { RetourX = 88; break; } case 2: { RetourX = 81; break; } case 3: { RetourX = 42; break; } case 4: { RetourX = 32; break; } case 5: { RetourX = 38; break; } } }
            else if (Xb < 100 && Yb > 225) { switch (poste) { case 1: { RetourX = 87; break; } case 2: { RetourX = 81; break; } case 3: { RetourX = 48; break; } case 4: { RetourX = 35; break; } case 5: { RetourX = 37; break; } } }
            // Returns either the region value, the default column, or 0 for an unknown poste.
            return RetourX;
        }
        /// <summary>
        /// Gives the Y partner of Zone_2_3_x. Its branch order and bounds follow the X method so
        /// that the two results describe one point: poste 3 with Xb = 120, Yb = 50 gives (55, 62).
        /// </summary>
        public static int Zone_2_3_y(int poste, double Xb, double Yb)
        {
            // As in the X method, a poste outside 1 to 5 leaves this at 0.
            int RetourY = 0;
            // Default Y column, used when no region below matches, for example Xb = 120, Yb = 130.
            switch (poste)
            {
                case 1: { RetourY = 104; break; }
                case 2: { RetourY = 154; break; }
                case 3: { RetourY = 80; break; }
                case 4: { RetourY = 180; break; }
                case 5: { RetourY = 132; break; }
            }
            // The first match wins here too. As a trace, Xb = 50 and Yb = 250 skip every earlier
            // branch and reach the last one, so poste 4 gets Y 219; Zone_2_3_x gives 35 for the
            // same input, making the point (35, 219).
            if (Xb >= 152) { switch (poste) { case 1: { RetourY = 99; break; } case 2: { RetourY = 151; break; } case 3: { RetourY = 71; break; } case 4: { RetourY = 185; break; } case 5: { RetourY = 130; break; } } }
            else if (Xb < 152 && Xb >= 98 && Yb <= 63) { switch (poste) { case 1: { RetourY = 77; break; } case 2: { RetourY = 123; break; } case 3: { RetourY = 62; break; } case 4: { RetourY = 170; break; } case 5: { RetourY = 119; break; } } }
            else if (Xb < 100 && Yb <= 35) { switch (poste) { case 1: { RetourY = 71; break; } case 2: { RetourY = 126; break; } case 3: { RetourY = 33; break; } case 4: { RetourY = 145; break; } case 5: { RetourY = 93; break; } } }
            else if (Xb < 100 && Yb > 35 && Yb <= 63) { switch (poste) { case 1: { RetourY = 88; break; } case 2: { RetourY = 145; break; } case 3: { RetourY = 61; break; } case 4: { RetourY = 167; break; } case 5: { RetourY = 116; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 63 && Yb <= 115) { switch (poste) { case 1: { RetourY = 91; break; } case 2: { RetourY = 141; break; } case 3: { RetourY = 74; break; } case 4: { RetourY = 170; break; } case 5: { RetourY = 125; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 160 && Yb <= 195) { switch (poste) { case 1: { RetourY = 138; break; } case 2: { RetourY = 185; break; } case 3: { RetourY = 84; break; } case 4: { RetourY = 175; break; } case 5: { RetourY = 129; break; } } }
            else if (Xb < 100 && Yb > 63 && Yb <= 140) { switch (poste) { case 1: { RetourY = 111; break; } case 2: { RetourY = 158; break; } case 3: { RetourY = 93; break; } case 4: { RetourY = 165; break; } case 5: { RetourY = 130; break; } } }
            else if (Xb < 100 && Yb > 140 && Yb <= 195) { switch (poste) { case 1: { RetourY = 120; break; } case 2: { RetourY = 165; break; } case 3: { RetourY = 92; break; } case 4: { RetourY = 165; break; } case 5: { RetourY = 130; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 195) { switch (poste) { case 1: { RetourY = 132; break; } case 2: { RetourY = 182; break; } case 3: { RetourY = 112; break; } case 4: { RetourY = 196; break; } case 5: { RetourY = 153; break; } } }
            else if (Xb < 100 && Yb > 195 && Yb <= 225) { switch (poste) { case 1: { RetourY = 128; break; } case 2: { RetourY = 180; break; } case 3: { RetourY = 108; break; } case 4: { RetourY = 208; break; } case 5: { RetourY = 160; break; } } }
            else if (Xb < 100 && Yb > 225) { switch (poste) { case 1: { RetourY = 143; break; } case 2: { RetourY = 192; break; } case 3: { RetourY = 115; break; } case 4: { RetourY = 219; break; } case 5: { RetourY = 169; break; } } }
            // Returns the region value, the default column, or 0 for an unknown poste.
            return RetourY;
        }
        /// <summary>
        /// Returns the X target for poste in the 3-2 setup. With poste 2, Xb = 120 and Yb = 100,
        /// the fifth branch matches (Xb from 100 to 152, Yb above 63 up to 115) and the result is
        /// 95.
        /// </summary>
        public static int Zone_3_2_x(int poste, double Xb, double Yb)
        {
            // Stays 0 for a poste outside 1 to 5.
            int RetourX = 0;
            // This default column also covers Xb from 100 up to 152 with Yb between 115 and 155,
            // where no branch matches.
            switch (poste)
            {
                case 1: { RetourX = 109; break; }
                case 2: { RetourX = 100; break; }
                case 3: { RetourX = 100; break; }
                case 4: { RetourX = 42; break; }
                case 5: { RetourX = 42; break; }
            }
            // The Xb >= 152 branch differs from the default column only for poste 3 (99 instead of
            // 100). The later branches still rely on first-match order, with the 98/100 split
            // behaving as in Zone_2_3_x.
            if (Xb >= 152) { switch (poste) { case 1: { RetourX = 109; break; } case 2: { RetourX = 100; break; } case 3: { RetourX = 99; break; } case 4: { RetourX = 42; break; } case 5: { RetourX = 42; break; } } }
            else if (Xb < 152 && Xb >= 98 && Yb <= 63) { switch (poste) { case 1: { RetourX = 106; break; } case 2: { RetourX = 92; break; } case 3: { RetourX = 92; break; } case 4: { RetourX = 51; break; } case 5: { RetourX = 36; break; } } }
            else if (Xb < 100 && Yb <= 35) { switch (poste) { case 1: { RetourX = 96; break; } case 2: { RetourX = 80; break; } case 3: { RetourX = 74; break; } case 4: { RetourX = 38; break; } case 5: { RetourX = 30; break; } } }
            else if (Xb < 100 && Yb > 35 && Yb <= 63) { switch (poste) { case 1: { RetourX = 90; break; } case 2: { RetourX = 85; break; } case 3: { RetourX = 73; break; } case 4: { RetourX = 39; break; } case 5: { RetourX = 30; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 63 && Yb <= 115) { switch (poste) { case 1: { RetourX = 106; break; } case 2: { RetourX = 95; break; } case 3: { RetourX = 85; break; } case 4: { RetourX = 52; break; } case 5: { RetourX = 40; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 155 && Yb <= 195) { switch (poste) { case 1: { RetourX = 102; break; } case 2: { RetourX = 83; break; } case 3: { RetourX = 99; break; } case 4: { RetourX = 42; break; } case 5: { RetourX = 59; break; } } }
            else if (Xb < 100 && Yb > 63 && Yb <= 140) { switch (poste) { case 1: { RetourX = 79; break; } case 2: { RetourX = 91; break; } case 3: { RetourX = 74; break; } case 4: { RetourX = 48; break; } case 5: { RetourX = 42; break; } } }
            else if (Xb < 100 && Yb > 140 && Yb <= 195) { switch (poste) { case 1: { RetourX = 85; break; } case 2: { RetourX = 70; break; } case 3: { RetourX = 89; break; } case 4: { RetourX = 40; break; } case 5: { RetourX = 51; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 195) { switch (poste) { case 1: { RetourX = 93; break; } case 2: { RetourX = 90; break; } case 3: { RetourX = 51; break; } case 4: { RetourX = 45; break; } case 5: { RetourX = 53; break; } } }
            else if (Xb < 100 && Yb > 195 && Yb <= 225) { switch (poste) { case 1: { RetourX = 142; break; } case 2: { RetourX = 186; break; } case 3: { RetourX = 100; break; } case 4: { RetourX = 195; break; } case 5: { RetourX = 141; break; } } }
            else if (Xb < 100 && Yb > 225) { switch (poste) { case 1: { RetourX = 165; break; } case 2: { RetourX = 206; break; } case 3: { RetourX = 107; break; } case 4: { RetourX = 214; break; } case 5: { RetourX = 158; break; } } }
            // Returns the region value, the default column, or 0 for an unknown poste.
            return RetourX;
        }
        /// <summary>
        /// Gives the Y partner of Zone_3_2_x, using the same argument meaning and branch order.
        /// Poste 2 with Xb = 120, Yb = 100 gives 168, so together the pair yields (95, 168).
        /// </summary>
        public static int Zone_3_2_y(int poste, double Xb, double Yb)
        {
            // Stays 0 for a poste outside 1 to 5.
            int RetourY = 0;
            // Default Y column for points that match no region.
            switch (poste)
            {
                case 1: { RetourY = 128; break; }
                case 2: { RetourY = 189; break; }
                case 3: { RetourY = 68; break; }
                case 4: { RetourY = 159; break; }
                case 5: { RetourY = 101; break; }
            }
            // This branch repeats the default column exactly, so any Xb >= 152 returns the same Y
            // as an unmatched point. It still has to come first, because otherwise such points
            // would be caught by no later branch only by coincidence of the Xb < 152 tests.
            if (Xb >= 152) { switch (poste) { case 1: { RetourY = 128; break; } case 2: { RetourY = 189; break; } case 3: { RetourY = 68; break; } case 4: { RetourY = 159; break; } case 5: { RetourY = 101; break; } } }
            else if (Xb < 152 && Xb >= 98 && Yb <= 63) { switch (poste) { case 1: { RetourY = 110; break; } case 2: { RetourY = 158; break; } case 3: { RetourY = 57; break; } case 4: { RetourY = 128; break; } case 5: { RetourY = 83; break; } } }
            else if (Xb < 100 && Yb <= 35) { switch (poste) { case 1: { RetourY = 115; break; } case 2: { RetourY = 163; break; } case 3: { RetourY = 66; break; } case 4: { RetourY = 99; break; } case 5: { RetourY = 37; break; } } }
            else if (Xb < 100 && Yb > 35 && Yb <= 63) { switch (poste) { case 1: { RetourY = 124; break; } case 2: { RetourY = 176; break; } case 3: { RetourY = 82; break; } case 4: { RetourY = 120; break; } case 5: { RetourY = 59; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 63 && Yb <= 115) { switch (poste) { case 1: { RetourY = 116; break; } case 2: { RetourY = 168; break; } case 3: { RetourY = 71; break; } case 4: { RetourY = 147; break; } case 5: { RetourY = 98; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 155 && Yb <= 195) { switch (poste) { case 1: { RetourY = 146; break; } case 2: { RetourY = 190; break; } case 3: { RetourY = 93; break; } case 4: { RetourY = 164; break; } case 5: { RetourY = 116; break; } } }
            else if (Xb < 100 && Yb > 63 && Yb <= 140) { switch (poste) { case 1: { RetourY = 109; break; } case 2: { RetourY = 158; break; } case 3: { RetourY = 72; break; } case 4: { RetourY = 152; break; } case 5: { RetourY = 101; break; } } }
            else if (Xb < 100 && Yb > 140 && Yb <= 195) { switch (poste) { case 1: { RetourY = 158; break; } case 2: { RetourY = 185; break; } case 3: { RetourY = 107; break; } case 4: { RetourY = 163; break; } case 5: { RetourY = 115; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 195) { switch (poste) { case 1: { RetourY = 173; break; } case 2: { RetourY = 205; break; } case 3: { RetourY = 125; break; } case 4: { RetourY = 167; break; } case 5: { RetourY = 123; break; } } }
            else if (Xb < 100 && Yb > 195 && Yb <= 225) { switch (poste) { case 1: { RetourY = 142; break; } case 2: { RetourY = 186; break; } case 3: { RetourY = 100; break; } case 4: { RetourY = 195; break; } case 5: { RetourY = 141; break; } } }
            else if (Xb < 100 && Yb > 225) { switch (poste) { case 1: { RetourY = 165; break; } case 2: { RetourY = 206; break; } case 3: { RetourY = 107; break; } case 4: { RetourY = 214; break; } case 5: { RetourY = 158; break; } } }
            // Returns the region value, the default column, or 0 for an unknown poste.
            return RetourY;
        }
        /// <summary>
        /// The press setup reuses the 2-3 X table unchanged, so any edit to Zone_2_3_x also moves
        /// press positions.
        /// </summary>
        public static int ZonePress_x(int poste, double Xb, double Yb)
        {
            return Zone_2_3_x(poste, Xb, Yb);
        }
        /// <summary>
        /// Reuses the 2-3 Y table in the same way. It must stay paired with ZonePress_x so that
        /// both coordinates come from one table.
        /// </summary>
        public static int ZonePress_y(int poste, double Xb, double Yb)
        {
            return Zone_2_3_y(poste, Xb, Yb);
        }
        /// <summary>
        /// Returns the X target for poste in the 1-3-1 setup. Poste 5 with Xb = 40 and Yb = 20
        /// fails the second branch (it needs Xb &gt;= 98), matches the Yb &lt;= 35 branch, and
        /// returns 56.
        /// </summary>
        public static int Zone_1_3_1_x(int poste, double Xb, double Yb)
        {
            // Stays 0 for a poste outside 1 to 5.
            int RetourX = 0;
            // Default X column, kept when no region matches. One such case is Xb = 120 with Yb =
            // 130.
            switch (poste)
            {
                case 1: { RetourX = 124; break; }
                case 2: { RetourX = 82; break; }
                case 3: { RetourX = 80; break; }
                case 4: { RetourX = 81; break; }
                case 5: { RetourX = 39; break; }
            }
            // Regions are checked in order and the first match wins. Xb >= 152 overrides every Yb
            // band, and the 98/100 overlap resolves to the second branch exactly as in the other
            // tables.
            if (Xb >= 152) { switch (poste) { case 1: { RetourX = 129; break; } case 2: { RetourX = 85; break; } case 3: { RetourX = 83; break; } case 4: { RetourX = 81; break; } case 5: { RetourX = 43; break; } } }
            else if (Xb < 152 && Xb >= 98 && Yb <= 63) { switch (poste) { case 1: { RetourX = 116; break; } case 2: { RetourX = 67; break; } case 3: { RetourX = 92; break; } case 4: { RetourX = 69; break; } case 5: { RetourX = 32; break; } } }
            else if (Xb < 100 && Yb <= 35) { switch (poste) { case 1: { RetourX = 107; break; } case 2: { RetourX = 61; break; } case 3: { RetourX = 66; break; } case 4: { RetourX = 29; break; } case 5: { RetourX = 56; break; } } }
            else if (Xb < 100 && Yb > 35 && Yb <= 63) { switch (poste) { case 1: { RetourX = 97; break; } case 2: { RetourX = 54; break; } case 3: { RetourX = 86; break; } case 4: { RetourX = 68; break; } case 5: { RetourX = 38; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 63 && Yb <= 115) { switch (poste) { case 1: { RetourX = 102; break; } case 2: { RetourX = 45; break; } case 3: { RetourX = 89; break; } case 4: { RetourX = 66; break; } case 5: { RetourX = 36; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb >= 160 && Yb <= 195) { switch (poste) { case 1: { RetourX = 102; break; } case 2: { RetourX = 81; break; } case 3: { RetourX = 40; break; } case 4: { RetourX = 62; break; } case 5: { RetourX = 27; break; } } }
            else if (Xb < 100 && Yb > 63 && Yb <= 140) { switch (poste) { case 1: { RetourX = 86; break; } case 2: { RetourX = 54; break; } case 3: { RetourX = 60; break; } case 4: { RetourX = 55; break; } case 5: { RetourX = 28; break; } } }
            else if (Xb < 100 && Yb > 140 && Yb <= 195) { switch (poste) { case 1: { RetourX = 86; break; } case 2: { RetourX = 68; break; } case 3: { RetourX = 39; break; } case 4: { RetourX = 52; break; } case 5: { RetourX = 26; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 195) { switch (poste) { case 1: { RetourX = 102; break; } case 2: { RetourX = 71; break; } case 3: { RetourX = 48; break; } case 4: { RetourX = 60; break; } case 5: { RetourX = 26; break; } } }
            else if (Xb < 100 && Yb > 195 && Yb <= 225) { switch (poste) { case 1: { RetourX = 97; break; } case 2: { RetourX = 63; break; } case 3: { RetourX = 49; break; } case 4: { RetourX = 61; break; } case 5: { RetourX = 27; break; } } }
            else if (Xb < 100 && Yb > 225) { switch (poste) { case 1: { RetourX = 101; break; } case 2: { RetourX = 57; break; } case 3: { RetourX = 48; break; } case 4: { RetourX = 61; break; } case 5: { RetourX = 27; break; } } }
            // Returns the region value, the default column, or 0 for an unknown poste.
            return RetourX;
        }
        /// <summary>
        /// Gives the Y partner of Zone_1_3_1_x. Poste 5 with Xb = 40, Yb = 20 takes the Yb &lt;= 35
        /// branch and returns 38, so the pair yields (56, 38).
        /// </summary>
        public static int Zone_1_3_1_y(int poste, double Xb, double Yb)
        {
            // Stays 0 for a poste outside 1 to 5.
            int RetourY = 0;
            // Default Y column for points that match no region, including NaN input.
            switch (poste)
            {
                case 1: { RetourY = 127; break; }
                case 2: { RetourY = 176; break; }
                case 3: { RetourY = 73; break; }
                case 4: { RetourY = 124; break; }
                case 5: { RetourY = 128; break; }
            }
            // This branch repeats the default column value for value, so for Xb >= 152 the result
            // equals the unmatched case. It still has to precede the Xb < 152 branches to keep the
            // first-match order.
            if (Xb >= 152) { switch (poste) { case 1: { RetourY = 127; break; } case 2: { RetourY = 176; break; } case 3: { RetourY = 73; break; } case 4: { RetourY = 124; break; } case 5: { RetourY = 128; break; } } }
            else if (Xb < 152 && Xb >= 98 && Yb <= 63) { switch (poste) { case 1: { RetourY = 115; break; } case 2: { RetourY = 135; break; } case 3: { RetourY = 56; break; } case 4: { RetourY = 95; break; } case 5: { RetourY = 75; break; } } }
            else if (Xb < 100 && Yb <= 35) { switch (poste) { case 1: { RetourY = 105; break; } case 2: { RetourY = 130; break; } case 3: { RetourY = 82; break; } case 4: { RetourY = 77; break; } case 5: { RetourY = 38; break; } } }
            else if (Xb < 100 && Yb > 35 && Yb <= 63) { switch (poste) { case 1: { RetourY = 117; break; } case 2: { RetourY = 125; break; } case 3: { RetourY = 42; break; } case 4: { RetourY = 78; break; } case 5: { RetourY = 76; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 63 && Yb <= 115) { switch (poste) { case 1: { RetourY = 127; break; } case 2: { RetourY = 144; break; } case 3: { RetourY = 70; break; } case 4: { RetourY = 104; break; } case 5: { RetourY = 87; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 155 && Yb <= 195) { switch (poste) { case 1: { RetourY = 126; break; } case 2: { RetourY = 188; break; } case 3: { RetourY = 105; break; } case 4: { RetourY = 147; break; } case 5: { RetourY = 169; break; } } }
            else if (Xb < 100 && Yb > 63 && Yb <= 140) { switch (poste) { case 1: { RetourY = 122; break; } case 2: { RetourY = 158; break; } case 3: { RetourY = 88; break; } case 4: { RetourY = 120; break; } case 5: { RetourY = 105; break; } } }
            else if (Xb < 100 && Yb > 140 && Yb <= 195) { switch (poste) { case 1: { RetourY = 124; break; } case 2: { RetourY = 167; break; } case 3: { RetourY = 103; break; } case 4: { RetourY = 141; break; } case 5: { RetourY = 160; break; } } }
            else if (Xb < 152 && Xb >= 100 && Yb > 195) { switch (poste) { case 1: { RetourY = 146; break; } case 2: { RetourY = 193; break; } case 3: { RetourY = 114; break; } case 4: { RetourY = 154; break; } case 5: { RetourY = 160; break; } } }
            else if (Xb < 100 && Yb > 195 && Yb <= 225) { switch (poste) { case 1: { RetourY = 145; break; } case 2: { RetourY = 189; break; } case 3: { RetourY = 115; break; } case 4: { RetourY = 156; break; } case 5: { RetourY = 170; break; } } }
            else if (Xb < 100 && Yb > 225) { switch (poste) { case 1: { RetourY = 60; break; } case 2: { RetourY = 202; break; } case 3: { RetourY = 116; break; } case 4: { RetourY = 165; break; } case 5: { RetourY = 170; break; } } }
            // Returns the region value, the default column, or 0 for an unknown poste.
            return RetourY;
        }
    }
}
