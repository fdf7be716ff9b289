/*
 * Each Steam check runs inside a new empty temporary folder made the current directory, with or
 * without a copy of steam_api.dll from the test output folder. With the library there,
 * initialising is expected to make the game a Steam game and to leave an unlocked achievement's
 * key as the only line of steam_achievements.txt; without it, neither is expected.
 */
using System;
using System.IO;
using Memoire.Steam;
using Xunit;

namespace BPM2014.Tests
{
    // Steam through Steam_Memoire and the stand-in (stubs/SteamUtils), which the build puts beside
    // the tests as SteamUtils.dll and steam_api.dll. Steam_Memoire looks for steam_api.dll in the
    // current folder, as the game does in its own folder.
    public class SteamTests
    {
        private static void DansDossier(bool avecSteam, Action action)
        {
            string dossier = Path.Combine(Path.GetTempPath(), "bpm_steam_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dossier);
            if (avecSteam)
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "steam_api.dll"), Path.Combine(dossier, "steam_api.dll"));
            string avant = Environment.CurrentDirectory;
            Environment.CurrentDirectory = dossier;
            // The finally block runs even when an assertion throws. QuitterSteam is called before
            // the folder is deleted. The recursive delete removes the copied dll and any
            // achievements file with the folder.
            try { action(); }
            finally { Steam_Memoire.QuitterSteam(); Environment.CurrentDirectory = avant; Directory.Delete(dossier, true); }
        }

        [Fact]
        public void UnSuccesDebloqueArriveAuxServicesSteam()
        {
            DansDossier(true, () =>
            {
                Steam_Memoire.InitialiserSteam();
                Steam_Memoire.AjouterAchievment("MVP_ANNEE");

                Assert.True(Steam_Memoire.IsJeuSteam);
                Assert.Equal(new[] { "MVP_ANNEE" }, File.ReadAllLines("steam_achievements.txt"));
            });
        }

        [Fact]
        public void SansSteamApiLesSuccesNeSontPasEnvoyes()
        {
            DansDossier(false, () =>
            {
                Steam_Memoire.InitialiserSteam();
                Steam_Memoire.AjouterAchievment("M5_ANNEE");

                Assert.False(Steam_Memoire.IsJeuSteam);
                Assert.False(File.Exists("steam_achievements.txt"));
            });
        }
    }
}
