// Stand-in for System.Data.SqlClient.SqlTransaction (SQL Server can't be had): a SQLite transaction on the
// connection; disposing it without Commit rolls it back.
using System;
using Mono.Data.Sqlite;

namespace SqlClientStandIn
{
    public sealed class SqlTransaction : IDisposable
    {
        internal readonly SqliteTransaction Inner;

        internal SqlTransaction(SqliteTransaction inner)
        {
            Inner = inner;
        }

        public void Commit()
        {
            Inner.Commit();
        }

        public void Dispose()
        {
            Inner.Dispose();
        }
    }
}
