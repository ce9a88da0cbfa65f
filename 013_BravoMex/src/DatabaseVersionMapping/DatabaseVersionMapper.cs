/*
 * Fills a DatabaseVersion from one data record, reading columns by name.
 */
using System.Data;
using BravoMex.PV.DB.Access.DataReader;
using BravoMex.PV.Models;

namespace DatabaseVersionMapping
{
    internal class DatabaseVersionMapper
    {
        public void FillFromRecord(DatabaseVersion databaseVersion, IDataRecord dataRecord)
        {
            databaseVersion.MajorVersion = dataRecord.GetInt32(dataRecord.GetOrdinal("MajorVersion"));
            databaseVersion.MinorVersion = dataRecord.GetInt32(dataRecord.GetOrdinal("MinorVersion"));
            // The extension only sets Kind to UTC and does not convert, so the column is taken to
            // already hold UTC time.
            databaseVersion.VersionChangedAt = dataRecord.GetDateTimeUtc(dataRecord.GetOrdinal("VersionChangedAt"));
            databaseVersion.Comment = dataRecord.GetString(dataRecord.GetOrdinal("Comment"));
        }
    }
}
