// Stand-in for System.Data.SqlClient.SqlDataAdapter and SqlCommandBuilder (SQL Server can't be had):
// fills DataTables from a translated SELECT on SQLite and writes their changes back with the INSERT,
// UPDATE and DELETE commands the builder derives from that SELECT.
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace SqlClientStandIn
{
    public sealed class SqlDataAdapter : IDisposable
    {
        internal readonly SqliteDataAdapter Inner;

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            SelectCommand = new SqlCommand(selectCommandText, selectConnection);
            Inner = new SqliteDataAdapter(SelectCommand.Inner);
        }

        public SqlCommand SelectCommand { get; private set; }

        public int Fill(DataTable dataTable) { return Inner.Fill(dataTable); }

        public int Update(DataTable dataTable) { return Inner.Update(dataTable); }

        public void Dispose() { Inner.Dispose(); }
    }

    public sealed class SqlCommandBuilder : IDisposable
    {
        private readonly SqliteCommandBuilder inner;

        public SqlCommandBuilder(SqlDataAdapter adapter)
        {
            inner = new SqliteCommandBuilder(adapter.Inner);
        }

        public void Dispose() { inner.Dispose(); }
    }
}
