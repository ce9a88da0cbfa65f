/*
 * Fills a PV inverter product from one data-record row. The injected ProductBaseReader sets the
 * shared fields first. Then DC and AC ratings, consumption and efficiency-matching values and
 * three MPP tracker blocks are copied column by column. Last, the eight points E0 to E100 are set
 * through the ProductsBaseWithEtaCurve type from the BatteryEnergyLosses…Percent columns. Only
 * VoltageAC is checked for NULL, and the reader keeps no per-row state.
 */
using System.Data;
using System.Runtime.CompilerServices;
using ProductReaders;
using BravoMex.PV.Models;

internal class PVInverterReader
{
    /// <summary>
    /// Supplied once through the constructor and reused for each Read call.
    /// </summary>
    private readonly ProductBaseReader _productBaseReader;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PVInverterReader(ProductBaseReader productBaseReader)
    {
        _productBaseReader = productBaseReader;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(ProductsPVInverter product, IDataRecord record)
    {
        // Base fields are filled first, so an assignment below overrides any property the base
        // reader also set.
        _productBaseReader.ReadProductBase(product, record);
        product.DC_PowerRating = record.GetDouble(record.GetOrdinal("DC_PowerRating"));
        product.MaxDC_Power = record.GetDouble(record.GetOrdinal("MaxDC_Power"));
        product.NominalVoltageDC = record.GetDouble(record.GetOrdinal("NominalVoltageDC"));
        product.MaxInputVoltageDC = record.GetDouble(record.GetOrdinal("MaxInputVoltageDC"));
        product.MaxCurrentDC = record.GetDouble(record.GetOrdinal("MaxCurrentDC"));
        // The input count is read with GetDouble like the ratings around it, not as an integer.
        product.DC_InputCount = record.GetDouble(record.GetOrdinal("DC_InputCount"));
        product.AC_PowerRating = record.GetDouble(record.GetOrdinal("AC_PowerRating"));
        product.MaxAC_Power = record.GetDouble(record.GetOrdinal("MaxAC_Power"));
        // A NULL VoltageAC becomes a null nullable double. The ordinal is looked up twice, once
        // for the check and once for the read.
        product.VoltageAC = record.IsDBNull(record.GetOrdinal("VoltageAC")) ? (double?) null : record.GetDouble(record.GetOrdinal("VoltageAC"));
        // NumberOfPhases is read as Int32 while most neighbouring columns are doubles, so each
        // column's stored type has to suit the Get method used for it.
        product.NumberOfPhases = record.GetInt32(record.GetOrdinal("NumberOfPhases"));
        product.WithTransformer = record.GetBoolean(record.GetOrdinal("WithTransformer"));
        product.ChangeOfEtaDependentOnVoltage = record.GetDouble(record.GetOrdinal("ChangeOfEtaDependentOnVoltage"));
        product.FeedInFrom = record.GetDouble(record.GetOrdinal("FeedInFrom"));
        product.StandbyConsumption = record.GetDouble(record.GetOrdinal("StandbyConsumption"));
        product.NightConsumption = record.GetDouble(record.GetOrdinal("NightConsumption"));
        product.MatchingEtaMPP20 = record.GetDouble(record.GetOrdinal("MatchingEtaMPP20"));
        product.MatchingEtaMPP100 = record.GetDouble(record.GetOrdinal("MatchingEtaMPP100"));
        product.ParallelOperating = record.GetInt32(record.GetOrdinal("ParallelOperating"));
        // The three trackers share one layout of five columns each: count, max current, max power,
        // and minimum and maximum U_MPP. The prefix MPPT1, MPPT2 or MPPT3 names the tracker.
        product.MPPT1_NrOf = record.GetInt32(record.GetOrdinal("MPPT1_NrOf"));
        product.MPPT1_MaxCurrent = record.GetDouble(record.GetOrdinal("MPPT1_MaxCurrent"));
        product.MPPT1_MaxPower = record.GetDouble(record.GetOrdinal("MPPT1_MaxPower"));
        product.MPPT1_U_MPP_Min = record.GetDouble(record.GetOrdinal("MPPT1_U_MPP_Min"));
        product.MPPT1_U_MPP_Max = record.GetDouble(record.GetOrdinal("MPPT1_U_MPP_Max"));
        product.MPPT2_NrOf = record.GetInt32(record.GetOrdinal("MPPT2_NrOf"));
        product.MPPT2_MaxCurrent = record.GetDouble(record.GetOrdinal("MPPT2_MaxCurrent"));
        product.MPPT2_MaxPower = record.GetDouble(record.GetOrdinal("MPPT2_MaxPower"));
        product.MPPT2_U_MPP_Min = record.GetDouble(record.GetOrdinal("MPPT2_U_MPP_Min"));
        product.MPPT2_U_MPP_Max = record.GetDouble(record.GetOrdinal("MPPT2_U_MPP_Max"));
        product.MPPT3_NrOf = record.GetInt32(record.GetOrdinal("MPPT3_NrOf"));
        product.MPPT3_MaxCurrent = record.GetDouble(record.GetOrdinal("MPPT3_MaxCurrent"));
        product.MPPT3_MaxPower = record.GetDouble(record.GetOrdinal("MPPT3_MaxPower"));
        product.MPPT3_U_MPP_Min = record.GetDouble(record.GetOrdinal("MPPT3_U_MPP_Min"));
        product.MPPT3_U_MPP_Max = record.GetDouble(record.GetOrdinal("MPPT3_U_MPP_Max"));
        ((ProductsBaseWithEtaCurve) product).E0 = record.GetDouble(record.GetOrdinal("BatteryEnergyLosses0Percent"));
        ((ProductsBaseWithEtaCurve) product).E5 = record.GetDouble(record.GetOrdinal("BatteryEnergyLosses5Percent"));
        ((ProductsBaseWithEtaCurve) product).E10 = record.GetDouble(record.GetOrdinal("BatteryEnergyLosses10Percent"));
        ((ProductsBaseWithEtaCurve) product).E20 = record.GetDouble(record.GetOrdinal("BatteryEnergyLosses20Percent"));
        ((ProductsBaseWithEtaCurve) product).E30 = record.GetDouble(record.GetOrdinal("BatteryEnergyLosses30Percent"));
        ((ProductsBaseWithEtaCurve) product).E50 = record.GetDouble(record.GetOrdinal("BatteryEnergyLosses50Percent"));
        ((ProductsBaseWithEtaCurve) product).E75 = record.GetDouble(record.GetOrdinal("BatteryEnergyLosses75Percent"));
        ((ProductsBaseWithEtaCurve) product).E100 = record.GetDouble(record.GetOrdinal("BatteryEnergyLosses100Percent"));
    }
}
