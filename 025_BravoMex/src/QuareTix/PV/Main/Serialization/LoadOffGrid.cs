/*
 * Reads an off-grid project XML file into an OffGridData object and copies its sections into the
 * consumption, backup generator, cluster configuration and economy models of
 * ProjectController.ProjectModel. The constructor captures those model instances and the file
 * version, and Load then deserializes once into offgridRead and runs the section loaders in a
 * fixed order, each reading from that shared field. Generator, battery and battery inverter
 * products are looked up through GetDbEntriesService; a missing entry is logged and makes Load
 * return false, but loading carries on with the other sections. The file version decides a unit
 * conversion for the entered power and whether the older economy section is read at all.
 */
namespace QuareTix.PV.Main.Serialization
{
  using QuareTix.Common;
  using QuareTix.Common.Logger;
  using System;
  using System.IO;
  using System.Linq;
  using System.Xml.Serialization;
  using BravoMex.PV.Main.ProjectManagement.Services;
  using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
  using BravoMex.PV.Models;
  using BravoMex.PV.Models.Enums;

  /// <summary>
  /// Class LoadOffGrid.
  /// </summary>
  internal class LoadOffGrid
  {
    /// <summary>
    /// Instance of the logger.
    /// </summary>
    private static readonly IAlsavexLogger Logger = AlsavexLoggingConfiguration.GetLogger<LoadOffGrid>();

    /// <summary>
    /// The off-grid data.
    /// </summary>
    private OffGridData offgridRead;

    /// <summary>
    /// File version.
    /// </summary>
    private readonly double fileVersion;

    /// <summary>
    /// The Cluster configuration model.
    /// </summary>
    private readonly ClusterConfigurationModel clusterConfigurationModel;

    /// <summary>
    /// The economy model.
    /// </summary>
    private readonly EconomyModel economyModel;

    /// <summary>
    /// The Consumption model
    /// </summary>
    private readonly ConsumptionModel consumptionModel;
    
    /// <summary>
    /// The Backupgenerator model
    /// </summary>
    private readonly BackupGeneratorModel backupGeneratorModel;

    /// <summary>
    /// Reference to the helper class for getting DB entries.
    /// </summary>
    private readonly GetDbEntriesService getDbEntriesService;

    /// <summary>
    /// Initializes a new instance of the <see cref="LoadOffGrid"/> class.
    /// </summary>
    /// <param name="fileVersion">The file version.</param>
    internal LoadOffGrid(double fileVersion)
    {
      // Load writes into these same model instances, so ProjectController.ProjectModel must
      // already hold the target project before a LoadOffGrid is created.
      this.fileVersion = fileVersion;
      this.offgridRead = new OffGridData();
      this.consumptionModel = ProjectController.ProjectModel.ConsumptionModel;
      this.backupGeneratorModel = ProjectController.ProjectModel.BackupGeneratorModel;
      this.clusterConfigurationModel = ProjectController.ProjectModel.ClusterConfigurationModel;
      this.economyModel = ProjectController.ProjectModel.EconomyModel;
      this.getDbEntriesService = new GetDbEntriesService();
    }

    /// <summary>
    /// Loads the specified filename.
    /// </summary>
    /// <param name="fileName">Name of the file.</param>
    /// <returns>True in case of older files (ohne Leistung) or loading was fully successful.</returns>
    internal bool Load(string fileName)
    {
      // A missing file returns false before any model is touched.
      if (!File.Exists(fileName))
      {
        return false;
      }

      // The reader is disposed before the section loaders run, since they only use the
      // deserialized offgridRead.
      using (TextReader reader = new StreamReader(fileName))
      {
        var serializer = new XmlSerializer(typeof(OffGridData));
        // The loaders below read offgridRead and its sections directly, so they rely on the file
        // producing an OffGridData with those sections filled.
        this.offgridRead = serializer.Deserialize(reader) as OffGridData;
      }

      // The &= operator on bool always evaluates its right side, so the cluster configuration
      // still loads after a failed generator lookup. Example: generator missing and all clusters
      // found gives true & false & true, so Load returns false.
      bool wasLoadingSuccessful = true;
      // Consumption and economy loading report nothing, so only database lookups in the generator
      // and cluster sections can turn the result false.
      this.LoadVerbrauch();
      wasLoadingSuccessful &= this.LoadBackupGenerator();
      wasLoadingSuccessful &= this.LoadClusterConfiguration();
      this.LoadWirtschaftlichkeit();
      return wasLoadingSuccessful;
    }


    /// <summary>
    /// Checks wheter the backupgenerator was activated in the data
    /// </summary>
    /// <param name="filename">The name of the data to load</param>
    /// <returns>if the backupgenerator was activated in the data</returns>
    private bool CheckBackupGeneratorData(string filename)
    {

      // Deserializes the file a second time on its own, independent of offgridRead, and returns
      // only the generator operation flag.
      using (TextReader reader = new StreamReader(filename))
      {
        var serializer = new XmlSerializer(typeof(OffGridData));
        OffGridData data = serializer.Deserialize(reader) as OffGridData;
        return data.ZusatzgeneratorData.GeneratorBetrieb;
      }
    }


    /// <summary>
    /// Fills the BatteryInverterOffGridModel with configured inputs
    /// </summary>
    /// <param name="clusterTypeBatteryInverterOffGrid">The config inputs</param>
    /// <param name="batteryInverterOffGridModel">The model to update</param>
    private void ClusterTypeBatteriewechselrichter2BatteryInverterOffGridModel(
      BatteryInverterOffGridModel batteryInverterOffGridModel,
      ClusterTypeBatteriewechselrichter clusterTypeBatteryInverterOffGrid)
    {
      // The three SOC steps are converted with ToInt, while the four time values are copied as
      // they stand.
      var batteryInverterOffGridModelData = batteryInverterOffGridModel.Data;
      batteryInverterOffGridModelData.SocStufe1.Value = clusterTypeBatteryInverterOffGrid.SOCStufe1.ToInt();
      batteryInverterOffGridModelData.SocStufe2.Value = clusterTypeBatteryInverterOffGrid.SOCStufe2.ToInt();
      batteryInverterOffGridModelData.SocStufe3.Value = clusterTypeBatteryInverterOffGrid.SOCStufe3.ToInt();
      batteryInverterOffGridModelData.Time1Stufe1.Value = clusterTypeBatteryInverterOffGrid.Time1Stufe1;
      batteryInverterOffGridModelData.Time2Stufe1.Value = clusterTypeBatteryInverterOffGrid.Time2Stufe1;
      batteryInverterOffGridModelData.Time1Stufe2.Value = clusterTypeBatteryInverterOffGrid.Time1Stufe2;
      batteryInverterOffGridModelData.Time2Stufe2.Value = clusterTypeBatteryInverterOffGrid.Time2Stufe2;
    }

    /// <summary>
    /// Fills the BatteryOffGridModel with configured inputs 
    /// </summary>
    /// /// <param name="clusterTypeBattery">The config inputs</param>
    /// /// <param name="batteryOffGridModel">The model to update</param>
    private void ClusterTypeBatterie2BatteryOffGridModel(
      BatteryOffGridModel batteryOffGridModel,
      ClusterTypeBatterie clusterTypeBattery)
    {

      var batteryOffGridModeldata = batteryOffGridModel.Data;
      batteryOffGridModeldata.CalculateLadeMax.Value = clusterTypeBattery.CalculateLadeMax.ToBool();
      batteryOffGridModeldata.LadeMaxProzent.Value = clusterTypeBattery.ILadeMaxProzent.ToDouble();
      batteryOffGridModeldata.UseStandardLoadValues.Value = clusterTypeBattery.UseStandardLoadValues.ToBool();
      batteryOffGridModeldata.TLadeBoost.Value = clusterTypeBattery.TLadeBoost.ToDouble();
      batteryOffGridModeldata.TLadeFull.Value = clusterTypeBattery.TLadeFull.ToDouble();
      batteryOffGridModeldata.TLadeEqual.Value = clusterTypeBattery.TLadeEqual.ToDouble();
      // A SocMin above zero is taken to mean the file carries its own SOC thresholds and cycle
      // values; zero or below uses the fixed set: min 20, boost start 70 and end 88, float start
      // 70, full end 96, equal end 100, cycles 14 and 180.
      if (clusterTypeBattery.SocMin.ToDouble() > 0)
      {
        batteryOffGridModeldata.SocMin.Value = clusterTypeBattery.SocMin.ToDouble();
        batteryOffGridModeldata.SocBoostStart.Value = clusterTypeBattery.SocBoostStart.ToDouble();
        batteryOffGridModeldata.SocBoostEnd.Value = clusterTypeBattery.SocBoostEnd.ToDouble();
        batteryOffGridModeldata.SocFloatStart.Value = clusterTypeBattery.SocFloatStart.ToDouble();
        batteryOffGridModeldata.SocFullEnd.Value = clusterTypeBattery.SocFullEnd.ToDouble();
        batteryOffGridModeldata.SocEqualEnd.Value = clusterTypeBattery.SocEqualEnd.ToDouble();
        batteryOffGridModeldata.ZyklusFull.Value = clusterTypeBattery.ZyklusFull.ToDouble();
        batteryOffGridModeldata.ZyklusEqual.Value = clusterTypeBattery.ZyklusEqual.ToDouble();
      }
      else
      {
        batteryOffGridModeldata.SocMin.Value = 20;
        batteryOffGridModeldata.SocBoostStart.Value = 70;
        batteryOffGridModeldata.SocBoostEnd.Value = 88;
        batteryOffGridModeldata.SocFloatStart.Value = 70;
        batteryOffGridModeldata.SocFullEnd.Value = 96;
        batteryOffGridModeldata.SocEqualEnd.Value = 100;
        batteryOffGridModeldata.ZyklusFull.Value = 14;
        batteryOffGridModeldata.ZyklusEqual.Value = 180;
      }
    }

    /// <summary>
    /// Calculate the SocSwitchmodel with configured inputs
    /// </summary>
    /// <param name="prioData">The config inputs</param>
    /// <param name="socSwitchModel">The model to update</param>
    private void prioData2SocSwitchModel(SocSwitchModel socSwitchModel, PrioData prioData)
    {
      socSwitchModel.Data.Time1.Value = prioData.Time1;
      socSwitchModel.Data.Time2.Value = prioData.Time2;
      socSwitchModel.Data.SOC1.Value = prioData.SOC1.ToDouble();
      socSwitchModel.Data.SOC2.Value = prioData.SOC2.ToDouble();
      socSwitchModel.Data.SOC3.Value = prioData.SOC3.ToDouble();
      socSwitchModel.Data.SOC4.Value = prioData.SOC4.ToDouble();
      socSwitchModel.Data.LastStart.Value = prioData.LastStart;
      socSwitchModel.Data.StartLastschwelle.Value = prioData.StartLastSchwelle.ToDouble();
      socSwitchModel.Data.StoppLastschwelle.Value = prioData.StoppLastSchwelle.ToDouble();
    }

    // LoadCluster
    /// <summary>
    /// Loads the cluster configuration.
    /// </summary>
    /// <returns>True if all database entries of the clusters were found.</returns>
    private bool LoadClusterConfiguration()
    {
      // Stays true unless a lookup fails, and every cluster is still processed after a failure.
      bool ok = true;
      // MCBox
      var mcBox = this.clusterConfigurationModel.Data.McBoxes.FirstOrDefault(n => n.Data.Id == new Guid(this.offgridRead.ClustersData.MCBox.ID));
      if (mcBox == null)
      {
        Logger.Error("MC-Box entry not found! ID: " + this.offgridRead.ClustersData.MCBox.ID);
        ok = false;
      }
      else
      {
        // On a failed match SelectedMcBox keeps whatever value it had before loading.
        this.clusterConfigurationModel.Data.SelectedMcBox = mcBox;
      }

      this.clusterConfigurationModel.Data.SollAutonomieZeit.Value = this.offgridRead.ClustersData.Autonomiezeit.ToFloat();
      this.clusterConfigurationModel.Data.Auslegungsfenster.Value = this.offgridRead.ClustersData.Auslegungsfenster.ToInt();

      // The cluster list is replaced, not cleared, so clusters held before loading are dropped and
      // the result holds exactly one ClusterModel per file cluster, in file order.
      this.clusterConfigurationModel.Data.Clusters = new System.Collections.Generic.List<ClusterModel>();
      foreach (ClusterType clusterType in this.offgridRead.ClustersData.Cluster)
      {
        // The default name only serves construction and is overwritten by the file's cluster name.
        ClusterModel clusterModel = new ClusterModel(ClusterType.DefaultCluster0Name);

        clusterModel.Data.ClusterName = clusterType.ClusterName;
        clusterModel.Data.AnzahlBatt.Value = clusterType.AnzahlBatt.ToInt();
        clusterModel.Data.AnzahlWR.Value = clusterType.AnzahlWR.ToInt();
        clusterModel.Data.AnzahlBattReihe = clusterType.AnzahlBattReihe.ToInt();

        // Battery settings go through the helper, while the inverter's times and SOC steps are set
        // inline below.
        this.ClusterTypeBatterie2BatteryOffGridModel(clusterModel.Data.BatteryOffGridModel, clusterType.Batterie);

        clusterModel.Data.BatteryInverterOffGridModel.Data.Time1Stufe1.Value = clusterType.Batteriewechselrichter.Time1Stufe1;
        clusterModel.Data.BatteryInverterOffGridModel.Data.Time2Stufe1.Value = clusterType.Batteriewechselrichter.Time2Stufe1;
        clusterModel.Data.BatteryInverterOffGridModel.Data.Time1Stufe2.Value = clusterType.Batteriewechselrichter.Time1Stufe2;
        clusterModel.Data.BatteryInverterOffGridModel.Data.Time2Stufe2.Value = clusterType.Batteriewechselrichter.Time2Stufe2;
        clusterModel.Data.BatteryInverterOffGridModel.Data.SocStufe1.Value = clusterType.Batteriewechselrichter.SOCStufe1.ToInt();
        clusterModel.Data.BatteryInverterOffGridModel.Data.SocStufe2.Value = clusterType.Batteriewechselrichter.SOCStufe2.ToInt();
        clusterModel.Data.BatteryInverterOffGridModel.Data.SocStufe3.Value = clusterType.Batteriewechselrichter.SOCStufe3.ToInt();

        // Battery lookup uses both ID and version from the file; a null result leaves the model's
        // Battery unset.
        var databaseEntryBattery = this.getDbEntriesService.GetDbEntry<ProductsBattery>(clusterType.Batterie.BatterieId, clusterType.Batterie.BatterieVersion);
        if (databaseEntryBattery == null)
        {
          Logger.Error("Battery DB-Entry not found! ID: " + clusterType.Batterie.BatterieId + " Version: " + clusterType.Batterie.BatterieVersion);
          ok = false;
        }
        else
        {
          clusterModel.Data.BatteryOffGridModel.Data.Battery = databaseEntryBattery;
        }

        var databaseEntryBatteryInverter = this.getDbEntriesService.GetDbEntry<ProductsBatteryInverterOffgrid>(clusterType.Batteriewechselrichter.BatterieInvId, clusterType.Batteriewechselrichter.BatterieInvVersion);
        if (databaseEntryBatteryInverter == null)
        {
          Logger.Error("Battery-Inverter DB-Entry not found! ID: " + clusterType.Batteriewechselrichter.BatterieInvId + " Version: " + clusterType.Batteriewechselrichter.BatterieInvVersion);
          ok = false;
        }
        else
        {
          clusterModel.Data.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid = databaseEntryBatteryInverter;
        }

        // The cluster is added even when either lookup failed, so the cluster count always matches
        // the file.
        this.clusterConfigurationModel.Data.Clusters.Add(clusterModel);
      }

      return ok;
    }

    // Wirtschaftlichkeit
    /// <summary>
    /// Loads the wirtschaftlichkeit, i.e. the economic settings.
    /// </summary>
    private void LoadWirtschaftlichkeit()
    {
      // Only files below version 5 read the off-grid economy section here; for version 5 and above
      // the economy model is left as it was.
      if (this.fileVersion < 5)
      {
        this.LoadWirtschaftlichkeitOld();
      }
    }

    /// <summary>
    /// Loads the old parameter for wirtschaftlichkeit.
    /// </summary>
    private void LoadWirtschaftlichkeitOld()
    {
      // Values above 1 are read as percentages and divided by 100, values up to 1 as fractions.
      // Example: 5 becomes 0.05, 0.05 stays 0.05, and exactly 1 stays 1.
      this.economyModel.Data.Kapitalzins = this.offgridRead.WirtschaftlichkeitOffGrid.Kapitalzins.ToDouble() > 1 ? this.offgridRead.WirtschaftlichkeitOffGrid.Kapitalzins.ToDouble() / 100 : this.offgridRead.WirtschaftlichkeitOffGrid.Kapitalzins.ToDouble();
      // The period is read through ToInt and then stored as a double.
      this.economyModel.Data.Betrachtungszeitraum = (double)this.offgridRead.WirtschaftlichkeitOffGrid.Betrachtungszeitraum.ToInt();
      this.economyModel.Data.OffgridBrennstoffPreissteigerung = this.offgridRead.WirtschaftlichkeitOffGrid.Preissteigerung.ToDouble();
      this.economyModel.Data.OffgridBrennstoffKosten = this.offgridRead.WirtschaftlichkeitOffGrid.Brennstoffkosten.ToDouble();
      this.economyModel.Data.OffgridArbeitskosten = this.offgridRead.WirtschaftlichkeitOffGrid.Arbeitskosten.ToDouble();
      this.economyModel.Data.OffgridKabelkosten = this.offgridRead.WirtschaftlichkeitOffGrid.Kabelkosten.ToDouble();
      this.economyModel.Data.SonstigeKosten.Data.Summe = this.offgridRead.WirtschaftlichkeitOffGrid.SonstigeKosten.ToDouble();
      // With no component list the scalar costs above are still applied and the existing component
      // list is left as it was.
      if (this.offgridRead.WirtschaftlichkeitOffGrid.Komponente == null)
      {
        return;
      }

      // A non-empty list is swapped for a new one and an empty one is reused, so file components
      // replace rather than add to existing ones.
      if (this.economyModel.Data.OffgridKomponente.Count != 0)
      {
        this.economyModel.Data.OffgridKomponente = new System.Collections.Generic.List<OffgridComponentModel>();
      }

      foreach (KomponenteType komponenteType in this.offgridRead.WirtschaftlichkeitOffGrid.Komponente)
      {
        // Starts at the enum's zero value, which stays in place when the text matches none of the
        // five names checked below.
        TypeOfProduct typeOfComponent = 0;

        // Each check compares the stored text with an enum member name; the checks are
        // independent, so the last matching name decides.
        if (komponenteType.Komponente == TypeOfProduct.Battery.ToString())
        {
          typeOfComponent = TypeOfProduct.Battery;
        }

        if (komponenteType.Komponente == TypeOfProduct.Inverter.ToString())
        {
          typeOfComponent = TypeOfProduct.Inverter;
        }

        if (komponenteType.Komponente == TypeOfProduct.BCR.ToString())
        {
          typeOfComponent = TypeOfProduct.BCR;
        }

        if (komponenteType.Komponente == TypeOfProduct.BatteryInverter.ToString())
        {
          typeOfComponent = TypeOfProduct.BatteryInverter;
        }

        if (komponenteType.Komponente == TypeOfProduct.BatteryInverterOffgrid.ToString())
        {
          typeOfComponent = TypeOfProduct.BatteryInverterOffgrid;
        }

        // Cost and lifetime are converted with ToFloat and the component keeps the file's Id.
        var offgridComponent = new OffgridComponentModel(typeOfComponent, komponenteType.Id, komponenteType.Kosten.ToFloat(), komponenteType.Lebensdauer.ToFloat());
        this.economyModel.Data.OffgridKomponente.Add(offgridComponent);
      }
    }

    // LoadVerbrauch
    /// <summary>
    /// Loads the consumption.
    /// </summary>
    private void LoadVerbrauch()
    {
      // Both values must be present; otherwise the consumption model keeps its previous
      // entered-power settings.
      if (this.offgridRead.Verbrauch.LeistungEingabe != null && this.offgridRead.Verbrauch.LeistungEingebenStattBerechnen != null)
      {
        this.consumptionModel.Data.LeistungEingebenStattBerechnen.Value = this.offgridRead.Verbrauch.LeistungEingebenStattBerechnen.ToBool();
        // Files above version 3 store the value in its final unit; version 3 and below are scaled
        // by 1000. Example: 2.5 in a version 3 file becomes 2500.
        if (this.fileVersion > 3)
        {
          this.consumptionModel.Data.LeistungEingabe.Value = this.offgridRead.Verbrauch.LeistungEingabe.ToDouble();
        }
        else
        {
          this.consumptionModel.Data.LeistungEingabe.Value = this.offgridRead.Verbrauch.LeistungEingabe.ToDouble() * 1000;
        }
      }

      // With load shedding on and Prio1 present, two groups constructed with 2 and 3 are appended
      // to the existing ConsumptionGroups, filled from Prio1 and Prio2.
      if (this.offgridRead.Verbrauch.Prio1 != null && this.offgridRead.Verbrauch.Lastabwurf.ToBool())
      {
        var verbrauch1 = new ConsumptionGroupModel(2);
        verbrauch1.Data.HasLastabwurf = true;
        var verbrauch2 = new ConsumptionGroupModel(3);
        verbrauch2.Data.HasLastabwurf = true;
        this.prioData2SocSwitchModel(verbrauch1.Data.SocSwitchModel, this.offgridRead.Verbrauch.Prio1);
        this.prioData2SocSwitchModel(verbrauch2.Data.SocSwitchModel, this.offgridRead.Verbrauch.Prio2);
        this.consumptionModel.Data.ConsumptionGroups.Add(verbrauch1);
        this.consumptionModel.Data.ConsumptionGroups.Add(verbrauch2);
      }

      // Runs after the groups are added, so the LastStart value copied from Prio1 and Prio2 is
      // overwritten with false for every group.
      this.consumptionModel.Data.ConsumptionGroups.ForEach(verbrauch => verbrauch.Data.SocSwitchModel.Data.LastStart.Value = false);
      // The solar design period comes from the PV generator section.
      this.consumptionModel.Data.SolarAuslegungszeitraum = this.offgridRead.PVGenerator.Auslegungszeitraum.ToInt();
      // Every group is flagged as changed, the groups added above included.
      this.consumptionModel.Data.ConsumptionGroups.ForEach(verbrauch => verbrauch.SumHasChanged = true);
    }

    // LoadBackupGenerator
    /// <summary>
    /// Loads the backup generator.
    /// </summary>
    private bool LoadBackupGenerator()
    {
      bool ok = true;
      // The generator is looked up by ID alone, with a null version.
      var generator = this.getDbEntriesService.GetDbEntry<ProductsGenerator>(this.offgridRead.ZusatzgeneratorData.GeneratorId, (string)null);
      if (generator == null)
      {
        // string.Format renders the null argument as an empty text, so the version in the message
        // stays blank.
        Logger.Error(string.Format("Backup-Generator DB-Entry could not be found! Id: {0}, Version: {1}", this.offgridRead.ZusatzgeneratorData.GeneratorId, null));
        ok = false;
      }
      else
      {
        this.backupGeneratorModel.Data.ProductsGenerator = generator;
      }

      // Generator current and SOC switch settings are applied whether or not the lookup succeeded.
      this.backupGeneratorModel.Data.GeneratorCurrent = this.offgridRead.ZusatzgeneratorData.Generatorstrom.ToDouble();
      this.prioData2SocSwitchModel(this.backupGeneratorModel.Data.SocSwitchModel, this.offgridRead.ZusatzgeneratorData.SOCStart);

      return ok;
    }
  }
}
