/*
 * Reads the minimal identity of a database entry, which is its Guid, name and version. Only for a
 * PvsolOnline database does it also read the owning user id; the database type is fixed for each
 * reader instance.
 */
using System.Data;
using System.Runtime.CompilerServices;
using BravoMex.PV.DB.Access.Enums;
using BravoMex.PV.Models;

internal class DbEntryMinimalReader
{
    private readonly AlsavexDbType _alsavexDbType;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DbEntryMinimalReader(AlsavexDbType alsavexDbType)
    {
        _alsavexDbType = alsavexDbType;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(DbEntryMinimal entry, IDataRecord record)
    {
        entry.Id = record.GetGuid(record.GetOrdinal("Guid"));
        entry.Name = record.GetString(record.GetOrdinal("Name"));
        entry.Version = record.GetInt32(record.GetOrdinal("Version"));
        if (_alsavexDbType == AlsavexDbType.PvsolOnline)
        {
            // A NULL DbUserId maps to null, and for other database types the property keeps
            // whatever value the caller gave it.
            entry.DbUserId = record.IsDBNull(record.GetOrdinal("DbUserId")) ? null : record.GetString(record.GetOrdinal("DbUserId"));
        }
    }
}
