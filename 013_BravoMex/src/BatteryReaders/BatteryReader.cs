/*
 * Fills a ProductsBattery from one data row. The injected ProductRecordMapper copies the shared
 * product fields first, then each battery field is read the same way: an integer key goes to
 * ColumnNameResolver.GetColumnName, the returned name becomes an ordinal via GetOrdinal, and the
 * value is read as an int or a double. The record must already be positioned on a row.
 */
using System.Data;
using BravoMex.PV.Models;
using static ColumnNameResolver;

namespace BatteryReaders
{
    internal class BatteryReader
    {
        private readonly ProductRecordMapper recordMapper;

        /// <summary>
        /// Runs SetupHelper.Initialize before storing the mapper, and ReadBattery relies on the
        /// mapper set here.
        /// </summary>
        public BatteryReader(ProductRecordMapper mapper)
        {
            SetupHelper.Initialize();
            recordMapper = mapper;
        }

        /// <summary>
        /// Every resolved column must exist in the record, or GetOrdinal throws. The typed getters
        /// are not guarded against null database values, so the battery may be left partly filled.
        /// </summary>
        public void ReadBattery(ProductsBattery battery, IDataRecord record)
        {
            recordMapper.ReadProductBase(battery, record);

            // The stored integer is cast straight to the enum without a range check, so an
            // undefined number yields an unnamed enum value.
            battery.BatteryType = (BravoMex.PV.Models.Enums.BatteryType)
                                                record.GetInt32(
                                                    record.GetOrdinal(GetColumnName(1305526133 << 2 ^ 927134934))
                                                );

            // Each key is an inline constant integer expression, and only the name GetColumnName
            // returns for it is looked up.
            battery.RatedVoltage = record.GetDouble(record.GetOrdinal(GetColumnName(-586049556 ^ -586047760)));
            battery.NumberOfCellsSerie = record.GetInt32(
                                                record.GetOrdinal(GetColumnName(-370327598 ^ -370329878))
                                            );

            battery.NumberOfCellsParallel = record.GetInt32(
                                                record.GetOrdinal(GetColumnName(1321863803 ^ 1321861915))
                                            );

            battery.InternalResistance = record.GetDouble(record.GetOrdinal(GetColumnName(-1158291815 ^ 630022375 ^ -1619478544)));

            battery.Selfdischarge = record.GetDouble(record.GetOrdinal(GetColumnName(314565407 ^ 314567337)));
            battery.LifeCycles20 = record.GetDouble(record.GetOrdinal(GetColumnName(1462042495 ^ 1462040235)));
            battery.LifeCycles40 = record.GetDouble(record.GetOrdinal(GetColumnName(-1104161157 ^ -1104158837)));
            battery.LifeCycles60 = record.GetDouble(record.GetOrdinal(GetColumnName(1655541589 >> 2 ^ 413886937)));
            battery.LifeCycles80 = record.GetDouble(record.GetOrdinal(GetColumnName(-846523138 ^ -846520618)));
            battery.CapacityAt0167 = record.GetDouble(record.GetOrdinal(GetColumnName(-1251131669 ^ -1251134289)));
            battery.CapacityAt05 = record.GetDouble(record.GetOrdinal(GetColumnName(unchecked(-(-330149780)) ^ 330147312)));
            battery.CapacityAt1 = record.GetDouble(record.GetOrdinal(GetColumnName(1906627058 ^ 1906629490)));
            battery.CapacityAt5 = record.GetDouble(record.GetOrdinal(GetColumnName(-2000143443 ^ -2000146121)));
            battery.CapacityAt10 = record.GetDouble(record.GetOrdinal(GetColumnName(unchecked(-651965708 - -1452296571) ^ 800333531)));
            battery.CapacityAt100 = record.GetDouble(record.GetOrdinal(GetColumnName(unchecked(-736464614 - 1887692774) ^ 1670808548)));

            // Dimensions and weight are copied as stored, with no unit conversion here.
            battery.Length = record.GetDouble(record.GetOrdinal(GetColumnName(-1176191268 << 6 ^ 2033171950)));
            battery.Width = record.GetDouble(record.GetOrdinal(GetColumnName(387585099 ^ 387587765)));
            battery.Height = record.GetDouble(record.GetOrdinal(GetColumnName(-559809073 ^ -559810877)));
            battery.Weight = record.GetDouble(record.GetOrdinal(GetColumnName(588432920 ^ 588434692)));
        }
    }

}
