// Stand-in for System.Data.SqlClient.SqlConnection (SQL Server can't be had): opens the SQLite file the
// connection string names ("Data Source=...") through Mono.Data.Sqlite.
using System;
using System.Data;
using Mono.Data.Sqlite;

namespace SqlClientStandIn
{
    public sealed class SqlConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        public SqlConnection(string connectionString)
        {
            Inner = new SqliteConnection(connectionString);
        }

        public string ConnectionString { get { return Inner.ConnectionString; } }

        public ConnectionState State { get { return Inner.State; } }

        public void Open()
        {
            Inner.Open();
        }

        public SqlTransaction BeginTransaction()
        {
            return new SqlTransaction(Inner.BeginTransaction());
        }

        public void Close()
        {
            Inner.Close();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }
}
