/*
 * Reads a saved simulation-results XML file back into a SimulationResultsModel and makes it the
 * current project's result model. Load deserializes the file into SimResultsXML, maps each XML
 * section onto the matching model section, and publishes the model through ProjectController. It
 * then registers the framework's result groups and uses them to attach signal names to the
 * per-module irradiation results. SetValueWithUnit does every value copy: it moves one yearly
 * value and the monthly series from an XML ResultType into a model SimulationResult, or zeroes the
 * target when the XML entry is absent. Load reads global state from ProjectController and
 * SimulationFrameworkController, so those must be set up before it is called.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using QuareTix.Common;
using QuareTix.PV.Main.Simulation;
using BravoMex.Common.UnitConversion;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using BravoMex.PV.Models;
namespace QuareTix.PV.Main.Serialization
{
  /// <summary>
  /// Stateless loader: it has no fields, so one instance can run Load any number of times, and each
  /// call builds a new model.
  /// </summary>
  public class LoadSimResults
  {
    /// <summary>
    /// Returns an empty SimulationResultsModel when the file is missing or lacks its core sections.
    /// Otherwise it returns the filled model, which is also stored in ProjectController unless the
    /// energy-balance section is absent (see the early return below). It maps sections in a fixed
    /// order: meteo, consumption, off-grid, then the per-module, per-field, per-inverter and
    /// per-cluster lists, battery, electric car, thermal, energy balances, module areas and finally
    /// signal names.
    /// </summary>
    public SimulationResultsModel Load(
      string fileName)
    {
      // A missing file is not an error: the caller gets a blank model and the project's stored
      // result model is left untouched.
      if (!File.Exists(fileName))
        return new SimulationResultsModel();
      SimResultsXML simResultsXml = new SimResultsXML();
      // The using block disposes the reader even when Deserialize throws. XmlSerializer reports
      // malformed content as an InvalidOperationException, and this method does not catch it.
      using (TextReader textReader = new StreamReader(fileName))
      {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof (SimResultsXML));
        // The "as" cast yields null instead of throwing, and the guard below handles that case.
        simResultsXml = xmlSerializer.Deserialize(textReader) as SimResultsXML;
      }
      // The file is only usable when it has a non-empty ModelString and a MeteoResults block. If
      // either is missing, the caller gets the same blank model as for a missing file.
      if (simResultsXml == null || simResultsXml.ModelString == null || (simResultsXml.ModelString.IsEmpty() || simResultsXml.MeteoResults == null))
        return new SimulationResultsModel();
      // The model is built from scratch on every load, so no values carry over from an earlier
      // load.
      SimulationResultsModel simulationResultsModel = new SimulationResultsModel();
      simulationResultsModel.Data.ModelString = simResultsXml.ModelString;
      // A null or empty shadow-free model string is stored as string.Empty, so later readers never
      // see null here.
      simulationResultsModel.Data.ModelStringWithoutShadow = string.IsNullOrEmpty(simResultsXml.ModelStringWithoutShadow) ? string.Empty : simResultsXml.ModelStringWithoutShadow;
      // Each call pairs an XML field with a model result. If the XML field is null, the model
      // result is zeroed, not left at its previous value.
      this.SetValueWithUnit(simResultsXml.MeteoResults.EinstrahlungHor, simulationResultsModel.Data.ResultsMeteo.IrradiationGlobalHorizontal);
      this.SetValueWithUnit(simResultsXml.MeteoResults.Aussentemperatur, simulationResultsModel.Data.ResultsMeteo.AmbientTemperature);
      // The consumption fields keep their XML names, and each is paired with a model property of a
      // different name. The argument pairs must stay aligned, because a swapped pair would load
      // silently with the wrong meaning.
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.Eigenverbrauch, simulationResultsModel.Data.ResultsConsumption.OwnConsumption);
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.Verbrauch, simulationResultsModel.Data.ResultsConsumption.Consumption);
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.VerbrauchGeregelt, simulationResultsModel.Data.ResultsConsumption.ConsumptionLoadShedding);
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.Netzbezug, simulationResultsModel.Data.ResultsConsumption.GridSupply);
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.NetzbezugOhneBatterieLadung, simulationResultsModel.Data.ResultsConsumption.GridSupplyWithoutBatteryCharge);
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.Netzeinspeisung, simulationResultsModel.Data.ResultsConsumption.GridFeedIn);
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.NetzeinspeisungImErstenJahrMitDegradation, simulationResultsModel.Data.ResultsConsumption.GridFeedInWithDegradation);
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.Solaredeckungsrate, simulationResultsModel.Data.ResultsConsumption.SolarCoverageRatio);
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.Eigenverbrauchsanteil, simulationResultsModel.Data.ResultsConsumption.OwnConsumptionRatio);
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.DirekterEigenverbrauch, simulationResultsModel.Data.ResultsConsumption.DirectOwnConsumption);
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.EinspeiseAbregelung, simulationResultsModel.Data.ResultsConsumption.FeedInClipping);
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.UeberschussKWh, simulationResultsModel.Data.ResultsConsumption.ExcessEnergyInKWh);
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.UeberschussProz, simulationResultsModel.Data.ResultsConsumption.ExcessEnergyInPercent);
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.UeberschussBilanz, simulationResultsModel.Data.ResultsConsumption.ExcessEnergyBalance);
      this.SetValueWithUnit(simResultsXml.VerbrauchResults.UeberschussVerbrauch, simulationResultsModel.Data.ResultsConsumption.Ueberschuss);
      // The off-grid totals are copied for every project. By contrast, the per-cluster list
      // further down is filled only when the project has an off-grid system.
      this.SetValueWithUnit(simResultsXml.OffGridResults.ClusterEnergyGiven, simulationResultsModel.Data.ResultsOffGrid.ClusterEnergyDischarge);
      this.SetValueWithUnit(simResultsXml.OffGridResults.ClusterEnergyTaken, simulationResultsModel.Data.ResultsOffGrid.ClusterEnergyCharge);
      this.SetValueWithUnit(simResultsXml.OffGridResults.Zusatzgeneratorenergie, simulationResultsModel.Data.ResultsOffGrid.BackupGeneratorEnergy);
      this.SetValueWithUnit(simResultsXml.OffGridResults.Brennstoffverbrauch, simulationResultsModel.Data.ResultsOffGrid.BackupGeneratorFuelConsumption);
      this.SetValueWithUnit(simResultsXml.OffGridResults.Systemswirkungsgrad, simulationResultsModel.Data.ResultsOffGrid.SystemEfficiency);
      this.SetValueWithUnit(simResultsXml.OffGridResults.Systemverluste, simulationResultsModel.Data.ResultsOffGrid.SystemLosses);
      this.SetValueWithUnit(simResultsXml.OffGridResults.PVGeneratorenergie_geregelt, simulationResultsModel.Data.ResultsOffGrid.PVEnergyControlled);
      this.SetValueWithUnit(simResultsXml.OffGridResults.PVGeneratorenergie_Direktgenutzt, simulationResultsModel.Data.ResultsOffGrid.PVEnergyUsedDirectly);
      this.SetValueWithUnit(simResultsXml.OffGridResults.PVGeneratorenergieAC, simulationResultsModel.Data.ResultsOffGrid.PVEnergyAC);
      this.SetValueWithUnit(simResultsXml.OffGridResults.WrStandBy, simulationResultsModel.Data.ResultsOffGrid.InverterStandByLosses);
      this.SetValueWithUnit(simResultsXml.OffGridResults.SpezJahresErtrag, simulationResultsModel.Data.ResultsOffGrid.SpecificAnnualEnergyYield);
      this.SetValueWithUnit(simResultsXml.OffGridResults.PVzuBatt, simulationResultsModel.Data.ResultsOffGrid.PVEnergyToBattery);
      this.SetValueWithUnit(simResultsXml.OffGridResults.PVzuLast, simulationResultsModel.Data.ResultsOffGrid.PVEnergyToLoad);
      this.SetValueWithUnit(simResultsXml.OffGridResults.GenzuBatt, simulationResultsModel.Data.ResultsOffGrid.BackupGeneratorEnergyToBattery);
      this.SetValueWithUnit(simResultsXml.OffGridResults.GenZuWrStandby, simulationResultsModel.Data.ResultsOffGrid.BackupGeneratorEnergyToInverterStandby);
      // Clearing first removes anything the new model's constructor may have put in the list, so
      // the list holds exactly one entry per XML module result, in file order. The signal-name
      // pass at the end depends on that order.
      simulationResultsModel.Data.ResultsPVModule.Clear();
      if (simResultsXml.PVModuleResult != null)
      {
        // A null PVModuleResult array simply leaves the list empty.
        foreach (SimResultsXMLPVModuleResult results in simResultsXml.PVModuleResult)
        {
          // Each entry is appended first and then fetched back with Last to be filled in place.
          // The same append-then-fill pattern repeats for every list section below.
          simulationResultsModel.Data.ResultsPVModule.Add(new ResultsPVModule());
          ResultsPVModule resultsPvModule = simulationResultsModel.Data.ResultsPVModule.Last<ResultsPVModule>();
          this.SetValueWithUnit(results.EinstrahlungGeneigt, resultsPvModule.IrradiationOnTiltedPlane);
          this.SetValueWithUnit(results.EinstrahlungGeneigtOhneVerschattungUndReflexion, resultsPvModule.IrradiationOnTiltedPlaneWithoutShadingAndReflection);
          this.SetValueWithUnit(results.Modultemperatur, resultsPvModule.ModuleTemperature);
        }
      }
      // PV field results get one entry per XML field result, each holding the Uoc and Umpp series.
      simulationResultsModel.Data.ResultsPVFeld.Clear();
      if (simResultsXml.PVFeldResult != null)
      {
        foreach (SimResultsXMLPVFeldResult resultsxmlpvFeldResult in simResultsXml.PVFeldResult)
        {
          simulationResultsModel.Data.ResultsPVFeld.Add(new ResultsPVFeld());
          ResultsPVFeld resultsPvFeld = simulationResultsModel.Data.ResultsPVFeld.Last<ResultsPVFeld>();
          this.SetValueWithUnit(resultsxmlpvFeldResult.Uoc, resultsPvFeld.Uoc);
          this.SetValueWithUnit(resultsxmlpvFeldResult.Umpp, resultsPvFeld.Umpp);
        }
      }
      // Inverter results are rebuilt per XML inverter entry, in file order.
      simulationResultsModel.Data.ResultsInverter.Clear();
      if (simResultsXml.InverterResult != null)
      {
        foreach (SimResultsXMLInverterResult simResultsXmlInverterResult in simResultsXml.InverterResult)
        {
          simulationResultsModel.Data.ResultsInverter.Add(new ResultsInverter());
          ResultsInverter resultsInverter = simulationResultsModel.Data.ResultsInverter.Last<ResultsInverter>();
          this.SetValueWithUnit(simResultsXmlInverterResult.PVGeneratorenergieAC, resultsInverter.PVEnergyAC);
          this.SetValueWithUnit(simResultsXmlInverterResult.WrStandBy, resultsInverter.InverterStandbyLosses);
          // When OutputCurrentAC is absent, the guard skips the call so the new entry keeps
          // whatever ResultsInverter initialises it to. An unguarded call would set it to zero
          // instead.
          if (simResultsXmlInverterResult.OutputCurrentAC != null)
            this.SetValueWithUnit(simResultsXmlInverterResult.OutputCurrentAC, resultsInverter.OutputCurrentAC);
          this.SetValueWithUnit(simResultsXmlInverterResult.PR, resultsInverter.PR);
          this.SetValueWithUnit(simResultsXmlInverterResult.SpezJahresErtrag, resultsInverter.SpecificAnnualEnergyYield);
          this.SetValueWithUnit(simResultsXmlInverterResult.MeteoReflexion, resultsInverter.IrradiationLossesDueToReflexionForPRCalculation);
          this.SetValueWithUnit(simResultsXmlInverterResult.MeteoGlobalAufModul, resultsInverter.IrradiationOnTiltedPlaneForPRCalculation);
          // DCPower is a single number rather than a ResultType, so it is converted directly with
          // ToFloat and has no monthly series.
          resultsInverter.DCPower = simResultsXmlInverterResult.DCPower.ToFloat();
        }
      }
      // The cluster list is cleared for every project, but it is refilled only when the current
      // project's system type has off-grid. ProjectController.ProjectModel must therefore be
      // loaded before this method runs.
      simulationResultsModel.Data.ResultsCluster.Clear();
      if (ProjectController.ProjectModel.SystemTypeInfo.HasOffGrid && simResultsXml.ClusterResult != null)
      {
        foreach (SimResultsXMLClusterResult results in simResultsXml.ClusterResult)
        {
          simulationResultsModel.Data.ResultsCluster.Add(new ResultsCluster());
          ResultsCluster resultsCluster = simulationResultsModel.Data.ResultsCluster.Last<ResultsCluster>();
          this.SetValueWithUnit(results.SOC, resultsCluster.SOC);
          this.SetValueWithUnit(results.Zyklenbelastung, resultsCluster.BatteryCycleLoad);
          this.SetValueWithUnit(results.LebensdauerBatterie, resultsCluster.BatteryLifeTime);
          this.SetValueWithUnit(results.BatterieSchonbetrieb, resultsCluster.BatteryPreservationMode);
        }
      }
      // The single BatteryResult block is written twice: once into OverallResults and once as a
      // new group entry appended to GroupResults.
      if (simResultsXml.BatteryResult != null)
      {
        this.SetValueWithUnit(simResultsXml.BatteryResult.BatteryDischarge, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge);
        this.SetValueWithUnit(simResultsXml.BatteryResult.BatteryGridCharge, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryGridCharge);
        this.SetValueWithUnit(simResultsXml.BatteryResult.BatteryPVCharge, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge);
        this.SetValueWithUnit(simResultsXml.BatteryResult.BatteryTotalCharge, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryTotalCharge);
        this.SetValueWithUnit(simResultsXml.BatteryResult.BatteryLosses, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLosses);
        this.SetValueWithUnit(simResultsXml.BatteryResult.BatteryLossesAh, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLossesAh);
        this.SetValueWithUnit(simResultsXml.BatteryResult.BatteryAnfangsLadung, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryChargeAtBeginning);
        this.SetValueWithUnit(simResultsXml.BatteryResult.Lebensdauer, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.LifeTime);
        this.SetValueWithUnit(simResultsXml.BatteryResult.Soc10, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.Soc10);
        this.SetValueWithUnit(simResultsXml.BatteryResult.Zyklenbelastung, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.CycleLoad);
        // This group entry gets no BatteryBatteryCharge from the XML, so that property keeps the
        // default it has in a new ResultsBattery.
        ResultsBattery resultsBattery = new ResultsBattery();
        this.SetValueWithUnit(simResultsXml.BatteryResult.BatteryDischarge, resultsBattery.BatteryDischarge);
        this.SetValueWithUnit(simResultsXml.BatteryResult.BatteryGridCharge, resultsBattery.BatteryGridCharge);
        this.SetValueWithUnit(simResultsXml.BatteryResult.BatteryPVCharge, resultsBattery.BatteryPVCharge);
        this.SetValueWithUnit(simResultsXml.BatteryResult.BatteryTotalCharge, resultsBattery.BatteryTotalCharge);
        this.SetValueWithUnit(simResultsXml.BatteryResult.BatteryLosses, resultsBattery.BatteryLosses);
        this.SetValueWithUnit(simResultsXml.BatteryResult.BatteryLossesAh, resultsBattery.BatteryLossesAh);
        this.SetValueWithUnit(simResultsXml.BatteryResult.BatteryAnfangsLadung, resultsBattery.BatteryChargeAtBeginning);
        this.SetValueWithUnit(simResultsXml.BatteryResult.Lebensdauer, resultsBattery.LifeTime);
        this.SetValueWithUnit(simResultsXml.BatteryResult.Soc10, resultsBattery.Soc10);
        this.SetValueWithUnit(simResultsXml.BatteryResult.Zyklenbelastung, resultsBattery.CycleLoad);
        simulationResultsModel.Data.ResultsBatterySystem.GroupResults.Add(resultsBattery);
      }
      // When both battery blocks are present, this block runs second. Its overall values overwrite
      // those set from BatteryResult, and its group entries are appended after the one added
      // above. For example, one BatteryResult plus two BatterySystemResults items gives three
      // GroupResults entries.
      if (simResultsXml.BatterySystemResult != null)
      {
        this.SetValueWithUnit(simResultsXml.BatterySystemResult.OverallResults.BatteryDischarge, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryDischarge);
        this.SetValueWithUnit(simResultsXml.BatterySystemResult.OverallResults.BatteryGridCharge, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryGridCharge);
        this.SetValueWithUnit(simResultsXml.BatterySystemResult.OverallResults.BatteryPVCharge, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryPVCharge);
        this.SetValueWithUnit(simResultsXml.BatterySystemResult.OverallResults.BatteryTotalCharge, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryTotalCharge);
        this.SetValueWithUnit(simResultsXml.BatterySystemResult.OverallResults.BatteryLosses, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLosses);
        this.SetValueWithUnit(simResultsXml.BatterySystemResult.OverallResults.BatteryLossesAh, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLossesAh);
        this.SetValueWithUnit(simResultsXml.BatterySystemResult.OverallResults.BatteryAnfangsLadung, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryChargeAtBeginning);
        this.SetValueWithUnit(simResultsXml.BatterySystemResult.OverallResults.Lebensdauer, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.LifeTime);
        this.SetValueWithUnit(simResultsXml.BatterySystemResult.OverallResults.Soc10, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.Soc10);
        this.SetValueWithUnit(simResultsXml.BatterySystemResult.OverallResults.Zyklenbelastung, simulationResultsModel.Data.ResultsBatterySystem.OverallResults.CycleLoad);
        // A null or empty group array leaves only the overall values from this block.
        if (simResultsXml.BatterySystemResult.BatterySystemResults != null && simResultsXml.BatterySystemResult.BatterySystemResults.Length != 0)
        {
          // Group entries are appended in array order, and each one includes BatteryBatteryCharge.
          for (int index = 0; index < simResultsXml.BatterySystemResult.BatterySystemResults.Length; ++index)
          {
            ResultsBattery resultsBattery = new ResultsBattery();
            this.SetValueWithUnit(simResultsXml.BatterySystemResult.BatterySystemResults[index].BatteryDischarge, resultsBattery.BatteryDischarge);
            this.SetValueWithUnit(simResultsXml.BatterySystemResult.BatterySystemResults[index].BatteryGridCharge, resultsBattery.BatteryGridCharge);
            this.SetValueWithUnit(simResultsXml.BatterySystemResult.BatterySystemResults[index].BatteryBatteryCharge, resultsBattery.BatteryBatteryCharge);
            this.SetValueWithUnit(simResultsXml.BatterySystemResult.BatterySystemResults[index].BatteryPVCharge, resultsBattery.BatteryPVCharge);
            this.SetValueWithUnit(simResultsXml.BatterySystemResult.BatterySystemResults[index].BatteryTotalCharge, resultsBattery.BatteryTotalCharge);
            this.SetValueWithUnit(simResultsXml.BatterySystemResult.BatterySystemResults[index].BatteryLosses, resultsBattery.BatteryLosses);
            this.SetValueWithUnit(simResultsXml.BatterySystemResult.BatterySystemResults[index].BatteryLossesAh, resultsBattery.BatteryLossesAh);
            this.SetValueWithUnit(simResultsXml.BatterySystemResult.BatterySystemResults[index].BatteryAnfangsLadung, resultsBattery.BatteryChargeAtBeginning);
            this.SetValueWithUnit(simResultsXml.BatterySystemResult.BatterySystemResults[index].Lebensdauer, resultsBattery.LifeTime);
            this.SetValueWithUnit(simResultsXml.BatterySystemResult.BatterySystemResults[index].Soc10, resultsBattery.Soc10);
            this.SetValueWithUnit(simResultsXml.BatterySystemResult.BatterySystemResults[index].Zyklenbelastung, resultsBattery.CycleLoad);
            simulationResultsModel.Data.ResultsBatterySystem.GroupResults.Add(resultsBattery);
          }
        }
      }
      // Electric-car results come in two layouts. In one they sit under OverallResults with
      // optional per-group entries; in the other the fields sit directly on ElectricCarResult and
      // fill only the overall values.
      if (simResultsXml.ElectricCarResult != null)
      {
        if (simResultsXml.ElectricCarResult.OverallResults != null)
        {
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.OverallResults.BatteryDischarge, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryDischarge);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.OverallResults.BatteryGridCharge, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryGridCharge);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.OverallResults.BatteryBatteryCharge, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryBatteryCharge);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.OverallResults.BatteryPVCharge, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryPVCharge);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.OverallResults.BatteryTotalCharge, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryTotalCharge);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.OverallResults.BatteryLosses, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryLosses);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.OverallResults.BatteryLossesAh, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryLossesAh);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.OverallResults.BatteryAnfangsLadung, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryChargeAtBeginning);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.OverallResults.Lebensdauer, simulationResultsModel.Data.ResultsElectricCar.OverallResults.LifeTime);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.OverallResults.Soc10, simulationResultsModel.Data.ResultsElectricCar.OverallResults.Soc10);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.OverallResults.Zyklenbelastung, simulationResultsModel.Data.ResultsElectricCar.OverallResults.CycleLoad);
          // Per-car groups are read only in the nested layout and are appended to
          // ResultsElectricCar.GroupResults in array order.
          if (simResultsXml.ElectricCarResult.CarGroupResults != null && simResultsXml.ElectricCarResult.CarGroupResults.Length != 0)
          {
            for (int index = 0; index < simResultsXml.ElectricCarResult.CarGroupResults.Length; ++index)
            {
              ResultsBattery resultsBattery = new ResultsBattery();
              this.SetValueWithUnit(simResultsXml.ElectricCarResult.CarGroupResults[index].BatteryDischarge, resultsBattery.BatteryDischarge);
              this.SetValueWithUnit(simResultsXml.ElectricCarResult.CarGroupResults[index].BatteryGridCharge, resultsBattery.BatteryGridCharge);
              this.SetValueWithUnit(simResultsXml.ElectricCarResult.CarGroupResults[index].BatteryBatteryCharge, resultsBattery.BatteryBatteryCharge);
              this.SetValueWithUnit(simResultsXml.ElectricCarResult.CarGroupResults[index].BatteryPVCharge, resultsBattery.BatteryPVCharge);
              this.SetValueWithUnit(simResultsXml.ElectricCarResult.CarGroupResults[index].BatteryTotalCharge, resultsBattery.BatteryTotalCharge);
              this.SetValueWithUnit(simResultsXml.ElectricCarResult.CarGroupResults[index].BatteryLosses, resultsBattery.BatteryLosses);
              this.SetValueWithUnit(simResultsXml.ElectricCarResult.CarGroupResults[index].BatteryLossesAh, resultsBattery.BatteryLossesAh);
              this.SetValueWithUnit(simResultsXml.ElectricCarResult.CarGroupResults[index].BatteryAnfangsLadung, resultsBattery.BatteryChargeAtBeginning);
              this.SetValueWithUnit(simResultsXml.ElectricCarResult.CarGroupResults[index].Lebensdauer, resultsBattery.LifeTime);
              this.SetValueWithUnit(simResultsXml.ElectricCarResult.CarGroupResults[index].Soc10, resultsBattery.Soc10);
              this.SetValueWithUnit(simResultsXml.ElectricCarResult.CarGroupResults[index].Zyklenbelastung, resultsBattery.CycleLoad);
              simulationResultsModel.Data.ResultsElectricCar.GroupResults.Add(resultsBattery);
            }
          }
        }
        else
        {
          // Flat layout: the fields on ElectricCarResult itself go into OverallResults, and no
          // group entries are created.
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.BatteryDischarge, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryDischarge);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.BatteryGridCharge, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryGridCharge);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.BatteryBatteryCharge, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryBatteryCharge);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.BatteryPVCharge, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryPVCharge);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.BatteryTotalCharge, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryTotalCharge);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.BatteryLosses, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryLosses);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.BatteryLossesAh, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryLossesAh);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.BatteryAnfangsLadung, simulationResultsModel.Data.ResultsElectricCar.OverallResults.BatteryChargeAtBeginning);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.Lebensdauer, simulationResultsModel.Data.ResultsElectricCar.OverallResults.LifeTime);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.Soc10, simulationResultsModel.Data.ResultsElectricCar.OverallResults.Soc10);
          this.SetValueWithUnit(simResultsXml.ElectricCarResult.Zyklenbelastung, simulationResultsModel.Data.ResultsElectricCar.OverallResults.CycleLoad);
        }
      }
      // Without a ThermalResult block, the thermal results are not touched at all. They keep the
      // new model's defaults instead of being zeroed by SetValueWithUnit.
      if (simResultsXml.ThermalResult != null)
      {
        this.SetValueWithUnit(simResultsXml.ThermalResult.HeatingEnergyDemand, simulationResultsModel.Data.ResultsThermal.HeatingEnergyDemand);
        this.SetValueWithUnit(simResultsXml.ThermalResult.WarmWaterEnergyDemand, simulationResultsModel.Data.ResultsThermal.WarmWaterEnergyDemand);
        this.SetValueWithUnit(simResultsXml.ThermalResult.BoilerEnergyDemand, simulationResultsModel.Data.ResultsThermal.BoilerEnergyDemand);
        this.SetValueWithUnit(simResultsXml.ThermalResult.BoilerEnergyDelivery, simulationResultsModel.Data.ResultsThermal.BoilerEnergyDelivery);
        this.SetValueWithUnit(simResultsXml.ThermalResult.BoilerFuelConsumption, simulationResultsModel.Data.ResultsThermal.BoilerFuelConsumption);
        this.SetValueWithUnit(simResultsXml.ThermalResult.EnergyUsedInHeatingRod, simulationResultsModel.Data.ResultsThermal.EnergyUsedInHeatingRod);
        this.SetValueWithUnit(simResultsXml.ThermalResult.StorageLosses, simulationResultsModel.Data.ResultsThermal.StorageLosses);
        this.SetValueWithUnit(simResultsXml.ThermalResult.HeatpumpThermalEnergyDelivery, simulationResultsModel.Data.ResultsThermal.HeatpumpThermalEnergyDelivery);
        this.SetValueWithUnit(simResultsXml.ThermalResult.HeatpumpElectricalEnergyConsumption, simulationResultsModel.Data.ResultsThermal.HeatpumpElectricalEnergyConsumption);
        this.SetValueWithUnit(simResultsXml.ThermalResult.HeatpumpElectricalSolarEnergyConsumption, simulationResultsModel.Data.ResultsThermal.HeatpumpElectricalSolarEnergyConsumption);
        this.SetValueWithUnit(simResultsXml.ThermalResult.HeatpumpCop, simulationResultsModel.Data.ResultsThermal.HeatpumpCop);
      }
      // Without per-field energy-balance data, the method returns here. The energy balances,
      // module areas and AvailablePVEnergyWithoutShadow stay unset, the model is not stored in
      // ProjectController, and no result groups are registered.
      if (simResultsXml.EnergiebilanzResultsPVFeld == null)
        return simulationResultsModel;
      simulationResultsModel.Data.ResultsEnergyBalanceMeteo.Clear();
      // One meteo energy-balance entry is appended per XML PV field, holding the irradiation chain
      // from horizontal global irradiation down to irradiation on the module.
      foreach (SimResultsXMLEnergiebilanzResultsPVFeld resultsxmlPvFeld in simResultsXml.EnergiebilanzResultsPVFeld)
      {
        simulationResultsModel.Data.ResultsEnergyBalanceMeteo.Add(new EnergiebilanzResultsPVFeld());
        EnergiebilanzResultsPVFeld energiebilanzResultsPvFeld = simulationResultsModel.Data.ResultsEnergyBalanceMeteo.Last<EnergiebilanzResultsPVFeld>();
        this.SetValueWithUnit(resultsxmlPvFeld.EB_Meteo0_GlobalstrahlungHorizontal, energiebilanzResultsPvFeld.EB_Meteo0_GlobalstrahlungHorizontal);
        this.SetValueWithUnit(resultsxmlPvFeld.EB_Meteo1_AbweichungVomStandardspektrum, energiebilanzResultsPvFeld.EB_Meteo1_AbweichungVomStandardspektrum);
        this.SetValueWithUnit(resultsxmlPvFeld.EB_Meteo2_Aufständerung, energiebilanzResultsPvFeld.EB_Meteo2_Aufständerung);
        this.SetValueWithUnit(resultsxmlPvFeld.EB_Meteo2_a_Bodenreflexion, energiebilanzResultsPvFeld.EB_Meteo2_a_Bodenreflexion);
        this.SetValueWithUnit(resultsxmlPvFeld.EB_Meteo3_Verschattung, energiebilanzResultsPvFeld.EB_Meteo3_Verschattung);
        this.SetValueWithUnit(resultsxmlPvFeld.EB_Meteo4_Reflexion, energiebilanzResultsPvFeld.EB_Meteo4_Reflexion);
        this.SetValueWithUnit(resultsxmlPvFeld.EB_Meteo4a_BacksideIrradiance, energiebilanzResultsPvFeld.EB_Meteo4a_BacksideIrradiance);
        this.SetValueWithUnit(resultsxmlPvFeld.EB_Meteo5_GlobalstrahlungAufModul, energiebilanzResultsPvFeld.EB_Meteo5_GlobalstrahlungAufModul);
      }
      simulationResultsModel.Data.ResultsEnergyBalanceConfiguration.Clear();
      // The wiring energy balance is rebuilt from EnergiebilanzResultsVerschaltung, one entry per
      // XML item, in order. Here too the XML and model names are paired one by one, so the pairs
      // must stay aligned.
      foreach (SimResultsXMLEnergiebilanzResultsVerschaltung resultsxmlVerschaltung in simResultsXml.EnergiebilanzResultsVerschaltung)
      {
        simulationResultsModel.Data.ResultsEnergyBalanceConfiguration.Add(new ResultsEnergyBalanceConfiguration());
        ResultsEnergyBalanceConfiguration balanceConfiguration = simulationResultsModel.Data.ResultsEnergyBalanceConfiguration.Last<ResultsEnergyBalanceConfiguration>();
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV0_PVGlobalstrahlung, balanceConfiguration.EB_PV0_PVGlobalstrahlung);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV1a_PVBifaciality, balanceConfiguration.EB_PV1a_Bifaciality);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV1_Verschmutzung, balanceConfiguration.EB_PV1_Verschmutzung);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV2_STCKonversion, balanceConfiguration.EB_PV2_STCKonversion);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV3_PVNennenergie, balanceConfiguration.EB_PV3_PVNennenergie);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV4_3D_Modulabschattung, balanceConfiguration.EB_PV4_3D_Modulabschattung);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV4_Teillast, balanceConfiguration.EB_PV4_Teillast);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV5_Temperatur, balanceConfiguration.EB_PV5_Temperatur);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV6_DiodenVerluste, balanceConfiguration.EB_PV6_DiodenVerluste);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV7_MismatchUser, balanceConfiguration.EB_PV7_MismatchUser);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV8_MismatchVerschaltung, balanceConfiguration.EB_PV8_MismatchVerschaltung);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV8a_PowerOptimizerVerluste, balanceConfiguration.EB_PV8a_PowerOptimizerVerluste);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV9_Stringverkabelung, balanceConfiguration.EB_PV9_Stringverkabelung);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV10_VerkabelungDC, balanceConfiguration.EB_PV10_VerkabelungDC);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV11_MoeglichePVEnergie, balanceConfiguration.EB_PV11_MöglichePVEnergie);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV12a_DcKopplungPvInBatt, balanceConfiguration.EB_PV12a_DcKopplungPvInBatt);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV12b_DcKopplungBattZuLast, balanceConfiguration.EB_PV12b_DcKopplungBattZuLast);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV12c_AbregelungPDcStart, balanceConfiguration.EB_PV12c_AbregelungPDcStart);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV12_AbregelungU, balanceConfiguration.EB_PV12_AbregelungU);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV13_AbregelungI, balanceConfiguration.EB_PV13_AbregelungI);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV14_AbregelungPDC, balanceConfiguration.EB_PV14_AbregelungPDC);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV15_AbregelungPAC, balanceConfiguration.EB_PV15_AbregelungPAC);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV16_MPPAnpassung, balanceConfiguration.EB_PV16_MPPAnpassung);
        this.SetValueWithUnit(resultsxmlVerschaltung.EB_PV17_ErzeugtePVEnergie, balanceConfiguration.EB_PV17_ErzeugtePVEnergie);
      }
      simulationResultsModel.Data.ResultsEnergyBalanceInverter.Clear();
      // Inverter energy-balance entries are rebuilt one per XML item, in file order.
      foreach (SimResultsXMLEnergiebilanzResultsWr resultsxmlWr in simResultsXml.EnergiebilanzResultsWr)
      {
        simulationResultsModel.Data.ResultsEnergyBalanceInverter.Add(new ResultsEnergyBalanceInverter());
        ResultsEnergyBalanceInverter balanceInverter = simulationResultsModel.Data.ResultsEnergyBalanceInverter.Last<ResultsEnergyBalanceInverter>();
        this.SetValueWithUnit(resultsxmlWr.EB_WR0_EingangsEnergie, balanceInverter.EB_WR0_EingangsEnergie);
        this.SetValueWithUnit(resultsxmlWr.EB_WR1a_DcKopplungPvInBatt, balanceInverter.EB_WR1a_DcKopplungPvInBatt);
        this.SetValueWithUnit(resultsxmlWr.EB_WR1b_DcKopplungBattZuLast, balanceInverter.EB_WR1b_DcKopplungBattZuLast);
        this.SetValueWithUnit(resultsxmlWr.EB_WR1_AbweichungUzuUnenn, balanceInverter.EB_WR1_AbweichungUzuUnenn);
        this.SetValueWithUnit(resultsxmlWr.EB_WR2_DCAC, balanceInverter.EB_WR2_DCAC);
        this.SetValueWithUnit(resultsxmlWr.EB_WR3_Eigenverbrauch, balanceInverter.EB_WR3_Eigenverbrauch);
        this.SetValueWithUnit(resultsxmlWr.EB_WR4_VerkabelungAC, balanceInverter.EB_WR4_VerkabelungAC);
        // The last two inverter balance values are copied only when present. A missing value keeps
        // the default of a new ResultsEnergyBalanceInverter rather than being zeroed.
        if (resultsxmlWr.EB_WR5_PVEnergieAC != null)
          this.SetValueWithUnit(resultsxmlWr.EB_WR5_PVEnergieAC, balanceInverter.EB_WR5_PVEnergieAC);
        if (resultsxmlWr.EB_WR6_EingespeisteEnergie != null)
          this.SetValueWithUnit(resultsxmlWr.EB_WR6_EingespeisteEnergie, balanceInverter.EB_WR6_EingespeisteEnergie);
      }
      // Module-area results are keyed by the GUID in Guid_Area. Guid.Parse throws on a null or
      // malformed string, which aborts the whole load.
      simulationResultsModel.Data.ResultsModuleAreas.Clear();
      if (simResultsXml.ModulflaechenResults != null)
      {
        foreach (SimResultsXMLModulflaechenResults modulflaechenResult in simResultsXml.ModulflaechenResults)
        {
          Guid guid = Guid.Parse(modulflaechenResult.Guid_Area);
          simulationResultsModel.Data.ResultsModuleAreas.Add(guid, new ResultsModuleArea());
          KeyValuePair<Guid, ResultsModuleArea> keyValuePair = simulationResultsModel.Data.ResultsModuleAreas.Last<KeyValuePair<Guid, ResultsModuleArea>>();
          this.SetValueWithUnit(modulflaechenResult.PVEnergyAC, keyValuePair.Value.PVEnergyAC);
          this.SetValueWithUnit(modulflaechenResult.PerformanceRatio, keyValuePair.Value.PR);
          this.SetValueWithUnit(modulflaechenResult.SpecificAnnualEnergyYield, keyValuePair.Value.SpecificAnnualEnergyYield);
        }
      }
      simulationResultsModel.Data.ResultsModuleAreas.Clear();
      if (simResultsXml.ModulflaechenResults != null)
      {
        foreach (SimResultsXMLModulflaechenResults modulflaechenResult in simResultsXml.ModulflaechenResults)
        {
          Guid guid = Guid.Parse(modulflaechenResult.Guid_Area);
          simulationResultsModel.Data.ResultsModuleAreas.Add(guid, new ResultsModuleArea());
          KeyValuePair<Guid, ResultsModuleArea> keyValuePair = simulationResultsModel.Data.ResultsModuleAreas.Last<KeyValuePair<Guid, ResultsModuleArea>>();
          this.SetValueWithUnit(modulflaechenResult.PVEnergyAC, keyValuePair.Value.PVEnergyAC);
          this.SetValueWithUnit(modulflaechenResult.PerformanceRatio, keyValuePair.Value.PR);
          this.SetValueWithUnit(modulflaechenResult.SpecificAnnualEnergyYield, keyValuePair.Value.SpecificAnnualEnergyYield);
        }
      }
      // Like DCPower, this is a plain number converted with ToFloat.
      simulationResultsModel.Data.AvailablePVEnergyWithoutShadow = simResultsXml.AvailablePVEnergyWithoutShadow.ToFloat();
      // The model is published to the project before the result groups are queried. It therefore
      // stays current even if the signal-name step below fails.
      ProjectController.ProjectModel.ResultModel.SimulationResultsModel = simulationResultsModel;
      List<SimulationManagerResult> simulationResults = null;
      // The inner try lets a failing GetResultGroups fall through to RememberResultGroups with an
      // empty list. The outer try covers a failure of RememberResultGroups itself. In both cases
      // the message goes to the console and loading continues.
      try
      {
        try
        {
          simulationResults = SimulationFrameworkController.GetResultGroups();
        }
        catch (Exception ex)
        {
          Console.WriteLine(ex.Message);
        }
        ResultsToFileWriteController.RememberResultGroups(simulationResults ?? new List<SimulationManagerResult>());
      }
      catch (Exception ex)
      {
        Console.WriteLine(ex.Message);
      }
      // If the group query failed, simulationResults is still null, so the signal names are
      // skipped and the model is returned as it is.
      if (simulationResults == null)
        return simulationResultsModel;
      // num is the position shared by the module results and the two filtered group lists.
      int num = 0;
      // Each list keeps, in their original order, the result groups that have a logging whose
      // signal name contains the given resource text and whose logging name contains "Ergebnisse
      // (STD)". The first list matches RS_EinstrahlungGeneigt and the second matches
      // RS_DiffusstrahlungGen.
      List<SimulationManagerResult> list1 = simulationResults.Where<SimulationManagerResult>(x => x.Loggings.Any<SimulationManagerLogging>(y => y.SignalName.Contains(Resources.RS_EinstrahlungGeneigt) && y.LoggingName.Contains("Ergebnisse (STD)"))).ToList<SimulationManagerResult>();
      List<SimulationManagerResult> list2 = simulationResults.Where<SimulationManagerResult>(x => x.Loggings.Any<SimulationManagerLogging>(y => y.SignalName.Contains(Resources.RS_DiffusstrahlungGen) && y.LoggingName.Contains("Ergebnisse (STD)"))).ToList<SimulationManagerResult>();
      // Modules are matched to groups by position only. For example, with three module results and
      // two matching tilted-irradiation groups, modules 0 and 1 get signal names and module 2
      // keeps its own. Each name is taken from the group's first logging.
      foreach (ResultsPVModule resultsPvModule in simulationResultsModel.Data.ResultsPVModule)
      {
        if (list1.Count > num)
          resultsPvModule.IrradiationOnTiltedPlane.SignalName = list1[num].Loggings[0].SignalName;
        if (list2.Count > num)
          resultsPvModule.DiffuseIrradiationOnTiltedPlane.SignalName = list2[num].Loggings[0].SignalName;
        ++num;
      }
      return simulationResultsModel;
    }

    private void SetValueWithUnit(
      ResultType currentResult,
      SimulationResult result)
    {
      if (currentResult != null)
      {
        // The yearly value and each month are stored as-is in the SI fields, with no unit
        // conversion here.
        result.YearlyValueSI = currentResult.YearlyValue.ToDouble();
        for (int index = 0; index < result.MonthlyValuesSI.Length; ++index)
          result.MonthlyValuesSI[index] = currentResult.MonthlyValues[index].value.ToDouble();
      }
      else
      {
        // A missing source zeroes both the yearly value and every month. The target therefore
        // never keeps values from before the call.
        result.YearlyValueSI = 0.0;
        for (int index = 0; index < result.MonthlyValuesSI.Length; ++index)
          result.MonthlyValuesSI[index] = 0.0;
      }
    }
  }
}
