// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe.SqlCeConnection), handing on to SQLite
// through Mono.Data.Sqlite. The database file is the connection string's Data Source, a Windows path:
// its backslashes are mapped and its folder and file names matched without regard to case, as Windows
// does. Password and Persist Security Info are accepted and ignored.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeConnection : DbConnection
    {
        private string connectionString;
        internal SqliteConnection Sqlite;

        public SqlCeConnection() { }

        public SqlCeConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value; }
        }

        public override string Database { get { return ""; } }

        public override string DataSource
        {
            get
            {
                foreach (string part in (connectionString ?? "").Split(';'))
                {
                    int eq = part.IndexOf('=');
                    if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                        return part.Substring(eq + 1).Trim();
                }
                return "";
            }
        }

        /// <summary>
        /// The version is a fixed value in this stub; SQL Server Compact reports the version of the
        /// engine that is actually running.
        /// </summary>
        public override string ServerVersion { get { return "4.0.8876.1"; } }

        public override ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        public override void Open()
        {
            if (Sqlite != null)
                throw new InvalidOperationException("The connection is already open.");
            string path = MapPath(DataSource);
            if (path == null)
                throw new InvalidOperationException("The database file cannot be found. Check the path to the database. [ Data Source = " + DataSource + " ]");
            SqliteConnection c = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
            c.Open();
            Sqlite = c;
        }

        public override void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Dispose();
                Sqlite = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCeCommand(null, this);
        }

        /// <summary>
        /// This stub throws NotSupportedException for every transaction; SQL Server Compact's
        /// BeginTransaction starts a real transaction on the open connection.
        /// </summary>
        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            throw new NotSupportedException();
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException();
        }

        // Windows path -> existing file on this machine: backslashes become slashes and each folder
        // or file name is looked up without regard to case. Null when the file does not exist.
        internal static string MapPath(string windowsPath)
        {
            string p = windowsPath.Replace('\\', '/');
            if (p.Length == 0)
                return null;
            if (!p.StartsWith("/"))
                p = Path.Combine(Directory.GetCurrentDirectory(), p);
            if (File.Exists(p))
                return p;
            string current = "/";
            foreach (string name in p.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string next = Path.Combine(current, name);
                if (!Directory.Exists(next) && !File.Exists(next))
                {
                    if (!Directory.Exists(current))
                        return null;
                    next = null;
                    foreach (string entry in Directory.GetFileSystemEntries(current))
                        if (string.Equals(Path.GetFileName(entry), name, StringComparison.OrdinalIgnoreCase))
                        {
                            next = entry;
                            break;
                        }
                    if (next == null)
                        return null;
                }
                current = next;
            }
            return File.Exists(current) ? current : null;
        }
    }
}
