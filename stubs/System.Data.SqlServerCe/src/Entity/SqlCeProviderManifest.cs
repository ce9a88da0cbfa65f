// Stand-in for SQL Server Compact (System.Data.SqlServerCe): the Entity Framework 6 provider
// manifest of the SQLite-backed replacement (store types and their mapping to the model's types).
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Metadata.Edm;
using System.Xml;

namespace System.Data.SqlServerCe.Entity
{
    internal sealed class SqlCeProviderManifest : DbXmlEnabledProviderManifest
    {
        public const string Token = "4.0";

        public SqlCeProviderManifest()
            : base(Load())
        {
        }

        private static XmlReader Load()
        {
            return XmlReader.Create(typeof(SqlCeProviderManifest).Assembly.GetManifestResourceStream("System.Data.SqlServerCe.SqlCeProviderManifest.xml"));
        }

        /// <summary>
        /// This stub throws for every information type, whereas SQL Server Compact's manifest
        /// returns the store schema definition and mapping that Entity Framework uses to read a
        /// database's schema.
        /// </summary>
        protected override XmlReader GetDbInformation(string informationType)
        {
            throw new NotSupportedException("This provider has no " + informationType + ".");
        }

        public override TypeUsage GetEdmType(TypeUsage storeType)
        {
            string name = storeType.EdmType.Name.ToLowerInvariant();
            PrimitiveType edm = PrimitiveType.GetEdmPrimitiveType(((PrimitiveType)storeType.EdmType).PrimitiveTypeKind);
            int? maxLength = Facet(storeType, "MaxLength");
            switch (name)
            {
                case "nvarchar":
                case "nchar":
                    return maxLength.HasValue
                        ? TypeUsage.CreateStringTypeUsage(edm, true, name == "nchar", maxLength.Value)
                        : TypeUsage.CreateStringTypeUsage(edm, true, name == "nchar");
                case "ntext":
                    return TypeUsage.CreateStringTypeUsage(edm, true, false);
                case "varbinary":
                case "binary":
                    return maxLength.HasValue
                        ? TypeUsage.CreateBinaryTypeUsage(edm, name == "binary", maxLength.Value)
                        : TypeUsage.CreateBinaryTypeUsage(edm, name == "binary");
                case "image":
                    return TypeUsage.CreateBinaryTypeUsage(edm, false);
                case "decimal":
                    return TypeUsage.CreateDecimalTypeUsage(edm, (byte)(Facet(storeType, "Precision") ?? 18), (byte)(Facet(storeType, "Scale") ?? 0));
                case "datetime":
                    return TypeUsage.CreateDateTimeTypeUsage(edm, null);
                default:
                    return TypeUsage.CreateDefaultTypeUsage(edm);
            }
        }

        public override TypeUsage GetStoreType(TypeUsage edmType)
        {
            var primitive = (PrimitiveType)edmType.EdmType;
            int? maxLength = Facet(edmType, "MaxLength");
            bool isMax = edmType.Facets.TryGetValue("MaxLength", false, out Facet f) && f.IsUnbounded;
            bool isFixed = edmType.Facets.TryGetValue("FixedLength", false, out Facet fixedFacet) && fixedFacet.Value is bool b && b;
            switch (primitive.PrimitiveTypeKind)
            {
                case PrimitiveTypeKind.Boolean:
                    return Store("bit");
                case PrimitiveTypeKind.Byte:
                    return Store("tinyint");
                case PrimitiveTypeKind.Int16:
                    return Store("smallint");
                case PrimitiveTypeKind.Int32:
                    return Store("int");
                case PrimitiveTypeKind.Int64:
                    return Store("bigint");
                case PrimitiveTypeKind.Single:
                    return Store("real");
                case PrimitiveTypeKind.Double:
                    return Store("float");
                case PrimitiveTypeKind.Guid:
                    return Store("uniqueidentifier");
                case PrimitiveTypeKind.DateTime:
                    return Store("datetime");
                case PrimitiveTypeKind.Decimal:
                    return TypeUsage.CreateDecimalTypeUsage(StoreTypeNameToStorePrimitiveType["decimal"],
                        (byte)(Facet(edmType, "Precision") ?? 18), (byte)(Facet(edmType, "Scale") ?? 0));
                case PrimitiveTypeKind.String:
                    if (isMax || maxLength > 4000)
                    {
                        return Store("ntext");
                    }
                    return TypeUsage.CreateStringTypeUsage(StoreTypeNameToStorePrimitiveType[isFixed ? "nchar" : "nvarchar"], true, isFixed, maxLength ?? 4000);
                case PrimitiveTypeKind.Binary:
                    if (isMax || maxLength > 8000)
                    {
                        return Store("image");
                    }
                    return TypeUsage.CreateBinaryTypeUsage(StoreTypeNameToStorePrimitiveType[isFixed ? "binary" : "varbinary"], isFixed, maxLength ?? 8000);
                default:
                    throw new NotSupportedException("SQL Server Compact has no store type for " + primitive.PrimitiveTypeKind + ".");
            }
        }

        private TypeUsage Store(string name)
        {
            return TypeUsage.CreateDefaultTypeUsage(StoreTypeNameToStorePrimitiveType[name]);
        }

        private static int? Facet(TypeUsage type, string name)
        {
            if (type.Facets.TryGetValue(name, false, out Facet facet) && !facet.IsUnbounded && facet.Value != null)
            {
                return Convert.ToInt32(facet.Value);
            }
            return null;
        }
    }
}
