// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe.SqlCeCommand), handing on to SQLite
// through Mono.Data.Sqlite. The command text is run unchanged except for the few T-SQL forms the
// program's SQL uses and SQLite lacks (see Translate).
using System.Data.Common;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand
    {
        private SqlCeConnection connection;
        private readonly SqlCeParameterCollection parameters = new SqlCeParameterCollection();

        public SqlCeCommand() { }

        public SqlCeCommand(string commandText)
        {
            CommandText = commandText;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            this.connection = connection;
        }

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; }
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }
        protected override DbTransaction DbTransaction { get; set; }

        public new SqlCeConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlCeConnection)value; }
        }

        public new SqlCeParameterCollection Parameters { get { return parameters; } }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlCeParameter();
        }

        public new SqlCeDataReader ExecuteReader()
        {
            SqliteCommand c = ToSqlite();
            return new SqlCeDataReader(c, c.ExecuteReader());
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand c = ToSqlite())
                return c.CommandText.Trim().Length == 0 ? -1 : c.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (SqlCeDataReader r = ExecuteReader())
                return r.Read() ? r.GetValue(0) : null;
        }

        public override void Prepare() { }

        public override void Cancel() { }

        private SqliteCommand ToSqlite()
        {
            if (connection == null || connection.Sqlite == null)
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection.");
            SqliteCommand c = connection.Sqlite.CreateCommand();
            c.CommandText = Translate(CommandText ?? "");
            foreach (SqlCeParameter p in parameters)
                c.Parameters.Add(p.ToSqlite());
            return c;
        }

        private static readonly Regex IdentityInsert = new Regex(@"SET\s+IDENTITY_INSERT\s+\w+\s+(ON|OFF)\s*;?", RegexOptions.IgnoreCase);
        private static readonly Regex ConvertDecimal = new Regex(@"CONVERT\s*\(\s*decimal\s*,\s*([^()]+?)\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex NewId = new Regex(@"NEWID\s*\(\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex InsertColumns = new Regex(@"^(\s*INSERT\s+INTO\s+\w+\s*\()([^)]*)\)", RegexOptions.IgnoreCase);
        private static readonly Regex Qualifier = new Regex(@"\w+\.(?=\w)");
        private static readonly Regex NumberKeyword = new Regex(@"'(?:[^']|'')*'|(?<![\w.])\d+(?:\.\d+)?(?=AND\b)", RegexOptions.IgnoreCase);

        // The T-SQL of SQL Server Compact that the program's SQL uses and SQLite lacks:
        // SELECT @@IDENTITY, SET IDENTITY_INSERT t ON/OFF (explicit keys just work in SQLite),
        // CONVERT(decimal, x), ORDER BY NEWID(), table-qualified names in an INSERT column list, and
        // a number followed directly by AND ("heure=1AND", read by SQL CE as "1 AND"; string
        // literals are left as they are).
        internal static string Translate(string sql)
        {
            sql = NumberKeyword.Replace(sql, m => m.Value[0] == '\'' ? m.Value : m.Value + " ");
            sql = Regex.Replace(sql, "@@IDENTITY", "last_insert_rowid()", RegexOptions.IgnoreCase);
            sql = IdentityInsert.Replace(sql, "");
            sql = ConvertDecimal.Replace(sql, "CAST($1 AS REAL)");
            sql = NewId.Replace(sql, "RANDOM()");
            return InsertColumns.Replace(sql, m => m.Groups[1].Value + Qualifier.Replace(m.Groups[2].Value, "") + ")");
        }
    }
}
