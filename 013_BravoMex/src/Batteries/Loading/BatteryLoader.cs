/*
 * Fills a ProductsBattery from one database row: first the fields every product shares through
 * ProductBaseReader, then the battery's own values. Each column is found by name, with the name
 * given by ColumnNames.Get for a computed number, and read at its ordinal with a typed getter, so
 * the column order of the query does not matter.
 */
namespace Batteries.Loading
{
    using RuntimeSupport;
    using System.Data;
    using ProductReaders;
    using BravoMex.PV.Models;
    using BravoMex.PV.Models.Enums;

    /// <summary>
    /// Holds only the shared reader, so one instance can load any number of rows.
    /// </summary>
    internal class BatteryLoader
    {
        #region Init Stuff

        readonly ProductBaseReader productBaseReader;

        public BatteryLoader(ProductBaseReader reader)
        {
            productBaseReader = reader;
        }

        #endregion Init Stuff

        #region Methods

        /// <summary>
        /// Befüllt die Daten einer Batterie
        /// </summary>
        /// <param name="battery">Die Batterie</param>
        /// <param name="record">Die Datenbank-Zeile</param>
        public void LoadBattery(ProductsBattery battery, IDataRecord record)
        {
            #region Set Stuff
            
            // Shared product fields come first; the battery columns below are read from the same
            // row.
            productBaseReader.ReadProductBase(battery, record);

            // C# casts any integer to BatteryType, including one that names no member.
            battery.BatteryType = (BatteryType)record.GetInt32(record.GetOrdinal(ColumnNames.Get(68669194 >> 1 ^ 34336393)));
            battery.RatedVoltage = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-2018631850 ^ -2018634128)));
            // Cells in series and in parallel are read as integers, the other values as doubles.
            battery.NumberOfCellsSerie = record.GetInt32(record.GetOrdinal(ColumnNames.Get(-1132455772 ^ -1132457498)));
            battery.NumberOfCellsParallel = record.GetInt32(record.GetOrdinal(ColumnNames.Get(unchecked(1522163665 + 881342229) ^ -1891459188)));
            battery.InternalResistance = record.GetDouble(record.GetOrdinal(ColumnNames.Get(~-1364680200 ^ 1364678559)));
            battery.Selfdischarge = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1015233655 ^ 1015231927)));
            battery.LifeCycles20 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(2062195867 ^ 2062193989)));
            battery.LifeCycles40 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-575003548 >> 3 ^ -71873162)));
            battery.LifeCycles60 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1261383661 >> 5 ^ 39416681)));
            battery.LifeCycles80 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-183998436 ^ -183999954)));
            // Six capacity values follow the four life cycle values, one property per column.
            battery.CapacityAt0167 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1690840187 ^ -251588151 ^ 1781975042)));
            battery.CapacityAt05 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(667832028 - 1229563870) ^ -561730416)));
            battery.CapacityAt1 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(-(1191752053)) ^ -1191754751)));
            battery.CapacityAt5 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1212067695 ^ -1212065227)));
            battery.CapacityAt10 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1045781632 << 6 ^ -1789449538)));
            battery.CapacityAt100 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1355484870 ^ -300717408 ^ 1093112128)));
            // Dimensions and weight come last; GetOrdinal throws when a name is not a column of
            // the row.
            battery.Length = record.GetDouble(record.GetOrdinal(ColumnNames.Get(391459527 ^ 1352514559 ^ 1204323264)));
            battery.Width = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1138663183 ^ 1138660359)));
            battery.Height = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-972140893 ^ -972143179)));
            battery.Weight = record.GetDouble(record.GetOrdinal(ColumnNames.Get(183706815 ^ 183709593)));

            #endregion Set Stuff
        }

        #endregion Methods
    }

}
