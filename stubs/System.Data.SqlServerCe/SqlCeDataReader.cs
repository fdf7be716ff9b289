// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe.SqlCeDataReader), handing on to SQLite
// through Mono.Data.Sqlite. Values come back with the CLR types SQL Server Compact gives: SQLite's
// 64-bit integers become Int32 (int columns, identity keys, COUNT and SUM of ints) unless the column
// is declared BIGINT; FLOAT gives Double and DATETIME (stored as text) gives DateTime, as
// Mono.Data.Sqlite reads them from the declared column type.
using System.Collections;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Every call goes straight to the wrapped SqliteDataReader, so only GetValue, the indexers,
    /// GetValues and the typed getters built on GetValue see the narrowing. GetFieldType,
    /// GetSchemaTable and GetDataTypeName report what SQLite gives and may not match those narrowed
    /// values. Close also disposes the SqliteCommand the reader was made from, which a
    /// SqlCeDataReader leaves to its owner.
    /// </summary>
    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteCommand command;
        private readonly SqliteDataReader reader;

        internal SqlCeDataReader(SqliteCommand command, SqliteDataReader reader)
        {
            this.command = command;
            this.reader = reader;
        }

        public override object GetValue(int ordinal)
        {
            object v = reader.GetValue(ordinal);
            if (v is long)
            {
                long l = (long)v;
                // Narrowing is decided by the value as well as the column, so a value past the
                // Int32 range from an int column stays Int64.
                if (l >= int.MinValue && l <= int.MaxValue && !IsDeclared(ordinal, "BIGINT"))
                    return (int)l;
            }
            return v;
        }

        private bool IsDeclared(int ordinal, string type)
        {
            return string.Equals(reader.GetDataTypeName(ordinal), type, StringComparison.OrdinalIgnoreCase);
        }

        public override object this[int ordinal] { get { return GetValue(ordinal); } }
        public override object this[string name] { get { return GetValue(GetOrdinal(name)); } }

        public override int GetOrdinal(string name)
        {
            for (int i = 0; i < reader.FieldCount; i++)
                if (string.Equals(reader.GetName(i), name, StringComparison.OrdinalIgnoreCase))
                    return i;
            throw new IndexOutOfRangeException(name);
        }

        public override bool Read() { return reader.Read(); }

        public override void Close()
        {
            reader.Close();
            command.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        public override int GetInt32(int ordinal) { return (int)GetValue(ordinal); }
        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }
        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }
        public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }
        public override double GetDouble(int ordinal) { return (double)GetValue(ordinal); }
        public override bool GetBoolean(int ordinal) { return (bool)GetValue(ordinal); }
        public override byte GetByte(int ordinal) { return (byte)GetValue(ordinal); }
        public override short GetInt16(int ordinal) { return (short)GetValue(ordinal); }
        public override float GetFloat(int ordinal) { return (float)GetValue(ordinal); }
        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }
        public override Guid GetGuid(int ordinal) { return (Guid)GetValue(ordinal); }
        public override char GetChar(int ordinal) { return (char)GetValue(ordinal); }
        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) { return reader.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) { return reader.GetChars(ordinal, dataOffset, buffer, bufferOffset, length); }
        public override string GetDataTypeName(int ordinal) { return reader.GetDataTypeName(ordinal); }
        public override Type GetFieldType(int ordinal) { return reader.GetFieldType(ordinal); }
        public override string GetName(int ordinal) { return reader.GetName(ordinal); }
        public override bool IsDBNull(int ordinal) { return reader.IsDBNull(ordinal); }
        public override DataTable GetSchemaTable() { return reader.GetSchemaTable(); }
        public override IEnumerator GetEnumerator() { return new DbEnumerator(this); }
        public override bool NextResult() { return reader.NextResult(); }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++)
                values[i] = GetValue(i);
            return n;
        }

        public override int Depth { get { return 0; } }
        public override int FieldCount { get { return reader.FieldCount; } }
        public override bool HasRows { get { return reader.HasRows; } }
        public override bool IsClosed { get { return reader.IsClosed; } }
        public override int RecordsAffected { get { return reader.RecordsAffected; } }
    }
}
