/*
 * Unlocks Steam achievements by string key through Steam_Memoire. Every method catches any
 * exception and logs it with Monitoring.Exception, tagged with the method name, so game flow never
 * stops over an achievement. Trophy keys are built from the finishing position and competition.
 * Match keys depend on the user's winning margin, computed from whichever side the user played.
 */
using System;
using System.Reflection;
using Memoire.Steam;
using BPM2014_METIER.Matchs.Joue;
using Transverse.Helper;

namespace BPM2014.SVC.Steam
{
    public class Steam_SVC
    {
        public static void AjouterAchievment(String key)
        {
            try
            {
                Steam_Memoire.AjouterAchievment(key);
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Steam_SVC > " + MethodBase.GetCurrentMethod());
            }
        }

        public static void AjouterAchievmentNouveauTrophe(int id_championnat, int position, int coupe, int pays_id, int sexe)
        {
            try
            {
                String key = "VICTOIRE";
                // Position 1 gives VICTOIRE, 2 gives SECOND, and any other position keeps the
                // default VICTOIRE.
                if (position == 1) { key = "VICTOIRE"; }
                else if (position == 2) { key = "SECOND"; }
                String key2 = "";
                String key3 = "";
                if (coupe == 0)
                {
                    key2 = "CHAMP";
                    key3 = id_championnat.ToString();
                    // For example, championship 3 finished second gives the key "SECOND_CHAMP_3".
                    AjouterAchievment(key + "_" + key2 + "_" + key3);
                    // A championship win also unlocks the general VICTOIRE_CHAMPIONNAT key.
                    if (position == 1) { AjouterAchievment("VICTOIRE_CHAMPIONNAT"); }
                }
                else
                {
                    key2 = "COUPE_" + sexe;
                    key3 = pays_id.ToString();
                    if (position == 1) { AjouterAchievment("VICTOIRE_COUPE"); }
                }

            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Steam_SVC > " + MethodBase.GetCurrentMethod());
            }
        }

        public static void AjouterAchievementFinDematch(MatchJoue Parent)
        {
            try
            {
                // Nothing is recorded unless the game runs as a Steam build.
                if (Steam_Memoire.IsJeuSteam)
                {
                    int user_point = Parent.Score.GetPointsHome();
                    int opp_point = Parent.Score.GetPointsAway();
                    // UserId 1 means the user is the away side, so the two totals are swapped.
                    if (Parent.Score.UserId == 1)
                    {
                        user_point = Parent.Score.GetPointsAway();
                        opp_point = Parent.Score.GetPointsHome();
                    }
                    if (user_point > opp_point)
                    {
                        AjouterAchievment("VICTOIRE_MATCH");
                        // Both thresholds are strict. A margin of 35 unlocks VICTOIRE_30PTS and
                        // VICTOIRE_20PTS, a margin of 25 unlocks only VICTOIRE_20PTS, a margin of
                        // 1 unlocks VICTOIRE_1PT, and a margin of 10 unlocks just VICTOIRE_MATCH.
                        if (user_point - opp_point > 30) { AjouterAchievment("VICTOIRE_30PTS"); }
                        if ((user_point - opp_point) > 20) { AjouterAchievment("VICTOIRE_20PTS"); }
                        else if ((user_point - opp_point) < 2) { AjouterAchievment("VICTOIRE_1PT"); }
                    }
                }


            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Steam_SVC > " + MethodBase.GetCurrentMethod());
            }
        }

    }

}
