/*
 * Copies one tariff range row: its own Guid, the owning tariff concept's Guid, the range, and a
 * key/value pair. Key comes from the grid price column and Value from the PV price column.
 */
using System;
using System.Data;
using System.Runtime.CompilerServices;
using BravoMex.PV.Models;

internal class TariffRangeValueReader
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Read(TariffRangeValue value, IDataRecord record)
    {
        value.Id = record.GetGuid(record.GetOrdinal("GuidTariffConceptToTariffRange"));
        value.TariffConceptId = record.GetGuid(record.GetOrdinal("GuidTariffConcept"));
        value.Range = record.GetDouble(record.GetOrdinal("TariffConceptRange"));
        value.Key = record.GetDouble(record.GetOrdinal("TariffConceptPriceGridkWh"));
        value.Value = record.GetDouble(record.GetOrdinal("TariffConceptPvskWh"));
    }
}
