// Stand-in for SQL Server Compact (System.Data.SqlServerCe): a connection to an .sdf file that is
// kept as an SQLite database and opened through Mono.Data.Sqlite.
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    /// <summary>
    /// Each Open makes a new SQLite connection to the named file and Close disposes it, so State
    /// follows that inner connection, and SQLite errors thrown inside Run come out as
    /// SqlCeException.
    /// </summary>
    public sealed class SqlCeConnection : DbConnection, ICloneable
    {
        private string _connectionString = string.Empty;
        private SqliteConnection _inner;

        static SqlCeConnection()
        {
            Entity.SqlCeDbConfiguration.Register();
        }

        public SqlCeConnection()
        {
        }

        public SqlCeConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>SQL Server Compact keys (Data Source, Password, Max Database Size, File Mode, ...); only the file is used.</summary>
        public override string ConnectionString
        {
            get => _connectionString;
            // Any string is accepted here without parsing, with null kept as empty; a malformed
            // one only shows at Open, as a file that is not found.
            set => _connectionString = value ?? string.Empty;
        }

        public override string DataSource => ReadDataSource(_connectionString);

        public override string Database => DataSource;

        public override string ServerVersion => "4.0.8876.1";

        public override ConnectionState State => _inner?.State ?? ConnectionState.Closed;

        internal SqliteConnection Inner => _inner;

        protected override DbProviderFactory DbProviderFactory => SqlCeProviderFactory.Instance;

        public override void Open()
        {
            if (State == ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection is already open.");
            }
            string path = DataSource;
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
            {
                throw SqlCeException.FileNotFound(path);
            }
            _inner = new SqliteConnection(SqliteConnectionString(path, false));
            Run(() => _inner.Open());
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (_inner == null)
            {
                return;
            }
            _inner.Dispose();
            _inner = null;
            OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
        }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("SQL Server Compact has one database per file.");
        }

        public new SqlCeCommand CreateCommand()
        {
            return new SqlCeCommand { Connection = this };
        }

        public new SqlCeTransaction BeginTransaction()
        {
            return (SqlCeTransaction)BeginDbTransaction(IsolationLevel.Unspecified);
        }

        public object Clone()
        {
            return new SqlCeConnection(_connectionString);
        }

        protected override DbCommand CreateDbCommand()
        {
            return CreateCommand();
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (State != ConnectionState.Open)
            {
                throw new InvalidOperationException("The connection must be open to begin a transaction.");
            }
            // An unspecified level becomes Serializable in this stub, whereas SQL Server Compact
            // uses ReadCommitted by default.
            IsolationLevel level = isolationLevel == IsolationLevel.Unspecified ? IsolationLevel.Serializable : isolationLevel;
            return new SqlCeTransaction(this, Run(() => _inner.BeginTransaction(level)));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                Close();
            }
            base.Dispose(disposing);
        }

        internal static string ReadDataSource(string connectionString)
        {
            var builder = new DbConnectionStringBuilder();
            try
            {
                builder.ConnectionString = connectionString;
            }
            catch (ArgumentException)
            {
                return string.Empty;
            }
            foreach (string key in new[] { "Data Source", "DataSource", "Data Source ", "File Name" })
            {
                if (builder.TryGetValue(key, out object value))
                {
                    return Convert.ToString(value)?.Trim() ?? string.Empty;
                }
            }
            return string.Empty;
        }

        /// <summary>GUIDs are kept as text and dates as ISO 8601 text, so SQL that compares them as strings works.</summary>
        internal static string SqliteConnectionString(string path, bool createIfMissing)
        {
            var builder = new DbConnectionStringBuilder
            {
                ["Data Source"] = path,
                ["Version"] = "3",
                ["BinaryGUID"] = "False",
                ["DateTimeFormat"] = "ISO8601",
                ["FailIfMissing"] = createIfMissing ? "False" : "True",
            };
            return builder.ConnectionString;
        }

        internal static void Run(Action action)
        {
            Run(() => { action(); return 0; });
        }

        internal static T Run<T>(Func<T> func)
        {
            try
            {
                return func();
            }
            catch (SqliteException e)
            {
                throw SqlCeException.From(e);
            }
        }
    }
}
