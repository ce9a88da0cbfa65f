// Stand-in for SQL Server Compact (System.Data.SqlServerCe): hands Entity Framework 6 the
// provider of the SQLite-backed replacement for a SqlCeConnection, without any app.config entry.
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Infrastructure.DependencyResolution;
using System.Data.Entity.Core.Metadata.Edm;
using System.Linq;

namespace System.Data.SqlServerCe.Entity
{
    internal static class SqlCeDbConfiguration
    {
        private static bool _registered;

        /// <summary>Called before the first SqlCeConnection exists, so before any context over one is built.</summary>
        public static void Register()
        {
            if (_registered)
            {
                return;
            }
            _registered = true;
            try
            {
                // SQL Server Compact's Entity Framework provider is registered through app.config
                // or a DbConfiguration class, but here it is added from code through
                // DbConfiguration.Loaded. Entity Framework accepts such handlers only until its
                // configuration is locked, which is why a late call can throw.
                DbConfiguration.Loaded += (sender, args) => args.AddDependencyResolver(new Resolver(), true);
            }
            catch (InvalidOperationException)
            {
                // Entity Framework's configuration is already in use: only a context built earlier
                // could have done that, and then there is nothing left to register.
            }
        }

        private sealed class Resolver : IDbDependencyResolver
        {
            public object GetService(Type type, object key)
            {
                string name = key as string;
                if (type == typeof(DbProviderServices) && name == SqlCeProviderFactory.ProviderInvariantName)
                {
                    return SqlCeProviderServices.Instance;
                }
                if (type == typeof(DbProviderFactory) && name == SqlCeProviderFactory.ProviderInvariantName)
                {
                    return SqlCeProviderFactory.Instance;
                }
                if (type == typeof(IProviderInvariantName) && key is SqlCeProviderFactory)
                {
                    return new InvariantName();
                }
                if (type == typeof(TableExistenceChecker) && name == SqlCeProviderFactory.ProviderInvariantName)
                {
                    return new TableChecker();
                }
                return null;
            }

            public IEnumerable<object> GetServices(Type type, object key)
            {
                object service = GetService(type, key);
                return service == null ? Enumerable.Empty<object>() : new[] { service };
            }
        }

        private sealed class InvariantName : IProviderInvariantName
        {
            public string Name => SqlCeProviderFactory.ProviderInvariantName;
        }

        private sealed class TableChecker : TableExistenceChecker
        {
            public override bool AnyModelTableExistsInDatabase(ObjectContext context, DbConnection connection, IEnumerable<EntitySet> modelTables, string edmMetadataContextTableName)
            {
                var names = modelTables.Select(GetTableName).ToList();
                using (DbCommand command = connection.CreateCommand())
                {
                    // Tables are read from SQLite's sqlite_master here, where SQL Server Compact's
                    // provider reads INFORMATION_SCHEMA.TABLES. Names are matched without a schema
                    // and ignoring case, and a table named edmMetadataContextTableName also counts
                    // as a match.
                    command.CommandText = "SELECT name FROM sqlite_master WHERE type = 'table'";
                    bool wasOpen = connection.State == ConnectionState.Open;
                    if (!wasOpen)
                    {
                        connection.Open();
                    }
                    try
                    {
                        using (DbDataReader reader = command.ExecuteReader())
                        {
                            while (reader.Read())
                            {
                                string table = reader.GetString(0);
                                if (names.Any(n => string.Equals(n, table, StringComparison.OrdinalIgnoreCase))
                                    || string.Equals(table, edmMetadataContextTableName, StringComparison.OrdinalIgnoreCase))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                    finally
                    {
                        if (!wasOpen)
                        {
                            connection.Close();
                        }
                    }
                }
                return false;
            }
        }
    }
}
