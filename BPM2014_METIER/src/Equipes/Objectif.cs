/*
 * Holds one team's objectives, the current Obj_championnat and Obj_europe values and their initial
 * counterparts, together with the DYN_objectifs row id. An instance is built either from explicit
 * values, with Id left at 0, or from a DYN_objectifs row read by Equipe. Persist inserts a new row
 * when Id is 0 and updates the existing row otherwise. The first Persist on a new object therefore
 * also fills in its Id, and later calls update that same row.
 */
using System;
using System.Data;
using System.Data.SqlServerCe;
using WELVIVO;

namespace BPM2014_METIER.Equipes
{
    /// <summary>
    /// Classe Objectif, comporte les objectifs des équipes
    /// </summary>
    [Serializable]
    public class Objectif
    {

        #region Atributs private

        private int _idEquipe;
        /// <summary>
        /// 0 means the objective has no stored row yet; Persist relies on this to choose between
        /// INSERT and UPDATE.
        /// </summary>
        private int _id;
        private int _obj_championnat;
        private int _obj_europe;
        private int _initial_championnat;
        private int _initial_europe;

        #endregion

        #region Accesseurs

        /// <summary>
        /// IdEquipe
        /// </summary>
        public int IdEquipe
        {
            get { return _idEquipe; }
            set { _idEquipe = value; }
        }
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public int Obj_championnat
        {
            get { return _obj_championnat; }
            set { _obj_championnat = value; }
        }
        public int Obj_europe
        {
            get { return _obj_europe; }
            set { _obj_europe = value; }
        }
        public int Initial_championnat
        {
            get { return _initial_championnat; }
            set { _initial_championnat = value; }
        }
        public int Initial_europe
        {
            get { return _initial_europe; }
            set { _initial_europe = value; }
        }
        

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur de Objectif par défaut
        /// </summary>
        public Objectif(int id_equipe, int objchamp, int objeurope, int init_champ, int init_europ)
        {
            _idEquipe = id_equipe;
            _obj_championnat = objchamp;
            _obj_europe = objeurope;
            _initial_championnat = init_champ;
            _initial_europe = init_europ;
        }
        
         
        /// <summary>
        /// Copies the team's IdEquipe at construction time, so a later change to the team's id is
        /// not reflected. Equipe's parameterless constructor calls this while IdEquipe is still 0.
        /// </summary>
        public Objectif(Equipe _me, int objchamp, int objeurope, int init_champ, int init_europ)
        {
            _idEquipe = _me.IdEquipe;
            _obj_championnat = objchamp;
            _obj_europe = objeurope;
            _initial_championnat = init_champ;
            _initial_europe = init_europ;
        }

        /// <summary>
        /// The four objective values and Id are read, and a failure is logged and leaves
        /// the remaining fields at 0.
        /// </summary>
        public Objectif(Equipe _me, IDataReader r)
        {
            try
            {
                _idEquipe = _me.IdEquipe;
                _obj_championnat = Convert.ToInt32(r["obj_championnat"]);
                _obj_europe = Convert.ToInt32(r["obj_europe"]);
                _initial_championnat = Convert.ToInt32(r["initial_championnat"]);
                _initial_europe = Convert.ToInt32(r["initial_europe"]);
                _id = Convert.ToInt32(r["id"]);
            }
            catch (Exception er)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour chercher un objectif depuis la BDD,", er);
            }
        }

        #endregion

        #region methodes basiques

        /// <summary>
        /// Méthode permettant de mettre à jour ou de rajouter un objectif dans la base de donnée
        /// </summary>
        /// <param name="connev">Connexion de la base de donnée</param>
        public void Persist(SqlCeConnection connev)
        {
            try
            {
                // When connev is null, the method opens and closes its own connection. A
                // connection passed in must already be open and is left open.
                bool localopen = connev == null;

                if (localopen == true)
                {
                    connev = new SqlCeConnection(Connexion_Bdd.ConnexionString);
                    connev.Open();
                }

                // After the INSERT, SELECT @@IDENTITY on the same connection returns the new row's
                // identity. Storing it in _id means the next Persist updates this row instead of
                // inserting a second one.
                if (_id == 0)
                {
                    IDbCommand cmd = new SqlCeCommand("INSERT INTO DYN_objectifs (id_equipe, obj_championnat, obj_europe, initial_championnat, initial_europe) VALUES(" + _idEquipe + ", " + this.Obj_championnat + ", " + this.Obj_europe + ", " + this.Initial_championnat + ", " + this.Initial_europe + ")", connev);
                    cmd.ExecuteNonQuery();
                    cmd = new SqlCeCommand("SELECT @@IDENTITY AS TEMPNAME", connev);
                    _id = Convert.ToInt32(cmd.ExecuteScalar());
                    cmd.Dispose();
                }
                else
                {
                    // The UPDATE also rewrites id_equipe, so changing IdEquipe before persisting
                    // moves the stored row to that team.
                    IDbCommand cmd = new SqlCeCommand("UPDATE DYN_objectifs SET id_equipe=" + _idEquipe + ", obj_championnat=" + this.Obj_championnat + ", obj_europe=" + this.Obj_europe + ", initial_championnat=" + this._initial_championnat + ", initial_europe=" + this.Initial_europe + " WHERE id=" + _id, connev);
                    cmd.ExecuteNonQuery();
                    cmd.Dispose();
                }


                if (localopen == true)
                    connev.Close();
            }
            catch (Exception er)
            {
                Transverse.Helper.Monitoring.Exception("Probleme pour persister un objectif,", er);
            }
        }

        #endregion

    }
}
