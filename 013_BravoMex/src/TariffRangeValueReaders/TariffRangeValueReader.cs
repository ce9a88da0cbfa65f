/*
 * Copies one tariff range row into a TariffRangeValue, tied to its concept by TariffConceptId. No
 * column is null-checked, so all five must hold values.
 */
using System.Data;
using BravoMex.PV.Models;
using BravoMex.PV.DB.Access;

namespace TariffRangeValueReaders;

internal class TariffRangeValueReader
{
    public void ReadTariffRangeValue(TariffRangeValue rangeValue, IDataRecord record)
    {
        rangeValue.Id = record.GetGuid(record.GetOrdinal(DbModel.TariffRangeValue_AttributeName_Id));
        rangeValue.TariffConceptId = record.GetGuid(record.GetOrdinal(DbModel.TariffRangeValue_AttributeName_TariffConceptId));
        // Range is filled from the column named RangeUpperMax.
        rangeValue.Range = record.GetDouble(record.GetOrdinal(DbModel.TariffRangeValue_AttributeName_RangeUpperMax));
        rangeValue.Key = record.GetDouble(record.GetOrdinal(DbModel.TariffRangeValue_AttributeName_Key));
        rangeValue.Value = record.GetDouble(record.GetOrdinal(DbModel.TariffRangeValue_AttributeName_Value));
    }
}
