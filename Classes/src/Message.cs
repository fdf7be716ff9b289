/*
 * Holds one message linking the ids IdJS and IdJD, with their names, a date and the content, and
 * writes it to the Message table of a SQL Server Compact database. Persist inserts the row only
 * while Id is still 0, then reads back the identity the database assigned and keeps it. Later
 * calls return that stored id without writing again, and any failure returns -1.
 */
using System;
using System.Data.SqlServerCe;

namespace Classes
{
    [Serializable]
    public class Message
    {
        /// <summary>
        /// Stays 0 until Persist stores the database identity. There is no setter, so Persist is
        /// the only place it changes.
        /// </summary>
        private int _id;
        private int _idJS;
        private int _idJD;
        private string _nomJS;
        private string _nomJD;
        private DateTime _date;
        private string _contenu;


        public int Id 
        {
            get { return _id; }
        }

        public int IdJS 
        {
            get { return _idJS; }
            set { _idJS = value; }
        }

        public int IdJD 
        {
            get { return _idJD; }
            set { _idJD = value; }
        }

        public string NomJS 
        {
            get { return _nomJS; }
            set { _nomJS = value; }
        }

        public string NomJD 
        {
            get { return _nomJD; }
            set { _nomJD = value; }
        }

        public DateTime Date 
        {
            get { return _date; }
            set { _date = value; }
        }

        public string Contenu 
        {
            get { return _contenu; }
            set { _contenu = value; }
        }

        /// <summary>
        /// Parameter order differs from field order: idJD comes before idJS, and nomJS before
        /// nomJD. _id is left at 0.
        /// </summary>
        public Message(int idJD, int idJS, string nomJS, string nomJD, DateTime date, string contenu)
        {
            _idJD = idJD;
            _idJS = idJS;
            _nomJD = nomJD;
            _nomJS = nomJS;
            _date = date;
            _contenu = contenu;
        }

        /// <summary>
        /// _id is not copied, so the copy starts at 0, and persisting it inserts a new row.
        /// </summary>
        public Message(Message m)
        {
            _idJD = m.IdJD;
            _idJS = m.IdJS;
            _nomJD = m.NomJD;
            _nomJS = m.NomJS;
            _date = m.Date;
            _contenu = m.Contenu;
        }

        /// <summary>
        /// Returns the row id on success or -1 on any exception. Only IdJS, IdJD, date and contenu
        /// are stored; the names are not.
        /// </summary>
        public int Persist(SqlCeConnection connev)
        {
            int ret;
            try
            {
                // A message that is already saved is never updated; the call just returns its id.
                if (this._id == 0)
                {
                    System.Data.IDbCommand cmd = new SqlCeCommand(
                        "INSERT INTO Message (idJS, idJD, date, contenu) VALUES("
                        + this.IdJS + ", " + this.IdJD + ", @date, @contenu)"
                        );

                    // Date and content go in as typed parameters, while the integer ids are
                    // concatenated into the SQL text.
                    SqlCeParameter param_date = new SqlCeParameter("@date", System.Data.SqlDbType.DateTime);
                    param_date.Value = this._date;
                    cmd.Parameters.Add(param_date);

                    SqlCeParameter param_contenu = new SqlCeParameter("@contenu", System.Data.SqlDbType.NVarChar);
                    param_contenu.Value = this._contenu.ToString();
                    cmd.Parameters.Add(param_contenu);

                    cmd.Connection = connev; 
                    cmd.ExecuteNonQuery();

                    // @@IDENTITY returns the last identity generated on this connection, so it
                    // must run on the same connection right after the insert.
                    cmd = new SqlCeCommand(
                    "SELECT @@IDENTITY AS id",
                    connev
                    );

                    this._id = Convert.ToInt32(cmd.ExecuteScalar());

                    cmd.Dispose();
                }
                ret = this._id;
            }
            catch (Exception e)
            {
                // A failed insert leaves _id at 0, so a later call tries the insert again.
                System.Console.WriteLine("Probleme pour persister Message," + e.Message);
                ret = -1;
            }

            return ret;
        }
    }
}
