/*
 * Fills a Company from a row. It first reads the common DbEntry columns through its own
 * DbEntryReader, separate from the one cached in DbDataReader, then the optional short name and
 * website.
 */
using System.Data;
using DbEntryReaders;
using BravoMex.PV.Models;
using BravoMex.PV.DB.Access;

namespace CompanyReaders;

internal class CompanyReader
{
    private readonly DbEntryReader dbEntryReader = new();

    public void ReadCompany(Company company, IDataRecord record)
    {
        dbEntryReader.ReadDbEntry(company, record);

        // A DBNull column gives null rather than an empty string.
        company.ShortName = record.IsDBNull(record.GetOrdinal(DbModel.Company_AttributeName_ShortName)) ? null : record.GetString(record.GetOrdinal(DbModel.Company_AttributeName_ShortName));
        company.Website = record.IsDBNull(record.GetOrdinal(DbModel.Company_AttributeName_Website)) ? null : record.GetString(record.GetOrdinal(DbModel.Company_AttributeName_Website));
    }
}
