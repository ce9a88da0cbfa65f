/*
 * Fills an on-grid battery system product from one data-record row. The injected ProductBaseReader
 * sets the shared product fields first. Then battery ratings, coupling, the eight efficiency
 * points E0 to E100, state-of-charge thresholds, durations, cycles and the linked battery's
 * identity are copied column by column. The reader keeps no per-row state, so one instance can
 * serve many rows. The caller must already have moved the record to the row before calling Read.
 */
using System.Data;
using System.Runtime.CompilerServices;
using ProductReaders;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

internal class BatterySystemOngridReader
{
    /// <summary>
    /// Shared reader for the columns common to every product type; it is supplied once and reused
    /// for each row.
    /// </summary>
    private readonly ProductBaseReader _productBaseReader;


    [MethodImpl(MethodImplOptions.NoInlining)]
    public BatterySystemOngridReader(ProductBaseReader productBaseReader)
    {
        _productBaseReader = productBaseReader;
    }


    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(ProductsBatterySystemOngrid product, IDataRecord record)
    {
        // This runs first, so if the base reader sets any property that is also assigned below,
        // the value from this method wins.
        _productBaseReader.ReadProductBase(product, record);
        product.NominalPower = record.GetDouble(record.GetOrdinal("BS_NominalPower"));
        product.MaxCharge = record.GetDouble(record.GetOrdinal("BS_EtaMaxCharge"));
        product.MaxDischarge = record.GetDouble(record.GetOrdinal("BS_EtaMaxDischarge"));
        // The integer is cast straight to the enum, and C# does not check it, so an unknown code
        // gives an undefined BatSysCouplingType value.
        product.Coupling = (BatSysCouplingType) record.GetInt32(record.GetOrdinal("BS_Coupling"));
        ((ProductsBaseWithEtaCurve) product).E0 = record.GetDouble(record.GetOrdinal("BS_E0"));
        ((ProductsBaseWithEtaCurve) product).E5 = record.GetDouble(record.GetOrdinal("BS_E5"));
        ((ProductsBaseWithEtaCurve) product).E10 = record.GetDouble(record.GetOrdinal("BS_E10"));
        ((ProductsBaseWithEtaCurve) product).E20 = record.GetDouble(record.GetOrdinal("BS_E20"));
        ((ProductsBaseWithEtaCurve) product).E30 = record.GetDouble(record.GetOrdinal("BS_E30"));
        ((ProductsBaseWithEtaCurve) product).E50 = record.GetDouble(record.GetOrdinal("BS_E50"));
        ((ProductsBaseWithEtaCurve) product).E75 = record.GetDouble(record.GetOrdinal("BS_E75"));
        ((ProductsBaseWithEtaCurve) product).E100 = record.GetDouble(record.GetOrdinal("BS_E100"));
        // None of these columns is checked with IsDBNull, so each one is read as if it always
        // holds a value.
        product.SocMin = record.GetDouble(record.GetOrdinal("SOC_min"));
        product.SocBoostStart = record.GetDouble(record.GetOrdinal("SOC_BoostStart"));
        product.SocBoostEnd = record.GetDouble(record.GetOrdinal("SOC_BoostEnd"));
        product.SocFloatStart = record.GetDouble(record.GetOrdinal("SOC_FloatStart"));
        product.SocFullEnd = record.GetDouble(record.GetOrdinal("SOC_FullEnd"));
        product.SocEqualEnd = record.GetDouble(record.GetOrdinal("SOC_EqualEnd"));
        product.BoostDuration = record.GetDouble(record.GetOrdinal("Boost_Duration"));
        product.DurationFull = record.GetDouble(record.GetOrdinal("Duration_Full"));
        product.DurationEqualisation = record.GetDouble(record.GetOrdinal("Duration_Equalisation"));
        product.CycleFull = record.GetDouble(record.GetOrdinal("Cycle_Full"));
        product.CycleEqualisation = record.GetDouble(record.GetOrdinal("Cycle_Equalisation"));
        // The linked battery is recorded only by its Guid and version number, and no battery data
        // is loaded here.
        product.BatteryId = record.GetGuid(record.GetOrdinal("BatteryId"));
        product.BatteryVersion = record.GetInt32(record.GetOrdinal("BatteryVersion"));
        product.NumberOfBatteriesPerString = record.GetInt32(record.GetOrdinal("NumberOfBatteriesPerString"));
        product.NumberOfBatteryStrings = record.GetInt32(record.GetOrdinal("NumberOfBatteryStrings"));
    }
}
