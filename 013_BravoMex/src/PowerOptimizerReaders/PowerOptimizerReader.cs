/*
 * Fills a caller-supplied ProductsPowerOptimizer in place from one row of a data record.
 * ProductBaseReader runs first for the shared product columns. The optimizer's own flags, mode,
 * electrical limits and third-party inverter fields are read next. Finally the eight efficiency
 * points E0 to E100 are written through the ProductsBaseWithEtaCurve view of the object.
 */
using System.Data;
using ProductReaders;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace PowerOptimizerReaders
{
    internal class PowerOptimizerReader
    {
        private readonly ProductBaseReader _server;

        public PowerOptimizerReader(ProductBaseReader server)
        {
            _server = server;
        }

        public void ReadPowerOptimizer(ProductsPowerOptimizer p, IDataRecord reader)
        {
            // Shared columns are written before any optimizer column, so a failing read later on
            // leaves the object partly filled.
            _server.ReadProductBase(p, reader);

            p.ModuleIntegrated = reader.GetBoolean(reader.GetOrdinal("ModuleIntegrated"));
            // The stored integer is cast without a range check, so a value with no
            // PowerOptimizerMode member is kept as it is.
            p.PowerOptimizerMode = (PowerOptimizerMode)reader.GetInt32(reader.GetOrdinal("PowerOptimizerMode"));
            p.RatedDCOutputPower = reader.GetDouble(reader.GetOrdinal("RatedDCOutputPower"));
            p.MaxInputCurrent = reader.GetDouble(reader.GetOrdinal("MaxInputCurrent"));
            p.MaxInputVoltage = reader.GetDouble(reader.GetOrdinal("MaxInputVoltage"));
            p.MaxOutputCurrent = reader.GetDouble(reader.GetOrdinal("MaxOutputCurrent"));
            p.MaxOutputVoltage = reader.GetDouble(reader.GetOrdinal("MaxOutputVoltage"));
            p.VocReduction = reader.GetDouble(reader.GetOrdinal("VocReduction"));
            p.U_MPP_Min = reader.GetDouble(reader.GetOrdinal("U_MPP_Min"));
            p.U_MPP_Max = reader.GetDouble(reader.GetOrdinal("U_MPP_Max"));
            p.MaxMismatch = reader.GetDouble(reader.GetOrdinal("MaxMismatch"));
            p.ZalbeRaIndOP = reader.GetBoolean(reader.GetOrdinal("ZalbeRaIndOP"));
            p.ZalbeRaMaxOutputCurrentAtThirdPartyInverter = reader.GetDouble(reader.GetOrdinal("ZalbeRaMaxOutputCurrentAtThirdPartyInverter"));
            ((ProductsBaseWithEtaCurve)p).E0 = reader.GetDouble(reader.GetOrdinal("E0"));
            ((ProductsBaseWithEtaCurve)p).E5 = reader.GetDouble(reader.GetOrdinal("E5"));
            ((ProductsBaseWithEtaCurve)p).E10 = reader.GetDouble(reader.GetOrdinal("E10"));
            ((ProductsBaseWithEtaCurve)p).E20 = reader.GetDouble(reader.GetOrdinal("E20"));
            ((ProductsBaseWithEtaCurve)p).E30 = reader.GetDouble(reader.GetOrdinal("E30"));
            ((ProductsBaseWithEtaCurve)p).E50 = reader.GetDouble(reader.GetOrdinal("E50"));
            ((ProductsBaseWithEtaCurve)p).E75 = reader.GetDouble(reader.GetOrdinal("E75"));
            ((ProductsBaseWithEtaCurve)p).E100 = reader.GetDouble(reader.GetOrdinal("E100"));
        }
    }
}
