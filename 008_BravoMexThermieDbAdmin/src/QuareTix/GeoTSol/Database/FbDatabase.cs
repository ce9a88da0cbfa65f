/*
 * Opens a Firebird database, reads its schema version from the DBVERSION table, runs SQL scripts
 * on it and lists its user defined products. Connect must run first, because GetVersion,
 * ExecuteScript and the repository behind GetUserDefinedProducts all use the Connection it sets.
 * Disconnect disposes that connection and clears it. The connection string chooses between
 * embedded and server access and turns pooling off.
 */
using System;
using System.Collections.Generic;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Isql;
using QuareTix.GeoTSol.Database.Conversion;

namespace QuareTix.GeoTSol.Database
{
    /// <summary>A Firebird product database file, opened embedded through the Firebird client library.</summary>
    public class FbDatabase : IDatabaseConversion
    {
        public FbConnection Connection { get; private set; }

        /// <summary>
        /// Connection is assigned before Open, so if Open throws, Connection still holds the
        /// unopened object, and Disconnect can dispose it.
        /// </summary>
        public void Connect(string server, string database)
        {
            Connection = new FbConnection(ConnectionString(server, database));
            Connection.Open();
        }

        /// <summary>
        /// A second call finds Connection null and returns at once.
        /// </summary>
        public void Disconnect()
        {
            if (Connection == null)
            {
                return;
            }
            Connection.Dispose();
            Connection = null;
        }

        /// <summary>
        /// Takes the row with the highest VERSION, so rows 3 and 5 give 5. An empty table gives
        /// version 0, and NULL texts become empty strings.
        /// </summary>
        public FbDatabaseVersion GetVersion()
        {
            using (var command = new FbCommand("SELECT FIRST 1 VERSION, DESCRIPTION, INTRODUCEDBY FROM DBVERSION ORDER BY VERSION DESC", Connection))
            using (FbDataReader reader = command.ExecuteReader())
            {
                if (!reader.Read())
                {
                    return new FbDatabaseVersion(0, string.Empty, string.Empty);
                }
                return new FbDatabaseVersion(reader.GetInt32(0), reader.IsDBNull(1) ? string.Empty : reader.GetString(1), reader.IsDBNull(2) ? string.Empty : reader.GetString(2));
            }
        }

        /// <summary>
        /// Runs the whole script first, then records the version with UPDATE OR INSERT matching
        /// VERSION. Running a script again for the same number therefore updates that row instead
        /// of adding a second one. A null version records nothing.
        /// </summary>
        public void ExecuteScript(string script, FbDatabaseVersion version)
        {
            var parsed = new FbScript(script);
            parsed.Parse();
            var batch = new FbBatchExecution(Connection);
            batch.AppendSqlStatements(parsed);
            batch.Execute(true);
            if (version == null)
            {
                return;
            }
            using (var command = new FbCommand("UPDATE OR INSERT INTO DBVERSION (VERSION, DESCRIPTION, INTRODUCEDBY) VALUES (@Version, @Description, @IntroducedBy) MATCHING (VERSION)", Connection))
            {
                command.Parameters.AddWithValue("@Version", version.Version);
                command.Parameters.AddWithValue("@Description", version.Description);
                command.Parameters.AddWithValue("@IntroducedBy", version.IntroducedBy);
                command.ExecuteNonQuery();
            }
        }

        public IEnumerable<Product> GetUserDefinedProducts()
        {
            return new FbRepository(this).GetUserDefinedProducts();
        }

        /// <summary>
        /// No pooling: the administration deletes and replaces the file after Disconnect, so no
        /// attachment may stay open behind it.
        /// </summary>
        private static string ConnectionString(string server, string database)
        {
            // Credentials come from ISC_USER and ISC_PASSWORD when they are set, otherwise SYSDBA
            // with an empty password. The client library name depends on whether the platform is
            // Unix.
            var builder = new FbConnectionStringBuilder
            {
                Database = database,
                Charset = "UTF8",
                Pooling = false,
                UserID = Environment.GetEnvironmentVariable("ISC_USER") ?? "SYSDBA",
                Password = Environment.GetEnvironmentVariable("ISC_PASSWORD") ?? string.Empty,
                ClientLibrary = Environment.OSVersion.Platform == PlatformID.Unix ? "libfbclient.so.2" : "fbclient",
            };
            // A null or empty server opens the file embedded; otherwise the server name becomes
            // DataSource.
            if (string.IsNullOrEmpty(server))
            {
                builder.ServerType = FbServerType.Embedded;
            }
            else
            {
                builder.DataSource = server;
            }
            return builder.ToString();
        }
    }
}
