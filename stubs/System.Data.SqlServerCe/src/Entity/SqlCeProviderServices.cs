// Stand-in for SQL Server Compact (System.Data.SqlServerCe): the Entity Framework 6 provider
// services of the SQLite-backed replacement (SQL for command trees, database create/exists/delete).
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.IO;
using System.Linq;
using System.Text;

namespace System.Data.SqlServerCe.Entity
{
    internal sealed class SqlCeProviderServices : DbProviderServices
    {
        public static readonly SqlCeProviderServices Instance = new SqlCeProviderServices();

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            string sql = SqlCeSqlGenerator.Generate(commandTree, out List<SqlCeParameter> constants);
            var command = new SqlCeCommand(sql);
            foreach (KeyValuePair<string, TypeUsage> parameter in commandTree.Parameters)
            {
                command.Parameters.Add(new SqlCeParameter { ParameterName = parameter.Key, DbType = DbTypeOf(parameter.Value) });
            }
            command.Parameters.AddRange(constants.ToArray());
            if (commandTree is DbQueryCommandTree query)
            {
                command.ResultTypes = ResultTypes(query.Query.ResultType);
            }
            return CreateCommandDefinition(command);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return SqlCeProviderManifest.Token;
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return new SqlCeProviderManifest();
        }

        protected override bool DbDatabaseExists(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            return File.Exists(((SqlCeConnection)connection).DataSource);
        }

        protected override void DbCreateDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            var ce = (SqlCeConnection)connection;
            if (!File.Exists(ce.DataSource))
            {
                using (var engine = new SqlCeEngine(ce.ConnectionString))
                {
                    engine.CreateDatabase();
                }
            }
            bool wasOpen = ce.State == ConnectionState.Open;
            if (!wasOpen)
            {
                ce.Open();
            }
            try
            {
                using (SqlCeCommand command = ce.CreateCommand())
                {
                    command.CommandText = CreateScript(storeItemCollection);
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                if (!wasOpen)
                {
                    ce.Close();
                }
            }
        }

        protected override string DbCreateDatabaseScript(string providerManifestToken, StoreItemCollection storeItemCollection)
        {
            return CreateScript(storeItemCollection);
        }

        protected override void DbDeleteDatabase(DbConnection connection, int? commandTimeout, StoreItemCollection storeItemCollection)
        {
            connection.Close();
            File.Delete(((SqlCeConnection)connection).DataSource);
        }

        /// <summary>One CREATE TABLE per entity set, with its columns and primary key.</summary>
        private static string CreateScript(StoreItemCollection storeItems)
        {
            // No foreign keys are created from the model's associations here, unlike SQL Server
            // Compact's provider, whose script also adds the constraints between tables.
            var sql = new StringBuilder();
            foreach (EntitySet set in storeItems.GetItems<EntityContainer>().SelectMany(c => c.BaseEntitySets.OfType<EntitySet>()))
            {
                sql.Append("CREATE TABLE ").Append(SqlCeSqlGenerator.Quote(SqlCeSqlGenerator.TableName(set))).Append(" (");
                sql.Append(string.Join(", ", set.ElementType.Properties.Select(p =>
                    SqlCeSqlGenerator.Quote(p.Name) + " " + StoreTypeName(p.TypeUsage) + (p.Nullable ? " NULL" : " NOT NULL"))));
                if (set.ElementType.KeyMembers.Count > 0)
                {
                    sql.Append(", PRIMARY KEY (").Append(string.Join(", ", set.ElementType.KeyMembers.Select(k => SqlCeSqlGenerator.Quote(k.Name)))).Append(")");
                }
                sql.Append(");\n");
            }
            return sql.ToString();
        }

        private static string StoreTypeName(TypeUsage type)
        {
            string name = type.EdmType.Name;
            if (type.Facets.TryGetValue("MaxLength", false, out Facet length) && !length.IsUnbounded && length.Value != null
                && (name == "nvarchar" || name == "nchar" || name == "varbinary" || name == "binary"))
            {
                return name + "(" + length.Value + ")";
            }
            if (name == "decimal" && type.Facets.TryGetValue("Precision", false, out Facet precision) && type.Facets.TryGetValue("Scale", false, out Facet scale))
            {
                return name + "(" + precision.Value + ", " + scale.Value + ")";
            }
            return name;
        }

        private static Type[] ResultTypes(TypeUsage collection)
        {
            EdmType element = ((CollectionType)collection.EdmType).TypeUsage.EdmType;
            if (element is RowType row)
            {
                return row.Properties.Select(p => (p.TypeUsage.EdmType as PrimitiveType)?.ClrEquivalentType).ToArray();
            }
            return new[] { (element as PrimitiveType)?.ClrEquivalentType };
        }

        private static DbType DbTypeOf(TypeUsage type)
        {
            switch ((type.EdmType as PrimitiveType)?.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Binary: return DbType.Binary;
                case PrimitiveTypeKind.Boolean: return DbType.Boolean;
                case PrimitiveTypeKind.Byte: return DbType.Byte;
                case PrimitiveTypeKind.DateTime: return DbType.DateTime;
                case PrimitiveTypeKind.Decimal: return DbType.Decimal;
                case PrimitiveTypeKind.Double: return DbType.Double;
                case PrimitiveTypeKind.Guid: return DbType.Guid;
                case PrimitiveTypeKind.Single: return DbType.Single;
                case PrimitiveTypeKind.Int16: return DbType.Int16;
                case PrimitiveTypeKind.Int32: return DbType.Int32;
                case PrimitiveTypeKind.Int64: return DbType.Int64;
                default: return DbType.String;
            }
        }
    }
}
