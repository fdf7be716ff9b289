/*
 * Holds a contract's dates as separate day, month and year integers and converts them to and from
 * DateTime. Supprimer is empty here and exists to be overridden.
 */
using System;
using System.Data.SqlServerCe;

namespace BPM2014_METIER.Contrats
{
    [Serializable]
    public class Contrat
    {
        public DateTime GetDateFinContrat()
        {
            // DateTime throws ArgumentOutOfRangeException if the stored day, month and year do not
            // form a valid date, for example while they are still 0.
            return new DateTime(this.fin_annee, this.fin_mois, this.fin_jour);
        }

        public DateTime GetDateDebutContrat()
        {
            return new DateTime(this.debut_annee, this.debut_mois, this.debut_jour);
        }

        public void SetDebutContrat(DateTime dateTime)
        {
            this.debut_jour = dateTime.Day;
            this.debut_mois = dateTime.Month;
            this.debut_annee = dateTime.Year;
        }

        public void SetFinContrat(DateTime dateTime)
        {
            this.fin_jour = dateTime.Day;
            this.fin_mois = dateTime.Month;
            this.fin_annee = dateTime.Year;
        }

        // ReSharper disable once InconsistentNaming
        public long SalaireAnnuel
        { get { return this.salaire * 12; } }

        /// <summary>
        /// Retourne le nombre d'année qu'il reste au contrat
        /// </summary>
        /// <param name="date_actuelle"></param>
        /// <returns></returns>
        public int AnneeRestante(DateTime date_actuelle)
        {
            // A date before June counts the current season as still running. With an end year two
            // above the current year, January to May gives 3, and June onwards gives 2.
            int annees_restantes = this.fin_annee - date_actuelle.Year;

            if (date_actuelle.Month < 6)
            {
                annees_restantes++;
            }
            return annees_restantes;
        }

        /// <summary>
        /// Does nothing in this class; removal is left to overriding classes.
        /// </summary>
        public virtual void Supprimer(SqlCeConnection connev)
        {
        }
        public int id;
        public int id_equipe;
        public int duree;
        public int debut_jour;
        public int debut_mois;
        public int debut_annee;
        public int fin_jour;
        public int fin_mois;
        public int fin_annee;
        public int salaire;
        public int accepte;
        public int emission_jour;
        public int emission_mois;
        public int emission_annee;
        public int prime;
        public int victoire_championnat;
        public int victoire_coupe;

    }
}
