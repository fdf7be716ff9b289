/*
 * Holds one DYN_contrat row for the player id_joueur: it adds benefit fields, release-clause
 * values and a pret flag to the fields it inherits from Contrat. An instance can be built from the
 * current row of a data reader (with accepte read from the row or supplied by the caller), from an
 * explicit list of values, or from a DYN_contrat entity. Only the two reader constructors set
 * pret, and the value-list constructor leaves id at 0. Supprimer deletes the table row whose id
 * matches, so it only has an effect on an object whose id came from the database.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using WELVIVO;

namespace BPM2014_METIER.Contrats
{
    [Serializable]
    public class ContratJoueur : Contrat
    {
        #region Attributs publics

        public int voiture;
        public int logement;
        public int statut;
        public int responsabilite;
        public int promesse;
        /// <summary>
        /// clause_liberatoire is the only 64-bit field and is read with Convert.ToInt64, so it can
        /// hold amounts above int.MaxValue (2,147,483,647); every other numeric column goes through
        /// Convert.ToInt32, which throws OverflowException on such values.
        /// </summary>
        public long clause_liberatoire;
        public int liberation_non_qualification_europe;
        public int augmentation_annuelle;
        public int liberation_relegation;
        public int id_joueur;
               /// <summary>
               /// pret holds 0 or 1; the reader constructors set it from isPrete, and the other two
               /// constructors leave it at its default of 0.
               /// </summary>
               public int pret;

        #endregion

        #region Constructeurs

        /// <summary>
        /// Fills the contract from the current row of r, so the caller must already have advanced r
        /// onto a row; id_joueur comes from the argument, not from the row. Columns are converted
        /// one after another, so an absent column or a DBNull value (which Convert.ToInt32 rejects)
        /// stops the sequence. The exception is logged, and every field after the failing one keeps
        /// its default.
        /// </summary>
        public ContratJoueur(IDataReader r, int id_joueur, bool isPrete)
        {

            try
            {
                this.id = Convert.ToInt32(r["id"]);
                this.id_joueur = id_joueur;
                this.id_equipe = Convert.ToInt32(r["id_equipe"]);
                this.duree = Convert.ToInt32(r["duree"]);
                this.debut_jour = Convert.ToInt32(r["debut_jour"]);
                this.debut_mois = Convert.ToInt32(r["debut_mois"]);
                this.debut_annee = Convert.ToInt32(r["debut_annee"]);
                this.fin_jour = Convert.ToInt32(r["fin_jour"]);
                this.fin_mois = Convert.ToInt32(r["fin_mois"]);
                this.fin_annee = Convert.ToInt32(r["fin_annee"]);
                this.salaire = Convert.ToInt32(r["salaire"]);
                this.voiture = Convert.ToInt32(r["voiture"]);
                this.logement = Convert.ToInt32(r["logement"]);
                this.statut = Convert.ToInt32(r["statut"]);
                this.responsabilite = Convert.ToInt32(r["responsabilite"]);
                this.promesse = Convert.ToInt32(r["promesse"]);
                // In this overload accepte comes from the row; the overload below takes it as an
                // argument.
                this.accepte = Convert.ToInt32(r["accepte"]);

                this.emission_jour = Convert.ToInt32(r["emission_jour"]);
                this.emission_mois = Convert.ToInt32(r["emission_mois"]);
                this.emission_annee = Convert.ToInt32(r["emission_annee"]);
                this.prime = Convert.ToInt32(r["prime"]);
                this.victoire_championnat = Convert.ToInt32(r["victoire_championnat"]);
                this.victoire_coupe = Convert.ToInt32(r["victoire_coupe"]);

                #region Clause liberatoires

                this.liberation_non_qualification_europe = Convert.ToInt32(r["liberation_non_qualification_europe"]);
                this.augmentation_annuelle = Convert.ToInt32(r["augmentation_annuelle"]);
                this.clause_liberatoire = Convert.ToInt64(r["clause_liberatoire"]);
                this.liberation_relegation = Convert.ToInt32(r["liberation_relegation"]);

                // pret is written last, so it stays 0 whenever an earlier conversion throws, even
                // if isPrete is true.
                pret = 0;
                if (isPrete) pret = 1;
                #endregion
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("constructeur memoire_contrat,", e);
            }
        }


        /// <summary>
        /// Identical to the constructor above, except that the row's accepte column is never read.
        /// The caller's accepte value is stored instead, and every other field is still taken from
        /// the row.
        /// </summary>
        public ContratJoueur(IDataReader r, int accepte, int id_joueur, bool isPrete)
        {
            try
            {
                this.id = Convert.ToInt32(r["id"]);


                this.id_joueur = id_joueur;
                this.id_equipe = Convert.ToInt32(r["id_equipe"]);
                this.duree = Convert.ToInt32(r["duree"]);
                this.debut_jour = Convert.ToInt32(r["debut_jour"]);
                this.debut_mois = Convert.ToInt32(r["debut_mois"]);
                this.debut_annee = Convert.ToInt32(r["debut_annee"]);
                this.fin_jour = Convert.ToInt32(r["fin_jour"]);
                this.fin_mois = Convert.ToInt32(r["fin_mois"]);
                this.fin_annee = Convert.ToInt32(r["fin_annee"]);
                this.salaire = Convert.ToInt32(r["salaire"]);
                this.voiture = Convert.ToInt32(r["voiture"]);
                this.logement = Convert.ToInt32(r["logement"]);
                this.statut = Convert.ToInt32(r["statut"]);
                this.responsabilite = Convert.ToInt32(r["responsabilite"]);
                this.promesse = Convert.ToInt32(r["promesse"]);
                this.accepte = accepte;

                this.emission_jour = Convert.ToInt32(r["emission_jour"]);
                this.emission_mois = Convert.ToInt32(r["emission_mois"]);
                this.emission_annee = Convert.ToInt32(r["emission_annee"]);
                this.prime = Convert.ToInt32(r["prime"]);
                this.victoire_championnat = Convert.ToInt32(r["victoire_championnat"]);
                this.victoire_coupe = Convert.ToInt32(r["victoire_coupe"]);

                #region Clause liberatoires

                this.liberation_non_qualification_europe = Convert.ToInt32(r["liberation_non_qualification_europe"]);
                this.augmentation_annuelle = Convert.ToInt32(r["augmentation_annuelle"]);
                this.clause_liberatoire = Convert.ToInt64(r["clause_liberatoire"]);
                this.liberation_relegation = Convert.ToInt32(r["liberation_relegation"]);

                pret = 0;
                if (isPrete) pret = 1;

                #endregion;
            }
            catch (Exception e)
            {
                Transverse.Helper.Monitoring.Exception("constructeur memoire_contrat,", e);
            }
        }


        /// <summary>
        /// Assigns the given values directly, with no conversion. id is not set and stays 0, and
        /// pret stays 0. The parameters do not follow the field order: liberation_relegation comes
        /// before augmentation_annuelle. Because both are int, swapping them at a call site still
        /// compiles.
        /// </summary>
        public ContratJoueur(int id_joueur, int id_equipe, int duree,
            int debut_jour, int debut_mois, int debut_annee,
            int fin_jour, int fin_mois, int fin_annee,
            int salaire, int voiture, int logement,
            int statut, int responsabilite, int promesse,
            int accepte, int emission_jour, int emission_mois,
            int emission_annee, int prime, int victoire_championnat,
            int victoire_coupe, long clause_liberatoire, int liberation_non_qualification_europe,
            int liberation_relegation, int augmentation_annuelle)
        {
            this.id_joueur = id_joueur;
            this.id_equipe = id_equipe;
            this.duree = duree;
            this.debut_jour = debut_jour;
            this.debut_mois = debut_mois;
            this.debut_annee = debut_annee;
            this.fin_jour = fin_jour;
            this.fin_mois = fin_mois;
            this.fin_annee = fin_annee;
            this.salaire = salaire;
            this.voiture = voiture;
            this.logement = logement;
            this.statut = statut;
            this.responsabilite = responsabilite;
            this.promesse = promesse;
            this.accepte = accepte;
            this.emission_jour = emission_jour;
            this.emission_mois = emission_mois;
            this.emission_annee = emission_annee;
            this.prime = prime;
            this.victoire_championnat = victoire_championnat;
            this.victoire_coupe = victoire_coupe;
            this.liberation_non_qualification_europe = liberation_non_qualification_europe;
            this.augmentation_annuelle = augmentation_annuelle;
            this.clause_liberatoire = clause_liberatoire;
            this.liberation_relegation = liberation_relegation;
        }

        /// <summary>
        /// Copies every field from the DYN_contrat entity, including id, so Supprimer on the result
        /// targets that entity's row; pret is not copied and stays 0. This constructor has no
        /// try/catch, so any exception reaches the caller instead of being logged.
        /// </summary>
        public ContratJoueur(DYN_contrat dcj)
        {
            id_joueur = dcj.id_joueur;
            id_equipe = dcj.id_equipe;
            duree = Convert.ToInt32(dcj.duree);
            debut_jour = dcj.debut_jour;
            debut_mois = dcj.debut_mois;
            debut_annee = dcj.debut_annee;
            fin_jour = dcj.fin_jour;
            fin_mois = dcj.fin_mois;
            fin_annee = dcj.fin_annee;
            salaire = dcj.salaire;
            voiture = dcj.voiture;
            logement = dcj.logement;
            statut = dcj.statut;
            responsabilite = dcj.responsabilite;
            promesse = dcj.promesse;
            accepte = dcj.accepte;
            emission_jour = dcj.emission_jour;
            emission_mois = dcj.emission_mois;
            emission_annee = dcj.emission_annee;
            prime = dcj.prime;
            victoire_championnat = dcj.victoire_championnat;
            victoire_coupe = dcj.victoire_coupe;
            liberation_non_qualification_europe = dcj.liberation_non_qualification_europe;
            augmentation_annuelle = dcj.augmentation_annuelle;
            clause_liberatoire = dcj.clause_liberatoire;
            liberation_relegation = dcj.liberation_relegation;
            id = dcj.id;
        }

        #endregion
        #region IContrat
        /// <summary>
        /// Runs a DELETE on DYN_contrat for this.id and leaves the object's own fields untouched.
        /// When connev is null, a connection is opened from Connexion_Bdd.ConnexionString and
        /// closed afterwards. A connection passed in must already be open and is left open for the
        /// caller. Exceptions are logged and not rethrown, so the caller gets no signal that the
        /// delete failed.
        /// </summary>
        public override void Supprimer(SqlCeConnection connev)
        {
            try
            {
                // localopen records whether this method created the connection, so that it closes
                // only a connection it opened itself.
                bool localopen = connev == null;
                
                if (localopen)
                {
                    connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                }

                IDbCommand cmd = new SqlCeCommand("DELETE FROM DYN_contrat WHERE id=" + this.id, connev);
                // The affected-row count is discarded, so deleting an id that matches no row
                // passes silently.
                cmd.ExecuteNonQuery();
                cmd.Dispose();

                if (localopen)
                    connev.Close();
            }
            catch (Exception er)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour supprimer le contrat d'un joueur,", er);
            }
        }
        #endregion
    }
}
