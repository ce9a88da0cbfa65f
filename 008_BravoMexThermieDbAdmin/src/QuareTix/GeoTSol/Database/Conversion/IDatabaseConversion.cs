using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;

namespace QuareTix.GeoTSol.Database.Conversion
{
    /// <summary>The product database as the administration and its conversions use it.</summary>
    public interface IDatabaseConversion
    {
        /// <summary>The open connection; null until Connect.</summary>
        FbConnection Connection { get; }

        /// <summary>Opens the database file; an empty server opens it embedded, without a running server.</summary>
        void Connect(string server, string database);

        void Disconnect();

        /// <summary>The highest version recorded in DBVERSION.</summary>
        FbDatabaseVersion GetVersion();

        /// <summary>Runs a script of statements (isql syntax), then records the version it brings (none when null).</summary>
        void ExecuteScript(string script, FbDatabaseVersion version);

        IEnumerable<Product> GetUserDefinedProducts();
    }
}
