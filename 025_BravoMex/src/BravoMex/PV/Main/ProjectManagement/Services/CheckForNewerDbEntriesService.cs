/*
 * Finds project database entries (products and tariffs) that have a newer stored version, and
 * swaps the newer versions in. GetOlderDatabaseEntries keeps only manufacturer entries or entries
 * owned by the given users. It asks GetLatestDbEntry for the highest stored version and returns
 * (old, new) pairs where the version rose. SetNewDbEntry takes one such pair and dispatches on its
 * runtime type. It rewrites every matching reference in the current project model, then replaces
 * the old entry with the new one in the DatabaseEntries lists. For projects with 3D, inverter,
 * optimizer and module changes are also written into the 3D XML files on disk.
 */
using QuareTix.PV.Main;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Economy;
using BravoMex.PV.Main.ProjectManagement.Serialization;
using BravoMex.PV.Main.ProjectManagement.Visual3D;
using QuareTix.PV.Main.Visual3D;
using BravoMex.PV.Models;
using BravoMex.PV.ProjectModel.Enums;

namespace BravoMex.PV.Main.ProjectManagement.Services;

public class CheckForNewerDbEntriesService
{
    /// <summary>
    /// User entries whose Ids, together with manufacturer entries, decide which database entries
    /// are checked; it is re-enumerated on every lookup.
    /// </summary>
    private readonly IEnumerable<DbUserIdEntry> _dbUserIdEntries;
    private readonly DatabaseController _databaseController;

    /// <summary>
    /// Per-run cache of the newest entry found, keyed by entry Id alone; it is filled only when a
    /// newer version was actually loaded and is cleared at the start of each
    /// GetOlderDatabaseEntries call.
    /// </summary>
    private readonly Dictionary<Guid, DbEntryMinimal> _latestVersionEntryDictionary;

    /// <summary>
    /// File paths of the 3D wiring and geometry XML documents, read once at construction; every XML
    /// update loads, edits and saves the whole file in one call.
    /// </summary>
    private readonly string _visu3DModul_VerschaltungPath;
    private readonly string _visu3DGeometrischeDatenPath;

    public CheckForNewerDbEntriesService(IEnumerable<DbUserIdEntry> dbUserIdEntries)
    {
        _dbUserIdEntries = dbUserIdEntries;
        _databaseController = Main.Controller.Database.Controller;
        _latestVersionEntryDictionary = [];

        _visu3DModul_VerschaltungPath = ProgramManagement.ProgramManagement.Paths.Visu3DModul_VerschaltungPath;
        _visu3DGeometrischeDatenPath = ProgramManagement.ProgramManagement.Paths.Visu3DGeometrischeDatenPath;
    }

    /// <summary>
    /// Read through on every access, so each call works on whichever project model is current at
    /// that moment.
    /// </summary>
    private BravoMex.PV.Models.ProjectModel ProjectModel => ProjectController.ProjectModel;

    /// <summary>
    /// Returns each checked entry that has a newer database version, paired with that version.
    /// Product lists are always checked, batteries only for off-grid projects, which stop before
    /// any tariff. On-grid projects check net-metering tariffs, or else demand and production
    /// tariffs. Example: a module at version 2 whose Id has stored versions {1, 2, 4} yields the
    /// pair (v2 entry, v4 entry).
    /// </summary>
    public List<(DbEntry oldDbEntry, DbEntry newDbEntry)> GetOlderDatabaseEntries(DatabaseEntries databaseEntries,
        bool isOffGridProject, bool isNetMetering)
    {
        // The cache is emptied so this run never serves entries loaded during an earlier call.
        _latestVersionEntryDictionary.Clear();
        List<(DbEntry oldDbEntry, DbEntry newDbEntry)> olderDatabaseEntries = [];

        // Fill List with all Items
        ProcessDatabaseEntryType(olderDatabaseEntries, databaseEntries.BatteryInvertersOffgrid);
        ProcessDatabaseEntryType(olderDatabaseEntries, databaseEntries.BatterySystems);
        ProcessDatabaseEntryType(olderDatabaseEntries, databaseEntries.CarsAndStations);
        ProcessDatabaseEntryType(olderDatabaseEntries, databaseEntries.Generators);
        // Optimizers built into a module are left out; only separately listed optimizers are
        // checked.
        ProcessDatabaseEntryType(olderDatabaseEntries,
            databaseEntries.PowerOptimizers.Where(x => x.ModuleIntegrated is false).ToList());
        ProcessDatabaseEntryType(olderDatabaseEntries, databaseEntries.PVModules);
        ProcessDatabaseEntryType(olderDatabaseEntries, databaseEntries.PVInverters);

        // Off-grid projects check their battery list and then skip every tariff list.
        if (isOffGridProject)
        {
            ProcessDatabaseEntryType(olderDatabaseEntries, databaseEntries.Batteries);

            return olderDatabaseEntries;
        }

        // Special Case only for deprecated ongridtariffs
        if (isNetMetering)
        {
            ProcessDatabaseEntryType(olderDatabaseEntries, databaseEntries.NetMeteringTariffs);
        }
        else
        {
            ProcessDatabaseEntryType(olderDatabaseEntries, databaseEntries.DemandTariffs);
            ProcessDatabaseEntryType(olderDatabaseEntries, databaseEntries.ProductionTariffs);
        }

        return olderDatabaseEntries;
    }

    /// <summary>
    /// Adds to the result list each relevant entry of one type whose latest version is higher than
    /// its own. An empty list returns before the project model is touched.
    /// </summary>
    private void ProcessDatabaseEntryType<T>(ICollection<(DbEntry oldDbEntry, DbEntry newDbEntry)> olderDatabaseEntries,
        IReadOnlyCollection<T> dbEntries) where T : DbEntry, new()
    {
        if (dbEntries.Any() is false)
            return;

        var data = ProjectModel.EconomyModel.Data;

        // Kept lazy, so the user list is enumerated again for each entry tested.
        var userIds = _dbUserIdEntries.Select(x => x.Id);
        // Only manufacturer entries and entries owned by one of the given users are considered;
        // any other entry never produces a pair.
        IEnumerable<T> relevantDbEntries = dbEntries.Where(x => x.IsManufacturerEntry() || userIds.Contains(x.DbUserId));

        // Net-metering tariffs are narrowed to the one the project currently uses, matched by the
        // ID on the economy model.
        if (typeof(T) == typeof(NetMeteringTariff))
        {
            var netMeteringModel = data.NetMeteringTariffModel.Data;

            // Special treatment for dirty data!! Not presesnt netmeteringtariff found.
            if (new TariffBugFixer().CheckIfOldDefaultNetMeteringTariffIsUsed(netMeteringModel.ID))
            {
                // No net-metering pair is produced at all in that case.
                return;
            }

            relevantDbEntries = relevantDbEntries.Where(x => x.Id == netMeteringModel.ID);
        }

        // Demand tariffs are narrowed the same way to the project's single demand tariff;
        // production tariffs are not narrowed.
        if (typeof(T) == typeof(DemandTariff))
        {
            var demandTariffModel = data.DemandTariffModel.Data;

            relevantDbEntries = relevantDbEntries.Where(x => x.Id == demandTariffModel.ID);
        }

        foreach (var relevantDbEntry in relevantDbEntries)
        {
            var latestDbEntry = GetLatestDbEntry(relevantDbEntry);
            // GetLatestDbEntry returns the entry itself when nothing newer exists, so equal
            // versions add nothing; only a strictly higher version makes a pair.
            if (latestDbEntry.Version > relevantDbEntry.Version)
            {
                olderDatabaseEntries.Add((relevantDbEntry, latestDbEntry));
            }
        }
    }

    /// <summary>
    /// Finds the newest stored version of an entry. It returns the entry itself when the entry is
    /// user-defined for a user not in the list, has no stored versions, is already the newest, or
    /// its newest version cannot be loaded. Only a successfully loaded newer entry is cached.
    /// </summary>
    private T GetLatestDbEntry<T>(T dbEntry) where T : DbEntry, new()
    {
        var relevantUserIds = _dbUserIdEntries.Select(x => x.Id);

        // If User defined use its own entry
        if (dbEntry.IsUserDefined() && relevantUserIds.Contains(dbEntry.DbUserId) is false)
        {
            return dbEntry;
        }

        // A cached result is reused for another entry with the same Id in this run, which skips
        // the database queries.
        if (_latestVersionEntryDictionary.ContainsKey(dbEntry.Id))
        {
            return _latestVersionEntryDictionary[dbEntry.Id] as T;
        }

        // All stored version numbers for this Id; the highest wins, e.g. {1, 3, 2} gives 3.
        var allVersions = _databaseController.GetVersionNumbers<T>(dbEntry.Id);

        // An Id with no stored versions keeps the project's entry.
        if (allVersions.Any() is false)
        {
            return dbEntry;
        }

        var latestVersionNumber = allVersions.Max();

        // Already the newest, so nothing is loaded and nothing is cached.
        if (dbEntry.Version == latestVersionNumber)
        {
            return dbEntry;
        }

        // Else get newest Dbentry from Database
        var latestDbEntry = _databaseController.GetDbEntry<T>(dbEntry.Id, latestVersionNumber);

        // A version that is listed but cannot be loaded leaves the entry as it is and is not
        // cached.
        if (latestDbEntry is null)
        {
            return dbEntry;
        }

        // Add cannot meet a duplicate key here, because the ContainsKey check above returns
        // earlier for any Id already cached.
        _latestVersionEntryDictionary.Add(dbEntry.Id, latestDbEntry);

        return latestDbEntry;
    }

    /// <summary>
    /// Swaps one old entry for its newer version throughout the project and the entry lists. Both
    /// entries must share an Id and the new one must have a strictly higher version, otherwise
    /// nothing happens. The branch is chosen by runtime type, so pairs typed as DbEntry work; a
    /// pair of any other type changes nothing.
    /// </summary>
    public void SetNewDbEntry<T>(T oldDbEntry, T newDbEntry, DatabaseEntries databaseEntries) where T : DbEntry
    {
        if (oldDbEntry.Id != newDbEntry.Id)
            return;

        if (oldDbEntry.Version >= newDbEntry.Version)
            return;

        var projectModel = ProjectController.ProjectModel;
        // A version of zero or less marks a manufacturer entry, which is replaced wherever its Id
        // appears; a user entry, e.g. version 3, is replaced only where both Id and version 3
        // match.
        var isOldEntryFromManufacturer = oldDbEntry.Version <= 0;
        // The 3D XML files are touched only when the project's system type has 3D.
        var has3D = projectModel.SystemTypeInfo.Has3D;

        // Battery
        if (oldDbEntry is ProductsBattery oldBattery && newDbEntry is ProductsBattery newBattery)
        {
            // Each branch returns right after its update, so at most one update runs per pair.
            ProductionBatteryProductUpdate(projectModel.ClusterConfigurationModel.Data.Clusters, oldBattery, newBattery,
                isOldEntryFromManufacturer, databaseEntries);
            return;
        }

        // BatterySystem
        if (oldDbEntry is ProductsBatterySystemOngrid oldBatterySystemOngrid &&
            newDbEntry is ProductsBatterySystemOngrid newBatterySystemOngrid)
        {
            DeprecatedBatteryProductUpdate(
                projectModel.BatterySystemModel.ListOfBatterySystems,
                oldBatterySystemOngrid,
                newBatterySystemOngrid,
                isOldEntryFromManufacturer,
                databaseEntries);

            return;
        }

        // Battery + Inverter
        if (oldDbEntry is ProductsBatteryInverterOffgrid oldBatteryInverterOffgrid &&
            newDbEntry is ProductsBatteryInverterOffgrid newBatteryInverterOffgrid)
        {
            ProductionBatteryInverterProductUpdate(
                projectModel.ClusterConfigurationModel.Data.Clusters,
                oldBatteryInverterOffgrid,
                newBatteryInverterOffgrid,
                isOldEntryFromManufacturer,
                databaseEntries);

            return;
        }

        // Car and Station
        if (oldDbEntry is ProductsCarAndStation oldCar && newDbEntry is ProductsCarAndStation newCar)
        {
            CarAndStationProductUpdate(projectModel.ElectricVehiclesModel.ListOfCars, oldCar,
                newCar, isOldEntryFromManufacturer, databaseEntries);
            return;
        }

        // Generator
        if (oldDbEntry is ProductsGenerator oldGenerator && newDbEntry is ProductsGenerator newGenerator)
        {
            GeneratorProductUpdate(projectModel.BackupGeneratorModel, oldGenerator, newGenerator,
                isOldEntryFromManufacturer, databaseEntries);
            return;
        }

        // PV inverter
        if (oldDbEntry is ProductsPVInverter oldInverter && newDbEntry is ProductsPVInverter newInverter)
        {
            if (has3D)
            {
                UpdateInverterInXML(oldInverter, newInverter);
            }

            PvInverterProductUpdate(projectModel.AllInverterModel.Data.Verschaltungen, oldInverter,
                newInverter, isOldEntryFromManufacturer, databaseEntries);
            return;
        }

        // PowerOptimizer
        if (oldDbEntry is ProductsPowerOptimizer oldOptimizer && newDbEntry is ProductsPowerOptimizer newOptimizer)
        {
            PowerOptimizerProductUpdate(projectModel.AllInverterModel.Data.Verschaltungen, oldOptimizer,
                newOptimizer, isOldEntryFromManufacturer, databaseEntries);

            if (has3D)
            {
                UpdateOptimizerInXML(oldOptimizer, newOptimizer);
            }

            return;
        }

        // PV Module
        if (oldDbEntry is ProductsPVModule oldModule && newDbEntry is ProductsPVModule newModule)
        {
            if (has3D)
            {
                UpdateModuleInXML(oldModule, newModule);
            }

            PvModuleProductUpdate(projectModel.PvGeneratorModel.Data.ModuleAreaList, oldModule, newModule,
                isOldEntryFromManufacturer, databaseEntries);

            return;
        }

        // ProductionTariff
        if (oldDbEntry is ProductionTariff oldProductionTariff && newDbEntry is ProductionTariff newProductionTariff)
        {
            ProductionTariffUpdate(projectModel.EconomyModel, oldProductionTariff, newProductionTariff,
                isOldEntryFromManufacturer, databaseEntries);

            return;
        }

        // NetMeteringTariff
        if (oldDbEntry is NetMeteringTariff oldNetMeteringTariff && newDbEntry is NetMeteringTariff newNetMeteringTariff)
        {
            NetMeteringTariffUpdate(projectModel.EconomyModel, oldNetMeteringTariff, newNetMeteringTariff,
                isOldEntryFromManufacturer, databaseEntries);

            return;
        }

        // DemandTariff
        if (oldDbEntry is DemandTariff oldDemandTariff && newDbEntry is DemandTariff newDemandTariff)
        {
            DemandTariffUpdate(projectModel.EconomyModel, oldDemandTariff, newDemandTariff,
                isOldEntryFromManufacturer, databaseEntries);

            return;
        }
    }

    /// <summary>
    /// Renames and re-versions every inverter contact unit in the wiring XML that holds the old
    /// inverter. A unit matches when its Guid text equals the old Id and its version element is
    /// missing or equals the old version. The file is saved even when nothing matched, but not when
    /// the list element is missing.
    /// </summary>
    private void UpdateInverterInXML(ProductsPVInverter oldInverter, ProductsPVInverter newInverter)
    {
        // Guid.ToString gives the hyphenated lower-case form, and the comparison below is an exact
        // string match against the XML text.
        var id = oldInverter.Id.ToString();
        var version = oldInverter.Version.ToString();

        // The whole file is loaded and rewritten for each inverter pair.
        var xDoc = System.Xml.Linq.XElement.Load(_visu3DModul_VerschaltungPath);
        var xListeDerKontakteinheiten = xDoc.Element(Visu3DRessources.ListeDerKontakteinheiten);

        if (xListeDerKontakteinheiten is null)
            return;

        foreach (var xKontakteinheit in xListeDerKontakteinheiten
            .Elements(Visu3DRessources.Kontakteinheit)
            .Elements(Visu3DRessources.KontakteinheitFarbe))
        {
            if (xKontakteinheit is null)
                continue;

            var xKontaktEinheitWechselrichter = xKontakteinheit.Element(Visu3DRessources.KontakteinheitWr);
            var currentId = xKontaktEinheitWechselrichter?.Element(Visu3DRessources.DeviceManufacturerGuid);

            // A missing version element falls back to the old version and so counts as a match.
            if (currentId is not null &&
                currentId.Value == id &&
                (xKontaktEinheitWechselrichter!.Element(Visu3DRessources.DeviceTableVersionNumber)?.Value ?? version) == version)
            {
                SetXmlEntry(xKontaktEinheitWechselrichter,
                    Visu3DRessources.DeviceTypeName, Visu3DXmlWriter.GetInverterBezeichnung(newInverter));
                // Writes the new version, adding the element if the unit had none.
                SetVersionNumberInXML(xKontaktEinheitWechselrichter, newInverter.Version);
            }
        }

        xDoc.Save(_visu3DModul_VerschaltungPath);
    }

    /// <summary>
    /// Walks every string of every colored contact unit in the wiring XML. It updates the optimizer
    /// attached to the string itself and each optimizer under the string's modules, then saves the
    /// file.
    /// </summary>
    private void UpdateOptimizerInXML(ProductsPowerOptimizer oldOptimizer, ProductsPowerOptimizer newOptimizer)
    {
        var xDoc = System.Xml.Linq.XElement.Load(_visu3DModul_VerschaltungPath);
        var xListeDerKontakteinheiten = xDoc.Element(Visu3DRessources.ListeDerKontakteinheiten);

        if (xListeDerKontakteinheiten is null)
            return;

        foreach (var xKontakteinheit in xListeDerKontakteinheiten.Elements(Visu3DRessources.Kontakteinheit)
                     .Elements(Visu3DRessources.KontakteinheitFarbe).Elements(Visu3DRessources.KontakteinheitStrings)
                     .Elements(Visu3DRessources.KontakteinheitString))
        {
            if (xKontakteinheit is null)
                continue;

            var xKontaktEinheitWechselrichter = xKontakteinheit.Element(Visu3DRessources.KontakteinheitLeistungsOptimierer);
            // UpdateOptimizer ignores a null element, so strings without their own optimizer pass
            // through.
            UpdateOptimizer(xKontaktEinheitWechselrichter, oldOptimizer, newOptimizer);

            foreach (var xKontaktEinheitModul in xKontakteinheit.Elements(Visu3DRessources.KontakteinheitModul))
            {
                foreach (var xLeistungsOptimierer in xKontaktEinheitModul.Elements(Visu3DRessources.KontakteinheitLeistungsOptimierer))
                {
                    UpdateOptimizer(xLeistungsOptimierer, oldOptimizer, newOptimizer);
                }
            }
        }

        xDoc.Save(_visu3DModul_VerschaltungPath);
    }

    /// <summary>
    /// Updates one optimizer element when its Guid equals the old optimizer's Id and its version
    /// element is absent or equal to the old version. For example, with old version 2 an element
    /// carrying version 1 stays unchanged. The version is set first, created if missing, and then
    /// the name.
    /// </summary>
    private void UpdateOptimizer(System.Xml.Linq.XElement xKontaktEinheitWechselrichter, ProductsPowerOptimizer oldOptimizer, ProductsPowerOptimizer newOptimizer)
    {
        if (xKontaktEinheitWechselrichter is null)
            return;

        var wechselrichterGuid = xKontaktEinheitWechselrichter.Element(Visu3DRessources.DeviceManufacturerGuid);
        var wechselrichterVersion = xKontaktEinheitWechselrichter.Element(Visu3DRessources.DeviceTableVersionNumber);

        if (wechselrichterGuid is null)
            return;

        var id = oldOptimizer.Id.ToString();
        var version = oldOptimizer.Version.ToString();

        if (wechselrichterGuid.Value != id ||
            (wechselrichterVersion is not null &&
             wechselrichterVersion.Value != version))
        {
            return;
        }

        SetVersionNumberInXML(xKontaktEinheitWechselrichter, newOptimizer.Version);
        SetXmlEntry(xKontaktEinheitWechselrichter, Visu3DRessources.DeviceTypeName, newOptimizer.Name);
    }

    /// <summary>
    /// Replaces the project's single net-metering tariff with the new tariff mapped to the old
    /// tariff model, then swaps the entry in the list; no Id or version matching is done.
    /// </summary>
    private void NetMeteringTariffUpdate(EconomyModel economyModel, NetMeteringTariff oldNetMeteringTariff, NetMeteringTariff newNetMeteringTariff, bool isOldEntryFromManufacturer, DatabaseEntries databaseEntries)
    {
        var netMeteringTariffModel = TariffMapper.MapTariffToOldTariffModel(newNetMeteringTariff);
        economyModel.Data.NetMeteringTariffModel.Data = netMeteringTariffModel.Data;

        databaseEntries.NetMeteringTariffs.Remove(oldNetMeteringTariff);
        databaseEntries.NetMeteringTariffs.Add(newNetMeteringTariff);
    }

    /// <summary>
    /// As for net metering, the single demand tariff model receives the new tariff's mapped data,
    /// and the list entry is swapped.
    /// </summary>
    private void DemandTariffUpdate(EconomyModel economyModel, DemandTariff oldDemandTariff, DemandTariff newDemandTariff, bool isOldEntryFromManufacturer, DatabaseEntries databaseEntries)
    {
        var demandTariff = TariffMapper.MapTariffToOldTariffModel(newDemandTariff);
        economyModel.Data.DemandTariffModel.Data = demandTariff.Data;

        databaseEntries.DemandTariffs.Remove(oldDemandTariff);
        databaseEntries.DemandTariffs.Add(newDemandTariff);
    }

    /// <summary>
    /// Replaces every production tariff row that holds the old tariff, by Id alone for a
    /// manufacturer entry or by Id and version otherwise, then swaps the entry in the list.
    /// </summary>
    private void ProductionTariffUpdate(EconomyModel economyModel, ProductionTariff oldProductionTariff, ProductionTariff newProductionTariff, bool isOldEntryFromManufacturer, DatabaseEntries databaseEntries)
    {
        var productionTariffModels = economyModel.Data.ProductionTariffList.ProductionTariffModels;

        IEnumerable<ProductionTariffModel> relevantProductionTariffModels;

        if (isOldEntryFromManufacturer)
        {
            relevantProductionTariffModels = productionTariffModels.Where(x => x.Data.ID == oldProductionTariff.Id);
        }
        else
        {
            relevantProductionTariffModels =
                productionTariffModels.Where(x => x.Data.ID == oldProductionTariff.Id && x.Data.Version == oldProductionTariff.Version);
        }

        // Update all references; each row gets its own mapped data and keeps its "in use from"
        // date, as a row whose tariff is replaced on the economy page does
        foreach (var productionTariffModel in relevantProductionTariffModels)
        {
            // Read before the data is replaced, because the assignment below drops the old data
            // object and its date with it.
            var inUseFrom = productionTariffModel.Data.InUseFrom;
            productionTariffModel.Data = TariffMapper.MapTariffToOldTariffModel(newProductionTariff).Data;
            productionTariffModel.Data.InUseFrom = inUseFrom;
        }

        // Update Database
        databaseEntries.ProductionTariffs.Remove(oldProductionTariff);
        databaseEntries.ProductionTariffs.Add(newProductionTariff);
    }

    /// <summary>
    /// Walks inverter connections, their inverters, MPP trackers and substrings down to each
    /// module. Every module optimizer that holds the old entry is pointed at the new one. Modules
    /// without an optimizer are skipped, and a null product never matches.
    /// </summary>
    private void PowerOptimizerProductUpdate(WRVerschaltungen loWrVerschaltung,
        ProductsPowerOptimizer oldPowerOptimizer, ProductsPowerOptimizer newPowerOptimizer,
        bool isOldEntryFromManufacturer, DatabaseEntries databaseEntries)
    {
        // Change all Powoptis in Inverter Configurations

        foreach (var wrVerschaltung in loWrVerschaltung)
        {
            foreach (var wrModel in wrVerschaltung)
            {
                foreach (var mpptModel in wrModel.Data.ListOfMppTrackers)
                {
                    var stringsWithSubstrings = mpptModel.Data.Strings.GetStringsWithSubstrings(false);
                    foreach (var substrings in stringsWithSubstrings)
                    {
                        foreach (var moduleModel in substrings)
                        {
                            if (moduleModel.Data.PowerOptimizer is null)
                                continue;

                            var optidbEntry = moduleModel.Data.PowerOptimizer.ProductPowerOptimizer;

                            if (isOldEntryFromManufacturer)
                            {
                                if (optidbEntry?.Id == oldPowerOptimizer.Id)
                                {
                                    moduleModel.Data.PowerOptimizer.ProductPowerOptimizer = newPowerOptimizer;
                                }
                            }
                            else
                            {
                                if (optidbEntry?.Id == oldPowerOptimizer.Id &&
                                    optidbEntry?.Version == oldPowerOptimizer.Version)
                                {
                                    moduleModel.Data.PowerOptimizer.ProductPowerOptimizer = newPowerOptimizer;
                                }
                            }
                        }
                    }
                }
            }
        }

        databaseEntries.PowerOptimizers.Remove(oldPowerOptimizer);
        databaseEntries.PowerOptimizers.Add(newPowerOptimizer);
    }

    /// <summary>
    /// Points every inverter model that holds the old inverter at the new one, by Id alone for a
    /// manufacturer entry or by Id and version otherwise, then swaps the list entry.
    /// </summary>
    private void PvInverterProductUpdate(WRVerschaltungen loWrVerschaltung, ProductsPVInverter oldInverter,
        ProductsPVInverter newInverter, bool isOldEntryFromManufacturer, DatabaseEntries databaseEntries)
    {
        // Change all inverters in InverterConfigurations
        IEnumerable<WrModel> wrModels;
        if (isOldEntryFromManufacturer)
        {
            // The query is lazy and runs during the loop below; each inverter is tested before it
            // is changed, so replacing one does not affect the test of the next.
            wrModels = loWrVerschaltung.SelectMany(w => w, (wrVerschaltung,
                wrModel) => new { wrVerschaltung, wrModel })
                .Where(a => a.wrModel.Data.Inverter.Data.DbInverter.Id == oldInverter.Id)
                .Select(a => a.wrModel);
        }
        else
        {
            wrModels = loWrVerschaltung.SelectMany(w => w, (wrVerschaltung,
                wrModel) => new { wrVerschaltung, wrModel })
                .Where(a => a.wrModel.Data.Inverter.Data.DbInverter.Id == oldInverter.Id &&
                            a.wrModel.Data.Inverter.Data.DbInverter.Version == oldInverter.Version)
                .Select(a => a.wrModel);
        }

        foreach (var wrModel in wrModels)
        {
            wrModel.Data.Inverter.Data.DbInverter = newInverter;
            // The MPP list adjustment runs only for the inverter models just replaced.
            wrModel.AngleichenMppListe();
        }

        databaseEntries.PVInverters.Remove(oldInverter);
        databaseEntries.PVInverters.Add(newInverter);
    }

    /// <summary>
    /// The project holds one backup generator, so it is replaced without any Id or version match.
    /// </summary>
    private void GeneratorProductUpdate(BackupGeneratorModel backupGeneratorModel, ProductsGenerator oldGenerator,
        ProductsGenerator newGenerator, bool isOldEntryFromManufacturer, DatabaseEntries databaseEntries)
    {
        backupGeneratorModel.Data.ProductsGenerator = newGenerator;

        databaseEntries.Generators.Remove(oldGenerator);
        databaseEntries.Generators.Add(newGenerator);
    }

    /// <summary>
    /// Replaces the car-and-station product of each matching vehicle, by Id alone for a
    /// manufacturer entry or by Id and version otherwise, then swaps the list entry.
    /// </summary>
    private void CarAndStationProductUpdate(List<ElectricCarAndStationModel> eVsWithStations,
        ProductsCarAndStation oldCar, ProductsCarAndStation newCar, bool isOldEntryFromManufacturer,
        DatabaseEntries databaseEntries)
    {
        // Car 
        IEnumerable<ElectricCarAndStationModel> relevantCars;
        if (isOldEntryFromManufacturer)
        {
            relevantCars = eVsWithStations
                .Where(x => x.Data.CarAndStation.Id == oldCar.Id);
        }
        else
        {
            relevantCars = eVsWithStations
                .Where(x => x.Data.CarAndStation.Id == oldCar.Id && x.Data.CarAndStation.Version == oldCar.Version);
        }

        foreach (var auto in relevantCars)
        {
            auto.Data.CarAndStation = newCar;
        }

        databaseEntries.CarsAndStations.Remove(oldCar);
        databaseEntries.CarsAndStations.Add(newCar);
    }

    /// <summary>
    /// Replaces the battery inverter in each cluster's off-grid battery inverter data when it holds
    /// the old entry, using the same Id or Id-and-version rule, then swaps the list entry.
    /// </summary>
    private void ProductionBatteryInverterProductUpdate(List<ClusterModel> clusters,
        ProductsBatteryInverterOffgrid oldProductionBatteryInverter,
        ProductsBatteryInverterOffgrid newProductionBatteryInverter,
        bool isOldEntryFromManufacturer, DatabaseEntries databaseEntries)
    {
        // Change all batteryInverters in System
        IEnumerable<BatteryInverterOffGridModelData> relevantBatteryInverters;
        if (isOldEntryFromManufacturer)
        {
            relevantBatteryInverters = clusters
                .Select(x => x.Data.BatteryInverterOffGridModel.Data)
                .Where(x => x.BatteryInverterOffgrid.Id == oldProductionBatteryInverter.Id);
        }
        else
        {
            relevantBatteryInverters = clusters
                .Select(x => x.Data.BatteryInverterOffGridModel.Data)
                .Where(x => x.BatteryInverterOffgrid.Id == oldProductionBatteryInverter.Id && x.BatteryInverterOffgrid.Version == oldProductionBatteryInverter.Version);
        }

        foreach (var battery in relevantBatteryInverters)
        {
            battery.BatteryInverterOffgrid = newProductionBatteryInverter;
        }

        databaseEntries.BatteryInvertersOffgrid.Remove(oldProductionBatteryInverter);
        databaseEntries.BatteryInvertersOffgrid.Add(newProductionBatteryInverter);
    }

    /// <summary>
    /// Replaces the on-grid battery system in each matching entry; the single filter expresses both
    /// rules, e.g. a manufacturer entry at version 0 matches any version with the same Id.
    /// </summary>
    private void DeprecatedBatteryProductUpdate(List<BatterySystemModelData> batterySystems,
        ProductsBatterySystemOngrid oldDeprecatedBattery,
        ProductsBatterySystemOngrid newDeprecatedBattery,
        bool isOldEntryFromManufacturer, DatabaseEntries databaseEntries)
    {
        // Change all battery systems holding the old entry (by Id alone for a manufacturer entry)
        foreach (var batterySystemModelData in batterySystems.Where(x => x.BatterySystem.Id == oldDeprecatedBattery.Id &&
                     (isOldEntryFromManufacturer || x.BatterySystem.Version == oldDeprecatedBattery.Version)))
        {
            batterySystemModelData.BatterySystem = newDeprecatedBattery;
        }

        databaseEntries.BatterySystems.Remove(oldDeprecatedBattery);
        databaseEntries.BatterySystems.Add(newDeprecatedBattery);
    }

    /// <summary>
    /// Replaces the off-grid battery in each cluster that holds the old battery, using the Id or
    /// Id-and-version rule, then swaps the list entry.
    /// </summary>
    private void ProductionBatteryProductUpdate(List<ClusterModel> clusters, ProductsBattery oldProductionBattery,
        ProductsBattery newProductionBattery, bool isOldEntryFromManufacturer, DatabaseEntries databaseEntries)
    {
        IEnumerable<BatteryOffGridModelData> relevantBatteriesData;
        if (isOldEntryFromManufacturer)
        {
            relevantBatteriesData = clusters
                .Select(x => x.Data.BatteryOffGridModel.Data)
                .Where(x => x.Battery.Id == oldProductionBattery.Id);
        }
        else
        {
            relevantBatteriesData = clusters
                .Select(x => x.Data.BatteryOffGridModel.Data)
                .Where(x => x.Battery.Id == oldProductionBattery.Id &&
                            x.Battery.Version == oldProductionBattery.Version);
        }

        foreach (var battery in relevantBatteriesData)
        {
            battery.Battery = newProductionBattery;
        }

        databaseEntries.Batteries.Remove(oldProductionBattery);
        databaseEntries.Batteries.Add(newProductionBattery);
    }

    /// <summary>
    /// Replaces the PV module data of each module area that holds the old module, by the same rule,
    /// then swaps the list entry.
    /// </summary>
    private void PvModuleProductUpdate(ModuleAreaList moduleAreaList, ProductsPVModule oldModule,
        ProductsPVModule newModule, bool isOldEntryFromManufacturer, DatabaseEntries databaseEntries)
    {
        IEnumerable<ModuleAreaModelData> relevantModuleData;
        if (isOldEntryFromManufacturer)
        {
            relevantModuleData = moduleAreaList
                .Select(x => x.Data)
                .Where(x => x.PvModuleModel.Data.Id == oldModule.Id);
        }
        else
        {
            relevantModuleData = moduleAreaList
                .Select(x => x.Data)
                .Where(x => x.PvModuleModel.Data.Id == oldModule.Id &&
                            x.PvModuleModel.Data.Version == oldModule.Version);
        }

        // Change all Modules in Global Moduleareas
        foreach (var modulAreaModel in relevantModuleData)
        {
            modulAreaModel.PvModuleModel.Data = newModule;
        }

        databaseEntries.PVModules.Remove(oldModule);
        databaseEntries.PVModules.Add(newModule);
    }

    /// <summary>
    /// Updates the module in both 3D XML files, matched by the Guid string that Visu3DXmlWriter
    /// builds from the old module; unlike inverters and optimizers, no version check is made.
    /// </summary>
    private void UpdateModuleInXML(ProductsPVModule oldModule, ProductsPVModule newModule)
    {
        var id = Visu3DXmlWriter.ConverterPvModuleGuid(oldModule);
        UpdateModuleInVerschaltungXml(id, newModule);
        UpdateModuleInGeometrischeDatenXml(id, newModule);
    }

    /// <summary>
    /// Sets the new version on each top-level module element whose Guid matches, then saves the
    /// wiring file.
    /// </summary>
    private void UpdateModuleInVerschaltungXml(string id, ProductsPVModule newModule)
    {
        var xDoc = System.Xml.Linq.XElement.Load(_visu3DModul_VerschaltungPath);
        foreach (var xModul in xDoc.Elements(Visu3DRessources.Modul))
        {
            var moduleGuid = xModul.Element(Visu3DRessources.ModuleManufacturerGuid);
            if (moduleGuid is null || moduleGuid.Value != id)
                continue;

            SetVersionNumberInXML(xModul, newModule.Version);
        }

        xDoc.Save(_visu3DModul_VerschaltungPath);
    }

    /// <summary>
    /// Finds drawing objects under the add-ins' data whose Guid matches and rewrites their version
    /// and module data; nothing is saved if the add-ins element is missing.
    /// </summary>
    private void UpdateModuleInGeometrischeDatenXml(string id, ProductsPVModule newModule)
    {
        var xDoc = System.Xml.Linq.XElement.Load(_visu3DGeometrischeDatenPath);
        var xAddIns = xDoc.Element(Visu3DRessources.AddIns);
        if (xAddIns is null)
            return;

        foreach (var xAddIn in xAddIns.Elements(Visu3DRessources.AddInsAppearance))
        {
            var xData = xAddIn.Element(Visu3DRessources.AddInsData);

            if (xData is null)
                continue;

            var addins = xData.Elements(Visu3DRessources.AddInsAppearance);
            var zeichenObjekte = addins.Elements(Visu3DRessources.ZeichenObjekt);
            foreach (var xZeichenObjekt in zeichenObjekte)
            {
                var moduleGuid = xZeichenObjekt?.Element(Visu3DRessources.ModuleManufacturerGuid);
                if (moduleGuid is null || moduleGuid.Value != id)
                {
                    continue;
                }

                SetVersionNumberInXML(xZeichenObjekt, newModule.Version);

                var zeichenObjekt = Visu3DXmlWriter.GetZeichenObjektTypeModule(newModule);

                // Only fields already present are overwritten, because SetXmlEntry adds no missing
                // elements, unlike the version number.
                SetXmlEntry(xZeichenObjekt, Visu3DRessources.ZeichenObjektTypeSpezifDatenModuleRahmen_Breite, zeichenObjekt.RahmenBreite);
                SetXmlEntry(xZeichenObjekt, Visu3DRessources.ModuleNominalPower, zeichenObjekt.NennLeistung);
                SetXmlEntry(xZeichenObjekt, Visu3DRessources.ModuleMppStrom, zeichenObjekt.MppStrom);
                SetXmlEntry(xZeichenObjekt, Visu3DRessources.ModuleCellType, zeichenObjekt.ZellArt);
                SetXmlEntry(xZeichenObjekt, Visu3DRessources.ModuleCellCount, zeichenObjekt.AnzZellen);
                SetXmlEntry(xZeichenObjekt, Visu3DRessources.ModuleWeight, zeichenObjekt.Gewicht);
                SetXmlEntry(xZeichenObjekt, Visu3DRessources.ModuleManufacturer, zeichenObjekt.Hersteller);

                // The display name sits on the outer add-in rather than on the drawing object, so
                // it is written for the add-in holding the match.
                var xFarbeWrapper = xAddIn.Element(Visu3DRessources.Color)?.Element(Visu3DRessources.FarbeWrapper);
                var xBezeichnung = xFarbeWrapper?.Element(Visu3DRessources.ModuleName);
                if (xBezeichnung is not null)
                {
                    xBezeichnung.Value = Visu3DXmlWriter.GetModuleBezeichnungForStandardDaten(newModule);
                }
            }
        }

        xDoc.Save(_visu3DGeometrischeDatenPath);
    }

    /// <summary>
    /// Overwrites an existing child element's text; a null parent or a missing child leaves the XML
    /// unchanged.
    /// </summary>
    private void SetXmlEntry(System.Xml.Linq.XElement xElement, string tagName, string value)
    {
        var entry = xElement?.Element(tagName);
        if (entry is null)
            return;

        entry.Value = value;
    }

    /// <summary>
    /// Writes the version as text and creates the version element when it is absent, so every
    /// updated element ends up carrying the new version.
    /// </summary>
    private static void SetVersionNumberInXML(System.Xml.Linq.XElement xElement, int version)
    {
        var entry = xElement.Element(Visu3DRessources.DeviceTableVersionNumber);
        if (entry is null)
        {
            xElement.Add(new System.Xml.Linq.XElement(Visu3DRessources.DeviceTableVersionNumber, version.ToString()));
            return;
        }

        entry.Value = version.ToString();
    }
}
