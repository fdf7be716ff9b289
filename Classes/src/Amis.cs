/*
 * Maps a row of the Amis table (two player ids, idj1 and idj2, plus an etat value) to an object
 * and writes it back through a SQL Server Compact connection. An object is built from a data
 * reader, from raw values or from another Amis. Persist then inserts it when _id is 0 and keeps
 * the generated key, or otherwise updates the row with that id. The pair is unordered: Persist
 * skips the insert when the two ids already exist in either order, and supprimerUneAmitie deletes
 * both orders. Every database error is only written to the console, so callers get no exception.
 */
using System;
using System.Data.SqlServerCe;

namespace Classes
{
    [Serializable]
    public class Amis
    {
        private int _id;
        private int _idj1;
        /// <summary>
        /// Set only by the copy constructor or the J1 setter; neither the reader constructor nor
        /// Persist touches it.
        /// </summary>
        private Joueur _j1;
        private int _idj2;
        private int _etat;
        public Int32 Id
        {
            get { return _id; }
            set { _id = value; }
        }
        public Int32 Idj1
        {
            get { return _idj1; }
            set { _idj1 = value; }
        }
        public Joueur J1
        {
            get { return _j1; }
            set { _j1 = value; }
        }
        public Int32 Idj2
        {
            get { return _idj2; }
            set { _idj2 = value; }
        }
        public Int32 Etat
        {
            get { return _etat; }
            set { _etat = value; }
        }
        /// <summary>
        /// If a column read fails, the error is logged and not rethrown, and the fields after that
        /// column keep 0.
        /// </summary>
        public Amis(System.Data.IDataReader r)
        {
            try
            {
                _id = Convert.ToInt32(r["id"]);
                _idj1 = Convert.ToInt32(r["idj1"]);
                _idj2 = Convert.ToInt32(r["idj2"]);
                _etat = Convert.ToInt32(r["etat"]);
            }
            catch (Exception e)
            {
                Console.WriteLine("Probleme pour charger les Amis depuis un reader BDD," + e.Message);
            }
        }

        public Amis(Int32 id, Int32 idj1, Int32 idj2, Int32 etat)
        {
            _id = id;
            _idj1 = idj1;
            _idj2 = idj2;
            _etat = etat;
        }

        /// <summary>
        /// J1 is copied by reference, so both objects share one Joueur instance.
        /// </summary>
        public Amis(Amis a)
        {
            _id = a.Id;
            _idj1 = a.Idj1;
            _idj2 = a.Idj2;
            _etat = a._etat;
            _j1 = a.J1;
        }

        public void Persist(SqlCeConnection connev)
        {
            try
            {
                if (_id == 0) //si c'est 0 : création
                {
                    // Counts rows holding the pair in either order: idj1=3 and idj2=7 match both
                    // (3,7) and (7,3). A nonzero count skips the insert and leaves _id at 0.
                    System.Data.IDbCommand c = new System.Data.SqlServerCe.SqlCeCommand("SELECT COUNT(*) FROM Amis WHERE (idj1=@idj1a AND idj2=@idj2a) OR (idj1=@idj2b AND idj2=@idj1b)", connev);
                    c.Parameters.Add(new SqlCeParameter("@idj1a", _idj1));
                    c.Parameters.Add(new SqlCeParameter("@idj2a", _idj2));
                    c.Parameters.Add(new SqlCeParameter("@idj2b", _idj2));
                    c.Parameters.Add(new SqlCeParameter("@idj1b", _idj1));
                    if (Convert.ToInt32(c.ExecuteScalar()) == 0)
                    {
                        c = new System.Data.SqlServerCe.SqlCeCommand("INSERT INTO Amis (idj1, idj2, etat) VALUES(@idj1, @idj2, @etat)", connev);
                        c.Parameters.Add(new SqlCeParameter("@idj1", _idj1));
                        c.Parameters.Add(new SqlCeParameter("@idj2", _idj2));
                        c.Parameters.Add(new SqlCeParameter("@etat", _etat));
                        c.ExecuteNonQuery();
                        // @@IDENTITY, read on the same connection right after the insert, gives
                        // the key just generated. ExecuteScalar returns the first column whatever
                        // its alias.
                        c = new System.Data.SqlServerCe.SqlCeCommand("SELECT @@IDENTITY AS id_partie", connev);
                        _id = Convert.ToInt32(c.ExecuteScalar());
                        c.Dispose();
                    }
                }
                else
                {
                    // No duplicate check runs on update.
                    System.Data.IDbCommand c = new System.Data.SqlServerCe.SqlCeCommand("UPDATE Amis SET idj1=@idj1, idj2=@idj2, etat=@etat WHERE id=@id", connev);
                    c.Parameters.Add(new SqlCeParameter("@idj1", _idj1));
                    c.Parameters.Add(new SqlCeParameter("@idj2", _idj2));
                    c.Parameters.Add(new SqlCeParameter("@etat", _etat));
                    c.Parameters.Add(new SqlCeParameter("@id", _id));
                    c.ExecuteNonQuery();
                    c.Dispose();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("pb Amis," + e.Message);
            }
        }

        /// <summary>
        /// Deletes by _id only; the object keeps all its fields, _id included.
        /// </summary>
        public void supprimer(SqlCeConnection connev)
        {
            try
            {
                System.Data.IDbCommand c = new System.Data.SqlServerCe.SqlCeCommand("DELETE FROM Amis WHERE id=@id", connev);
                c.Parameters.Add(new SqlCeParameter("@id", _id));
                c.ExecuteNonQuery();
                c.Dispose();
            }
            catch (Exception e)
            {
                Console.WriteLine("pb pour supprimer un ami," + e.Message);
            }
        }

        /// <summary>
        /// One DELETE removes every row pairing p1 and p2, in either order.
        /// </summary>
        public static void supprimerUneAmitie(int p1, int p2, SqlCeConnection connev)
        {
            try
            {
                    System.Data.IDbCommand c = new System.Data.SqlServerCe.SqlCeCommand("DELETE FROM Amis WHERE (idj1=@p1a AND idj2=@p2a) OR (idj1=@p2b AND idj2=@p1b)", connev);
                    c.Parameters.Add(new SqlCeParameter("@p1a", p1));
                    c.Parameters.Add(new SqlCeParameter("@p2a", p2));
                    c.Parameters.Add(new SqlCeParameter("@p2b", p2));
                    c.Parameters.Add(new SqlCeParameter("@p1b", p1));
                    c.ExecuteNonQuery();                    
                    c.Dispose();
            }
            catch(Exception e)
            {
                Console.WriteLine("Probleme pour supprimer une amitié," + e.Message);
            }

        }
    }
}
