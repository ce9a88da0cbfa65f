/*
 * Fills a Tariff, or any type derived from it, from one database row. The loader's own
 * DbEntryReader supplies the common entry fields first. Then come availability, company, country
 * and city, payout and metering settings, customer and installation types, the first threshold,
 * the HtNtJson bytes, the minimum price with its unit id, and the validity start. Columns that may
 * be NULL are tested with IsDBNull and become false or null. All others are read directly and make
 * their getter throw on NULL. Unlike the product loaders, this class creates its reader itself and
 * takes no constructor argument.
 */
using System.Data;
using DbEntryReaders;
using RuntimeSupport;
using BravoMex.PV.Models;

namespace Tariffs.Loading
{
    internal class TariffLoader
    {
        #region Init Stuff

        readonly DbEntryReader dbEntryReader;

        public TariffLoader()
        {
            // Each TariffLoader gets its own DbEntryReader. Callers cannot supply or share one.
            dbEntryReader = new DbEntryReader();
        }

        #endregion Init Stuff

        #region Methods

        /// <summary>
        /// Befüllt die Daten eines Tarifs
        /// </summary>
        /// <param name="tariff">Der Tarif</param>
        /// <param name="record">Die Datenbank-Zeile</param>
        public void LoadTariff<TTariff>(TTariff tariff, IDataRecord record)
            where TTariff : Tariff
        {
            #region Set Stuff

            // The common entry fields are read from the same record before the tariff columns, so
            // the row must carry both sets.
            dbEntryReader.ReadDbEntry(tariff, record);

            // A NULL in the tested column makes IsAvailable false. The short-circuiting && then
            // skips the GetBoolean read; otherwise the stored boolean decides the value.
            tariff.IsAvailable = (!record.IsDBNull(record.GetOrdinal(ColumnNames.
                                                                     Get(unchecked(-(1330746794)) ^ -1330745642)))) &&
                     (record.GetBoolean(record.GetOrdinal(ColumnNames.
                                                          Get(~1316918678 ^ -1316917527))));

            // Both ids are read with GetGuid and no NULL test, so each must hold a GUID.
            tariff.CompanyId = record.GetGuid(record.GetOrdinal(ColumnNames.
                                                                Get(unchecked(-(1021803721)) ^ -1021802579)));
            tariff.CountryId = record.GetGuid(record.GetOrdinal(ColumnNames.
                                                                Get(unchecked(1785892859 + 636063680) ^ -1873011957)));
            // City has no NULL test either, so a NULL here makes the getter fail instead of
            // yielding a null string.
            tariff.City = record.GetString(record.GetOrdinal(ColumnNames.
                                                             Get(826282715 ^ 826283549)));


            // PayoutDuration is a plain Int32. The flags read below are plain booleans, so each
            // must be non-NULL.
            tariff.PayoutDuration = record.GetInt32(record.GetOrdinal(ColumnNames.
                                                                      Get(unchecked(-(-200742470)) ^ 200741524)));
            tariff.Zoning = record.GetBoolean(record.GetOrdinal(ColumnNames.
                                                                Get(-908707433 ^ -908706459)));
            tariff.IsDemandTariff = record.GetBoolean(record.GetOrdinal(ColumnNames.
                                                                        Get(826282715 ^ 826283993)));

            // TypeOfCustomer is kept as the raw stored integer. InstallationType and
            // PeriodicDuration stay as the stored strings, with no mapping.
            tariff.TypeOfCustomer = record.GetInt32(record.GetOrdinal(ColumnNames.
                                                                      Get(539415308 << 2 ^ -2137306862)));
            tariff.InstallationType = record.GetString(record.GetOrdinal(ColumnNames.
                                                                         Get(-1463346282 ^ -1463345452)));
            tariff.IsNetMetering = record.GetBoolean(record.GetOrdinal(ColumnNames.
                                                                       Get(-779101976 ^ -779100786)));
            tariff.PeriodicDuration = record.GetString(record.GetOrdinal(ColumnNames.
                                                                         Get(2107118979 ^ 2107117575)));
            tariff.SaldoRollover = record.GetBoolean(record.GetOrdinal(ColumnNames.
                                                                       Get(-2079175773 ^ -2079175157)));

            // Only the first threshold pair is read here. Its type is a required string, while its
            // value below may be missing.
            tariff.ThresholdType_1 = record.GetString(record.GetOrdinal(ColumnNames.
                                                                        Get(unchecked(-(1191752053)) ^ -1191752883)));
            // A NULL gives null, and a stored number is wrapped unchanged: a column holding 10.5
            // yields 10.5.
            tariff.ThresholdValue_1 = (!record.IsDBNull(record.GetOrdinal(ColumnNames.
                                                                          Get(1894706934 ^ 1894705950))) ? 
                                                        new double?(record.GetDouble(record.GetOrdinal(ColumnNames.
                                                                                                       Get(-880671376 ^ -880672616)))) : 
                                                        null);
            // GetValue returns an object that is cast to byte[]. A NULL column gives null, and a
            // value of any other type throws InvalidCastException at the cast.
            tariff.HtNtJson = (record.IsDBNull(record.GetOrdinal(ColumnNames.
                                                                 Get(12696538 ^ 12697046))) ? 
                                                null : 
                                                (byte[])record.GetValue(record.GetOrdinal(ColumnNames.
                                                                                          Get(unchecked(1785892859 + 636063680) ^ -1873012297))));
            // Works like ThresholdValue_1: NULL becomes null, and any other value is read as a
            // double.
            tariff.MinimumPrice = (!record.IsDBNull(record.GetOrdinal(ColumnNames.
                                                                      Get(-1803293385 << 6 ^ 553339872))) ? 
                                                    new double?(record.GetDouble(record.GetOrdinal(ColumnNames.
                                                                                                   Get(unchecked(667832028 - 1229563870) ^ -561733410)))) : 
                                                    null);
            // The unit id is tested separately from MinimumPrice, so either one can be null while
            // the other has a value.
            tariff.MinimumPriceUnitId = (!record.IsDBNull(record.GetOrdinal(ColumnNames.
                                                                            Get(1045083152 << 1 ^ 2090167836))) ? 
                                                            new int?(record.GetInt32(record.GetOrdinal(ColumnNames.
                                                                                                       Get(-1777272165 ^ -1777271641)))) : 
                                                            null);
            // ValidFrom is required. GetDateTime fails on NULL or on a value that is not a date
            // and time.
            tariff.ValidFrom = record.GetDateTime(record.GetOrdinal(ColumnNames.
                                                                    Get(1829857483 ^ 1829858991)));

            #endregion Set Stuff
        }

        #endregion Methods
    }

}
