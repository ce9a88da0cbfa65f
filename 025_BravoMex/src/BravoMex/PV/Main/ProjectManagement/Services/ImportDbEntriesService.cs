/*
 * Imports user-defined database entries carried in a project's database export into the local user
 * database. GetImportableProductsFromDbJson gathers the candidates, and ImportDbEntry imports one
 * entry. An import gives the entry a fresh Guid, version 1 and the new user id, then imports
 * linked company, power optimizer or battery entries the same way. It also rewrites references to
 * the old id in the project's economy model and, for 3D systems, in two visualisation XML files.
 * The old id and version travel from the rekeying step to the reference rewriting through instance
 * fields, so these two steps must run in that order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Visual3D;
using QuareTix.PV.Serialization;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Serialization;
using BravoMex.PV.Models;

namespace BravoMex.PV.Main.ProjectManagement.Services
{
  public class ImportDbEntriesService
  {
    /// <summary>
    /// An entry whose DbUserId equals the Id of one of these entries counts as already present and
    /// is neither offered nor imported.
    /// </summary>
    private readonly IEnumerable<DbUserIdEntry> dbUserIdEntries;
    /// <summary>
    /// Both paths are read once in the constructor; the XML files at these paths are read and
    /// overwritten in place during 3D reference rewriting.
    /// </summary>
    private readonly string visu3DModul_VerschaltungPath;
    private readonly string visu3DGeometrischeDatenPath;

    /// <summary>
    /// Old Guid of the most recently rekeyed entry of any Tariff subclass, not only demand tariffs;
    /// production tariff models are matched against it.
    /// </summary>
    private Guid demandTariffModelIdGuid;
    /// <summary>
    /// Old version of that tariff; a value of -1 makes production tariff models match on Guid alone
    /// instead of Guid and version.
    /// </summary>
    private int demandTariffModelId;
    /// <summary>
    /// Old id and version of the last rekeyed module, inverter and optimizer, used as search keys
    /// in the 3D XML files after the entry has received its new id.
    /// </summary>
    private Guid moduleModelId;
    private int moduleVersion;
    private Guid pvInverterModelId;
    private int pvInverterVersion;
    private Guid powerOptimizerModelId;
    private int powerOptimizerVersion;

    #region ctor

    public ImportDbEntriesService(IEnumerable<DbUserIdEntry> dbUserIdEntries)
    {
      this.dbUserIdEntries = dbUserIdEntries;
      visu3DModul_VerschaltungPath = ProgramManagement.ProgramManagement.Paths.Visu3DModul_VerschaltungPath;
      visu3DGeometrischeDatenPath = ProgramManagement.ProgramManagement.Paths.Visu3DGeometrischeDatenPath;
    }

    #endregion

    #region GetImportableProductsFromDbJson

    /// <summary>
    /// Tables are appended in the fixed order below, so the result lists batteries first and
    /// production tariffs last.
    /// </summary>
    public List<DbEntryMinimal> GetImportableProductsFromDbJson(DatabaseEntries databaseEntries)
    {
      var result = new List<DbEntryMinimal>();

      //Table Batteries
      FillResult(result, databaseEntries.Batteries);

      //Table BatteryInvertersOffgrid
      FillResult(result, databaseEntries.BatteryInvertersOffgrid);

      //Table BatterySystemsOngrid
      FillResult(result, databaseEntries.BatterySystems);

      //Electric cars (EV's) and charging stations 
      FillResult(result, databaseEntries.CarsAndStations);

      //Generators
      FillResult(result, databaseEntries.Generators);

      //Power optmizers
      FillResult(result, databaseEntries.PowerOptimizers);

      //Table PV modules
      FillResult(result, databaseEntries.PVModules);

      //Table PV inverters
      FillResult(result, databaseEntries.PVInverters);

      //Table Special tariffs
      FillResult(result, databaseEntries.DemandTariffs);
      FillResult(result, databaseEntries.NetMeteringTariffs);
      FillResult(result, databaseEntries.ProductionTariffs);

      return result;
    }

    /// <summary>
    /// Keeps user-defined entries whose DbUserId is not already in the local user-id list, and
    /// drops any tariff currently used as the project's net metering or demand tariff model,
    /// compared by Id only.
    /// </summary>
    private void FillResult<T>(List<DbEntryMinimal> result, IReadOnlyCollection<T> importableDbEntries) where T : DbEntryMinimal
    {
      // Returning here on an empty table also means the project model is not read for empty tariff
      // tables.
      if (!importableDbEntries.Any()) return;

      var userIds = dbUserIdEntries.Select(x => x.Id);

      var importableProducts = importableDbEntries
        .Where(x => x.IsUserDefined() && !userIds.Contains(x.DbUserId));

      // The comparison uses the static type argument exactly, so a derived tariff type passed as T
      // would not be filtered.
      if (typeof(T) == typeof(NetMeteringTariff))
      {
        //das als NM-Tarif genutzte Netzbezugsmodell kann nicht selbst als Eintrag importiert werden
        var netMeteringModel = ProjectController.ProjectModel.EconomyModel.Data.NetMeteringTariffModel.Data;
        importableProducts = importableProducts.Where(x => x.Id != netMeteringModel.ID);
      }

      if (typeof(T) == typeof(DemandTariff))
      {
        //das als Bezugspreis-Tarif genutzte Base-Tarifmodel kann nicht selbst als tarif importiert werden
        var demandTariffModel = ProjectController.ProjectModel.EconomyModel.Data.DemandTariffModel.Data;
        importableProducts = importableProducts.Where(x => x.Id != demandTariffModel.ID);
      }

      // The deferred Where chain is evaluated here, once per table.
      result.AddRange(importableProducts);
    }

    #endregion

    #region ImportDbEntry

    /// <summary>
    /// Entries that are not user-defined or whose user id already exists locally are left
    /// completely untouched, which also ends the recursion for linked entries.
    /// </summary>
    public void ImportDbEntry<T>(T dbEntry, string newUserId) where T : DbEntryMinimal
    {
      var userIds = dbUserIdEntries.Select(x => x.Id);

      if (!dbEntry.IsUserDefined() || userIds.Contains(dbEntry.DbUserId)) return;

      AssignNewIdsToCollidingUserDefinedDbEntries(dbEntry, newUserId);

      CallImportDbEntryMethodSubNested(dbEntry, newUserId);
    }

    /// <summary>
    /// Saves the entry's current Id and Version into the field pair for its runtime type, then
    /// overwrites them. Example: a module with Id G and Version 3 sets moduleModelId to G and
    /// moduleVersion to 3, and afterwards carries a new Guid, Version 1 and the given user name.
    /// </summary>
    private void AssignNewIdsToCollidingUserDefinedDbEntries<T>(T tEntry, string userName) where T : DbEntryMinimal
    {
      //Lookup-Werte in Feldern speichern
      if (tEntry.GetType().IsSubclassOf(typeof(Tariff)))
      {
        demandTariffModelIdGuid = tEntry.Id;
        demandTariffModelId = tEntry.Version;
      }

      // Exact runtime type comparison, so derived product types do not record their old id here.
      if (tEntry.GetType() == typeof(ProductsPVModule))
      {
        moduleModelId = tEntry.Id;
        moduleVersion = tEntry.Version;
      }

      if (tEntry.GetType() == typeof(ProductsPVInverter))
      {
        pvInverterModelId = tEntry.Id;
        pvInverterVersion = tEntry.Version;
      }

      if (tEntry.GetType() == typeof(ProductsPowerOptimizer))
      {
        powerOptimizerModelId = tEntry.Id;
        powerOptimizerVersion = tEntry.Version;
      }

      // After this line the old id exists only in the fields above.
      tEntry.Id = Guid.NewGuid();
      tEntry.Version = 1;

      tEntry.DbUserId = userName;
    }

    /// <summary>
    /// Produces the module GUID text used in the 3D files: the default Guid string upper-cased and
    /// wrapped as ID: {...}. Inverter and optimizer lookups use the plain lower-case Guid string
    /// instead.
    /// </summary>
    private string SearchString(Guid guid)
    {
      return "ID: {" + guid.ToString().ToUpper() + "}";
    }

    private void CallImportDbEntryMethodSubNested<T>(T dbEntry, string userName) where T : DbEntryMinimal
    {
      var is3DSystem = ProjectController.ProjectModel.SystemTypeInfo.Has3D;

      var productsBase = dbEntry as ProductsBase;
      if (productsBase != null)
      {
        // The company is imported first; CompanyId then takes whatever Id the company has
        // afterwards, new or unchanged.
        ImportDbEntry(productsBase.Company, userName);
        productsBase.CompanyId = productsBase.Company.Id;
      }

      var modul = dbEntry as ProductsPVModule;
      if (modul != null)
      {
        if (modul.PowerOptimizer != null)
        {
          ImportDbEntry(modul.PowerOptimizer, userName);
          // Copied after the nested import so the module's link fields carry the optimizer's
          // current id and version.
          modul.PowerOptimizerId = modul.PowerOptimizer.Id;
          modul.PowerOptimizerVersion = modul.PowerOptimizer.Version;
        }

        if (is3DSystem)
        {
          // The overload is chosen by the static type ProductsPVModule; the old module id comes
          // from the fields set during rekeying.
          AnpassenEintragInModulverschaltung_PVSol(modul);
        }

        return;
      }

      var pvInverter = dbEntry as ProductsPVInverter;
      if (pvInverter != null)
      {
        if (is3DSystem)
        {
          AnpassenEintragInModulverschaltung_PVSol(pvInverter);
        }

        return;
      }

      var powerOptimizer = dbEntry as ProductsPowerOptimizer;
      if (powerOptimizer != null)
      {
        if (is3DSystem)
        {
          AnpassenEintragInModulverschaltung_PVSol(powerOptimizer);
        }

        return;
      }

      var storageSet = dbEntry as ProductsBatterySystemOngrid;
      // A battery system without a battery skips this block and falls through to the tariff
      // checks.
      if (storageSet?.Battery != null)
      {
        ImportDbEntry(storageSet.Battery, userName);
        storageSet.BatteryId = storageSet.Battery.Id;
        storageSet.BatteryVersion = storageSet.Battery.Version;

        return;
      }

      // No return here, so the net metering, demand and production tariff handling below still
      // runs for the same entry.
      var tariff = dbEntry as Tariff;
      if (tariff != null)
      {
        ImportDbEntry(tariff.Company, userName);
        tariff.CompanyId = tariff.Company.Id;
      }

      var netMeteringTariff = dbEntry as NetMeteringTariff;
      // The project's net metering model takes over the tariff's new identity; the entry itself is
      // not shown in the tariff list.
      if (netMeteringTariff != null)
      {
        var netMeteringModel = ProjectController.ProjectModel.EconomyModel.Data.NetMeteringTariffModel.Data;
        netMeteringModel.ID = netMeteringTariff.Id;
        netMeteringModel.Version = netMeteringTariff.Version;
        netMeteringModel.DbUserId = netMeteringTariff.DbUserId;
        netMeteringModel.UtilityCompanyId = netMeteringTariff.CompanyId;
        return; //wird nicht in der tarifliste angezeigt (bzw soll nicht importiert werden)
      }

      var demandTariff = dbEntry as DemandTariff;
      if (demandTariff != null)
      {
        var demandTariffModel = ProjectController.ProjectModel.EconomyModel.Data.DemandTariffModel.Data;
        demandTariffModel.ID = demandTariff.Id;
        demandTariffModel.Version = demandTariff.Version;
        demandTariffModel.DbUserId = demandTariff.DbUserId;
        demandTariffModel.UtilityCompanyId = demandTariff.CompanyId;
      }

      var productionTariff = dbEntry as ProductionTariff;
      // Rewrites project production tariff models that referred to the old tariff identity.
      // Example: old Guid G with version 2 rewrites models with ID G and Version 2; with version
      // -1, every model with ID G.
      if (productionTariff != null)
      {
        List<ProductionTariffModel> modelsForIdx;

        if (demandTariffModelId == -1)
        {
          modelsForIdx = ProjectController.ProjectModel.EconomyModel.Data.ProductionTariffList
            .ProductionTariffModels.Where(OrWhereProductionTariffIdIsNegative<T>).ToList();
        }
        else
        {
          modelsForIdx = ProjectController.ProjectModel.EconomyModel.Data.ProductionTariffList
            .ProductionTariffModels.Where(OrWhereProductionTariffIdIsPositive<T>)
            .ToList();
        }

        if (modelsForIdx.Any())
        {
          var productionTariffModelData = modelsForIdx.Select(x => x.Data);

          // Data is assigned through the loop variable, so it is a reference type and these
          // changes land in the project's models.
          foreach (var d in productionTariffModelData)
          {
            d.ID = productionTariff.Id;
            d.Version = productionTariff.Version;
            d.DbUserId = productionTariff.DbUserId;
          }
        }
      }
    }

    #endregion

    #region AnpassungDatendatei_Visu3Dsystem

    /// <summary>
    /// Replaces the old module reference with the new one, first in the ReferenzModul list of the
    /// connection file and then in module items of reference-surface objects in the geometry file.
    /// Each file is written back before the next is read. Matching is on the GUID text only.
    /// </summary>
    private void AnpassenEintragInModulverschaltung_PVSol(ProductsPVModule dbeModule)
    {
      // guidXml + Version der neuen DB-Entry holen
      var modulGuid = SearchString(moduleModelId);
      var version = moduleVersion.ToString();

      // The new id uses the same ID: {...} format so the rewritten entries match the stored form.
      var guid = SearchString(dbeModule.Id);
      var versionDbe = dbeModule.Version.ToString();

      var dateiZuAnpassen =
        Visual3DXmlReader.ReadXml<Modulverschaltung_PVSol>(visu3DModul_VerschaltungPath);

      var anlagen_Module = from p in dateiZuAnpassen.ReferenzModul
        where p.Modultyp_GUID_XML == modulGuid
        select p;

      foreach (var p in anlagen_Module)
      {
        p.Modultyp_GUID_XML = guid;
        p.Modultyp_Version_XML = versionDbe;
      }

      Visu3DXmlWriter.WriteXml<Modulverschaltung_PVSol>(dateiZuAnpassen, visu3DModul_VerschaltungPath);

      var dateiGeometrisch = Visual3DXmlReader.ReadXml<VerschDatenGesamt>(visu3DGeometrischeDatenPath);

      // Objects without specific data are skipped; the as casts can give null, which the p?.
      // checks below filter out.
      var objekte =
        from t in dateiGeometrisch.Szene.ZeichenObjekt
        where t.SpezifDaten?.ItemElementName == ItemChoiceType2.BezugsFlaechenObjekt
        select t.SpezifDaten.Item as ZeichenObjektTypeSpezifDatenBezugsFlaechenObjekt;

      var anlagenModuleGeo =
        from p in objekte
        where p?.ItemElementName == ItemChoiceType1.Modul
        select p.Item as ZeichenObjektTypeSpezifDatenBezugsFlaechenObjektModul;

      var anlagen_story =
        from p in anlagenModuleGeo
        where p?.Modultyp_GUID_XML == modulGuid
        select p;

      foreach (var p in anlagen_story)
      {
        p.Modultyp_GUID_XML = guid;
        p.Modultyp_Version_XML = versionDbe;
      }

      Visu3DXmlWriter.WriteXml<VerschDatenGesamt>(dateiGeometrisch, visu3DGeometrischeDatenPath);
    }

    /// <summary>
    /// Matches inverters by the old Guid in plain string form and rewrites only those whose stored
    /// version is missing or equals the old version. Example: old version 4; entries with "4" or no
    /// version become the new Guid with "1", while an entry with "3" is left alone.
    /// </summary>
    private void AnpassenEintragInModulverschaltung_PVSol(ProductsPVInverter dbePvInverter)
    {
      var dateiZuAnpassen =
        Visual3DXmlReader.ReadXml<Modulverschaltung_PVSol>(visu3DModul_VerschaltungPath);

      var inverterGuid = pvInverterModelId.ToString();
      var version = pvInverterVersion.ToString();

      var guid = dbePvInverter.Id.ToString();
      var versionDbe = dbePvInverter.Version.ToString();

      var anlagen_module =
        from q in dateiZuAnpassen.Verschaltung.TeilAnlage
        from p in q.WechselRichter
        where p.AllgDaten.GUID_XML == inverterGuid
        select new { teilanlage = q, wechselrichter = p };

      foreach (var q in anlagen_module)
      {
        if (q.wechselrichter.AllgDaten.Version_XML == null)
        {
          q.wechselrichter.AllgDaten.GUID_XML = guid;
          q.wechselrichter.AllgDaten.Version_XML = versionDbe;
        }
        else if (q.wechselrichter.AllgDaten.Version_XML == version)
        {
          q.wechselrichter.AllgDaten.GUID_XML = guid;
          q.wechselrichter.AllgDaten.Version_XML = versionDbe;
        }
      }

      Visu3DXmlWriter.WriteXml<Modulverschaltung_PVSol>(dateiZuAnpassen, visu3DModul_VerschaltungPath);
    }

    /// <summary>
    /// Collects optimizers from every string and sub-string of every inverter's MPP trackers whose
    /// PO_GUID equals the old Guid, then applies the same version rule as for inverters.
    /// </summary>
    private void AnpassenEintragInModulverschaltung_PVSol(ProductsPowerOptimizer dbePowerOptimizer)
    {
      var dateiZuAnpassen =
        Visual3DXmlReader.ReadXml<Modulverschaltung_PVSol>(visu3DModul_VerschaltungPath);

      var optimizerGuid = powerOptimizerModelId.ToString();
      var version = powerOptimizerVersion.ToString();

      var guid = dbePowerOptimizer.Id.ToString();
      var versionDbe = dbePowerOptimizer.Version.ToString();

      var optmizeredPvInverters =
        from q in dateiZuAnpassen.Verschaltung.TeilAnlage
        from p in q.WechselRichter
        from m in p.MPP_Tracker
        from s in m.Strang
        select s;

      var optimizerList = new List<Optimizer>();

      foreach (var p in optmizeredPvInverters)
      {
        if (p.Optimizer?.PO_GUID == optimizerGuid)
        {
          optimizerList.Add(p.Optimizer);
        }

        // SubStrang can be null, so only strings that have sub-strings contribute from it.
        if (p.SubStrang != null)
        {
          var objSubStrang = p.SubStrang.Where(x => x.Optimizer?.PO_GUID == optimizerGuid)
            .Select(x => x.Optimizer);
          optimizerList.AddRange(objSubStrang);
        }
      }

      foreach (var p in optimizerList)
      {
        if (p.PO_Version == null)
        {
          p.PO_GUID = guid;
          p.PO_Version = versionDbe;
        }
        else if (p.PO_Version == version)
        {
          p.PO_GUID = guid;
          p.PO_Version = versionDbe;
        }
      }

      Visu3DXmlWriter.WriteXml<Modulverschaltung_PVSol>(dateiZuAnpassen, visu3DModul_VerschaltungPath);
    }

    #endregion

    /// <summary>
    /// Guid-only match, used when the saved tariff version is -1.
    /// </summary>
    private bool OrWhereProductionTariffIdIsNegative<T>(ProductionTariffModel x) where T : DbEntryMinimal
    {
      return x.Data.ID == demandTariffModelIdGuid;
    }

    /// <summary>
    /// Guid and version must both match the saved old tariff identity.
    /// </summary>
    private bool OrWhereProductionTariffIdIsPositive<T>(ProductionTariffModel x) where T : DbEntryMinimal
    {
      return x.Data.ID == demandTariffModelIdGuid && x.Data.Version == demandTariffModelId;
    }
  }
}
