/*
 * Wraps the native Steam calls behind a static flag, IsJeuSteam, which InitialiserSteam sets when
 * steam_api.dll exists in the working directory. QuitterSteam and AjouterAchievment act only while
 * that flag is true, and every method logs exceptions through Monitoring rather than rethrowing.
 */
using System;
using System.IO;
using Transverse.Helper;
using System.Reflection;
namespace Memoire.Steam
{
    public class Steam_Memoire {

        private static Boolean _IsJeuSteam;
        private static Boolean _IsJeuActive;

        public static bool IsJeuSteam
        {
            get => _IsJeuSteam;
            set => _IsJeuSteam = value;
        }

        public static bool IsJeuActive
        {
            get => _IsJeuActive;
            set => _IsJeuActive = value;
        }

        public static void InitialiserSteam()
        {
            try
            {
                IsJeuSteam = false;

                // A relative path, so it is checked against the process's current directory.
                if (File.Exists("steam_api.dll"))
                {
                    // Set before Enable and Init, so it stays true even if they fail.
                    IsJeuSteam = true;
                    // Init runs only if Enable returned true, Start only if both did.
                    if (MyGameSteam.Enable(true) && MyGameSteam.Init())
                    {
                        MyGameSteam.Start();
                    }
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception(e, "Steam_Memoire > " + MethodBase.GetCurrentMethod());
            }
        }

        public static void QuitterSteam()
        {
            try
            {
                if (IsJeuSteam)
                {
                    MyGameSteam.Release();
                }
            }
            catch(Exception e)
            {
                Monitoring.Exception(e, "Steam_Memoire > " + MethodBase.GetCurrentMethod());
            }


        }

        public static void AjouterAchievment(String key)
        {
            try
            {
                if (IsJeuSteam)
                {
                    // Sent with the upload flag set, then followed by Update.
                    MyGameSteam.SetAchievement(key, true);
                    MyGameSteam.Update();
                }
            }
            catch(Exception e)
            {
                Monitoring.Exception(e, "Steam_Memoire > " + MethodBase.GetCurrentMethod());
            }

        }

    }
}
