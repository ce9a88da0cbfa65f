// Stand-in for SQL Server Compact (System.Data.SqlServerCe): a command parameter of the
// SQLite-backed replacement.
using System.Data.Common;

namespace System.Data.SqlServerCe
{
    public sealed class SqlCeParameter : DbParameter, ICloneable
    {
        private DbType? _dbType;
        private string _name = string.Empty;
        private string _sourceColumn = string.Empty;

        public SqlCeParameter()
        {
        }

        public SqlCeParameter(string parameterName, object value)
        {
            ParameterName = parameterName;
            Value = value;
        }

        public override DbType DbType
        {
            get => _dbType ?? InferDbType(Value);
            set => _dbType = value;
        }

        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;

        public override bool IsNullable { get; set; }

        public override string ParameterName
        {
            get => _name;
            set => _name = value ?? string.Empty;
        }

        public override int Size { get; set; }

        public override string SourceColumn
        {
            get => _sourceColumn;
            set => _sourceColumn = value ?? string.Empty;
        }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; } = DataRowVersion.Current;

        public override object Value { get; set; }

        public override void ResetDbType()
        {
            _dbType = null;
        }

        public object Clone()
        {
            return new SqlCeParameter(_name, Value)
            {
                _dbType = _dbType,
                Direction = Direction,
                IsNullable = IsNullable,
                Size = Size,
                SourceColumn = SourceColumn,
                SourceColumnNullMapping = SourceColumnNullMapping,
                SourceVersion = SourceVersion,
            };
        }

        private static DbType InferDbType(object value)
        {
            switch (value)
            {
                case null:
                case DBNull _:
                case string _:
                    return DbType.String;
                case Guid _:
                    return DbType.Guid;
                case DateTime _:
                    return DbType.DateTime;
                case bool _:
                    return DbType.Boolean;
                case byte[] _:
                    return DbType.Binary;
                case byte _:
                    return DbType.Byte;
                case short _:
                    return DbType.Int16;
                case int _:
                    return DbType.Int32;
                case long _:
                    return DbType.Int64;
                case float _:
                    return DbType.Single;
                case double _:
                    return DbType.Double;
                case decimal _:
                    return DbType.Decimal;
                case Enum e:
                    return InferDbType(Convert.ChangeType(e, Enum.GetUnderlyingType(e.GetType())));
                default:
                    return DbType.Object;
            }
        }
    }
}
