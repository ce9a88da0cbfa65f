/*
 * Fills a power optimizer product from one data-record row. The injected ProductBaseReader sets
 * the shared fields first. Then mode, input and output limits, the U_MPP range, mismatch and the
 * third-party inverter settings are copied. Last, the points E0 to E100 are set through the
 * ProductsBaseWithEtaCurve type from the BatteryEnergyLosses…Percent columns. No column is checked
 * for NULL, and the reader keeps no per-row state.
 */
using System.Data;
using System.Runtime.CompilerServices;
using ProductReaders;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

internal class PowerOptimizerReader
{
    /// <summary>
    /// Reused for every row; the reader holds no other state.
    /// </summary>
    private readonly ProductBaseReader _productBaseReader;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public PowerOptimizerReader(ProductBaseReader productBaseReader)
    {
        _productBaseReader = productBaseReader;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(ProductsPowerOptimizer product, IDataRecord record)
    {
        // This runs first, so the assignments below override any base property that overlaps.
        _productBaseReader.ReadProductBase(product, record);
        product.ModuleIntegrated = record.GetBoolean(record.GetOrdinal("ModuleIntegrated"));
        // The stored integer is cast to PowerOptimizerMode without validation, and C# allows
        // undefined enum values.
        product.PowerOptimizerMode = (PowerOptimizerMode) record.GetInt32(record.GetOrdinal("PowerOptimizerMode"));
        product.RatedDCOutputPower = record.GetDouble(record.GetOrdinal("RatedDCOutputPower"));
        product.MaxInputCurrent = record.GetDouble(record.GetOrdinal("MaxInputCurrent"));
        product.MaxInputVoltage = record.GetDouble(record.GetOrdinal("MaxInputVoltage"));
        product.MaxOutputCurrent = record.GetDouble(record.GetOrdinal("MaxOutputCurrent"));
        product.MaxOutputVoltage = record.GetDouble(record.GetOrdinal("MaxOutputVoltage"));
        product.VocReduction = record.GetDouble(record.GetOrdinal("VocReduction"));
        product.U_MPP_Min = record.GetDouble(record.GetOrdinal("U_MPP_Min"));
        product.U_MPP_Max = record.GetDouble(record.GetOrdinal("U_MPP_Max"));
        product.MaxMismatch = record.GetDouble(record.GetOrdinal("MaxMismatch"));
        // These two columns, a boolean and a current value, are copied under their own names, each
        // read without a NULL check.
        product.ZalbeRaIndOP = record.GetBoolean(record.GetOrdinal("ZalbeRaIndOP"));
        product.ZalbeRaMaxOutputCurrentAtThirdPartyInverter = record.GetDouble(record.GetOrdinal("ZalbeRaMaxOutputCurrentAtThirdPartyInverter"));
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
