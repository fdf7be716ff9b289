/*
 * Represents a coach loaded from a database row. The constructor copies the identity and six
 * attribute scores, works out the age against the game's current date, then looks up the coach's
 * pending contract over the same open connection. The attribute scores feed two derived figures:
 * Moyenne for the star picture and Valeur for the coach's worth. The remaining helpers build
 * display names and image paths under the program's folder. Fields are public, so other code can
 * change equipe_id directly, but the contract is only fetched when ChercherContrats runs.
 */
using BPM2014_METIER.Contrats;
using Transverse.Helper;
using System;
using System.Data;
using System.Data.SqlServerCe;
using System.IO;

namespace BPM2014_METIER.Coachs
{
    public class Coach
    {
        #region variables publiques
        public int id_coach;
        private string nom;
        private string prenom;
        public int jour_naissance;
        public int mois_naissance;
        public int annee_naissance;
        /// <summary>
        /// Set from the birth date in the constructor; the setter allows it to be updated later.
        /// </summary>
        protected int _age;
        public int nationalite_id;
        public int type_jeu;
        public int attribut_mental;
        public int attribut_formation;
        public int attribut_experience;
        public int attribut_coaching;
        public int attribut_entrainement;
        public int attribut_sang_froid;
        private int sexe;
        /// <summary>
        /// S'il est controlé par le joueur alors il a cette valeur à 1
        /// </summary>
        public int attribut_controle_user;
        public int equipe_id;
        #endregion
        #region Variables d'instances
        public ContratCoach contrat;
        #endregion

        #region Propriétés
        public int Age { get { return _age; } set { _age = value; } }
        public int Sexe { get { return sexe; } }
        #endregion
        #region constructeur
        public Coach(IDataReader r, SqlCeConnection connev, DateTime date_actuelle)
        {
            try
            {
                id_coach = Convert.ToInt32(r["id_coach"]);
                nom = Convert.ToString(r["nom"]);
                prenom = Convert.ToString(r["prenom"]);
                jour_naissance = Convert.ToInt32(r["jour_naissance"]);
                mois_naissance = Convert.ToInt32(r["mois_naissance"]);
                annee_naissance = Convert.ToInt32(r["annee_naissance"]);

                // The age is taken relative to date_actuelle, the game date, not the machine
                // clock.
                this._age = Utils.CalculAge(jour_naissance, mois_naissance, annee_naissance, date_actuelle);
                // These columns may be missing: nationality falls back to 1, and play type and
                // user control fall back to 0.
                try
                {
                    nationalite_id = Convert.ToInt32(r["nationalite_id"]);
                }
                catch
                {
                    nationalite_id = 1;
                }
                try
                {
                    type_jeu = Convert.ToInt32(r["type_jeu"]);
                }
                catch
                {
                    type_jeu = 0;
                }
                try
                {
                    attribut_controle_user = Convert.ToInt32(r["attribut_controle_user"]);
                }
                catch
                {
                    attribut_controle_user = 0;
                }

                // equipe_id must be set before ChercherContrats, which the constructor calls last
                // and which reads it.
                equipe_id = Convert.ToInt32(r["equipe_id"]);
                attribut_mental = Convert.ToInt32(r["attribut_mental"]);
                attribut_formation = Convert.ToInt32(r["attribut_formation"]);
                attribut_experience = Convert.ToInt32(r["attribut_experience"]);
                attribut_coaching = Convert.ToInt32(r["attribut_coaching"]);
                attribut_entrainement = Convert.ToInt32(r["attribut_entrainement"]);
                attribut_sang_froid = Convert.ToInt32(r["attribut_sang_froid"]);
                try
                {
                    sexe = Convert.ToInt32(r["sexe"]);
                }
                catch
                {
                    sexe = 0;
                }
                ChercherContrats(connev);
            }
            catch (Exception e)
            {
                // The failure is logged, and the coach keeps whatever fields were filled before
                // it.
                Monitoring.Exception("memoire_coach, constructeur , ", e);
            }
        }
        /// <summary>
        /// Leaves every field at its default, so the names and contrat are null until other code
        /// sets them.
        /// </summary>
        public Coach()
        {
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Permet de retourner les contrats
        /// </summary>
        public void ChercherContrats(SqlCeConnection connev)
        {
            try
            {
                // A coach with no team (equipe_id 0 or below) gets no query, and contrat is left
                // as it was.
                if (equipe_id > 0)
                {
                    int puream = 0;
                    // Only offers with accepte=0 for this coach and this team are read.
                    SqlCeCommand command = new SqlCeCommand("SELECT * FROM DYN_contrat_coach WHERE id_coach=@id_coach AND id_equipe=@id_equipe AND accepte=0", connev);
                    command.Parameters.AddWithValue("@id_coach", id_coach);
                    command.Parameters.AddWithValue("@id_equipe", equipe_id);
                    IDataReader r = command.ExecuteReader();
                    while (r.Read())
                    {
                        // Only the first matching row builds the contract; later rows are counted
                        // in puream and skipped. If no row matches, contrat is not changed.
                        if (puream == 0)
                        {
                            this.contrat = new ContratCoach(r,id_coach);
                        }
                        puream++;
                    }
                    r.Dispose();
                }
            }
            catch (Exception e)
            {
                Monitoring.Exception("memoire_coach, ChercherContrats,", e);
            }
        }
        /// <summary>
        /// Update l'id de l'équipe du coach
        /// </summary>
        /// <param name="id_equipe"></param>
        public void UpdateTeamId(int id_equipe)
        {
            try
            {
                // Only the field changes; the held contract is not reloaded, so call
                // ChercherContrats afterwards if it should follow the new team.
                this.equipe_id = id_equipe;
            }
            catch (Exception e)
            {
                Monitoring.Exception("Probleme pour updater l'id de l'équipe du coach,", e);
            }
        }
        /// <summary>
        /// Retourne une chaine de caractères avec l'url des sources des étoiles
        /// </summary>
        /// <returns></returns>
        public string GetEtoilesSources()
        {
            // The star count comes from Utils.NbEtoiles applied to Moyenne, and the file name is
            // etoile followed by that number, under the executable's folder.
            return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\decor\\icones\\etoile" + Utils.NbEtoiles(this.Moyenne) + ".png";
        }

        /// <summary>
        /// retourne le lien de l'image du coach
        /// </summary>
        /// <returns></returns>
        public string GetLinkImage()
        {
            string link = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\photos\\coach\\" + this.id_coach + ".bmp";
            // A coach without a photo file named after id_coach gets the shared no_photo.bmp
            // instead.
            if (File.Exists(link))
            {
                return link;
            }
            else
            {
                return Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location) + "\\images\\photos\\no_photo.bmp";
            }
        }
        public string Nom
        {
            get
            {
                return nom;
            }
        }
        public string Prenom
        {
            get
            {
                return prenom;
            }
        }
        /// <summary>
        /// Retourne le nom complet d'un coach (prénom nom)
        /// </summary>
        public string NomComplet { get { return this.prenom + " " + this.nom; } }
        /// <summary>
        /// Retourne le nom court avec l'initiale du prénom
        /// </summary>
        public string NomCourt { get { return this.prenom.Substring(0, 1) + ". " + this.nom; } }


        /// <summary>
        /// Calcul la moyenne des attributs qui symbolise la note globale d'un coach
        /// </summary>
        public double Moyenne
        {
            get
            {
                // Dividing by 6.0 keeps the fraction: scores 10, 12, 14, 10, 12 and 14 give 72 / 6
                // = 12.0.
                return (this.attribut_coaching + this.attribut_entrainement + this.attribut_experience + this.attribut_formation + this.attribut_mental + this.attribut_sang_froid) / 6.0;
            }
        }
        /// <summary>
        /// Calcul la valeur d'un coach dans le jeu
        /// </summary>
        public double Valeur
        {
            get
            {

                // Experience is left out of this five-score average because it drives the second
                // factor below.
                double moyenne = (attribut_coaching + attribut_entrainement + attribut_formation + attribut_mental + attribut_sang_froid) / 5.0;

                // Any first factor under 1000 is raised to 1000. For an average of 50, 8.52 ×
                // log10(50) − 21.268 ≈ −6.8, so the factor becomes 1000.
                double valeur1 =  (8.51985026 * Math.Log10(moyenne)) - 21.268;
                if (valeur1 < 1000)
                {
                    valeur1 = 1000;
                }
                // The experience curve is held between 1 and 3. Experience 10 gives −0.2 + 1.65 −
                // 0.876 + 1.1274 ≈ 1.70, so with the floor above the value is about 1701.
                double valeur2 = (-0.0002 * Math.Pow(this.attribut_experience, 3)) + (0.0165 * Math.Pow(this.attribut_experience, 2)) - (0.0876 * this.attribut_experience) + 1.1274;
                if (valeur2 < 1) { valeur2 = 1; }
                if (valeur2 > 3)
                {
                    valeur2 = 3;
                }

                return valeur1 * valeur2;
            }
        }
        #endregion
    }
}
