// Stand-in for SQL Server Compact (System.Data.SqlServerCe): the error of the SQLite-backed
// replacement, with the SQL Server Compact native error number where one matches.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    [Serializable]
    public class SqlCeException : DbException
    {
        public SqlCeException(string message, int nativeError, Exception innerException = null)
            : base(message, innerException)
        {
            NativeError = nativeError;
        }

        /// <summary>The SQL Server Compact error number (e.g. 25016 for a duplicate key); 0 when none matches.</summary>
        public int NativeError { get; }

        internal static SqlCeException From(SqliteException e)
        {
            switch (e.ErrorCode)
            {
                case SQLiteErrorCode.Constraint:
                    return new SqlCeException("A primary key constraint or unique index constraint on the table is being violated. " + e.Message, 25016, e);
                case SQLiteErrorCode.NotADatabase:
                case SQLiteErrorCode.Corrupt:
                    return new SqlCeException("The database file is not a valid database or is damaged. " + e.Message, 25017, e);
                case SQLiteErrorCode.Busy:
                case SQLiteErrorCode.Locked:
                    return new SqlCeException("The database file is in use by another connection. " + e.Message, 25035, e);
                case SQLiteErrorCode.CantOpen:
                case SQLiteErrorCode.Perm:
                case SQLiteErrorCode.ReadOnly:
                    return new SqlCeException("The database file cannot be opened or written. " + e.Message, 25039, e);
                case SQLiteErrorCode.Full:
                    return new SqlCeException("The disk is full. " + e.Message, 25037, e);
                default:
                    return new SqlCeException(e.Message, 0, e);
            }
        }

        internal static SqlCeException FileNotFound(string path)
        {
            return new SqlCeException("The database file cannot be found. Check the path to the database. [ Data Source = " + path + " ]", 25046);
        }
    }
}
