/*
 * Holds one player's shooting permissions for display and editing, with four flags plus the name
 * and post text. The constructor looks the player up once to fill the name and post, and stores
 * the flags straight into the fields, so building an object writes nothing to the database.
 * Setting any of the four permission properties stores the flag and at once calls MajInfos, which
 * updates that player's row in DYN_shoot for the current team over a new connection.
 */
using System;
using BPM2014_METIER.Joueurs;
using WELVIVO;
using System.Data.SqlServerCe;
using BPM2014.SVC.Joueurs;
using Memoire;
using Memoire.Partie;
using Transverse;

namespace BPM2014
{
    public class TactiquesJoueurs
    {
        string _poste;
        bool _3pts, _2pts, _tirint, _pen;
        int _id;
        string _nomcomplet;

        /// <summary>
        /// Parameter order differs from the property order: inside sets TirInt and drive sets Pene.
        /// With no try here, an exception from the player lookup reaches the caller.
        /// </summary>
        public TactiquesJoueurs(int aid, bool troispts, bool deuxpts, bool inside, bool drive)
        {
            _id = aid;
            Joueur J = Joueurs_SVC.RechercherJoueurParId(aid, false);
            _nomcomplet = J.EtatCivil.NomComplet;
            _poste = Joueurs_SVC.GetPosteString(J.Aptitudes);
            _3pts = troispts;
            _2pts = deuxpts;
            _pen = drive;
            _tirint = inside;
        }

        #region Accesseurs
        /// <summary>
        /// Nom du joueur
        /// </summary>
        public string NomComplet
        {
            get { return _nomcomplet; }
            set { _nomcomplet = value; }
        }
        /// <summary>
        /// Poste et Rôle du joueur
        /// </summary>
        public string Poste
        {
            get { return _poste; }
            set { _poste = value; }
        }
        /// <summary>
        /// Autorisation de prendre des trois points
        /// </summary>
        public bool TroisPts
        {
            get { return _3pts; }
            set
            {
                _3pts = value;
                // The field changes before the database write, so a write that fails (only logged)
                // leaves the object and the table out of step.
                MajInfos(_id, "Tpts", value);

            }
        }
        /// <summary>
        /// ID du joueur
        /// </summary>
        public int Id
        {
            get { return _id; }
            // Changing Id redirects every later write to another player's row.
            set { _id = value; }
        }
        /// <summary>
        /// Autorisation de prendre des deux points
        /// </summary>
        public bool DeuxPts
        {
            get { return _2pts; }
            set
            {
                _2pts = value;
                MajInfos(_id, "Dpts", value);

            }
        }
        /// <summary>
        /// Autorisation de prendre des tirs inside
        /// </summary>
        public bool TirInt
        {
            get { return _tirint; }
            set
            {
                _tirint = value;
                MajInfos(_id, "Ins", value);
            }
        }
        /// <summary>
        /// Autorisation de prendre des penetrations
        /// </summary>
        public bool Pene
        {
            get { return _pen; }
            set
            {
                _pen = value;
                MajInfos(_id, "Pen", value);
            }
        }
        #endregion
        #region Méthodes

        /// <summary>
        /// Writes one flag as 1 or 0 to the column named by maj. Rows are matched on the player id
        /// and Partie_Memoire.Equipe_id, and when no row matches the update changes nothing and
        /// raises no error.
        /// </summary>
        public void MajInfos(int id, string maj, bool valeur)
        {
            try
            {
                // Only these four column names are allowed, because maj is pasted into the SQL
                // text while the values go in as parameters.
                if (maj != "Tpts" && maj != "Dpts" && maj != "Ins" && maj != "Pen")
                    throw new ArgumentException("Colonne inconnue", "maj");
                SqlCeConnection conn = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                conn.Open();
                int i = 0;
                if (valeur) i = 1;
                SqlCeCommand cmd = new System.Data.SqlServerCe.SqlCeCommand("UPDATE DYN_shoot SET " + maj + "=@valeur WHERE id_joueur=@id AND id_equipe=@equipe", conn);
                cmd.Parameters.AddWithValue("@valeur", i);
                cmd.Parameters.AddWithValue("@id", id);
                cmd.Parameters.AddWithValue("@equipe", Partie_Memoire.Equipe_id);
                cmd.ExecuteNonQuery();
                cmd.Dispose();
                conn.Close();
                conn.Dispose();
            }
            catch (Exception ex)
            {
                Transverse.Helper.Monitoring.Exception("Pb MajInfos, maj=" + maj + ",erreur :", ex);
            }
        }

        #endregion
    }
}
