// Stand-in for System.Data.SqlClient.SqlDataReader (SQL Server can't be had): reads the rows of a SQLite
// result by column position.
using System;
using Mono.Data.Sqlite;

namespace SqlClientStandIn
{
    public sealed class SqlDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;

        internal SqlDataReader(SqliteDataReader inner)
        {
            this.inner = inner;
        }

        public bool Read() { return inner.Read(); }

        public bool IsDBNull(int i) { return inner.IsDBNull(i); }

        public string GetString(int i)
        {
            if (inner.IsDBNull(i)) throw new System.Data.SqlTypes.SqlNullValueException();
            // Here and in the typed getters below the value is converted; SqlClient's typed
            // getters do no conversion and throw InvalidCastException for another column type.
            return Convert.ToString(inner.GetValue(i), System.Globalization.CultureInfo.InvariantCulture);
        }

        public int GetInt32(int i) { return Convert.ToInt32(inner.GetValue(i)); }

        public bool GetBoolean(int i) { return Convert.ToBoolean(inner.GetValue(i)); }

        public decimal GetDecimal(int i) { return Convert.ToDecimal(inner.GetValue(i), System.Globalization.CultureInfo.InvariantCulture); }

        public object GetValue(int i) { return SqlCommand.toSqlServerValue(inner.GetValue(i), null); }

        public void Close() { inner.Close(); }

        public void Dispose() { inner.Dispose(); }
    }
}
