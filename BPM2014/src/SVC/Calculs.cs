using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using BPM2014_METIER.Championnats;
using BPM2014.SVC.Championnats;
using BPM2014.SVC.PaysSVC;
using Memoire.Partie;
using Memoire.Pays;
using Transverse.Helper;

namespace BPM2014
{
    /// <summary>
    /// Calculs communs aux écrans : saison en cours, devise d'affichage et menus de choix des
    /// championnats et des pays.
    /// </summary>
    public class Calculs
    {
        /// <summary>
        /// Types des lignes de DYN_banque (colonne type, libellé FINANCE_type), ceux que l'écran
        /// des finances donne à ses prévisions du mois (3 à 8) et l'indemnité de licenciement (2,
        /// comme pour le staff).
        /// </summary>
        public enum TypesTransactions
        {
            LICENCIEMENT = 2,
            SALAIRES_JOUEURS = 3,
            SALAIRES_STAFF = 4,
            CENTRE_FORMATION = 5,
            PRELEVEMENT = 8
        }

        /// <summary>
        /// Année de début de la saison en cours : une saison va du 1er juillet au 30 juin.
        /// </summary>
        public static int GetAnneeDebut()
        {
            return GetAnneeDebut(Partie_Memoire.DateActuelle);
        }

        /// <summary>
        /// Année de début de la saison de la date donnée : mars 2014 est dans la saison 2013.
        /// </summary>
        public static int GetAnneeDebut(DateTime date)
        {
            if (date.Month >= 7)
                return date.Year;
            return date.Year - 1;
        }

        /// <summary>
        /// Les montants sont stockés en euros, la devise d'affichage : le montant arrondi.
        /// </summary>
        public static double Devise(double valeur, int decimales = 0)
        {
            return Math.Round(valeur, decimales);
        }

        /// <summary>
        /// Abréviation de la devise d'affichage.
        /// </summary>
        public static string DeviseStrAbrev()
        {
            return "€";
        }

        /// <summary>
        /// Ramène un montant saisi dans la devise d'affichage à la devise de stockage.
        /// </summary>
        public static double ConversionDeviseBack(double valeur)
        {
            return valeur;
        }

        /// <summary>
        /// Remplit le menu avec les championnats (Tag = id du championnat, clic = handler). type 1
        /// range les championnats sous leur pays (entrées de Tag -1, sans clic).
        /// </summary>
        public static void RemplirContextChampionnats(ContextMenu menu, RoutedEventHandler handler, int type, bool jouable, bool coupesEurope)
        {
            try
            {
                menu.Items.Clear();
                List<Championnat> liste = coupesEurope ? Championnats_SVC.GetAllCompetitions(jouable) : Championnats_SVC.GetAllChamp(jouable);
                Dictionary<int, MenuItem> pays = new Dictionary<int, MenuItem>();
                foreach (Championnat c in liste)
                {
                    MenuItem mi = new MenuItem();
                    mi.Header = c.NomChamp;
                    mi.Tag = c.id;
                    mi.Click += handler;
                    if (type == 1 && c.championnats_pays > 0)
                    {
                        if (!pays.ContainsKey(c.championnats_pays))
                        {
                            MenuItem mp = new MenuItem();
                            var p = Pays_SVC.GetPaysFromId(c.championnats_pays);
                            mp.Header = p != null ? p.NomPays : "";
                            mp.Tag = -1;
                            pays.Add(c.championnats_pays, mp);
                            menu.Items.Add(mp);
                        }
                        pays[c.championnats_pays].Items.Add(mi);
                    }
                    else
                    {
                        menu.Items.Add(mi);
                    }
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, "Calculs > RemplirContextChampionnats");
            }
        }

        /// <summary>
        /// Remplit le menu avec les pays (Tag = id du pays, clic = handler) ; avec jouable, seuls
        /// les pays qui ont un championnat joué.
        /// </summary>
        public static void RemplirContextPays(ContextMenu menu, RoutedEventHandler handler, bool jouable)
        {
            try
            {
                menu.Items.Clear();
                List<int> ids = new List<int>();
                foreach (Championnat c in Championnats_SVC.GetAllChamp(jouable))
                {
                    if (c.championnats_pays > 0 && !ids.Contains(c.championnats_pays))
                        ids.Add(c.championnats_pays);
                }
                foreach (var p in Pays_Memoire.ListePays)
                {
                    if (p == null || !ids.Contains(p.id))
                        continue;
                    MenuItem mi = new MenuItem();
                    mi.Header = p.NomPays;
                    mi.Tag = p.id;
                    mi.Click += handler;
                    menu.Items.Add(mi);
                }
            }
            catch (Exception ex)
            {
                Monitoring.Exception(ex, "Calculs > RemplirContextPays");
            }
        }
    }
}
