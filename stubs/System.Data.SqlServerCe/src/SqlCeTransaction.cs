// Stand-in for SQL Server Compact (System.Data.SqlServerCe): a transaction of the SQLite-backed
// replacement.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeTransaction : DbTransaction
    {
        private readonly SqlCeConnection _connection;

        internal SqlCeTransaction(SqlCeConnection connection, SqliteTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        internal SqliteTransaction Inner { get; }

        public override IsolationLevel IsolationLevel => Inner.IsolationLevel;

        protected override DbConnection DbConnection => _connection;

        public override void Commit()
        {
            SqlCeConnection.Run(() => Inner.Commit());
        }

        public override void Rollback()
        {
            SqlCeConnection.Run(() => Inner.Rollback());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Inner.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
