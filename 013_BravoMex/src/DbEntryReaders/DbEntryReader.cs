/*
 * Reads the columns every entry shares. ReadDbEntryMinimal reads identity fields only, and
 * ReadDbEntry builds on it to add description, publish time and graphic.
 */
using System.Data;
using BravoMex.PV.DB.Access.DataReader;
using BravoMex.PV.Models;
using BravoMex.PV.DB.Access;

namespace DbEntryReaders;

internal class DbEntryReader
{
    /// <summary>
    /// Id, name and version are read without a null check, so these columns must hold values in
    /// every row.
    /// </summary>
    public void ReadDbEntryMinimal(DbEntryMinimal entry, IDataRecord record)
    {
        entry.Id = record.GetGuid(record.GetOrdinal(DbModel.Entry_AttributeName_Id));
        entry.Name = record.GetString(record.GetOrdinal(DbModel.Entry_AttributeName_Name));
        entry.Version = record.GetInt32(record.GetOrdinal(DbModel.Entry_AttributeName_Version));
    }

    public void ReadDbEntry(DbEntry entry, IDataRecord record)
    {
        ReadDbEntryMinimal(entry, record);

        // A null description becomes an empty string, whereas a null publish time or graphic stays
        // null.
        entry.Description = record.IsDBNull(record.GetOrdinal(DbModel.Entry_AttributeName_Description)) ? string.Empty : record.GetString(record.GetOrdinal(DbModel.Entry_AttributeName_Description));

        // PublishedAt is filled from the column named LastOnlineUpdateAt.
        entry.PublishedAt = record.IsDBNull(record.GetOrdinal(DbModel.Entry_AttributeName_LastOnlineUpdateAt)) 
                ? null 
                : record.GetDateTimeUtc(record.GetOrdinal(DbModel.Entry_AttributeName_LastOnlineUpdateAt));

        entry.Graphic = record.IsDBNull(record.GetOrdinal(DbModel.Entry_AttributeName_Graphic))
                ? null
                : (byte[])record.GetValue(record.GetOrdinal(DbModel.Entry_AttributeName_Graphic));
    }
}
