/*
 * Fills a caller-supplied ProductsGenerator in place from one data record row. ProductBaseReader
 * writes the shared product fields first. The generator's electrical ratings, phase count and five
 * fuel-consumption columns are then read directly.
 */
using System.Data;
using ProductReaders;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace GeneratorReaders
{
    internal class GeneratorReader
    {
        private readonly ProductBaseReader _reader;

        public GeneratorReader(ProductBaseReader reader)
        {
            _reader = reader;
        }

        public void ReadGenerator(ProductsGenerator p, IDataRecord reader)
        {
            _reader.ReadProductBase(p, reader);
            // None of these reads checks for DBNull. Every generator column must be present and
            // non-null, or the method throws after the base fields are already set.
            p.AC_RatedVoltage = reader.GetDouble(reader.GetOrdinal("AC_RatedVoltage"));
            p.AC_RatedCurrent = reader.GetDouble(reader.GetOrdinal("AC_RatedCurrent"));
            p.AC_RatedPower = reader.GetDouble(reader.GetOrdinal("AC_RatedPower"));
            p.AC_MaxPower = reader.GetDouble(reader.GetOrdinal("AC_MaxPower"));
            p.NumberOfPhases = reader.GetInt32(reader.GetOrdinal("NumberOfPhases"));
            p.FuelConsumptionAt0 = reader.GetDouble(reader.GetOrdinal("FuelConsumptionAt0"));
            p.FuelConsumptionAt25 = reader.GetDouble(reader.GetOrdinal("FuelConsumptionAt25"));
            p.FuelConsumptionAt50 = reader.GetDouble(reader.GetOrdinal("FuelConsumptionAt50"));
            p.FuelConsumptionAt75 = reader.GetDouble(reader.GetOrdinal("FuelConsumptionAt75"));
            p.FuelConsumptionAt100 = reader.GetDouble(reader.GetOrdinal("FuelConsumptionAt100"));
        }
    }
}
