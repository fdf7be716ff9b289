/*
 * Forwards a team's bank transaction to a new Banque_DAO on each call. The DateTime overload
 * splits the date into day, month and year, so both overloads reach the same DAO method with the
 * same save_changes choice.
 */
using System;
using System.Data.SqlServerCe;
using WELVIVO;


using Memoire.Partie;
using BPM2014_DAO.Equipes;

namespace BPM2014.SVC.Equipes
{
    public class Banque_SVC
    {
        public static void addTransaction(int id_equipe, int type, int jour, int mois, int annee, long prix, int fait, bool save_changes)
        {
            Banque_DAO classe = new Banque_DAO();
            classe.addTransaction(id_equipe, type, jour, mois, annee, prix, fait, save_changes);
        }
        public static void addTransaction(int id_equipe, int type, DateTime date, long prix, int fait, bool save_changes)
        {
            Banque_DAO classe = new Banque_DAO();
            classe.addTransaction(id_equipe, type, date.Day, date.Month, date.Year, prix, fait, save_changes);
        }
    }
}
