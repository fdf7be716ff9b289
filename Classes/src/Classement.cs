/*
 * Holds one ranking row: pseudo, position, player id, points, wins, losses and database id. It is
 * built from values, copied from another instance or read from an IDataReader row. Persist writes
 * it through SQL Server Compact, choosing INSERT or UPDATE by whether _id is still 0. Errors in
 * the reader constructor and in Persist are caught and printed to the console, so the object may
 * end partly filled or unsaved instead of throwing.
 */
using System;
using System.Data.SqlServerCe;
using System.Data;

namespace Classes
{
    [Serializable]
    public class Classement
    {
        /// <summary>
        /// Stays 0 until the reader constructor or an INSERT in Persist sets it; Persist reads 0 as
        /// "not stored yet".
        /// </summary>
        private int _id;

        public int Id
        {
            get { return _id; }
        }

        private string _pseudo = "";

        public string Pseudo
        {
            get { return _pseudo; }
            set { _pseudo = value; }
        }
        private int _position;

        public int Position
        {
            get { return _position; }
        }
        private int _id_joueur;

        public int IdJoueur
        {
            get { return _id_joueur; }
        }
        private double _points;

        public double Points
        {
            get { return _points; }
        }
        private int _victoires;

        public int Victoires
        {
            get { return _victoires; }
        }
        private int _defaites;

        public int Defaites
        {
            get { return _defaites; }
        }

        /// <summary>
        /// _id is left at 0, so the first Persist call inserts a new row.
        /// </summary>
        public Classement(string pseudo,int pos, int idj, double pts, int vic, int def)
        {
            _pseudo = pseudo;
            _position = pos;
            _id_joueur = idj;
            _points = pts;
            _victoires = vic;
            _defaites = def;
        }
        public Classement(IDataReader r)
        {
            try
            {
                // The pseudo read has its own try, so a reader with no pseudo column still fills
                // the other fields, and _pseudo stays "".
                try
                {
                    _pseudo = Convert.ToString(r["pseudo"]);
                }
                catch
                { 
                }
                _position = Convert.ToInt32(r["position"]);
                _id_joueur = Convert.ToInt32(r["id_joueur"]);
                _points = Convert.ToDouble(r["points"]);
                _victoires = Convert.ToInt32(r["victoires"]);
                _defaites = Convert.ToInt32(r["defaites"]);
                _id = Convert.ToInt32(r["id"]);
            }
            catch (Exception ex)
            {
                Console.WriteLine("Probleme pour le constructeur datareader de classement," + ex.Message);
            }
        }
        /// <summary>
        /// _id is not copied, so the copy counts as unsaved, and its Persist inserts a new row
        /// rather than updating the source row.
        /// </summary>
        public Classement(Classement classement)
        {
            _pseudo = classement.Pseudo;
            _position = classement.Position;
            _id_joueur = classement.IdJoueur;
            _points = classement.Points;
            _victoires = classement.Victoires;
            _defaites = classement.Defaites;
        }
        public void Persist(SqlCeConnection connev)
        {
            try
            {
                if (_id == 0)
                {
                    IDbCommand cmd = new SqlCeCommand("INSERT INTO Classement (id_joueur, points, victoires, defaites, position) " +
                    "VALUES(" + _id_joueur + ", @points," + _victoires + ", "+_defaites+", "+_position+")", connev);

                    // Points go in as a Float parameter, which is an 8-byte double. The integer
                    // fields are written directly into the SQL text.
                    SqlCeParameter startPar = new SqlCeParameter("@points", System.Data.SqlDbType.Float);
                    startPar.Value = _points;
                    cmd.Parameters.Add(startPar);

                    cmd.ExecuteNonQuery();

                    // @@IDENTITY on this connection gives the identity created by the INSERT just
                    // run. Storing it sends later Persist calls to the UPDATE branch.
                    cmd = new SqlCeCommand("SELECT @@IDENTITY AS id_classement", connev);
                    _id = Convert.ToInt32(cmd.ExecuteScalar());
                    cmd.Dispose();
                }
                else
                {
                    //UPDATE
                    IDbCommand cmd = new SqlCeCommand("UPDATE Classement SET points=@points," +
                    "victoires=" + _victoires + ", defaites=" + _defaites + ", position=" + _position + " WHERE id=" + _id, connev);

                    SqlCeParameter startPar = new SqlCeParameter("@points", System.Data.SqlDbType.Float);
                    startPar.Value = _points;
                    cmd.Parameters.Add(startPar);

                    cmd.ExecuteNonQuery();

                    cmd.Dispose();

                }
            }
            catch (Exception ex)
            {
                // On failure _id keeps its old value, so a new object stays at 0 and the next call
                // tries the INSERT again.
                Console.WriteLine("Probleme pour persister le classement,"+ex.Message);
            }
        }


        
    }
}
