/*
 * Declares cdecl P/Invoke entry points into the native SteamUtils.dll; Steam_Memoire calls Enable,
 * Init and Start at startup, SetAchievement then Update per achievement, and Release on exit.
 */
using System.Runtime.InteropServices;
namespace Memoire.Steam
{
    public class MyGameSteam {

        /// <summary>
        /// Bool parameters are marshalled as one byte (I1) rather than the default four-byte Win32
        /// BOOL.
        /// </summary>
        [DllImport("SteamUtils.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool Enable([MarshalAs(UnmanagedType.I1)] bool enable);

        [DllImport("SteamUtils.dll", CallingConvention = CallingConvention.Cdecl)]

        public static extern bool Init();

        [DllImport("SteamUtils.dll", CallingConvention = CallingConvention.Cdecl)]

        public static extern void Start();

        [DllImport("SteamUtils.dll", CallingConvention = CallingConvention.Cdecl)]

        public static extern void Release();

        [DllImport("SteamUtils.dll", CallingConvention = CallingConvention.Cdecl)]

        public static extern void Update();

        /// <summary>
        /// The achievement key is marshalled as an ANSI string.
        /// </summary>
        [DllImport("SteamUtils.dll", CallingConvention = CallingConvention.Cdecl,CharSet=CharSet.Ansi)]

        public static extern void SetAchievement(string strAch, [MarshalAs(UnmanagedType.I1)] bool bUpload);

    }
}
