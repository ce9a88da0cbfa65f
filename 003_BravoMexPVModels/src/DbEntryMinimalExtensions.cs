/*
 * Extension helpers for DbEntryMinimal entries. They deep-copy an entry through a JSON round trip
 * and project any subtype down to the base shape. They also tell manufacturer entries from
 * user-defined ones by DbUserId, and reset the identity fields when a new entry is created.
 */
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    using System;

    public static class DbEntryMinimalExtensions
    {
        public static T Clone<T>(this T dbEntry)where T : DbEntryMinimal
        {
            if (dbEntry == null)
            {
                return default;
            }

            // The runtime type is used for both serialization and deserialization, so properties
            // declared only on a subclass survive the copy even when T is a base type.
            Type type = dbEntry.GetType();

            return (T)JsonConvert.DeserializeObject(JsonConvert.SerializeObject(dbEntry, type, null), type);
        }

        public static bool IsUserDefined(this DbEntryMinimal dbEntryMinimal)
        {
            // The exact inverse of IsManufacturerEntry, so every entry is exactly one of the two.
            return !IsManufacturerEntry(dbEntryMinimal);
        }

        public static bool IsManufacturerEntry(this DbEntryMinimal dbEntryMinimal)
        {
            // A null or empty DbUserId marks a manufacturer entry; any non-empty value marks a
            // user entry.
            return string.IsNullOrEmpty(dbEntryMinimal.DbUserId);
        }

        public static DbEntryMinimal Map<T>(this T dbEntry)where T : DbEntryMinimal
        {
            // The full object is serialized but read back as DbEntryMinimal, so with default
            // settings properties that exist only on a subclass are dropped.
            return JsonConvert.DeserializeObject<DbEntryMinimal>(JsonConvert.SerializeObject(dbEntry));
        }

        /// <summary>
        /// A fresh Guid gives each new entry its own identity, and the version starts at 1.
        /// </summary>
        public static void InitDefaultValuesDbEntryMinimal(this DbEntryMinimal dbEntryMinimal)
        {
            dbEntryMinimal.Id = Guid.NewGuid();
            dbEntryMinimal.Version = 1;

            // Name is reset to an empty string rather than null.
            dbEntryMinimal.Name = string.Empty;
        }
    }
}
