// Stand-in for System.Data.SqlClient.SqlCommand (SQL Server can't be had): runs the translated statement
// on SQLite, binds the parameters as SqlClient would (a parameter whose Value is null is "not supplied"),
// fills a "SELECT @v = ..." output parameter, and gives integers back as Int32 where SQL Server would.
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace SqlClientStandIn
{
    /// <summary>
    /// Wraps a SqliteCommand whose text is translated once, in the constructor; each Execute call
    /// first clears and rebinds Parameters onto it, so values changed between executions take
    /// effect.
    /// </summary>
    public sealed class SqlCommand : IDisposable
    {
        private readonly SqliteCommand inner;
        private readonly string outputVariable;

        public SqlCommand(string commandText, SqlConnection connection)
        {
            CommandText = commandText;
            inner = new SqliteCommand(SqlTranslator.Translate(commandText, out outputVariable), connection.Inner);
        }

        public SqlCommand(string commandText, SqlConnection connection, SqlTransaction transaction) : this(commandText, connection)
        {
            Transaction = transaction;
        }

        internal SqliteCommand Inner { get { return inner; } }

        public string CommandText { get; private set; }

        public SqlTransaction Transaction
        {
            get { return transaction; }
            set { transaction = value; inner.Transaction = value?.Inner; }
        }

        private SqlTransaction transaction;

        public SqlParameterCollection Parameters { get; } = new SqlParameterCollection();

        public int ExecuteNonQuery()
        {
            bindParameters();
            if (outputVariable != null)
            {
                SqlParameter output = Parameters[outputVariable];
                output.Value = toSqlServerValue(inner.ExecuteScalar(), output.SqlDbType) ?? DBNull.Value;
                return -1;
            }

            return inner.ExecuteNonQuery();
        }

        public object ExecuteScalar()
        {
            bindParameters();
            return toSqlServerValue(inner.ExecuteScalar(), null);
        }

        public SqlDataReader ExecuteReader()
        {
            bindParameters();
            return new SqlDataReader(inner.ExecuteReader());
        }

        public void Dispose()
        {
            inner.Dispose();
        }

        private void bindParameters()
        {
            inner.Parameters.Clear();
            foreach (SqlParameter parameter in Parameters)
            {
                if (parameter.Direction == ParameterDirection.Output && string.Equals(parameter.ParameterName, outputVariable, StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                // This stub throws InvalidOperationException here, before the statement runs;
                // SqlClient sends the statement and gets SQL Server's refusal back as a
                // SqlException.
                if (parameter.Value == null)
                {
                    throw new InvalidOperationException("The parameterized query '" + CommandText + "' expects the parameter '" + parameter.ParameterName + "', which was not supplied.");
                }

                inner.Parameters.Add(new SqliteParameter(parameter.ParameterName, parameter.Value));
            }
        }

        // SQLite computes integers as Int64 (max(), count(), ...), where SQL Server gives the column's INT.
        internal static object toSqlServerValue(object value, SqlDbType? targetType)
        {
            if (value is long && (targetType == null || targetType == SqlDbType.Int))
            {
                long l = (long)value;
                if (l >= int.MinValue && l <= int.MaxValue) return (int)l;
            }

            return value;
        }
    }
}
