using System.Data;
using DbEntryReaders;
using RuntimeSupport;
using BravoMex.PV.Models;

namespace Tariffs.Loading
{
    /// <summary>
    /// Fills an existing Tariff instance from the current row of an IDataRecord. It does not
    /// advance the reader. Every column lookup goes through GetOrdinal, so a column absent from the
    /// result set throws IndexOutOfRangeException instead of leaving a default.
    /// </summary>
    internal class TariffLoader
    {
        #region Init Stuff

        /// <summary>
        /// A single reader instance is created per loader and reused for every record passed to
        /// LoadTariff.
        /// </summary>
        readonly DbEntryReader dbEntryReader;

        public TariffLoader()
        {
            dbEntryReader = new DbEntryReader();
        }

        #endregion Init Stuff

        #region Methods

        /// <summary>
        /// Befüllt die Daten eines Tarifs
        /// </summary>
        /// <param name="tariff">Der Tarif</param>
        /// <param name="record">Die Datenbank-Zeile</param>
        public void LoadTariff<TTariff>(TTariff tariff, IDataRecord record)
            where TTariff : Tariff
        {
            #region Set Stuff

            // Shared entry fields are read first. Any property also set by the reader is
            // overwritten by the assignments below, so this order decides which value wins.
            dbEntryReader.ReadDbEntry(tariff, record);

            // Availability is false when the column is NULL as well as when it holds false. The &&
            // short-circuits, so GetBoolean is only reached for a non-NULL value. GetBoolean
            // throws on DBNull, so the null check must stay in front.
            tariff.IsAvailable = (!record.IsDBNull(record.GetOrdinal(ColumnNames.
                                                                     Get(unchecked(-(1330746794)) ^ -1330745642)))) &&
                     (record.GetBoolean(record.GetOrdinal(ColumnNames.
                                                          Get(~1316918678 ^ -1316917527))));

            // Unlike the guarded columns above, these reads have no NULL check. A NULL here
            // throws, because GetGuid, GetString and GetInt32 do not accept DBNull.
            tariff.CompanyId = record.GetGuid(record.GetOrdinal(ColumnNames.
                                                                Get(unchecked(-(1021803721)) ^ -1021802579)));
            tariff.CountryId = record.GetGuid(record.GetOrdinal(ColumnNames.
                                                                Get(unchecked(1785892859 + 636063680) ^ -1873011957)));
            tariff.City = record.GetString(record.GetOrdinal(ColumnNames.
                                                             Get(826282715 ^ 826283549)));


            // GetInt32 requires the provider type to match exactly. A column stored as a wider or
            // narrower integer type throws InvalidCastException rather than converting.
            tariff.PayoutDuration = record.GetInt32(record.GetOrdinal(ColumnNames.
                                                                      Get(unchecked(-(-200742470)) ^ 200741524)));
            tariff.Zoning = record.GetBoolean(record.GetOrdinal(ColumnNames.
                                                                Get(-908707433 ^ -908706459)));
            tariff.IsDemandTariff = record.GetBoolean(record.GetOrdinal(ColumnNames.
                                                                        Get(826282715 ^ 826283993)));

            tariff.TypeOfCustomer = record.GetInt32(record.GetOrdinal(ColumnNames.
                                                                      Get(539415308 << 2 ^ -2137306862)));
            tariff.InstallationType = record.GetString(record.GetOrdinal(ColumnNames.
                                                                         Get(-1463346282 ^ -1463345452)));
            tariff.IsNetMetering = record.GetBoolean(record.GetOrdinal(ColumnNames.
                                                                       Get(-779101976 ^ -779100786)));
            tariff.PeriodicDuration = record.GetString(record.GetOrdinal(ColumnNames.
                                                                         Get(2107118979 ^ 2107117575)));
            tariff.SaldoRollover = record.GetBoolean(record.GetOrdinal(ColumnNames.
                                                                       Get(-2079175773 ^ -2079175157)));

            tariff.ThresholdType_1 = record.GetString(record.GetOrdinal(ColumnNames.
                                                                        Get(unchecked(-(1191752053)) ^ -1191752883)));
            // NULL maps to a null double? instead of throwing. GetDouble is only called once
            // IsDBNull has returned false for the same column lookup.
            tariff.ThresholdValue_1 = (!record.IsDBNull(record.GetOrdinal(ColumnNames.
                                                                          Get(1894706934 ^ 1894705950))) ? 
                                                        new double?(record.GetDouble(record.GetOrdinal(ColumnNames.
                                                                                                       Get(-880671376 ^ -880672616)))) : 
                                                        null);
            // A NULL column gives a null array rather than an empty one. The cast assumes the
            // provider returns the value as byte[], so any other non-NULL type throws
            // InvalidCastException here.
            tariff.HtNtJson = (record.IsDBNull(record.GetOrdinal(ColumnNames.
                                                                 Get(12696538 ^ 12697046))) ? 
                                                null : 
                                                (byte[])record.GetValue(record.GetOrdinal(ColumnNames.
                                                                                          Get(unchecked(1785892859 + 636063680) ^ -1873012297))));
            // Same NULL-to-null pattern as the threshold value. A missing minimum price stays
            // distinguishable from a price of zero.
            tariff.MinimumPrice = (!record.IsDBNull(record.GetOrdinal(ColumnNames.
                                                                      Get(-1803293385 << 6 ^ 553339872))) ? 
                                                    new double?(record.GetDouble(record.GetOrdinal(ColumnNames.
                                                                                                   Get(unchecked(667832028 - 1229563870) ^ -561733410)))) : 
                                                    null);
            // The unit stays null when the column is NULL, independent of whether MinimumPrice is
            // set. Callers must not assume both are present together.
            tariff.MinimumPriceUnitId = (!record.IsDBNull(record.GetOrdinal(ColumnNames.
                                                                            Get(1045083152 << 1 ^ 2090167836))) ? 
                                                            new int?(record.GetInt32(record.GetOrdinal(ColumnNames.
                                                                                                       Get(-1777272165 ^ -1777271641)))) : 
                                                            null);
            // No NULL guard: a row without a validity start date aborts loading of the whole
            // tariff.
            tariff.ValidFrom = record.GetDateTime(record.GetOrdinal(ColumnNames.
                                                                    Get(1829857483 ^ 1829858991)));

            #endregion Set Stuff
        }

        #endregion Methods
    }

}


namespace Inverters.Loading
{
    using RuntimeSupport;
    using System.Data;
    using ProductReaders;
    using BravoMex.PV.Models;

    /// <summary>
    /// Fills an off-grid battery inverter from one row. All columns are read without NULL checks,
    /// so every one of them must be non-NULL in the row.
    /// </summary>
    internal class OffgridInverterLoader
    {
        #region Init Stuff

        readonly ProductBaseReader productBaseReader;

        /// <summary>
        /// The base reader is supplied by the caller and shared, not owned. The same instance may
        /// be used by several loaders.
        /// </summary>
        public OffgridInverterLoader(ProductBaseReader reader)
        {
            productBaseReader = reader;
        }

        #endregion Init Stuff

        #region Methods

        /// <summary>
        /// Befüllt die Daten eines Offgrid-Wechselrichters
        /// </summary>
        /// <param name="inverter">Der Wechselrichter</param>
        /// <param name="record">Die Datenbank-Zeile</param>
        public void LoadOffgridInverter(ProductsBatteryInverterOffgrid inverter, IDataRecord record)
        {
            #region Set Stuff
            
            // The common product fields are filled before the inverter-specific ones. Assignments
            // below take precedence over anything the base reader sets on the same properties.
            productBaseReader.ReadProductBase(inverter, record);

            inverter.AC_RatedVoltage = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1499651814 ^ -1499650208)));
            inverter.AC_RatedPower_25C = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(1522163665 + 881342229) ^ -1891463046)));
            inverter.AC_30MinPower = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-575003548 >> 3 ^ -71876018)));
            inverter.AC_60MinPower = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1067383044 ^ -1067384804)));
            inverter.AC_MaxGenCurrent = record.GetDouble(record.GetOrdinal(ColumnNames.Get(379846238 ^ 379844768)));
           
            inverter.Batt_RatedInputVoltage = record.GetDouble(record.GetOrdinal(ColumnNames.Get(144064476 ^ 144062718)));
            inverter.Batt_MinInputVoltage = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(1077548061 + 651340295) ^ 1728887158)));
            inverter.Batt_MaxInputVoltage = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1015233655 ^ 1015233289)));
            inverter.Batt_MaxCurrent = record.GetDouble(record.GetOrdinal(ColumnNames.Get(144064476 ^ 144062582)));
            
            //Power consumption
            inverter.Consumption_WithoutLoad = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1147540497 ^ -1147540445)));
            inverter.Consumption_Standby = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-297283563 ^ -297281557)));

            //Efficiency curve
            inverter.E0 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-576868632 ^ -576870720)));
            inverter.E5 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1260541935 ^ -1260543967)));
            inverter.E10 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1690840187 ^ -251588151 ^ 1781975668)));
            inverter.E20 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(12696538 ^ 12694424)));
            inverter.E30 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(144064476 ^ 144062352)));
            inverter.E50 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(728278232 ^ 728280206)));
            inverter.E75 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-575003548 >> 3 ^ -71873300)));
            inverter.E100 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-972140893 ^ -972142903)));

            //Paralleling
            inverter.MaxNumberParallel1Phase = record.GetInt32(record.GetOrdinal(ColumnNames.Get(unchecked(1522163665 + 881342229) ^ -1891459440)));
            inverter.MaxNumberParallel2Phase = record.GetInt32(record.GetOrdinal(ColumnNames.Get(-188332153 >> 3 ^ -23543720)));
            inverter.MaxNumberParallel3Phase = record.GetInt32(record.GetOrdinal(ColumnNames.Get(-908707433 ^ -908709555)));
            
            #endregion Set Stuff
        }

        #endregion Methods
    }

}

namespace Batteries.Loading
{
    using RuntimeSupport;
    using System.Data;
    using ProductReaders;
    using BravoMex.PV.Models;
    using BravoMex.PV.Models.Enums;

    /// <summary>
    /// Fills a battery product from one row. As in the other loaders, no column is optional.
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
            
            // Base product data comes first. Battery-specific fields set afterwards win if they
            // overlap.
            productBaseReader.ReadProductBase(battery, record);

            // The stored integer is cast to the enum without range checking. A value with no
            // matching BatteryType member is kept as is, not rejected.
            battery.BatteryType = (BatteryType)record.GetInt32(record.GetOrdinal(ColumnNames.Get(68669194 >> 1 ^ 34336393)));
            battery.RatedVoltage = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-2018631850 ^ -2018634128)));
            battery.NumberOfCellsSerie = record.GetInt32(record.GetOrdinal(ColumnNames.Get(-1132455772 ^ -1132457498)));
            battery.NumberOfCellsParallel = record.GetInt32(record.GetOrdinal(ColumnNames.Get(unchecked(1522163665 + 881342229) ^ -1891459188)));
            battery.InternalResistance = record.GetDouble(record.GetOrdinal(ColumnNames.Get(~-1364680200 ^ 1364678559)));
            battery.Selfdischarge = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1015233655 ^ 1015231927)));
            // The life-cycle values are read at four fixed levels, 20 to 80. Each has its own
            // column and none may be NULL.
            battery.LifeCycles20 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(2062195867 ^ 2062193989)));
            battery.LifeCycles40 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-575003548 >> 3 ^ -71873162)));
            battery.LifeCycles60 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1261383661 >> 5 ^ 39416681)));
            battery.LifeCycles80 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-183998436 ^ -183999954)));
            // The capacity columns cover six fixed rates. All six must be present, since the model
            // has no nullable slot for a missing rate.
            battery.CapacityAt0167 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1690840187 ^ -251588151 ^ 1781975042)));
            battery.CapacityAt05 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(667832028 - 1229563870) ^ -561730416)));
            battery.CapacityAt1 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(-(1191752053)) ^ -1191754751)));
            battery.CapacityAt5 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1212067695 ^ -1212065227)));
            battery.CapacityAt10 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1045781632 << 6 ^ -1789449538)));
            battery.CapacityAt100 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1355484870 ^ -300717408 ^ 1093112128)));
            battery.Length = record.GetDouble(record.GetOrdinal(ColumnNames.Get(391459527 ^ 1352514559 ^ 1204323264)));
            battery.Width = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1138663183 ^ 1138660359)));
            battery.Height = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-972140893 ^ -972143179)));
            battery.Weight = record.GetDouble(record.GetOrdinal(ColumnNames.Get(183706815 ^ 183709593)));

            #endregion Set Stuff
        }

        #endregion Methods
    }

}

namespace nCVhHhlSWgD452PBhfq
{
    using RuntimeSupport;
    using System.Data;
    using ProductReaders;
    using BravoMex.PV.Models;
    using BravoMex.PV.Models.Enums;

    /// <summary>
    /// Fills a grid-coupled battery system from one row, including a reference to a separate
    /// battery record via BatteryId and BatteryVersion.
    /// </summary>
    internal class BatterySystemOngridLoader
    {
        #region Init Stuff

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
            
            // The base reader runs first so that the system-specific values below take precedence.
            productBaseReader.ReadProductBase(batterySystem, record);

            batterySystem.NominalPower = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1045083152 << 1 ^ 2090165014)));
            batterySystem.MaxCharge = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1524069138 ^ -1937054796 ^ -698508300)));
            batterySystem.MaxDischarge = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-293441126 >> 6 ^ -4586834)));
            // The integer is cast to BatSysCouplingType unchecked. An undefined number passes
            // through as an unnamed enum value.
            batterySystem.Coupling = (BatSysCouplingType)record.GetInt32(record.GetOrdinal(ColumnNames.Get(unchecked(-712153007 - -489222181) ^ -222931982)));

            //Efficiency curve
            batterySystem.E0 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(965735303 ^ 965737391)));
            batterySystem.E5 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(5286460 ^ 5284364)));
            batterySystem.E10 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-881121056 << 3 ^ 1540968248)));
            batterySystem.E20 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(-1885402533 - 455176480) ^ 1954386297)));
            batterySystem.E30 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-2117944507 ^ -2117946615)));
            batterySystem.E50 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(5286460 ^ 5284458)));
            batterySystem.E75 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1089575254 ^ 1089573174)));
            batterySystem.E100 = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1815203925 << 3 ^ 1636731586)));

            // The state-of-charge thresholds are read as independent doubles. No ordering between
            // min, boost and float values is enforced here.
            batterySystem.SocMin = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(-(1602868501)) ^ -1602870925)));
            batterySystem.SocBoostStart = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(-(1191752053)) ^ -1191754461)));
            batterySystem.SocBoostEnd = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-880671376 ^ -880669002)));
            batterySystem.SocFloatStart = record.GetDouble(record.GetOrdinal(ColumnNames.Get(359719339 ^ 359721547)));
            batterySystem.SocFullEnd = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-1991277498 ^ -1991274568)));
            batterySystem.SocEqualEnd = record.GetDouble(record.GetOrdinal(ColumnNames.Get(144064476 ^ 144061386)));

            batterySystem.BoostDuration = record.GetDouble(record.GetOrdinal(ColumnNames.Get(~-1806845378 ^ 1806846449)));
            batterySystem.DurationFull = record.GetDouble(record.GetOrdinal(ColumnNames.Get(539415308 << 2 ^ -2137309058)));
            batterySystem.DurationEqualisation = record.GetDouble(record.GetOrdinal(ColumnNames.Get(unchecked(-(1021803721)) ^ -1021800611)));
            batterySystem.CycleFull = record.GetDouble(record.GetOrdinal(ColumnNames.Get(-606335358 ^ -606338540)));
            batterySystem.CycleEqualisation = record.GetDouble(record.GetOrdinal(ColumnNames.Get(1015233655 ^ 1015230683)));

            // The battery reference must be non-NULL. A system row without a linked battery throws
            // rather than yielding an empty Guid.
            batterySystem.BatteryId = record.GetGuid(record.GetOrdinal(ColumnNames.Get(1604513791 ^ 1246407530 ^ 367544391)));
            batterySystem.BatteryVersion = record.GetInt32(record.GetOrdinal(ColumnNames.Get(1045083152 << 1 ^ 2090165448)));
            // The battery count follows from the two values: for example, 4 batteries per string
            // and 2 strings give 8 batteries. Neither value is checked for zero or negative input.
            batterySystem.NumberOfBatteriesPerString = record.GetInt32(record.GetOrdinal(ColumnNames.Get(unchecked(-(-1925338067)) ^ 1925340891)));
            batterySystem.NumberOfBatteryStrings = record.GetInt32(record.GetOrdinal(ColumnNames.Get(unchecked(-146122951 - -1772858215) ^ 1626738656)));
            
            #endregion Set Stuff
        }

        #endregion Methods
    }

}
