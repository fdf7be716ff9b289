/*
 * Prices and carries out the release of a player under contract. PrixLicencier derives the
 * compensation from the player's running contract. LicencierJoueur takes a price, frees the
 * player, lowers the team budget by that price and records a negative bank transaction.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlServerCe;
using WELVIVO;
using BPM2014_METIER.Joueurs;
using MemoireLangue;

namespace BPM2014
{
    class VirerJoueur
    {
        public static int PrixLicencier(int idj, int idt)
        {
            try
            {
                int prix = 0;
                BPM2014_METIER.Contrats.ContratJoueur c = BPM2014.SVC.Contrats.Contrats_SVC.RechercherContratJoueurEnCours(idj);
                // With no running contract, or one held by another team, the price stays 0.
                if (c != null && c.id_equipe == idt)
                {
                    int salaire = c.salaire;
                    DateTime d1 = c.GetDateFinContrat();
                    TimeSpan d = d1 - Memoire.Partie.Partie_Memoire.DateActuelle;
                    double jours = d.Days;
                    // Counts full 31-day blocks and pays 60 % of their salary. For example, 100
                    // days left at salary 1000 gives 100 / 31 = 3.22, floored to 3, so 3000 and a
                    // price of 1800. An end date already past gives a negative day count, so 10
                    // days past at 1000 floors to -1 and yields -600.
                    double mois = jours / 31;
                    int moisRestants = Convert.ToInt32(Math.Floor(mois));
                    int argent = moisRestants * salaire;
                    double dedommagement = 0.6 * argent;
                    prix = Convert.ToInt32(dedommagement);
                }
                return prix;
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme pour calculer le prix de licenciement", e); return 0; }
        }

        /// <summary>
        /// Licencie le joueur
        /// </summary>
        public static void LicencierJoueur(SqlCeConnection connev, int idj, int idt, int prix)
        {
            try
            {
                int _prix = 0;
                _prix = prix;
                BPM2014.SVC.Contrats.Contrats_SVC.LibererJoueur(idj, connev);
                // The budget is reduced by the price as given. The bank record uses the price
                // passed through Calculs.ConversionDeviseBack, rounded to a whole number and
                // negated.
                BPM2014.SVC.Equipes.Equipes_SVC.MiseAJourBudgetEquipe(idt, BPM2014.SVC.Equipes.Equipes_SVC.RechercherEquipeParId(idt, false).Budget - _prix, connev);
                long montant = -(Convert.ToInt64(Math.Round(Calculs.ConversionDeviseBack(_prix), 0)));
                BPM2014.SVC.Equipes.Banque_SVC.addTransaction(idt, (int)Calculs.TypesTransactions.LICENCIEMENT, Memoire.Partie.Partie_Memoire.DateActuelle, montant, 1, true);
            }
            catch (Exception e) { Transverse.Helper.Monitoring.Exception("Probleme pour licencier un joueur", e); }
        }
    }
}
