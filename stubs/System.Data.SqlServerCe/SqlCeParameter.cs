// Stand-in for SQL Server Compact 4.0 (System.Data.SqlServerCe.SqlCeParameter and
// SqlCeParameterCollection), handing on to SQLite through Mono.Data.Sqlite. Names are written
// with their '@' as in the command text; an enum value goes in as its integer value.
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Holds a parameter's name, value and type until the command turns it into a SqliteParameter
    /// with ToSqlite; the collection is a plain list whose name lookups ignore case. Unlike
    /// SqlCeParameter, the DbType getter does not infer a type from Value, so an unset type reads
    /// as String.
    /// </summary>
    public sealed class SqlCeParameter : DbParameter
    {
        private DbType? dbType;
        private SqlDbType sqlDbType;

        public SqlCeParameter() { }

        public SqlCeParameter(string name, SqlDbType dataType)
        {
            ParameterName = name;
            SqlDbType = dataType;
        }

        public SqlCeParameter(string name, object value)
        {
            ParameterName = name;
            Value = value;
        }

        public SqlDbType SqlDbType
        {
            get { return sqlDbType; }
            set
            {
                sqlDbType = value;
                switch (value)
                {
                    case SqlDbType.Int: dbType = DbType.Int32; break;
                    case SqlDbType.BigInt: dbType = DbType.Int64; break;
                    case SqlDbType.Float: dbType = DbType.Double; break;
                    case SqlDbType.DateTime: dbType = DbType.DateTime; break;
                    case SqlDbType.Bit: dbType = DbType.Boolean; break;
                    // Every SqlDbType not listed, such as Decimal or UniqueIdentifier, maps to
                    // String here, while SQL Server Compact gives each its own DbType.
                    default: dbType = DbType.String; break;
                }
            }
        }

        public override DbType DbType
        {
            get { return dbType ?? DbType.String; }
            set { dbType = value; }
        }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;
        public override object Value { get; set; }

        public override void ResetDbType()
        {
            dbType = null;
        }

        internal SqliteParameter ToSqlite()
        {
            object v = Value;
            if (v is Enum)
                v = Convert.ChangeType(v, Enum.GetUnderlyingType(v.GetType()));
            SqliteParameter p = new SqliteParameter(ParameterName);
            if (dbType.HasValue && v != null && v != DBNull.Value)
                p.DbType = dbType.Value;
            p.Value = v;
            return p;
        }
    }

    public sealed class SqlCeParameterCollection : DbParameterCollection
    {
        private readonly List<SqlCeParameter> items = new List<SqlCeParameter>();

        public SqlCeParameter Add(SqlCeParameter value)
        {
            items.Add(value);
            return value;
        }

        public SqlCeParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlCeParameter(parameterName, value));
        }

        public override int Add(object value)
        {
            items.Add((SqlCeParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object value in values)
                Add(value);
        }

        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains(value as SqlCeParameter); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override int Count { get { return items.Count; } }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf(value as SqlCeParameter); }

        public override int IndexOf(string parameterName)
        {
            return items.FindIndex(p => string.Equals(p.ParameterName, parameterName, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value) { items.Insert(index, (SqlCeParameter)value); }
        public override bool IsFixedSize { get { return false; } }
        public override bool IsReadOnly { get { return false; } }
        public override bool IsSynchronized { get { return false; } }
        public override void Remove(object value) { items.Remove(value as SqlCeParameter); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }
        protected override DbParameter GetParameter(int index) { return items[index]; }
        protected override DbParameter GetParameter(string parameterName) { return items[IndexOf(parameterName)]; }
        protected override void SetParameter(int index, DbParameter value) { items[index] = (SqlCeParameter)value; }
        protected override void SetParameter(string parameterName, DbParameter value) { items[IndexOf(parameterName)] = (SqlCeParameter)value; }
    }
}
