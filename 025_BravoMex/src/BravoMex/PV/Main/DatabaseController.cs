/*
 * Routes the application's database reads and writes to either an online or an offline store
 * behind one IDatabaseAccess surface. Each public method builds a primary delegate, which targets
 * the store that GetDb picks from the current DatabaseMode, and a fallback delegate that always
 * targets the offline store. Both go to ExecuteOnEitherDb, which runs the primary (behind a
 * please-wait window when one was supplied) and falls back to offline when the online store
 * reports itself unavailable. On an unstable connection it asks the user through a modal dialog
 * whether to retry, go offline once or go offline for good. The mode lives in Controller.Database
 * and the ini settings, so a choice made in that dialog changes routing for later calls as well.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Threading;
using FluentValidation;
using FluentValidation.Results;
using QuareTix.Common.Logger;
using BravoMex.Infrastructure.Common.GUI.Helper;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.DB.Core;
using BravoMex.PV.DB.Core.Exceptions;
using BravoMex.PV.DB.Core.OfflineDatabase;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.DBModel;
using BravoMex.PV.Models.Enums;
using static BravoMex.PV.ProjectModel.Enums.DatabaseAccessFlags;
using BravoMex.PV.ProjectModel.Languages;

namespace BravoMex.PV.Main {
  /// <summary>
  /// Implements IDatabaseAccess itself, so callers can use it in place of either store. It caches
  /// no query data, holding only the two stores and helpers, and reads the mode afresh on each
  /// call.
  /// </summary>
  public class DatabaseController : IDatabaseAccess {
    #region Fields

    /// <summary>
    /// Optional. When it is null, ExecuteDatabaseAccess invokes delegates directly on the calling
    /// thread instead of through UIBackgroundWorker.
    /// </summary>
    private readonly IUIBackgroundWorkerProgressWindow _pleaseWaitWindow;

    /// <summary>
    /// Target of every fallback delegate and of the *OfflineDb methods, whatever the current mode.
    /// </summary>
    private readonly IDatabaseAccess _offlineDb;

    /// <summary>
    /// Reached through GetDb or directly by the *OnlineDb methods, in each case inside
    /// ExecuteOnEitherDb, which handles its not-available and unstable-connection exceptions.
    /// </summary>
    private readonly IDatabaseAccess _onlineDb;

    private readonly IAlsavexLogger _logger;

    /// <summary>
    /// Second half of the write permission check in Create and Delete, applied after the membership
    /// test on DbUserIds.
    /// </summary>
    private readonly DbUserIdValidator _dbUserIdValidator;

    /// <summary>
    /// Dispatcher of the thread that constructs the controller; the unstable-connection dialog is
    /// always shown on this thread.
    /// </summary>
    private readonly Dispatcher _dispatcher;
    
    #endregion

    #region Constructor(s)

    /// <summary>
    /// Both stores get the same maintenanceEnd; the online store also receives the API URL and the
    /// program version string, the offline store only the file path.
    /// </summary>
    internal DatabaseController(DateTime maintenanceEnd, string dbApiUrl, string offlineDatabaseFilePath, IUIBackgroundWorkerProgressWindow pleaseWaitWindow) {
      _pleaseWaitWindow = pleaseWaitWindow;
      _dbUserIdValidator = new DbUserIdValidator();
      _onlineDb = new OnlineDatabaseAccess(maintenanceEnd, dbApiUrl, ProgramManagement.ProgramManagement.VersionInfo.VersionString);
      _offlineDb = new OfflineDatabaseAccess(maintenanceEnd, offlineDatabaseFilePath);
      _logger = AlsavexLoggingConfiguration.GetLogger<DatabaseController>();
      _dispatcher = Dispatcher.CurrentDispatcher;
    }
    #endregion

    #region Properties

    /// <summary>
    /// Read from the ini settings on each access, so edits to the user id list take effect on the
    /// next Create or Delete without rebuilding the controller.
    /// </summary>
    private List<string> DbUserIds => ProgramManagement.ProgramManagement.Ini.Db.Users.Ids;

    /// <summary>
    /// Chooses the store for primary delegates. In Online mode an online store already known to be
    /// unavailable is skipped up front. In Automatic mode the online store is always returned, and
    /// offline routing relies on ExecuteOnEitherDb catching the not-available exception. An unknown
    /// mode value throws.
    /// </summary>
    private IDatabaseAccess GetDb() {
      switch (Controller.Database.Mode) {
        case DatabaseMode.Online:
          if (!Controller.Database.Status.IsOnlineDatabaseAvailable) {
            return _offlineDb;
          }
          return _onlineDb;
        case DatabaseMode.Offline:
          return _offlineDb;
        case DatabaseMode.Automatic:
          return _onlineDb;
        default:
          throw new ArgumentOutOfRangeException();
      }
    }

    #endregion

    #region General Methods

    /// <summary>
    /// Returns true only if the reset was performed, which happens only while the online store is
    /// reported available. The call is static and does not go through ExecuteOnEitherDb.
    /// </summary>
    public bool ResetUserAgentIdentifierForCacheControlVary() {
      if (Controller.Database.Status.IsOnlineDatabaseAvailable) {
        OnlineDatabaseAccess.ResetUserAgentIdentifierForCacheControlVary();
        return true;
      }
      return false;
    }

    /// <summary>
    /// Here and in the one-line wrappers below, the primary delegate calls GetDb() when it runs,
    /// not when it is built. The store is therefore chosen again on the rerun after the user picks
    /// TryAgain or OfflineAlways.
    /// </summary>
    public string GetNewDbUserId() => ExecuteOnEitherDb(
      () => GetDb().GetNewDbUserId(),                // OnDb, 
      () => _offlineDb.GetNewDbUserId()       // OffDb
    );

    public bool CheckIfUserExists(string dbUserId) => ExecuteOnEitherDb(
      () => GetDb().CheckIfUserExists(dbUserId),  // OnDb, 
      () => _offlineDb.CheckIfUserExists(dbUserId) // OffDb
    );

    public List<DatabaseVersion> GetDatabaseVersions() => ExecuteOnEitherDb(
      () => GetDb().GetDatabaseVersions(),           // OnDb, 
      () => _offlineDb.GetDatabaseVersions()   // OffDb
    );

    /// <summary>
    /// Unlike GetDatabaseVersions, the primary targets _onlineDb directly, so offline versions are
    /// never returned here. In Offline mode, or when the online store throws not-available, the
    /// result is an empty list.
    /// </summary>
    public List<DatabaseVersion> GetDatabaseVersionsOnlineDb() {
      if (Controller.Database.Mode == DatabaseMode.Offline) {
        return new List<DatabaseVersion>();
      }
      return ExecuteOnEitherDb(
        () => _onlineDb.GetDatabaseVersions(),                  // OnDb, 
        () => new List<DatabaseVersion>() // OffDb
      );
    }

    /// <summary>
    /// Bypasses ExecuteOnEitherDb and the wait window: errors from the offline store are logged and
    /// rethrown, with no fallback and no dialog.
    /// </summary>
    public List<DatabaseVersion> GetDatabaseVersionsOfflineDb() {
      try {
        return _offlineDb.GetDatabaseVersions();
      } catch (Exception ex) {
        _logger.Error("TEXTID_ID_Error_Access_Database__Offline", ex);
        throw;
      }
    }

    #endregion

    #region PublishMetadata Access Methods

    public List<PublishMetadata> GetAllPublishMetadata() => ExecuteOnEitherDb(
      () => GetDb().GetAllPublishMetadata(),               // OnDb, 
      () => _offlineDb.GetAllPublishMetadata()     // OffDb
    );

    public PublishMetadata GetLatestPublishMetadata() => ExecuteOnEitherDb(
      () => GetDb().GetLatestPublishMetadata(),           // OnDb, 
      () => _offlineDb.GetLatestPublishMetadata() // OffDb
    );

    /// <summary>
    /// Returns null without any access when the mode is Offline or the online store is already
    /// known to be unavailable. A not-available exception during the call also yields null through
    /// the fallback.
    /// </summary>
    public PublishMetadata GetLatestPublishMetadataOnlineDb() {
      if (Controller.Database.Mode == DatabaseMode.Offline || !Controller.Database.Status.IsOnlineDatabaseAvailable) {
        return null;
      }
      return ExecuteOnEitherDb(
        () => _onlineDb.GetLatestPublishMetadata(),                 // OnDb, 
        () => (PublishMetadata) null // OffDb
      );
    }

    /// <summary>
    /// Same direct offline access as GetDatabaseVersionsOfflineDb: log, then rethrow.
    /// </summary>
    public PublishMetadata GetLatestPublishMetadataOfflineDb() {
      try {
        return _offlineDb.GetLatestPublishMetadata();
      } catch (Exception ex) {
        _logger.Error("TEXTID_ID_Error_Access_Database__Offline", ex);
        throw;
      }
    }

    #endregion

    #region ChangelogEntry Access Methods

    public List<ChangelogEntry> GetChangelogEntries(DateTime publishDate) => ExecuteOnEitherDb(
      () => GetDb().GetChangelogEntries(publishDate),           // OnDb, 
      () => _offlineDb.GetChangelogEntries(publishDate) // OffDb
    );

    #endregion

    #region DbEntry Write Access Methods

    /// <exception cref="DatabaseUnauthorizedAccessException"></exception>
    public void Create<T>(T dbEntry) where T : DbEntry {
      // check for permissions
      bool dbUserIdCheck = DbUserIds.Contains(dbEntry.DbUserId);
      // Both tests must pass: the id must appear in the ini user list and satisfy
      // DbUserIdValidator. The check runs before ExecuteOnEitherDb, so an unauthorized entry never
      // reaches either store or the wait window. Example: an entry whose DbUserId is absent from
      // the list throws even if the validator would accept it.
      if (!dbUserIdCheck || !_dbUserIdValidator.Validate(dbEntry.DbUserId).IsValid) {
        // throw an exception for unauthorized access
        throw new DatabaseUnauthorizedAccessException(TextResourcesPvMain.TEXTID_DbException_Unauthorized);
      }
      // If the online write throws not-available, the same entry is written to the offline store
      // instead.
      ExecuteOnEitherDb(
        () => GetDb().Create(dbEntry),  // OnDb, 
        () => _offlineDb.Create(dbEntry) // OffDb
      );
    }

    /// <exception cref="DatabaseUnauthorizedAccessException"></exception>
    public void Delete<T>(T dbEntry) where T : DbEntry {
      // check for permissions
      bool dbUserIdCheck = DbUserIds.Contains(dbEntry.DbUserId);
      // Same permission rule as Create, checked before any store is touched.
      if (!dbUserIdCheck || !_dbUserIdValidator.Validate(dbEntry.DbUserId).IsValid) {
        // throw an exception for unauthorized access
        throw new DatabaseUnauthorizedAccessException(TextResourcesPvMain.TEXTID_DbException_Unauthorized);
      }
      ExecuteOnEitherDb(
        () => GetDb().Delete(dbEntry),  // OnDb, 
        () => _offlineDb.Delete(dbEntry) // OffDb
      );
    }

    public int GetCountOfLatestVersions<T>(List<string> dbUserIds, ExcludeFlags excludeFlags = ExcludeFlags.None) where T : DbEntry, new() => ExecuteOnEitherDb(
      () => GetDb().GetCountOfLatestVersions<T>(dbUserIds, excludeFlags),  // OnDb, 
      () => _offlineDb.GetCountOfLatestVersions<T>(dbUserIds, excludeFlags) // OffDb
    );
    #endregion

    #region DbEntry Read Access Methods

    /// <summary>
    /// Single-entry getters default to IncludeFlags.SubEntriesAll, whereas the list getters below
    /// default to IncludeFlags.None.
    /// </summary>
    public T GetDbEntry<T>(Guid id, int version, IncludeFlags includeFlags = (IncludeFlags.SubEntriesAll), MiscFlags miscFlags = MiscFlags.None) where T : DbEntry, new() => ExecuteOnEitherDb(
      () => GetDb().GetDbEntry<T>(id, version, includeFlags, miscFlags),  // OnDb, 
      () => _offlineDb.GetDbEntry<T>(id, version, includeFlags, miscFlags) // OffDb
    );

    public T GetDbEntryInLatestVersion<T>(Guid id, IncludeFlags includeFlags = (IncludeFlags.SubEntriesAll), MiscFlags miscFlags = MiscFlags.None) where T : DbEntry, new() => ExecuteOnEitherDb(
      () => GetDb().GetDbEntryInLatestVersion<T>(id, includeFlags, miscFlags),  // OnDb, 
      () => _offlineDb.GetDbEntryInLatestVersion<T>(id, includeFlags, miscFlags) // OffDb
    );

    public List<T> GetDbEntryInAllVersions<T>(Guid id, IncludeFlags includeFlags = (IncludeFlags.SubEntriesAll), MiscFlags miscFlags = MiscFlags.None) where T : DbEntry, new() => ExecuteOnEitherDb(
      () => GetDb().GetDbEntryInAllVersions<T>(id, includeFlags, miscFlags), // OnDb, 
      () => _offlineDb.GetDbEntryInAllVersions<T>(id, includeFlags, miscFlags) // OffDb
    );

    /// <summary>
    /// Maps the product type to its concrete entry class and queries latest versions for the given
    /// users, filtered to the keys of products; the dictionary values are not used. Each query goes
    /// through GetDbEntriesInLatestVersion, so more than 30 keys are chunked there. Results are
    /// fetched with IncludeFlags.None and upcast to ProductsBase.
    /// </summary>
    public List<ProductsBase> GetDbEntriesInLatestVersionForEnumTypes(List<string> users, Dictionary<Guid, Guid> products, ProductType productType) {
      if (productType == ProductType.Batteries) {
        return GetDbEntriesInLatestVersion<ProductsBattery>(users, products.Select(x => x.Key).ToList(), IncludeFlags.None, ExcludeFlags.UnavailableEntries, OrderFlags.None, MiscFlags.None).Select(item => (ProductsBase)item).ToList();
      } else if (productType == ProductType.BatterySystemsGridConnected) {
        return GetDbEntriesInLatestVersion<ProductsBatterySystemOngrid>(users, products.Select(x => x.Key).ToList(), IncludeFlags.None, ExcludeFlags.UnavailableEntries, OrderFlags.None, MiscFlags.None).Select(item => (ProductsBase)item).ToList();
      } else if (productType == ProductType.BatteryInverterStandAlone) {
        return GetDbEntriesInLatestVersion<ProductsBatteryInverterOffgrid>(users, products.Select(x => x.Key).ToList(), IncludeFlags.None, ExcludeFlags.UnavailableEntries, OrderFlags.None, MiscFlags.None).Select(item => (ProductsBase)item).ToList();
      } else if (productType == ProductType.ElectricVehicles) {
        return GetDbEntriesInLatestVersion<ProductsCarAndStation>(users, products.Select(x => x.Key).ToList(), IncludeFlags.None, ExcludeFlags.UnavailableEntries, OrderFlags.None, MiscFlags.None).Select(item => (ProductsBase)item).ToList();
      } else if (productType == ProductType.Generators) {
        return GetDbEntriesInLatestVersion<ProductsGenerator>(users, products.Select(x => x.Key).ToList(), IncludeFlags.None, ExcludeFlags.UnavailableEntries, OrderFlags.None, MiscFlags.None).Select(item => (ProductsBase)item).ToList();
      } else if (productType == ProductType.Inverter) {
        return GetDbEntriesInLatestVersion<ProductsPVInverter>(users, products.Select(x => x.Key).ToList(), IncludeFlags.None, ExcludeFlags.UnavailableEntries, OrderFlags.None, MiscFlags.None).Select(item => (ProductsBase)item).ToList();
      } else if (productType == ProductType.PowerOptimizer) {
        return GetDbEntriesInLatestVersion<ProductsPowerOptimizer>(users, products.Select(x => x.Key).ToList(), IncludeFlags.None, ExcludeFlags.UnavailableEntries, OrderFlags.None, MiscFlags.None).Select(item => (ProductsBase)item).ToList();
      } else if (productType == ProductType.PvModules) {
        return GetDbEntriesInLatestVersion<ProductsPVModule>(users, products.Select(x => x.Key).ToList(), IncludeFlags.None, ExcludeFlags.UnavailableEntries, OrderFlags.None, MiscFlags.None).Select(item => (ProductsBase)item).ToList();
      } else {
        // A product type with no branch above yields null, not an empty list.
        return null;
      }
    }
    

    /// <summary>
    /// Large id filters are split only on the primary path; the offline fallback receives the whole
    /// list in one call. The chunk loop runs inside the primary delegate. A failure in a later
    /// chunk therefore discards the partial list, and the fallback repeats the full query.
    /// </summary>
    public List<T> GetDbEntriesInLatestVersion<T>(List<string> dbUserIds, List<Guid> idFilter = null, IncludeFlags includeFlags = IncludeFlags.None, ExcludeFlags excludeFlags = ExcludeFlags.UnavailableEntries, OrderFlags orderFlags = OrderFlags.None, MiscFlags miscFlags = MiscFlags.None) where T : DbEntry, new() => ExecuteOnEitherDb(
      () => {
        // - ids may create errors, if the maximum number of parameters are exceeded
        // - repeat the access in chunks of 30, if more than 30 ids are given
        if (idFilter == null || idFilter.Count <= 30) {
          return GetDb().GetDbEntriesInLatestVersion<T>(dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags);
        } else {
          List<T> returnList = new List<T>();
          // The number of passes is the ceiling of count / 30. Example: 65 ids gives ceil(2.17) =
          // 3 passes, taking ids 0-29, 30-59 and 60-64.
          for (int i = 0; i < Math.Ceiling((float)idFilter.Count / (float)30); i++) {
            List<Guid> tempIdFilter = idFilter.Skip(i * 30).Take(30).ToList();
            // Results are appended in chunk order, with no merging, re-sorting or duplicate
            // removal across chunks.
            returnList.AddRange(GetDb().GetDbEntriesInLatestVersion<T>(dbUserIds, tempIdFilter, includeFlags, excludeFlags, orderFlags, miscFlags));
          }
          return returnList;
        }
      },
      () => _offlineDb.GetDbEntriesInLatestVersion<T>(dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags) // OffDb
    );

    /// <summary>
    /// Same chunking scheme as GetDbEntriesInLatestVersion, applied to queries that return all
    /// versions of each entry.
    /// </summary>
    public List<T> GetDbEntriesInAllVersions<T>(List<string> dbUserIds, List<Guid> idFilter = null, IncludeFlags includeFlags = IncludeFlags.None, ExcludeFlags excludeFlags = ExcludeFlags.UnavailableEntries, OrderFlags orderFlags = OrderFlags.None, MiscFlags miscFlags = MiscFlags.None) where T : DbEntry, new() => ExecuteOnEitherDb(
      () => {
        // - ids may create errors, if the maximum number of parameters are exceeded
        // - repeat the access in chunks of 30, if more than 30 ids are given
        if (idFilter == null || idFilter.Count <= 30) {
          return GetDb().GetDbEntriesInAllVersions<T>(dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags);
        } else {
          List<T> returnList = new List<T>();
          for (int i = 0; i < Math.Ceiling((float)idFilter.Count / (float)30); i++) {
            List<Guid> tempIdFilter = idFilter.Skip(i * 30).Take(30).ToList();
            returnList.AddRange(GetDb().GetDbEntriesInAllVersions<T>(dbUserIds, tempIdFilter, includeFlags, excludeFlags, orderFlags, miscFlags));
          }
          return returnList;
        }
      },
      () => _offlineDb.GetDbEntriesInAllVersions<T>(dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags) // OffDb
    );

    public List<DbEntryMinimal> GetCompaniesInLatestVersionMinimal<T>(List<string> dbUserIds, List<Guid> companyIdFilter = null, ExcludeFlags excludeFlags = ExcludeFlags.UnavailableEntries, OrderFlags orderFlags = OrderFlags.None, MiscFlags miscFlags = MiscFlags.None) where T : DbEntry, new() => ExecuteOnEitherDb(
      () => GetDb().GetCompaniesInLatestVersionMinimal<T>(dbUserIds, companyIdFilter, excludeFlags, orderFlags),  // OnDb, 
      () => _offlineDb.GetCompaniesInLatestVersionMinimal<T>(dbUserIds, companyIdFilter, excludeFlags, orderFlags)  // OffDb
    );

    public List<int> GetVersionNumbers<T>(Guid id) where T : DbEntry, new() => ExecuteOnEitherDb(
      () => GetDb().GetVersionNumbers<T>(id),  // OnDb, 
      () => _offlineDb.GetVersionNumbers<T>(id) // OffDb
    );

    /// <summary>
    /// No id chunking here: the whole idFilter is passed to the store in one call, as in the tariff
    /// getters below.
    /// </summary>
    public List<T> GetProductsOfCompany<T>(Guid companyGuid, List<string> dbUserIds, List<Guid> idFilter = null, IncludeFlags includeFlags = IncludeFlags.None, ExcludeFlags excludeFlags = ExcludeFlags.UnavailableEntries, OrderFlags orderFlags = OrderFlags.None, MiscFlags miscFlags = MiscFlags.None) where T : ProductsBase, new() => ExecuteOnEitherDb(
      () => GetDb().GetProductsOfCompany<T>(companyGuid, dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags), // OnDb, 
      () => _offlineDb.GetProductsOfCompany<T>(companyGuid, dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags) // OffDb
    );

    public List<T> GetProductsOfCompanyInLatestVersion<T>(Guid companyGuid, List<string> dbUserIds, List<Guid> idFilter = null, IncludeFlags includeFlags = IncludeFlags.None, ExcludeFlags excludeFlags = ExcludeFlags.UnavailableEntries, OrderFlags orderFlags = OrderFlags.None, MiscFlags miscFlags = MiscFlags.None) where T : ProductsBase, new() => ExecuteOnEitherDb(
      () => GetDb().GetProductsOfCompanyInLatestVersion<T>(companyGuid, dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags), // OnDb, 
      () => _offlineDb.GetProductsOfCompanyInLatestVersion<T>(companyGuid, dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags) // OffDb
    );

    //There are 3 filter parameters
    public List<DbEntryMinimal> GetProductsOfCompanyInLatestVersionMinimal<T>(Guid companyGuid, List<string> dbUserIds, List<Guid> idFilter = null, ExcludeFlags excludeFlags = ExcludeFlags.UnavailableEntries, OrderFlags orderFlags = OrderFlags.None, MiscFlags miscFlags = MiscFlags.None) where T : ProductsBase, new() => ExecuteOnEitherDb(
      () => {
        // - ids may create errors, if the maximum number of parameters are exceeded
        // - repeat the access in chunks of 30, if more than 30 ids are given
        if (idFilter == null || idFilter.Count <= 30) {
          return GetDb().GetProductsOfCompanyInLatestVersionMinimal<T>(companyGuid, dbUserIds, idFilter, excludeFlags, orderFlags, miscFlags);
        } else {
          List<DbEntryMinimal> returnList = new List<DbEntryMinimal>();
          // Chunking as in GetDbEntriesInLatestVersion: more than 30 ids are queried in slices of
          // 30 and the minimal entries concatenated; the offline fallback gets the full filter.
          for (int i = 0; i < Math.Ceiling((float)idFilter.Count / (float)30); i++) {
            List<Guid> tempIdFilter = idFilter.Skip(i * 30).Take(30).ToList();
            returnList.AddRange(GetDb().GetProductsOfCompanyInLatestVersionMinimal<T>(companyGuid, dbUserIds, tempIdFilter, excludeFlags, orderFlags, miscFlags));
          }
          return returnList;
        }
      },
      () => _offlineDb.GetProductsOfCompanyInLatestVersionMinimal<T>(companyGuid, dbUserIds, idFilter, excludeFlags, orderFlags, miscFlags) // OffDb
    );

    public Country GetCountry(Guid countryGuid) => ExecuteOnEitherDb(
      () => GetDb().GetCountry(countryGuid),  // OnDb, 
      () => _offlineDb.GetCountry(countryGuid) // OffDb
    );

    public List<Country> GetCountries() => ExecuteOnEitherDb(
      () => GetDb().GetCountries(),  // OnDb, 
      () => _offlineDb.GetCountries() // OffDb
    );

    public List<T> GetTariffsOfCountry<T>(Guid countryGuid, List<string> dbUserIds, List<Guid> idFilter = null, IncludeFlags includeFlags = IncludeFlags.None, ExcludeFlags excludeFlags = ExcludeFlags.UnavailableEntries, OrderFlags orderFlags = OrderFlags.None, MiscFlags miscFlags = MiscFlags.None) where T : Tariff, new() => ExecuteOnEitherDb(
      () => GetDb().GetTariffsOfCountry<T>(countryGuid, dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags), // OnDb, 
      () => _offlineDb.GetTariffsOfCountry<T>(countryGuid, dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags) // OffDb
    );

    public List<T> GetTariffsOfCountryInLatestVersion<T>(Guid countryGuid, List<string> dbUserIds, List<Guid> idFilter = null, IncludeFlags includeFlags = IncludeFlags.None, ExcludeFlags excludeFlags = ExcludeFlags.UnavailableEntries, OrderFlags orderFlags = OrderFlags.None, MiscFlags miscFlags = MiscFlags.None) where T : Tariff, new() => ExecuteOnEitherDb(
      () => GetDb().GetTariffsOfCountryInLatestVersion<T>(countryGuid, dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags), // OnDb, 
      () => _offlineDb.GetTariffsOfCountryInLatestVersion<T>(countryGuid, dbUserIds, idFilter, includeFlags, excludeFlags, orderFlags, miscFlags) // OffDb
    );

    //There are 3 filter parameters
    public List<DbEntryMinimal> GetTariffsOfCountryInLatestVersionMinimal<T>(Guid countryGuid, List<string> dbUserIds, List<Guid> idFilter = null, ExcludeFlags excludeFlags = ExcludeFlags.UnavailableEntries, OrderFlags orderFlags = OrderFlags.None, MiscFlags miscFlags = MiscFlags.None) where T : Tariff, new() => ExecuteOnEitherDb(
      () => GetDb().GetTariffsOfCountryInLatestVersionMinimal<T>(countryGuid, dbUserIds, idFilter, excludeFlags, orderFlags, miscFlags),  // OnDb, 
      () => _offlineDb.GetTariffsOfCountryInLatestVersionMinimal<T>(countryGuid, dbUserIds, idFilter, excludeFlags, orderFlags, miscFlags) // OffDb
    );

    public List<Country> GetCountriesForTariff<T>(List<string> dbUserIds, List<Guid> idFilter = null) where T : Tariff, new() => ExecuteOnEitherDb(
      () => GetDb().GetCountriesForTariff<T>(dbUserIds, idFilter), // OnDb, 
      () => _offlineDb.GetCountriesForTariff<T>(dbUserIds, idFilter) // OffDb
    );
    #endregion

    #region Helper

    /// <summary>
    ///   Executes the given delegates in order:
    ///   - If the selected database is the online database the given primaryMethod will be executed
    ///   - If the online database is not available the given fallbackMethod will be executed
    /// </summary>
    /// <param name="primaryMethod">The method that should be executed first</param>
    /// <param name="fallbackMethod">The method that should be executed, if the first one failed</param>
    /// <exception cref="OnlineDatabaseUnstableConnectionException">If the database connection is unstable while executing the methods</exception>
    private TResult ExecuteOnEitherDb<TResult>(Func<TResult> primaryMethod, Func<TResult> fallbackMethod) => ExecuteOnEitherDb<TResult>((Delegate) primaryMethod, (Delegate) fallbackMethod);

    /// <summary>
    ///   Executes the given delegates in order:
    ///   - If the selected database is the online database the given primaryMethod will be executed
    ///   - If the online database is not available the given fallbackMethod will be executed
    /// </summary>
    /// <param name="primaryMethod">The method that should be executed first</param>
    /// <param name="fallbackMethod">The method that should be executed, if the first one failed</param>
    /// <exception cref="OnlineDatabaseUnstableConnectionException">If the database connection is unstable while executing the methods</exception>
    private void ExecuteOnEitherDb(Action primaryMethod, Action fallbackMethod) => ExecuteOnEitherDb<bool>(primaryMethod, fallbackMethod);

    /// <summary>
    /// The catch clauses below handle only exceptions thrown by the primary delegate. An exception
    /// from the fallback, or from a recursive call made inside a catch block, leaves this method
    /// without passing through the general catch clause.
    /// </summary>
    private TResult ExecuteOnEitherDb<TResult>(Delegate primaryMethod, Delegate fallbackMethod) {
      try {
        return ExecuteDatabaseAccess<TResult>(primaryMethod);
      } catch (OnlineDatabaseNotAvailableException ex) {
        _logger.Error("TEXTID_ID_Error_Access_Database__Online", ex);
        // Falls back for this call only and leaves the mode unchanged, so the next call tries the
        // online store again unless GetDb skips it.
        return ExecuteDatabaseAccess<TResult>(fallbackMethod);
      } catch (OnlineDatabaseUnstableConnectionException ex) {
        _logger.Error("TEXTID_ID_Error_Access_Database__Online__Unstable", ex);
        // Blocks until the user closes the dialog; if no choice message arrives, the result is
        // OfflineOnce.
        UnstableDatabaseConnectionResult databaseConnectionResult = GetUnstableDatabaseConnectionResult();
        switch (databaseConnectionResult) {
          case UnstableDatabaseConnectionResult.TryAgain:
            // TryAgain forces Online mode in both the runtime controller and the ini settings,
            // then reruns the whole sequence. A connection that stays unstable shows the dialog
            // again on each attempt.
            Controller.Database.Mode = DatabaseMode.Online;
            ProgramManagement.ProgramManagement.Ini.Db.DatabaseMode = DatabaseMode.Online;
            return ExecuteOnEitherDb<TResult>(primaryMethod, fallbackMethod);
          case UnstableDatabaseConnectionResult.OfflineOnce:
            // OfflineOnce runs the fallback without touching the mode, so only this call is served
            // offline.
            return ExecuteDatabaseAccess<TResult>(fallbackMethod);
          case UnstableDatabaseConnectionResult.OfflineAlways:
            // OfflineAlways switches the mode to Offline before rerunning. For primaries that call
            // GetDb(), the rerun then hits the offline store, and later calls stay offline.
            Controller.Database.Mode = DatabaseMode.Offline;
            ProgramManagement.ProgramManagement.Ini.Db.DatabaseMode = DatabaseMode.Offline;
            return ExecuteOnEitherDb<TResult>(primaryMethod, fallbackMethod);
          default:
            throw new ArgumentOutOfRangeException(nameof(databaseConnectionResult), databaseConnectionResult, null);
        }
      } catch (Exception ex) {
        // Any other exception from the primary delegate is logged and rethrown by the bare throw,
        // which keeps its stack trace.
        _logger.Error("TEXTID_ID_Error_Access_Database", ex);
        throw;
      }
    }

    /// <summary>
    ///   Executes the given delegate
    /// </summary>
    private TResult ExecuteDatabaseAccess<TResult>(Delegate del) {
      // execute delegate without waiting window
      if (_pleaseWaitWindow == null) {
        // Without a wait window, the delegate is invoked by reflection on the current thread with
        // no arguments; every delegate built in this class is parameterless.
        object result = del.Method.Invoke(del.Target, null);
        // A null result, which is also what an Action yields, maps to default(TResult), for
        // example false for the bool used by the Action overload.
        return result == null ? default : (TResult) result;
      }

      // execute delegate with waiting window
      UIBackgroundWorkerSettings settings = new UIBackgroundWorkerSettings(_pleaseWaitWindow);

      // With a wait window the work runs through UIBackgroundWorker.DoWork: an Action returns
      // default afterwards, while a Func<TResult> returns its value.
      switch (del) {
        case Action action:
          UIBackgroundWorker.DoWork(settings, action);
          return default;
        case Func<TResult> func: {
          return UIBackgroundWorker.DoWork(settings, func);
        }
      }

      // Reached only when the delegate is neither an Action nor a Func of the requested result
      // type.
      return default;
    }

    private UnstableDatabaseConnectionResult GetUnstableDatabaseConnectionResult() {
      // When called from another thread, the method re-enters itself synchronously on the captured
      // dispatcher. The dialog is then shown on that thread, and the caller waits for the answer.
      if (!_dispatcher.CheckAccess()) {
        return _dispatcher.Invoke(GetUnstableDatabaseConnectionResult);
      }

      // Value returned when the dialog closes without sending a choice.
      UnstableDatabaseConnectionResult databaseConnectionResult = UnstableDatabaseConnectionResult.OfflineOnce;

      void UpdateDatabaseConnectionResult(UnstableDatabaseConnectionResult connectionResult) {
        databaseConnectionResult = connectionResult;
      };
      // The handler writes the captured local through the local function, so the dialog's reply
      // message sets the value returned below.
      Action<ModelMessage<UnstableDatabaseConnectionResult>> messageHandler = message => UpdateDatabaseConnectionResult(message.Model);
      // Registered before the dialog opens, so a reply sent while it is open is received.
      MessengerService.ApplicationMessenger.Register<ModelMessage<UnstableDatabaseConnectionResult>>(this, messageHandler, false);
      // ShowDialog blocks until the window closes. Its owner is the active window's handle, or
      // IntPtr.Zero when there is no active window.
      MessengerService.ApplicationMessenger.SendAndGetResponse(new GetViewFromViewProviderMessage(PublicViewId.UnstableDatabaseConnectionWindow, AlsavexWindowHelper.GetActiveWindowOrForm()?.Handle ?? IntPtr.Zero)).ShowDialog();
      // Unregistering after the dialog closes stops later replies from changing a result that has
      // already been read, and keeps repeated calls from stacking handlers.
      MessengerService.ApplicationMessenger.Unregister<ModelMessage<UnstableDatabaseConnectionResult>>(this, messageHandler);

      return databaseConnectionResult;
    }

    #endregion
  }
}
