/*
 * Declares only constants, grouped in static classes: functional error codes with matching French
 * labels, status messages and numeric values. Nothing in this file reads or changes them.
 */
using System;

namespace CONSTANTES.Matchs
{
    public static class ErreursValeurs_CONSTANTES
    {
        /// <summary>
        /// The error codes pair with the labels below: 0 goes with the no-error label and 1000 with
        /// the unspecified-error label.
        /// </summary>
        public const int PasErreurFonctionnelleValeur    = 0;
        public const int PresenceErreurFonctionnelleValeur = 1000;
    }

    public static class ErreursLibelles_CONSTANTES
    {
        public const String PasErreurFonctionnelleLibelle = "Pas d'erreur fonctionnelle";
        public const String PresenceErreurFonctionnelleLibelle = "Présence d'erreur fonctionnelle non spécifiée";
    }

    public static class Libelles_CONSTANTES
    {
        public const String JESuisBloque = "Je suis bloqué";
        public const String JaiFini = "J'ai fini";
        public const String TirReussi = "Tir réussi";
    }

    public static class Valeurs_CONSTANTES
    {
        public const int CandidatsParGeniteurGeneration0    = 100;
        public const int RecherchesAutoriseesAvantBlocageGeneration0 = 5000;
        public const int NbreGeneration                     = 0;
        public const Double SeuilTolerance                  = 1.4;
    }
}
