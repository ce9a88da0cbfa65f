// Stand-in for SQL Server Compact (System.Data.SqlServerCe): runs the command's SQL on the
// SQLite file through Mono.Data.Sqlite, after SqlCeSqlTranslator has rewritten what SQLite reads
// otherwise.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeCommand : DbCommand, ICloneable
    {
        private string _commandText = string.Empty;

        public SqlCeCommand()
        {
        }

        public SqlCeCommand(string commandText)
        {
            CommandText = commandText;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection)
        {
            CommandText = commandText;
            Connection = connection;
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection, SqlCeTransaction transaction)
            : this(commandText, connection)
        {
            Transaction = transaction;
        }

        public override string CommandText
        {
            get => _commandText;
            set => _commandText = value ?? string.Empty;
        }

        public override int CommandTimeout { get; set; }

        /// <summary>Text runs the SQL; TableDirect reads the whole table named by CommandText.</summary>
        public override CommandType CommandType { get; set; } = CommandType.Text;

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SqlCeConnection Connection { get; set; }

        public new SqlCeParameterCollection Parameters { get; } = new SqlCeParameterCollection();

        public new SqlCeTransaction Transaction { get; set; }

        /// <summary>The column types that Entity Framework expects of a query's rows; the reader converts to them.</summary>
        internal Type[] ResultTypes { get; set; }

        protected override DbConnection DbConnection
        {
            get => Connection;
            set => Connection = (SqlCeConnection)value;
        }

        protected override DbParameterCollection DbParameterCollection => Parameters;

        protected override DbTransaction DbTransaction
        {
            get => Transaction;
            set => Transaction = (SqlCeTransaction)value;
        }

        public override void Cancel()
        {
        }

        public override void Prepare()
        {
        }

        public new SqlCeParameter CreateParameter()
        {
            return new SqlCeParameter();
        }

        public override int ExecuteNonQuery()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                return SqlCeConnection.Run(() => command.ExecuteNonQuery());
            }
        }

        public override object ExecuteScalar()
        {
            using (SqliteCommand command = CreateSqliteCommand())
            {
                return SqlCeConnection.Run(() => command.ExecuteScalar());
            }
        }

        public new SqlCeDataReader ExecuteReader()
        {
            return ExecuteReader(CommandBehavior.Default);
        }

        public new SqlCeDataReader ExecuteReader(CommandBehavior behavior)
        {
            SqliteCommand command = CreateSqliteCommand();
            SqliteDataReader reader = SqlCeConnection.Run(() => command.ExecuteReader(behavior & ~CommandBehavior.CloseConnection));
            return new SqlCeDataReader(reader, command, (behavior & CommandBehavior.CloseConnection) != 0 ? Connection : null, ResultTypes);
        }

        public object Clone()
        {
            var clone = new SqlCeCommand(CommandText, Connection, Transaction)
            {
                CommandTimeout = CommandTimeout,
                CommandType = CommandType,
                UpdatedRowSource = UpdatedRowSource,
                ResultTypes = ResultTypes,
            };
            foreach (SqlCeParameter parameter in Parameters)
            {
                clone.Parameters.Add((SqlCeParameter)parameter.Clone());
            }
            return clone;
        }

        protected override DbParameter CreateDbParameter()
        {
            return CreateParameter();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        private SqliteCommand CreateSqliteCommand()
        {
            if (Connection == null || Connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException("ExecuteReader requires an open and available Connection. The connection's current state is closed.");
            }
            // TableDirect is only a SELECT of every row and column here, with no index or seek
            // support; SQL Server Compact opens the base table directly.
            string text = CommandType == CommandType.TableDirect
                ? "SELECT * FROM [" + CommandText + "]"
                : SqlCeSqlTranslator.Translate(CommandText);
            var command = new SqliteCommand(text, Connection.Inner, Transaction?.Inner);
            foreach (SqlCeParameter parameter in Parameters)
            {
                string name = parameter.ParameterName;
                if (name.Length == 0 || "@:$".IndexOf(name[0]) < 0)
                {
                    name = "@" + name;
                }
                object value = parameter.Value ?? DBNull.Value;
                if (value is Enum)
                {
                    value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
                }
                command.Parameters.Add(new SqliteParameter(name, parameter.DbType) { Value = value });
            }
            return command;
        }
    }
}
