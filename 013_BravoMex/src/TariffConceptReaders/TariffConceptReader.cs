/*
 * Copies one tariff concept row into a TariffConcept and links it to its tariff by id and version.
 * Every column is read without a null check. The id, concept, unit and expense flag come from
 * columns named with the Tariff_ prefix.
 */
using System.Data;
using BravoMex.PV.Models;
using BravoMex.PV.DB.Access;

namespace TariffConceptReaders;

internal class TariffConceptReader
{
    public void ReadTariffConcept(TariffConcept concept, IDataRecord record)
    {
        concept.Id = record.GetGuid(record.GetOrdinal(DbModel.Tariff_AttributeName_Id));
        concept.TariffId = record.GetGuid(record.GetOrdinal(DbModel.TariffConcept_AttributeName_TariffId));
        concept.TariffVersion = record.GetInt32(record.GetOrdinal(DbModel.TariffConcept_AttributeName_TariffVersion));
        concept.Concept = record.GetInt32(record.GetOrdinal(DbModel.Tariff_AttributeName_Concept));
        concept.TariffUnit = record.GetString(record.GetOrdinal(DbModel.Tariff_AttributeName_TariffUnit));
        concept.IsExpense = record.GetBoolean(record.GetOrdinal(DbModel.Tariff_AttributeName_IsExpense));
    }
}
