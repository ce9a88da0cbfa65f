/*
 * Reads and writes the product database through HTTP calls to a web API. Each public method builds
 * a route from the entry type's class name plus a query list from Query. Reads then go through
 * Get, which adds the maintenance end and parses the JSON reply; POST and DELETE go straight
 * through Request. Request opens a new RestClient per call and turns an unreachable server into
 * OnlineDatabaseNotAvailableException. The only state is the base address, maintenance end and
 * program version fixed in the constructor, plus the static serializer settings that every read
 * and write shares.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using BravoMex.PV.DB.Core.Exceptions;
using BravoMex.PV.DB.Access;
using BravoMex.PV.DB.Access.Enums;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using Newtonsoft.Json;
using BravoMex.PV.ProjectModel.Enums;

namespace BravoMex.PV.DB.Core
{
    /// <summary>
    /// The product database on its web API (dbApiUrl): every read is a GET returning JSON, writes
    /// are POST and DELETE. The maintenance end, the users and the flags travel as query
    /// parameters, so the server applies the same filters as OfflineDatabaseAccess does in SQL.
    /// </summary>
    public class OnlineDatabaseAccess : IDatabaseAccess
    {
        /// <summary>
        /// Sent with every GET as the maintenanceEnd parameter, converted to UTC first; POST and
        /// DELETE never carry it.
        /// </summary>
        private readonly DateTime _maintenanceEnd;
        private readonly string _dbApiUrl;
        private readonly string _programVersion;

        /// <summary>
        /// TypeNameHandling.Auto writes and reads a $type property wherever a value's runtime type
        /// differs from its declared type. This lets a List&lt;ProductsBase&gt; or an entry's sub
        /// entries come back as their derived classes, so the server must use matching settings.
        /// </summary>
        private static readonly JsonSerializerSettings JsonSettings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };

        public OnlineDatabaseAccess(DateTime maintenanceEnd, string dbApiUrl, string programVersion)
        {
            _maintenanceEnd = maintenanceEnd;
            // Paths are appended with a leading '/', so a base ending in '/' would otherwise give
            // a double slash before "/Country". A null address throws here.
            _dbApiUrl = dbApiUrl.TrimEnd('/');
            _programVersion = programVersion;
        }

        /// <summary>
        /// Static, so it affects every instance; it only passes the call on to RestClient.
        /// </summary>
        public static void ResetUserAgentIdentifierForCacheControlVary()
        {
            RestClient.ResetUserAgentIdentifierForCacheControlVary();
        }

        /// <summary>
        /// True when the API answers its version list; any failure (no network, error status)
        /// counts as not available.
        /// </summary>
        public bool CheckIfDatabaseIsAvailable()
        {
            // GetDatabaseVersions serves as the probe, and its list is discarded. One probe costs
            // one full GET, maintenance end included, and a reply that cannot be parsed also
            // counts as not available.
            try
            {
                GetDatabaseVersions();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        #region Requests

        /// <summary>
        /// Shared by every call. The query list may be null, as Create and Delete pass it, and
        /// postData stays empty for GET and DELETE.
        /// </summary>
        private string Request(HttpVerb verb, string path, List<KeyValuePair<string, string>> query, string postData = "")
        {
            var client = new RestClient(_dbApiUrl + path, verb) { PostData = postData };
            // The Program-Version header goes out on every request, empty when no version was
            // given.
            var headers = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("Program-Version", _programVersion ?? "") };
            try
            {
                // Only an AggregateException wrapping an HttpRequestException is translated. Any
                // other exception, such as one for an error status, reaches the caller unchanged.
                return client.MakeRequest(null, headers, query);
            }
            catch (AggregateException ex) when (ex.InnerException is HttpRequestException)
            {
                // No server answered: DatabaseController then falls back to the offline database.
                throw new OnlineDatabaseNotAvailableException(ex.InnerException.Message, ex.InnerException);
            }
        }

        /// <summary>
        /// Every read goes through here, so all reads share the same maintenance end filter.
        /// </summary>
        private TResult Get<TResult>(string path, List<KeyValuePair<string, string>> query = null)
        {
            // The parameter is appended to the list it is given; Query builds a fresh list per
            // call, so no list is ever shared between requests.
            query = query ?? new List<KeyValuePair<string, string>>();
            // The "o" format gives a round-trip timestamp. After ToUniversalTime it always ends in
            // Z, whether the stored value was local or unspecified.
            query.Add(new KeyValuePair<string, string>("maintenanceEnd", _maintenanceEnd.ToUniversalTime().ToString("o", CultureInfo.InvariantCulture)));
            // A JSON null body yields default(TResult), for example null for a list or an entry,
            // or 0 for a count.
            return JsonConvert.DeserializeObject<TResult>(Request(HttpVerb.GET, path, query), JsonSettings);
        }

        /// <summary>
        /// A null argument leaves its parameter out, so the server falls back to its own default;
        /// the Minimal methods rely on this by passing null include flags. An empty list still
        /// sends the parameter with an empty value. Flags come in as object so one helper takes
        /// every flag enum, and Convert.ToInt32 sends the combined numeric value: flags with bits 1
        /// and 4 go out as "5". Guids are joined in their standard hyphenated form.
        /// </summary>
        private static List<KeyValuePair<string, string>> Query(List<string> dbUserIds, List<Guid> idFilter, object includeFlags, object excludeFlags, object orderFlags, object miscFlags)
        {
            var query = new List<KeyValuePair<string, string>>();
            if (dbUserIds != null) query.Add(new KeyValuePair<string, string>("users", string.Join(",", dbUserIds)));
            if (idFilter != null) query.Add(new KeyValuePair<string, string>("ids", string.Join(",", idFilter)));
            if (includeFlags != null) query.Add(new KeyValuePair<string, string>("includeFlags", Convert.ToInt32(includeFlags).ToString()));
            if (excludeFlags != null) query.Add(new KeyValuePair<string, string>("excludeFlags", Convert.ToInt32(excludeFlags).ToString()));
            if (orderFlags != null) query.Add(new KeyValuePair<string, string>("orderFlags", Convert.ToInt32(orderFlags).ToString()));
            if (miscFlags != null) query.Add(new KeyValuePair<string, string>("miscFlags", Convert.ToInt32(miscFlags).ToString()));
            return query;
        }

        /// <summary>
        /// Routes use the simple class name without namespace. Renaming a model class therefore
        /// changes the URL it is read from and written to.
        /// </summary>
        private static string Resource<T>() => "/" + typeof(T).Name;

        #endregion

        public string GetNewDbUserId() => Get<string>("/User/New");

        /// <summary>
        /// Escaping keeps an id that contains '/' or '?' inside one path segment.
        /// </summary>
        public bool CheckIfUserExists(string dbUserId) => Get<bool>("/User/" + Uri.EscapeDataString(dbUserId) + "/Exists");

        public List<DatabaseVersion> GetDatabaseVersions() => Get<List<DatabaseVersion>>("/DatabaseVersion");

        public List<PublishMetadata> GetAllPublishMetadata() => Get<List<PublishMetadata>>("/PublishMetadata");

        /// <summary>
        /// Every publish record is downloaded and sorted here, newest PublishDate first. An empty
        /// list gives null.
        /// </summary>
        public PublishMetadata GetLatestPublishMetadata() => GetAllPublishMetadata().OrderByDescending(x => x.PublishDate).FirstOrDefault();

        /// <summary>
        /// Unlike maintenanceEnd, publishDate is not converted to UTC; it keeps its Kind, so the
        /// "o" text ends in Z, an offset or nothing.
        /// </summary>
        public List<ChangelogEntry> GetChangelogEntries(DateTime publishDate) => Get<List<ChangelogEntry>>("/Changelog",
            new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>("publishDate", publishDate.ToString("o", CultureInfo.InvariantCulture)) });

        public void Create<T>(T entry) where T : DbEntry
        {
            // The body carries $type markers from JsonSettings. The reply text is ignored, so
            // success means only that no exception was thrown.
            Request(HttpVerb.POST, Resource<T>(), null, JsonConvert.SerializeObject(entry, JsonSettings));
        }

        public void Delete<T>(T entry) where T : DbEntry
        {
            // An entry is addressed by both id and version, for example "/Tariff/{id}/3" deletes
            // version 3 only.
            Request(HttpVerb.DELETE, $"{Resource<T>()}/{entry.Id}/{entry.Version}", null);
        }

        /// <summary>
        /// Only users and the exclude flags reach the server; include, order and misc flags do not
        /// apply to a count.
        /// </summary>
        public int GetCountOfLatestVersions<T>(List<string> dbUserIds, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.None) where T : DbEntry, new()
            => Get<int>(Resource<T>() + "/Count", Query(dbUserIds, null, null, excludeFlags, null, null));

        /// <summary>
        /// The route "/{Type}/{id}/{version}" picks one exact version, while the next method's
        /// "/{Type}/{id}" lets the server pick the latest.
        /// </summary>
        public T GetDbEntry<T>(Guid id, int version, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.SubEntriesAll, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : DbEntry, new()
            => Get<T>($"{Resource<T>()}/{id}/{version}", Query(null, null, includeFlags, null, null, miscFlags));

        public T GetDbEntryInLatestVersion<T>(Guid id, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.SubEntriesAll, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : DbEntry, new()
            => Get<T>($"{Resource<T>()}/{id}", Query(null, null, includeFlags, null, null, miscFlags));

        public List<T> GetDbEntryInAllVersions<T>(Guid id, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.SubEntriesAll, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : DbEntry, new()
            => Get<List<T>>($"{Resource<T>()}/{id}/Versions", Query(null, null, includeFlags, null, null, miscFlags));

        public List<T> GetDbEntriesInLatestVersion<T>(List<string> dbUserIds, List<Guid> idFilter = null, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : DbEntry, new()
            => Get<List<T>>(Resource<T>(), Query(dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags));

        public List<T> GetDbEntriesInAllVersions<T>(List<string> dbUserIds, List<Guid> idFilter = null, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : DbEntry, new()
            => Get<List<T>>(Resource<T>() + "/Versions", Query(dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags));

        /// <summary>
        /// The company filter travels as the same "ids" parameter that other lists use for entry
        /// ids, and include flags are left out because only minimal records come back.
        /// </summary>
        public List<DbEntryMinimal> GetCompaniesInLatestVersionMinimal<T>(List<string> dbUserIds, List<Guid> companyIdFilter = null, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : DbEntry, new()
            => Get<List<DbEntryMinimal>>(Resource<T>() + "/Companies", Query(dbUserIds, companyIdFilter, null, excludeFlags, orderFlags, miscFlags));

        /// <summary>
        /// Only the maintenance end filters this list; no users or flags are sent.
        /// </summary>
        public List<int> GetVersionNumbers<T>(Guid id) where T : DbEntry, new()
            => Get<List<int>>($"{Resource<T>()}/{id}/VersionNumbers");

        /// <summary>
        /// The company route nests the type's route, for example
        /// "/Company/{guid}/Inverter/Versions". "/Versions" asks for all versions, the next
        /// method's route without it for the latest only.
        /// </summary>
        public List<T> GetProductsOfCompany<T>(Guid companyGuid, List<string> dbUserIds, List<Guid> idFilter = null, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : ProductsBase, new()
            => Get<List<T>>($"/Company/{companyGuid}{Resource<T>()}/Versions", Query(dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags));

        public List<T> GetProductsOfCompanyInLatestVersion<T>(Guid companyGuid, List<string> dbUserIds, List<Guid> idFilter = null, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : ProductsBase, new()
            => Get<List<T>>($"/Company/{companyGuid}{Resource<T>()}", Query(dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags));

        public List<DbEntryMinimal> GetProductsOfCompanyInLatestVersionMinimal<T>(Guid companyGuid, List<string> dbUserIds, List<Guid> idFilter = null, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : ProductsBase, new()
            => Get<List<DbEntryMinimal>>($"/Company/{companyGuid}{Resource<T>()}/Minimal", Query(dbUserIds, idFilter, null, excludeFlags, orderFlags, miscFlags));

        /// <summary>
        /// The product type travels as its numeric enum value in the path, and the dictionary's
        /// keys become the "ids" filter.
        /// </summary>
        public List<ProductsBase> GetDbEntriesInLatestVersionForEnumTypes(List<string> users, Dictionary<Guid, Guid> products, ProductType productType)
            => Get<List<ProductsBase>>("/Products/" + (int)productType, Query(users, products.Keys.ToList(), null, null, null, null));

        /// <summary>
        /// Countries are read without users or flags, so only the maintenance end filters them.
        /// </summary>
        public Country GetCountry(Guid countryGuid) => Get<Country>("/Country/" + countryGuid);

        public List<Country> GetCountries() => Get<List<Country>>("/Country");

        /// <summary>
        /// Same nesting as the company routes, under "/Country/{guid}"; "/Versions" again means all
        /// versions.
        /// </summary>
        public List<T> GetTariffsOfCountry<T>(Guid countryGuid, List<string> dbUserIds, List<Guid> idFilter = null, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : Tariff, new()
            => Get<List<T>>($"/Country/{countryGuid}{Resource<T>()}/Versions", Query(dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags));

        public List<T> GetTariffsOfCountryInLatestVersion<T>(Guid countryGuid, List<string> dbUserIds, List<Guid> idFilter = null, DatabaseAccessFlags.IncludeFlags includeFlags = DatabaseAccessFlags.IncludeFlags.None, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : Tariff, new()
            => Get<List<T>>($"/Country/{countryGuid}{Resource<T>()}", Query(dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags));

        public List<DbEntryMinimal> GetTariffsOfCountryInLatestVersionMinimal<T>(Guid countryGuid, List<string> dbUserIds, List<Guid> idFilter = null, DatabaseAccessFlags.ExcludeFlags excludeFlags = DatabaseAccessFlags.ExcludeFlags.UnavailableEntries, DatabaseAccessFlags.OrderFlags orderFlags = DatabaseAccessFlags.OrderFlags.None, DatabaseAccessFlags.MiscFlags miscFlags = DatabaseAccessFlags.MiscFlags.None) where T : Tariff, new()
            => Get<List<DbEntryMinimal>>($"/Country/{countryGuid}{Resource<T>()}/Minimal", Query(dbUserIds, idFilter, null, excludeFlags, orderFlags, miscFlags));

        /// <summary>
        /// Lists the countries that hold tariffs of type T, filtered by users and ids only.
        /// </summary>
        public List<Country> GetCountriesForTariff<T>(List<string> dbUserIds, List<Guid> idFilter = null) where T : Tariff, new()
            => Get<List<Country>>(Resource<T>() + "/Countries", Query(dbUserIds, idFilter, null, null, null, null));
    }
}
