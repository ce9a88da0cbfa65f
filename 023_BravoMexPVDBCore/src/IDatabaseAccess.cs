namespace BravoMex.PV.DB.Core
{
    using System;
    using System.Collections.Generic;
    using BravoMex.PV.Models;
    using BravoMex.PV.Models.Enums;
    using BravoMex.PV.ProjectModel.Enums;

    /// <summary>
    /// Delete only marks entries as deleted, so the bulk readers below exclude deleted entries by
    /// default through ExcludeFlags.UnavailableEntries. Pass different ExcludeFlags to see deleted entries.
    /// </summary>
    public interface IDatabaseAccess
    {
        /// <summary>
        /// Get a globally unique user ID.
        /// </summary>
        string GetNewDbUserId();

        /// <summary>
        /// The dbUserId checked here is the kind produced by GetNewDbUserId and passed in the
        /// dbUserIds lists of the readers.
        /// </summary>
        bool CheckIfUserExists(string dbUserId);

        List<DatabaseVersion> GetDatabaseVersions();

        List<PublishMetadata> GetAllPublishMetadata();

        /// <summary>
        /// This returns a single PublishMetadata, while GetAllPublishMetadata returns the full
        /// list.
        /// </summary>
        PublishMetadata GetLatestPublishMetadata();

        /// <summary>
        /// The publishDate parameter is a DateTime. Changelog entries are looked up by this date
        /// rather than by a version number.
        /// </summary>
        List<ChangelogEntry> GetChangelogEntries(DateTime publishDate);

        /// <summary>
        /// Creates a database entry for the given object.
        /// </summary>
        void Create<T>(T entry) where T : DbEntry;

        /// <summary>
        /// Marks a database entry as deleted.
        /// </summary>
        void Delete<T>(T entry) where T : DbEntry;

        /// <summary>
        /// Get the number of results in the latest version of the database containing the
        /// latest entries of the given users.
        /// </summary>
        int GetCountOfLatestVersions<T>(List<string> dbUserIds, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.None)
            where T : DbEntry, new();

        /// <summary>
        /// Retrieves the exact DbEntry of a version.
        /// </summary>
        T GetDbEntry<T>(Guid id, int version,
            DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.SubEntriesAll,
            DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None)
            where T : DbEntry, new();

        /// <summary>
        /// Retrieves the newest DbEntry with the given Guid.
        /// </summary>
        T GetDbEntryInLatestVersion<T>(Guid id, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.SubEntriesAll,
            DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None)
            where T : DbEntry, new();

        /// <summary>
        /// Retrieves all versions of a DbEntry with the GUID.
        /// </summary>
        List<T> GetDbEntryInAllVersions<T>(Guid id, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.SubEntriesAll,
            DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None)
            where T : DbEntry, new();

        /// <summary>
        /// Variable GetDbEntryInLatestVersion to retrieve multiple DbEntries per call.
        /// </summary>
        List<T> GetDbEntriesInLatestVersion<T>(List<string> dbUserIds, List<Guid> idFilter = null,
            DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None,
            DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries,
            DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None,
            DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None)
            where T : DbEntry, new();

        /// <summary>
        /// Variable GetDbEntryInAllVersions to retrieve multiple DbEntries per call.
        /// </summary>
        List<T> GetDbEntriesInAllVersions<T>(List<string> dbUserIds, List<Guid> idFilter = null,
            DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None,
            DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries,
            DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None,
            DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None)
            where T : DbEntry, new();

        /// <summary>
        /// Variable GetDbEntryInLatestVersion to retrieve multiple DbEntries per call.
        /// </summary>
        List<DbEntryMinimal> GetCompaniesInLatestVersionMinimal<T>(List<string> dbUserIds, List<Guid> companyIdFilter = null,
            DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries,
            DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None,
            DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None)
            where T : DbEntry, new();

        /// <summary>
        /// Retrieves all versions number for a DbEntry.
        /// </summary>
        List<int> GetVersionNumbers<T>(Guid id)
            where T : DbEntry, new();

        /// <summary>
        /// The defaults match the bulk entry getters: IncludeFlags.None and deleted entries
        /// excluded. The name has no "InLatestVersion", unlike the overload below, so the version
        /// scope differs between the two. Check the implementation before swapping one for the
        /// other.
        /// </summary>
        List<T> GetProductsOfCompany<T>(Guid companyGuid, List<string> dbUserIds, List<Guid> idFilter = null,
            DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None,
            DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries,
            DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None,
            DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None)
            where T : ProductsBase, new();

        /// <summary>
        /// T is limited to ProductsBase, so only product types can be read per company. The
        /// optional idFilter narrows the result further within the given company and users.
        /// </summary>
        List<T> GetProductsOfCompanyInLatestVersion<T>(Guid companyGuid, List<string> dbUserIds, List<Guid> idFilter = null,
            DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None,
            DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries,
            DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None,
            DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None)
            where T : ProductsBase, new();

        /// <summary>
        /// This is the only getter whose defaults order by Name and set MiscFlags.None.
        /// Callers that rely on those defaults get a different order and content than the matching
        /// GetCompanies or GetTariffs minimal calls, which default to None.
        /// </summary>
        List<DbEntryMinimal> GetProductsOfCompanyInLatestVersionMinimal<T>(Guid companyGuid, List<string> dbUserIds,
            List<Guid> idFilter = null, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries,
            DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None,
            DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None)
            where T : ProductsBase, new();

        /// <summary>
        /// This method is not generic. The type is chosen at run time by productType, so the result
        /// is typed as the ProductsBase base class and callers must cast to the concrete product
        /// type.
        /// </summary>
        List<ProductsBase> GetDbEntriesInLatestVersionForEnumTypes(List<string> users, Dictionary<Guid, Guid> products, PV.Models.Enums.ProductType productType);

        Country GetCountry(Guid countryGuid);

        List<Country> GetCountries();

        /// <summary>
        /// T is limited to Tariff. The flag defaults match GetProductsOfCompany, so deleted tariffs
        /// are left out unless ExcludeFlags is overridden.
        /// </summary>
        List<T> GetTariffsOfCountry<T>(Guid countryGuid, List<string> dbUserIds, List<Guid> idFilter = null,
            DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None,
            DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries,
            DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None,
            DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None)
            where T : Tariff, new();

        List<T> GetTariffsOfCountryInLatestVersion<T>(Guid countryGuid, List<string> dbUserIds, List<Guid> idFilter = null,
            DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None,
            DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries,
            DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None,
            DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None)
            where T : Tariff, new();

        /// <summary>
        /// This minimal tariff variant keeps OrderFlags.None and MiscFlags.None as defaults. It
        /// does not follow the Name ordering used by the product minimal getter.
        /// </summary>
        List<DbEntryMinimal> GetTariffsOfCountryInLatestVersionMinimal<T>(Guid countryGuid, List<string> dbUserIds, List<Guid> idFilter = null,
            DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries,
            DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None,
            DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None)
            where T : Tariff, new();

        /// <summary>
        /// T is limited to Tariff. The user list and the optional idFilter decide which tariffs
        /// count towards the countries returned.
        /// </summary>
        List<Country> GetCountriesForTariff<T>(List<string> dbUserIds, List<Guid> idFilter = null)
            where T : Tariff, new();
    }
}
