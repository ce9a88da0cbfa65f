// Stand-in for SQL Server Compact (System.Data.SqlServerCe): reads the rows of a query on the
// SQLite file, handing on to Mono.Data.Sqlite's reader.
using System.Collections;
using System.Data.Common;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeDataReader : DbDataReader
    {
        private readonly SqliteDataReader _inner;
        private readonly SqliteCommand _command;
        private readonly SqlCeConnection _closeWith;
        private readonly Type[] _resultTypes;

        internal SqlCeDataReader(SqliteDataReader inner, SqliteCommand command, SqlCeConnection closeWith, Type[] resultTypes)
        {
            _resultTypes = resultTypes;
            _inner = inner;
            _command = command;
            _closeWith = closeWith;
        }

        public override int Depth => _inner.Depth;

        public override int FieldCount => _inner.FieldCount;

        public override bool HasRows => _inner.HasRows;

        public override bool IsClosed => _inner.IsClosed;

        public override int RecordsAffected => _inner.RecordsAffected;

        public override object this[int ordinal] => GetValue(ordinal);

        public override object this[string name] => GetValue(GetOrdinal(name));

        public override bool Read() => SqlCeConnection.Run(() => _inner.Read());

        public override bool NextResult() => SqlCeConnection.Run(() => _inner.NextResult());

        public override void Close()
        {
            if (_inner.IsClosed)
            {
                return;
            }
            _inner.Close();
            _command.Dispose();
            _closeWith?.Close();
        }

        public override bool GetBoolean(int ordinal) => _inner.GetBoolean(ordinal);

        public override byte GetByte(int ordinal) => _inner.GetByte(ordinal);

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length) =>
            _inner.GetBytes(ordinal, dataOffset, buffer, bufferOffset, length);

        public override char GetChar(int ordinal) => _inner.GetChar(ordinal);

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length) =>
            _inner.GetChars(ordinal, dataOffset, buffer, bufferOffset, length);

        public override string GetDataTypeName(int ordinal) => _inner.GetDataTypeName(ordinal);

        public override DateTime GetDateTime(int ordinal) => _inner.GetDateTime(ordinal);

        public override decimal GetDecimal(int ordinal) => _inner.GetDecimal(ordinal);

        public override double GetDouble(int ordinal) => _inner.GetDouble(ordinal);

        /// <summary>
        /// Gives the column type from the SQLite reader, while GetValue converts to the result
        /// types the reader was built with, so the two can differ (for example Int64 here but Int32
        /// from GetValue); SQL Server Compact reports the same type for both.
        /// </summary>
        public override Type GetFieldType(int ordinal) => _inner.GetFieldType(ordinal);

        public override float GetFloat(int ordinal) => _inner.GetFloat(ordinal);

        public override Guid GetGuid(int ordinal) => _inner.GetGuid(ordinal);

        public override short GetInt16(int ordinal) => _inner.GetInt16(ordinal);

        public override int GetInt32(int ordinal) => _inner.GetInt32(ordinal);

        public override long GetInt64(int ordinal) => _inner.GetInt64(ordinal);

        public override string GetName(int ordinal) => _inner.GetName(ordinal);

        public override int GetOrdinal(string name) => _inner.GetOrdinal(name);

        public override DataTable GetSchemaTable() => _inner.GetSchemaTable();

        public override string GetString(int ordinal) => _inner.GetString(ordinal);

        public override object GetValue(int ordinal)
        {
            object value = _inner.GetValue(ordinal);
            Type type = _resultTypes != null && ordinal < _resultTypes.Length ? _resultTypes[ordinal] : null;
            if (type == null || value is DBNull || type.IsInstanceOfType(value))
            {
                return value;
            }
            if (type == typeof(Guid))
            {
                return value is byte[] bytes ? new Guid(bytes) : new Guid(Convert.ToString(value, CultureInfo.InvariantCulture));
            }
            if (type == typeof(DateTime) && value is string text)
            {
                return DateTime.Parse(text, CultureInfo.InvariantCulture);
            }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        public override T GetFieldValue<T>(int ordinal) => (T)GetValue(ordinal);

        public override int GetValues(object[] values)
        {
            int count = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < count; i++)
            {
                values[i] = GetValue(i);
            }
            return count;
        }

        public override bool IsDBNull(int ordinal) => _inner.IsDBNull(ordinal);

        public override IEnumerator GetEnumerator() => new DbEnumerator(this);
    }
}
