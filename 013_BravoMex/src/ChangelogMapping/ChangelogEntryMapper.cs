/*
 * Copies one changelog row into a ChangelogEntry, finding each column by name so the query's
 * column order does not matter.
 */
using System.Data;
using BravoMex.PV.Models;

namespace ChangelogMapping
{
    internal class ChangelogEntryMapper
    {
        public void FillFromRecord(ChangelogEntry changelogEntry, IDataRecord dataRecord)
        {
            // The entry's Id is taken from the PropertyId column, not from a column named Id.
            changelogEntry.Id = dataRecord.GetInt32(dataRecord.GetOrdinal("PropertyId"));
            changelogEntry.PublishDate = dataRecord.GetDateTime(dataRecord.GetOrdinal("PublishDate"));
            // Plain casts to the enum types, so an integer with no matching member is stored as
            // is.
            changelogEntry.DbEntryTypeEnum = (BravoMex.PV.Models.Enums.DbEntryType)dataRecord.GetInt32(dataRecord.GetOrdinal("DbEntryType"));
            changelogEntry.EntryTag = (ChangelogEntry.ChangelogEntryTag)dataRecord.GetInt32(dataRecord.GetOrdinal("EntryTag"));
            changelogEntry.Guid = dataRecord.GetGuid(dataRecord.GetOrdinal("DbEntryGuid"));
            changelogEntry.Version = dataRecord.GetInt32(dataRecord.GetOrdinal("DbEntryVersion"));
            changelogEntry.DbEntryName = dataRecord.GetString(dataRecord.GetOrdinal("DbEntryName"));
            changelogEntry.CompanyName = dataRecord.GetString(dataRecord.GetOrdinal("CompanyName"));
        }
    }
}
