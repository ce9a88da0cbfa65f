/*
 * Fills an on-grid battery system model from one database row. The shared product fields are read
 * first through the injected ProductBaseReader. Then come the power limits, the coupling type, an
 * eight-point efficiency curve, the state-of-charge thresholds, the durations and cycle values,
 * and finally the battery reference and string layout. Each column is found by passing an integer
 * key to ColumnNames.Get, turning the returned name into an ordinal with GetOrdinal, and reading
 * it with the typed getter that matches the property. The record must already be positioned on a
 * row when LoadBatterySystemOngrid is called.
 */
namespace BatterySystems.Loading
{
    using RuntimeSupport;
    using System.Data;
    using ProductReaders;
    using BravoMex.PV.Models;
    using BravoMex.PV.Models.Enums;

    internal class BatterySystemOngridLoader
    {
        #region Init Stuff

        /// <summary>
        /// The loader's only state. Because nothing else is kept between calls, one instance can
        /// fill any number of rows. The constructor does not test for null, so a null reader only
        /// fails at the first load call.
        /// </summary>
        readonly ProductBaseReader productBaseReader;

        public BatterySystemOngridLoader(ProductBaseReader reader)
        {
            productBaseReader = reader;
        }

        #endregion Init Stuff

        #region Methods

        /// <summary>
        /// Befüllt die Daten eines netzgekoppelten Batteriesystems
        /// </summary>
        /// <param name="batterySystem">Das Batteriesystem</param>
        /// <param name="record">Die Datenbank-Zeile</param>
        public void LoadBatterySystemOngrid(ProductsBatterySystemOngrid batterySystem, IDataRecord record)
        {
            #region Set Stuff
            
            // The product base fields come from this same record, so the row must carry both the
            // shared product columns and the battery columns read below.
            productBaseReader.ReadProductBase(batterySystem, record);

            // GetOrdinal throws IndexOutOfRangeException when no column has the looked-up name. No
            // read in this method tests IsDBNull, so a NULL in any of these columns makes the
            // getter throw instead of leaving a default value.
            batterySystem.NominalPower = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1045083152 << 1 ^ 2090165014)));
            batterySystem.MaxCharge = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1524069138 ^ -1937054796 ^ -698508300)));
            batterySystem.MaxDischarge = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-293441126 >> 6 ^ -4586834)));
            // The stored integer is cast straight to BatSysCouplingType. C# does not check enum
            // casts, so a number that matches no member is still assigned.
            batterySystem.Coupling = (BatSysCouplingType)record.GetInt32(record.GetOrdinal(ColumnNames.Get(unchecked(-712153007 - -489222181) ^ -222931982)));

            //Efficiency curve
            batterySystem.E0 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(965735303 ^ 965737391)));
            // The curve points are read one column each, in ascending order of the property
            // suffix. No monotonicity or range check is made here.
            batterySystem.E5 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(5286460 ^ 5284364)));
            batterySystem.E10 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-881121056 << 3 ^ 1540968248)));
            batterySystem.E20 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(-1885402533 - 455176480) ^ 1954386297)));
            batterySystem.E30 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-2117944507 ^ -2117946615)));
            batterySystem.E50 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(5286460 ^ 5284458)));
            batterySystem.E75 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1089575254 ^ 1089573174)));
            batterySystem.E100 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1815203925 << 3 ^ 1636731586)));

            // The state-of-charge thresholds are copied as stored. No ordering between them, such
            // as minimum below boost start, is enforced.
            batterySystem.SocMin = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(-(1602868501)) ^ -1602870925)));
            batterySystem.SocBoostStart = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(-(1191752053)) ^ -1191754461)));
            batterySystem.SocBoostEnd = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-880671376 ^ -880669002)));
            batterySystem.SocFloatStart = record.GetDouble(record.GetOrdinal(ColumnNames.Get(359719339 ^ 359721547)));
            batterySystem.SocFullEnd = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1991277498 ^ -1991274568)));
            batterySystem.SocEqualEnd = record.GetDouble(record.GetOrdinal(ColumnNames.Get(144064476 ^ 144061386)));

            // The durations and cycle values are doubles, taken without unit conversion or range
            // checks.
            batterySystem.BoostDuration = record.GetDouble(record.GetOrdinal(ColumnNames.Get(~-1806845378 ^ 1806846449)));
            batterySystem.DurationFull = record.GetDouble(record.GetOrdinal(ColumnNames.Get(539415308 << 2 ^ -2137309058)));
            batterySystem.DurationEqualisation = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(-(1021803721)) ^ -1021800611)));
            batterySystem.CycleFull = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-606335358 ^ -606338540)));
            batterySystem.CycleEqualisation = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1015233655 ^ 1015230683)));

            // GetGuid requires the column to hold a GUID value. Other types, or NULL, make the
            // read fail.
            batterySystem.BatteryId = record.GetGuid(record.GetOrdinal(ColumnNames.Get(1604513791 ^ 1246407530 ^ 367544391)));
            batterySystem.BatteryVersion = record.GetInt32(record.GetOrdinal(ColumnNames.Get(1045083152 << 1 ^ 2090165448)));
            // Both string-layout counts are read as Int32, so the column type must convert to a
            // 32-bit integer.
            batterySystem.NumberOfBatteriesPerString = record.GetInt32(record.GetOrdinal(ColumnNames.Get(unchecked(-(-1925338067)) ^ 1925340891)));
            batterySystem.NumberOfBatteryStrings = record.GetInt32(record.GetOrdinal(ColumnNames.Get(unchecked(-146122951 - -1772858215) ^ 1626738656)));
            
            #endregion Set Stuff
        }

        #endregion Methods
    }

}
