/*
 * Fills a Country from one data record, reading every column by name rather than by position.
 */
using System.Data;
using BravoMex.PV.Models;

namespace CountryMapping
{
    internal class CountryMapper
    {
        public void FillFromRecord(Country country, IDataRecord rec)
        {

			// MIRADEX010-984 PV-CUSTOM: Aktuelle Aufträge eines Objektes ermitteln: das Primary Key der Country ist in diesem Fall nicht int, sondern Guid
			country.Id = rec.GetGuid(rec.GetOrdinal("Id"));

            country.Name = rec.GetString(rec.GetOrdinal("Name"));
            // UpdatedAt keeps whatever DateTimeKind the provider returns and is not marked as UTC
            // the way DatabaseVersionMapper marks its timestamp.
            country.UpdatedAt = rec.GetDateTime(rec.GetOrdinal("UpdatedAt"));
            country.IsoCode = rec.GetString(rec.GetOrdinal("IsoCode"));
            country.IsoCode2 = rec.GetString(rec.GetOrdinal("IsoCode2"));
            // The remaining columns hold one name per language code, each copied to the property
            // of the same name.
            country.DEU = rec.GetString(rec.GetOrdinal("DEU"));
            country.FRA = rec.GetString(rec.GetOrdinal("FRA"));
            country.ENG = rec.GetString(rec.GetOrdinal("ENG"));
            country.ESP = rec.GetString(rec.GetOrdinal("ESP"));
            country.POL = rec.GetString(rec.GetOrdinal("POL"));
            country.ITA = rec.GetString(rec.GetOrdinal("ITA"));
            country.PRT = rec.GetString(rec.GetOrdinal("PRT"));
            country.CES = rec.GetString(rec.GetOrdinal("CES"));
            country.TUR = rec.GetString(rec.GetOrdinal("TUR"));
        }
    }
}
