/*
 * Copies one changelog row into a ChangelogEntry field by field and keeps no state. The two
 * integer codes are cast to their enums without range checks. The record must already be on the
 * row.
 */
using System.Data;
using System.Runtime.CompilerServices;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

internal class ChangelogEntryReader
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(ChangelogEntry entry, IDataRecord record)
    {
        entry.Id = record.GetInt32(record.GetOrdinal("ChangelogEntryId"));
        entry.PublishDate = record.GetDateTime(record.GetOrdinal("Date"));
        entry.DbEntryTypeEnum = (DbEntryType) record.GetInt32(record.GetOrdinal("DbEntryType"));
        entry.EntryTag = (ChangelogEntry.ChangelogEntryTag) record.GetInt32(record.GetOrdinal("ChangelogEntryTag"));
        entry.Guid = record.GetGuid(record.GetOrdinal("Guid"));
        entry.Version = record.GetInt32(record.GetOrdinal("Version"));
        // The name columns are read without an IsDBNull check.
        entry.DbEntryName = record.GetString(record.GetOrdinal("DbEntryName"));
        entry.CompanyName = record.GetString(record.GetOrdinal("CompanyName"));
    }
}
