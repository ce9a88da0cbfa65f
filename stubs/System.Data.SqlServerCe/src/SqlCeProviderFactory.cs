// Stand-in for SQL Server Compact (System.Data.SqlServerCe): the ADO.NET provider factory of the
// SQLite-backed replacement (used by Entity Framework 6 and DbProviderFactories callers).
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeProviderFactory : DbProviderFactory
    {
        public const string ProviderInvariantName = "System.Data.SqlServerCe.4.0";

        public static readonly SqlCeProviderFactory Instance = new SqlCeProviderFactory();

        public override DbCommand CreateCommand() => new SqlCeCommand();

        public override DbConnection CreateConnection() => new SqlCeConnection();

        public override DbConnectionStringBuilder CreateConnectionStringBuilder() => new DbConnectionStringBuilder();

        public override DbParameter CreateParameter() => new SqlCeParameter();
    }
}
