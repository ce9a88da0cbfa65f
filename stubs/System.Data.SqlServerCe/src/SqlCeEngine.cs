// Stand-in for SQL Server Compact (System.Data.SqlServerCe): creates, verifies and upgrades the
// .sdf files, which this replacement keeps as SQLite databases.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeEngine : IDisposable
    {
        public SqlCeEngine(string connectionString)
        {
            LocalConnectionString = connectionString;
        }

        public string LocalConnectionString { get; set; }

        /// <summary>Creates an empty database file; an existing file is an error, as in SQL Server Compact.</summary>
        public void CreateDatabase()
        {
            string path = SqlCeConnection.ReadDataSource(LocalConnectionString);
            if (File.Exists(path))
            {
                throw new SqlCeException("The database file already exists. [ Data Source = " + path + " ]", 25114);
            }
            using (var connection = new SqliteConnection(SqlCeConnection.SqliteConnectionString(path, true)))
            {
                SqlCeConnection.Run(() =>
                {
                    connection.Open();
                    using (var command = new SqliteCommand("PRAGMA user_version = 1", connection))
                    {
                        command.ExecuteNonQuery();
                    }
                });
            }
        }

        /// <summary>True when the file opens as a database and its integrity check passes.</summary>
        public bool Verify()
        {
            string path = SqlCeConnection.ReadDataSource(LocalConnectionString);
            if (!File.Exists(path))
            {
                throw SqlCeException.FileNotFound(path);
            }
            try
            {
                using (var connection = new SqliteConnection(SqlCeConnection.SqliteConnectionString(path, false)))
                {
                    connection.Open();
                    using (var command = new SqliteCommand("PRAGMA integrity_check", connection))
                    {
                        return string.Equals(Convert.ToString(command.ExecuteScalar()), "ok", StringComparison.OrdinalIgnoreCase);
                    }
                }
            }
            catch (SqliteException)
            {
                return false;
            }
        }

        /// <summary>
        /// The files are SQLite databases already, so the upgrade checks the source and, when the
        /// destination names another file, writes the source there.
        /// </summary>
        public void Upgrade(string destConnectionString)
        {
            string source = SqlCeConnection.ReadDataSource(LocalConnectionString);
            string destination = SqlCeConnection.ReadDataSource(destConnectionString);
            if (!File.Exists(source))
            {
                throw SqlCeException.FileNotFound(source);
            }
            if (!Verify())
            {
                throw new SqlCeException("The database file is not a valid database or is damaged. [ Data Source = " + source + " ]", 25017);
            }
            if (!string.IsNullOrEmpty(destination) && !string.Equals(Path.GetFullPath(source), Path.GetFullPath(destination), StringComparison.Ordinal))
            {
                if (File.Exists(destination))
                {
                    throw new SqlCeException("The database file already exists. [ Data Source = " + destination + " ]", 25114);
                }
                File.Copy(source, destination);
            }
        }

        public void Dispose()
        {
        }
    }
}
