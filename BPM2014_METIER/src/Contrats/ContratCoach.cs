/*
 * Holds one coach's contract with a team: its dates as separate day, month and year values, its
 * duration, salary, bonus, win bonuses and accepted flag. It can be built from a query row, from a
 * DYN_contrat_coach entity or from explicit values, and Supprimer deletes the matching
 * DYN_contrat_coach row by id. Only id_coach is declared in this class; the other fields it
 * assigns are declared outside it, in Contrat or above.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using WELVIVO;
using Transverse.Helper;

namespace BPM2014_METIER.Contrats
{
    [Serializable]
    public class ContratCoach : Contrat
    {
        /// <summary>
        /// Row read; failures are logged and leave later fields at 0.
        /// </summary>
        public ContratCoach(IDataReader r, int id_coach)
        {
            // Columns are read in order, so a failure at one column leaves that field and all
            // later ones at their defaults. If the id column itself fails, even id_coach stays 0,
            // because it is assigned after id.
            try
            {
                this.id = Convert.ToInt32(r["id"]);
                // The coach id comes from the caller, so the row does not need a coach column.
                this.id_coach = id_coach;
                this.id_equipe = Convert.ToInt32(r["id_equipe"]);
                this.duree = Convert.ToInt32(r["duree"]);
                this.debut_jour = Convert.ToInt32(r["debut_jour"]);
                this.debut_mois = Convert.ToInt32(r["debut_mois"]);
                this.debut_annee = Convert.ToInt32(r["debut_annee"]);
                this.fin_jour = Convert.ToInt32(r["fin_jour"]);
                this.fin_mois = Convert.ToInt32(r["fin_mois"]);
                this.fin_annee = Convert.ToInt32(r["fin_annee"]);
                this.salaire = Convert.ToInt32(r["salaire"]);
                // Here the accepted flag is taken from the row, unlike the three-argument
                // overload.
                this.accepte = Convert.ToInt32(r["accepte"]);
                this.emission_jour = Convert.ToInt32(r["emission_jour"]);
                this.emission_mois = Convert.ToInt32(r["emission_mois"]);
                this.emission_annee = Convert.ToInt32(r["emission_annee"]);
                this.prime = Convert.ToInt32(r["prime"]);
                this.victoire_championnat = Convert.ToInt32(r["victoire_championnat"]);
                this.victoire_coupe = Convert.ToInt32(r["victoire_coupe"]);

            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so the caller gets a partly filled object
                // and can only spot the failure from the field values.
                Monitoring.Exception("constructeur memoire_contrat_coach,", e);
            }
        }
        /// <summary>
        /// Same as the row constructor but the accepted flag comes from the caller instead of the
        /// row.
        /// </summary>
        public ContratCoach(IDataReader r, int accepte, int id_coach)
        {
            try
            {
                this.id = Convert.ToInt32(r["id"]);
                this.id_coach = id_coach;
                this.id_equipe = Convert.ToInt32(r["id_equipe"]);
                this.duree = Convert.ToInt32(r["duree"]);
                this.debut_jour = Convert.ToInt32(r["debut_jour"]);
                this.debut_mois = Convert.ToInt32(r["debut_mois"]);
                this.debut_annee = Convert.ToInt32(r["debut_annee"]);
                this.fin_jour = Convert.ToInt32(r["fin_jour"]);
                this.fin_mois = Convert.ToInt32(r["fin_mois"]);
                this.fin_annee = Convert.ToInt32(r["fin_annee"]);
                this.salaire = Convert.ToInt32(r["salaire"]);
                // The caller's value replaces the row's, and the accepte column is never read, so
                // a row without it still loads.
                this.accepte = accepte;
                this.emission_jour = Convert.ToInt32(r["emission_jour"]);
                this.emission_mois = Convert.ToInt32(r["emission_mois"]);
                this.emission_annee = Convert.ToInt32(r["emission_annee"]);
                this.prime = Convert.ToInt32(r["prime"]);
                this.victoire_championnat = Convert.ToInt32(r["victoire_championnat"]);
                this.victoire_coupe = Convert.ToInt32(r["victoire_coupe"]);

            }
            catch (Exception e)
            {
                Monitoring.Exception("constructeur memoire_contrat_coach,", e);
            }
        }
        /// <summary>
        /// Sets nothing, so id_coach keeps its default of 0.
        /// </summary>
        public ContratCoach()
        {
        }
        /// <summary>
        /// id is copied from the entity so that Supprimer targets the stored row.
        /// </summary>
        public ContratCoach(DYN_contrat_coach dcj)
        {
            // The other columns are read with .Value, which throws when a column is null. With no
            // try block here, that exception reaches the caller, unlike the row constructors.
            this.id = Convert.ToInt32(dcj.id);
            this.id_coach = dcj.id_coach.Value;
            this.id_equipe = dcj.id_equipe.Value;
            this.duree = Convert.ToInt32(dcj.duree);
            this.debut_jour = dcj.debut_jour.Value;
            this.debut_mois = dcj.debut_mois.Value;
            this.debut_annee = dcj.debut_annee.Value;
            this.fin_jour = dcj.fin_jour.Value;
            this.fin_mois = dcj.fin_mois.Value;
            this.fin_annee = dcj.fin_annee.Value;
            this.salaire = dcj.salaire.Value;
            this.accepte = dcj.accepte.Value;
            this.emission_jour = dcj.emission_jour.Value;
            this.emission_mois = dcj.emission_mois.Value;
            this.emission_annee = dcj.emission_annee.Value;
            this.prime = dcj.prime.Value;
            this.victoire_championnat = dcj.victoire_championnat.Value;
            this.victoire_coupe = dcj.victoire_coupe.Value;
        }
        /// <summary>
        /// constructeur avec toutes les valeurs du contrat
        /// </summary>
        /// <param name="id_coach"></param>
        /// <param name="id_equipe"></param>
        /// <param name="duree"></param>
        /// <param name="debut_jour"></param>
        /// <param name="debut_mois"></param>
        /// <param name="debut_annee"></param>
        /// <param name="fin_jour"></param>
        /// <param name="fin_mois"></param>
        /// <param name="fin_annee"></param>
        /// <param name="salaire"></param>
        /// <param name="accepte"></param>
        /// <param name="emission_jour"></param>
        /// <param name="emission_mois"></param>
        /// <param name="emission_annee"></param>
        /// <param name="prime"></param>
        /// <param name="victoire_championnat"></param>
        /// <param name="victoire_coupe"></param>
        public ContratCoach(int id_coach, int id_equipe, int duree, int debut_jour, int debut_mois, int debut_annee, int fin_jour, int fin_mois, int fin_annee, int salaire, int accepte, int emission_jour, int emission_mois, int emission_annee, int prime, int victoire_championnat, int victoire_coupe)
        {
            // No id is assigned here. Such an object has no row id of its own, and Supprimer
            // deletes by id.
            this.id_coach = id_coach;
            this.id_equipe = id_equipe;
            this.duree = duree;
            this.debut_jour = debut_jour;
            this.debut_mois = debut_mois;
            this.debut_annee = debut_annee;
            this.fin_jour = fin_jour;
            this.fin_mois = fin_mois;
            this.fin_annee = fin_annee;
            this.salaire = salaire;
            this.accepte = accepte;
            this.emission_jour = emission_jour;
            this.emission_mois = emission_mois;
            this.emission_annee = emission_annee;
            this.prime = prime;
            this.victoire_championnat = victoire_championnat;
            this.victoire_coupe = victoire_coupe;
        }

        /// <summary>
        /// Deletes only the rows whose id equals this.id. If no row matches, nothing is deleted and
        /// no error is raised.
        /// </summary>
        public override void Supprimer(SqlCeConnection connev)
        {
            try
            {
                // When no connection is given, one is opened here and closed afterwards; a
                // caller's connection is left open.
                bool conn = connev == null;

                if (conn)
                {
                    // The connection string is taken from Connexion_Bdd.ConnexionString.
                    connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                }
                SqlCeCommand command0 = new SqlCeCommand("DELETE FROM DYN_contrat_coach WHERE id=@id", connev);
                // The id is passed as a parameter rather than built into the SQL text.
                command0.Parameters.AddWithValue("@id", this.id);
                command0.ExecuteNonQuery();
                // The command is disposed only on success. An exception in ExecuteNonQuery skips
                // this line as well as the close below.
                command0.Dispose();

                // If the delete throws, a connection opened here is not closed.
                if (conn)
                {
                    connev.Close();
                }
            }
            catch (Exception e)
            {
                // The failure is logged but not rethrown, so a caller cannot tell that the delete
                // did not happen.
                Monitoring.Exception("Probleme pour supprimer le contrat d'un coach,", e);
            }
        }
        /// <summary>
        /// The coach that the contract belongs to. The row constructors take it from their
        /// argument, and the entity constructor reads it from the entity.
        /// </summary>
        public int id_coach;
    }
}
