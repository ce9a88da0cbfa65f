/*
 * Sets up and derives the yearly and monthly results of an off-grid PV simulation. The constructor
 * looks up plant components, creates one ResultsCluster per configured cluster, and registers
 * result groups. Each group ties logged signals to the results they fill and the calculator that
 * fills them; backup-generator groups are added only when the system has a generator.
 * CalculateBatterieSchonbetriebsZeiten also stores preservation-mode hour counts in two fields.
 * CalculateDerivedResults then combines the finished results into efficiency, coverage and loss
 * figures, and SetMeldungen collects notifications, including ones built from the stored hour
 * counts.
 */
namespace QuareTix.PV.Main.Simulation
{
  using Properties = BravoMex.Infrastructure.Resources.Properties;

  using ProgramManagement = BravoMex.PV.Main.ProgramManagement;

  using BravoMex.PV.Calculation.Services;

  using System;
  using System.Collections.Generic;
  using System.Linq;

  using QuareTix.Common;

  using BravoMex.Common.UnitConversion;
  using BravoMex.PV.Models;
  using BravoMex.PV.Models.OldModels;
  using BravoMex.Simulation.Core;
using Plant = BravoMex.PV.Calculation.Services.Plant;



  /// <summary>
  /// Builds off-grid results on top of FullPlantResultManager, reading Plant, ResultsModel and
  /// resultGroups from the base.
  /// </summary>
  public class OffGridResultsManager : FullPlantResultManager
  {
    /// <summary>
    /// Hours of the year logged at preservation stage 1, written by
    /// CalculateBatterieSchonbetriebsZeiten and read by SetMeldungen; it stays 0 until that
    /// calculator runs, and 0 means no stage-1 notice.
    /// </summary>
    private int batteryPreservationLevel1Hours;

    /// <summary>
    /// Same as the stage-1 counter, for stage 2.
    /// </summary>
    private int batteryPreservationLevel2Hours;

    #region constructors

    /// <summary>
    /// Initializes a new instance of the <see cref="OffGridResultsManager" /> class.
    /// </summary>
    /// <param name="model">The Project Model.</param>
    /// <param name="simulateWithoutShadow">if set to <c>true</c> [simulate without shadow].</param>
    /// <param name="plant">The plant.</param>
    /// <param name="visu3DAbschGradeDirPath">
    /// Path of the 3D Visualization module directory.
    /// </param>
    public OffGridResultsManager(
      ProjectModel model, 
      bool simulateWithoutShadow, 
      Plant plant, 
      string visu3DAbschGradeDirPath) 
      : base(model, simulateWithoutShadow, visu3DAbschGradeDirPath)
    {
      // Plant is assigned before PrepareCommonSimulationResults and the component lookups that
      // follow.
      Plant = plant;
      PrepareCommonSimulationResults(model);

      // Net-Results anlegen
      var inselnetz = (Inselnetz)GetPlantComponentByName(SimDict.Inselnetz);
      // Components are looked up by a SimDict prefix plus the cluster index, so the plant must
      // hold a Batterie and a ClusterV2 for every index from 0 to this count minus 1.
      var clusterResCount = model.ClusterConfigurationModel.Data.Clusters.Count();

      // Clearing first keeps one ResultsCluster per configured cluster, so index i in
      // ResultsCluster matches cluster i below and in CalculateClusterVerluste.
      ResultsModel.Data.ResultsCluster.Clear();
      for (int i = 0; i < clusterResCount; i++)
      {
        // A component of the wrong type makes the cast throw InvalidCastException; a null lookup
        // passes the cast and fails at the first member access below.
        var batt = (Batterie)GetPlantComponentByName(SimDict.Batterie + i);
        var clusterV2 = (ClusterV2)GetPlantComponentByName(SimDict.ClusterV2 + i);

        ResultsModel.Data.ResultsCluster.Add(new ResultsCluster());

        // Last() returns the ResultsCluster added on the line above, which every group of this
        // iteration fills.
        var cluResCurrent = ResultsModel.Data.ResultsCluster.Last();
        var cluCurrent = model.ClusterConfigurationModel.Data.Clusters[i];

        var simClusterSoc = new SimulationManagerResult();
        // The SOC series of this cluster's battery feeds the SOC result through CalculateAverage;
        // the logging label is prefixed with the cluster name so clusters stay apart in the logs.
        simClusterSoc.DirectResultsList.Add(cluResCurrent.SOC, CalculateAverage);
        simClusterSoc.Loggings.Add( 
            new SimulationManagerLogging(
                        batt.SOCOut,
                        $"{cluCurrent.Data.ClusterName} - {Properties.Resources.RS_SOC}{UnitNone}",
                        2));
        this.resultGroups.Add(simClusterSoc);

        var simClusterStatus = new SimulationManagerResult();
        // Both results share the one cycle-load logging: CalculateZyklenbelastung fills the load,
        // and CalculateBatterieLebensdauer turns the same series into a lifetime.
        simClusterStatus.DirectResultsList.Add(cluResCurrent.BatteryCycleLoad, CalculateZyklenbelastung);
        simClusterStatus.DirectResultsList.Add(cluResCurrent.BatteryLifeTime, CalculateBatterieLebensdauer);
        simClusterStatus.Loggings.Add(
            new SimulationManagerLogging(
                            batt.Zyklenbelastung,
                            $"{cluCurrent.Data.ClusterName} - {Properties.Resources.RS_Zyklenbelastung}{UnitNone}",
                            4));
        this.resultGroups.Add(simClusterStatus);

        var simClusterBatteryPreservationTime = new SimulationManagerResult();
        // The preservation-stage series fills BatteryPreservationMode and also sets the two
        // hour-count fields used later by SetMeldungen.
        simClusterBatteryPreservationTime.DirectResultsList.Add(cluResCurrent.BatteryPreservationMode, CalculateBatterieSchonbetriebsZeiten);
        simClusterBatteryPreservationTime.Loggings.Add(
            new SimulationManagerLogging(
                            clusterV2.Battschonbetrieb,
                            $"{cluCurrent.Data.ClusterName} - {Properties.Resources.RS_BattSchonB_Stufe}{UnitNone}",
                            0));
        // The charge-strategy logger goes in as an info logging, separate from the numeric
        // Loggings.
        simClusterBatteryPreservationTime.InfoLoggings.Add(
            new SimulationManagerInfoLogging(
                            clusterV2.LadestrategieLogger,
                            $"{cluCurrent.Data.ClusterName} - {Properties.Resources.RS_LadestrategieMitLegende}"));
        this.resultGroups.Add(simClusterBatteryPreservationTime);

        var simClusterMsgs = new SimulationManagerResult();
        // The cluster's messages are kept for display only; ExportInCsv = false leaves them out of
        // CSV export.
        simClusterMsgs.InfoLoggings.Add(
          new SimulationManagerInfoLogging(
                          clusterV2.Meldungen,
                          $"{cluCurrent.Data.ClusterName}{UnitNone}")
          { ExportInCsv = false });
        this.resultGroups.Add(simClusterMsgs);

        var simClusterLossesDcac = new SimulationManagerResult();
        // CalculateSum adds up this cluster's battery-loss energy; CalculateDerivedResults later
        // sums these per-cluster DCACLosses into ClusterDCACLosses.
        simClusterLossesDcac.DirectResultsList.Add(cluResCurrent.DCACLosses, CalculateSum);
        simClusterLossesDcac.Loggings.Add(
            new SimulationManagerLogging(
                        clusterV2.E_BatterieVerluste,
                        $"{cluCurrent.Data.ClusterName} - {Properties.Resources.RS_BatterieVerluste}{UnitWs}",
                        0));
        this.resultGroups.Add(simClusterLossesDcac);
      }

      // InselSystem
      var simPvGenEnergy = new SimulationManagerResult();
      // One uncontrolled-PV logging fills three results: the positive part becomes AC PV energy,
      // the negative part becomes inverter standby losses, and CalculateSpezJahresErtrag gives the
      // specific yield.
      simPvGenEnergy.DirectResultsList.Add(ResultsModel.Data.ResultsOffGrid.PVEnergyAC, CalculateSumOfPositiveValues);
      simPvGenEnergy.DirectResultsList.Add(ResultsModel.Data.ResultsOffGrid.InverterStandByLosses, CalculateSumOfNegativeValues);
      simPvGenEnergy.DirectResultsList.Add(ResultsModel.Data.ResultsOffGrid.SpecificAnnualEnergyYield, CalculateSpezJahresErtrag);
      simPvGenEnergy.Loggings.Add(
          new SimulationManagerLogging(
              inselnetz.Epv_ungeregelt,
              $"{Properties.Resources.RS_MaximalePVEnergie}{UnitWs}",
              0));
      this.resultGroups.Add(simPvGenEnergy);


      // PvAnlageGeregelt(default)
      var simPvGenEnergyCtr = new SimulationManagerResult();
      // The controlled PV series is the basis of PVEnergyUsedDirectly and SolarCoverageRatio in
      // CalculateDerivedResults.
      simPvGenEnergyCtr.DirectResultsList.Add(ResultsModel.Data.ResultsOffGrid.PVEnergyControlled, CalculateSumOfPositiveValues);
      simPvGenEnergyCtr.Loggings.Add(
          new SimulationManagerLogging(
              inselnetz.Epv_geregelt,
              $"{Properties.Resources.RS_NutzbarePVEnergie}{UnitWs}",
              0));
      this.resultGroups.Add(simPvGenEnergyCtr);


      var simInselnetzVerbrauch = new SimulationManagerResult();
      // Consumption after load shedding is also the numerator of SystemEfficiency in
      // CalculateDerivedResults.
      simInselnetzVerbrauch.DirectResultsList.Add(ResultsModel.Data.ResultsConsumption.ConsumptionLoadShedding, CalculateSum);
      simInselnetzVerbrauch.Loggings.Add(
          new SimulationManagerLogging(
              inselnetz.ELast_geregelt,
              $"{Properties.Resources.RS_VerbrauchSimulation}{UnitWs}",
              0));
      this.resultGroups.Add(simInselnetzVerbrauch);


      var simInselnetzVerbrauchTheo = new SimulationManagerResult();
      // Unlike the group above, this one logs the unregulated consumption and fills Consumption.
      simInselnetzVerbrauchTheo.DirectResultsList.Add(ResultsModel.Data.ResultsConsumption.Consumption, CalculateSum);
      simInselnetzVerbrauchTheo.Loggings.Add(
          new SimulationManagerLogging(
              inselnetz.Ever_ungeregelt,
              $"{Properties.Resources.RS_VerbrauchTheoretisch}{UnitWs}",
              0));
      this.resultGroups.Add(simInselnetzVerbrauchTheo);



      var simInseWrSpeicherLade = new SimulationManagerResult();
      // Summed cluster charge energy is subtracted from controlled PV for PVEnergyUsedDirectly and
      // enters BatteriesAhLosses.
      simInseWrSpeicherLade.DirectResultsList.Add(ResultsModel.Data.ResultsOffGrid.ClusterEnergyCharge, CalculateSum);
      simInseWrSpeicherLade.Loggings.Add(
          new SimulationManagerLogging(
              inselnetz.EclustersCharge,
              $"{Properties.Resources.RS_InselwechselrichterLaden}{UnitWs}",
              0));
      this.resultGroups.Add(simInseWrSpeicherLade);


      var simInseWrSpeicherEntlade = new SimulationManagerResult();
      // Summed cluster discharge energy feeds BatteryEnergyToInverterStandby and BatteriesAhLosses
      // in CalculateDerivedResults.
      simInseWrSpeicherEntlade.DirectResultsList.Add(ResultsModel.Data.ResultsOffGrid.ClusterEnergyDischarge, CalculateSum);
      simInseWrSpeicherEntlade.Loggings.Add(
          new SimulationManagerLogging(
              inselnetz.EclustersDischarge,
              $"{Properties.Resources.RS_InselwechselrichterEntladen}{UnitWs}",
              0));
      this.resultGroups.Add(simInseWrSpeicherEntlade);


      var simEpv_zuVerbraucher = new SimulationManagerResult();
      simEpv_zuVerbraucher.DirectResultsList.Add(ResultsModel.Data.ResultsOffGrid.PVEnergyToLoad, CalculateSum);
      simEpv_zuVerbraucher.Loggings.Add(
          new SimulationManagerLogging(
              inselnetz.EPvZuLast,
              $"{Properties.Resources.RS_Direkter_Eigenverbrauch}{UnitWs}",
              0));
      this.resultGroups.Add(simEpv_zuVerbraucher);


      var simEpv_zuSpeicher = new SimulationManagerResult();
      simEpv_zuSpeicher.DirectResultsList.Add(ResultsModel.Data.ResultsOffGrid.PVEnergyToBattery, CalculateSum);
      // The label joins two resource strings with nothing between them.
      simEpv_zuSpeicher.Loggings.Add(
          new SimulationManagerLogging(
              inselnetz.EPvZuBatt,
              $"{Properties.Resources.RS_InselwechselrichterLaden}{Properties.Resources.RS_PVAnlage}{UnitWs}",
              0));
      this.resultGroups.Add(simEpv_zuSpeicher);


      // Generator groups are registered only here, but CalculateDerivedResults reads
      // BackupGeneratorEnergy without this check, so without a generator it sees whatever that
      // result already holds.
      if (model.SystemTypeInfo.HasBackUpGenerator)
      {
        var simGenSum = new SimulationManagerResult();
        simGenSum.DirectResultsList.Add(ResultsModel.Data.ResultsOffGrid.BackupGeneratorEnergy, CalculateSum);
        simGenSum.Loggings.Add(
            new SimulationManagerLogging(
                inselnetz.Egen,
                $"{Properties.Resources.RS_ZusatzgeneratorEnergie}{UnitWs}",
                0));
        this.resultGroups.Add(simGenSum);

        var simEgen_zuSpeicher = new SimulationManagerResult();
        simEgen_zuSpeicher.DirectResultsList.Add(ResultsModel.Data.ResultsOffGrid.BackupGeneratorEnergyToBattery, CalculateSum);
        simEgen_zuSpeicher.Loggings.Add(
            new SimulationManagerLogging(
                inselnetz.EGenZuBatt,
                $"{Properties.Resources.RS_InselwechselrichterLaden}{Properties.Resources.RS_Generator}{UnitWs}",
                0));
        this.resultGroups.Add(simEgen_zuSpeicher);

        // Fuel use comes from the generator component itself rather than the island grid, with
        // cubic-metre units.
        var zusatzgeneratorBrennstoffverbrauch = (Zusatzgenerator)GetPlantComponentByName(SimDict.Zusatzgenerator);
        var simZusatzgeneratorBrennstoffverbrauch = new SimulationManagerResult();
        simZusatzgeneratorBrennstoffverbrauch.DirectResultsList.Add(ResultsModel.Data.ResultsOffGrid.BackupGeneratorFuelConsumption, CalculateSum);
        simZusatzgeneratorBrennstoffverbrauch.Loggings.Add(
            new SimulationManagerLogging(
                zusatzgeneratorBrennstoffverbrauch.Brennstoffverbrauch,
                $"{Properties.Resources.RS_Brennstoffverbrauch}{UnitM3}",
                10));
        this.resultGroups.Add(simZusatzgeneratorBrennstoffverbrauch);
      }


      var simInseLosses = new SimulationManagerResult();
      // The system-loss result is labelled with the cable-loss resource string.
      simInseLosses.DirectResultsList.Add(ResultsModel.Data.ResultsOffGrid.SystemLosses, CalculateSum);
      simInseLosses.Loggings.Add(
          new SimulationManagerLogging(
              inselnetz.Everluste,
              $"{Properties.Resources.RS_Kabelverluste}{UnitWs}",
              0));
      this.resultGroups.Add(simInseLosses);

      var simInselnetzMsgs = new SimulationManagerResult();
      simInselnetzMsgs.InfoLoggings.Add(
        new SimulationManagerInfoLogging(
                        inselnetz.Meldungen,
                        $"{inselnetz.Name}{UnitNone}")
        { ExportInCsv = false });
      this.resultGroups.Add(simInselnetzMsgs);


      // false selects the off-grid variant of the energy balance the base adds.
      bool isGridConnectedSystem = false;
      this.AddEnergyBalanceToSimulationResults(isGridConnectedSystem, model);

      // Each result takes the signal name of its group's first logging; a group without loggings,
      // such as a message-only group, leaves its results' names unchanged, and the count check
      // prevents an index error.
      foreach (SimulationManagerResult resultGroup in this.resultGroups)
      {
        foreach (SimulationResult result in resultGroup.DirectResultsList.Keys)
        {
          if (resultGroup.Loggings.Count > 0)
          {
            result.SignalName = resultGroup.Loggings[0].SignalName;
          }
        }
      }
    }

    #endregion

    #region public methods

    /// <summary>
    ///  Calculates the Cluster battery lifetime.
    /// </summary>
    /// <param name="values">The values.</param>
    /// <param name="time">The time.</param>
    /// <param name="resultRef">The result reference.</param>
    public void CalculateBatterieLebensdauer(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
    {
      // The monthly array is replaced with 12 zeros and left that way, so only the yearly lifetime
      // is set.
      resultRef.MonthlyValuesSI = new double[12];
      resultRef.YearlyValueSI = 0;

      double lYearly;
      double[] lMonthly;
      List<double> qValsXH;

      GetResultLast(values[0].Values, time, out lYearly, out lMonthly, out qValsXH);
      // The lifetime is the reciprocal of the yearly load: a yearly value of 0.05 gives 1 / 0.05 =
      // 20 before Round(2); a zero yearly value gives positive infinity before rounding.
      double lifetime = (1d / lYearly).Round(2);

      resultRef.YearlyValueSI = lifetime;
    }

    /// <summary>
    /// Calculates the derived results.
    /// </summary>
    /// <param name="model">The model.</param>
    public override void CalculateDerivedResults(ProjectModel model)
    {
      // All inputs are results the constructor's groups filled, so this must run after those
      // calculators have set their yearly and monthly values.
      double qEinspeisung = ResultsModel.Data.ResultsConsumption.ConsumptionLoadShedding.YearlyValueSI;
      double epv_ges_we = ResultsModel.Data.ResultsOffGrid.PVEnergyAC.YearlyValueSI;
      double epv_ges_we_ctrd = ResultsModel.Data.ResultsOffGrid.PVEnergyControlled.YearlyValueSI;
      double egen_ges = ResultsModel.Data.ResultsOffGrid.BackupGeneratorEnergy.YearlyValueSI;

      // Uses the SimulationResult operators to combine whole results, including their monthly
      // values, in one expression.
      ResultsModel.Data.ResultsOffGrid.PVEnergyUsedDirectly = (ResultsModel.Data.ResultsOffGrid.PVEnergyControlled - ResultsModel.Data.ResultsOffGrid.ClusterEnergyCharge) + ResultsModel.Data.ResultsOffGrid.InverterStandByLosses;

      // Efficiency is delivered consumption over all supplied energy: 900 / (1000 PV + 200
      // generator) = 0.75. With both inputs at 0 the double division yields NaN, not an exception.
      ResultsModel.Data.ResultsOffGrid.SystemEfficiency.YearlyValueSI = qEinspeisung / (epv_ges_we + egen_ges);
      // Each of the 12 months applies the same ratio to its own monthly values.
      for (int index = 0; index < 12; index++)
      {
        double qEinspeisung_M = ResultsModel.Data.ResultsConsumption.ConsumptionLoadShedding.MonthlyValuesSI[index];
        double epv_ges_we_M = ResultsModel.Data.ResultsOffGrid.PVEnergyAC.MonthlyValuesSI[index];
        double egen_ges_M = ResultsModel.Data.ResultsOffGrid.BackupGeneratorEnergy.MonthlyValuesSI[index];
        ResultsModel.Data.ResultsOffGrid.SystemEfficiency.MonthlyValuesSI[index] = qEinspeisung_M / (epv_ges_we_M + egen_ges_M);
      }


      // Solar coverage is controlled PV over controlled PV plus generator energy: 800 / (800 +
      // 200) = 0.8.
      ResultsModel.Data.ResultsConsumption.SolarCoverageRatio.YearlyValueSI = (epv_ges_we_ctrd / (epv_ges_we_ctrd + ResultsModel.Data.ResultsOffGrid.BackupGeneratorEnergy.YearlyValueSI));
      for (int index = 0; index < 12; index++)
      {
        double epv_ctrd_M = ResultsModel.Data.ResultsOffGrid.PVEnergyControlled.MonthlyValuesSI[index];
        ResultsModel.Data.ResultsConsumption.SolarCoverageRatio.MonthlyValuesSI[index] = epv_ctrd_M / (epv_ctrd_M + ResultsModel.Data.ResultsOffGrid.BackupGeneratorEnergy.MonthlyValuesSI[index]);
      }

      ResultsModel.Data.ResultsOffGrid.BatteryEnergyToInverterStandby = CalculateBatterieEnergieauStandby(ResultsModel.Data.ResultsOffGrid.PVEnergyControlled, ResultsModel.Data.ResultsOffGrid.ClusterEnergyDischarge);
      // Requires at least one ResultsCluster, as CalculateClusterVerluste reads index 0.
      ResultsModel.Data.ResultsOffGrid.ClusterDCACLosses = CalculateClusterVerluste(ResultsModel.Data.ResultsCluster);
      var gesamtbattkWh = model.ClusterConfigurationModel.GesamtBatterieenergieKwh;
      // Battery losses are charge minus discharge minus the summed cluster DC/AC losses.
      ResultsModel.Data.ResultsOffGrid.BatteriesAhLosses = (ResultsModel.Data.ResultsOffGrid.ClusterEnergyCharge - ResultsModel.Data.ResultsOffGrid.ClusterEnergyDischarge) - ResultsModel.Data.ResultsOffGrid.ClusterDCACLosses;
      // The total battery energy in kWh becomes Ws by multiplying by 3,600,000, so 10 kWh adds
      // 36,000,000 to the yearly value only; the monthly values are left unchanged.
      ResultsModel.Data.ResultsOffGrid.BatteriesAhLosses.YearlyValueSI += gesamtbattkWh * 3600 * 1000;

      // $$ ModulflaechenReduzierung: 
      ResultsModel.CalculatePVGridModulflaechen(ResultsModel, ProjectController.ProjectModel, SimulateWithShadowsAndShadingAvailable, ProgramManagement.ProgramManagement.Ini == null ? int.MaxValue : ProgramManagement.ProgramManagement.Ini.Results.MaxNumberOfModuleAreasForResults);
    }

    #endregion

    #region private methods
    // Jahres-Summe der einzelnen cluster berechnen.
    private SimulationResult CalculateClusterVerluste(List<ResultsCluster> cluse)
    {
      // Starts from cluster 0 and adds the rest with the SimulationResult + operator; an empty
      // list throws ArgumentOutOfRangeException at this index.
      var vlst = cluse[0].DCACLosses;
      for (int index = 1; index < cluse.Count; index++)
      {
        vlst += cluse[index].DCACLosses;
      }

      return vlst;
    }

    private SimulationResult CalculateBatterieEnergieauStandby(SimulationResult vpvgeag, SimulationResult vDCLoss)
    {
      // time
      int timeunits = 1;
      // Hourly values are read via the results path and the meteo resolution flag of the current
      // project.
      string umgebungresultsHourlyPath = ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
      bool res = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;

      List<double> values_sum = new List<double>();
      var QValsVpvgeag = vpvgeag.HourlyValuesInSI(timeunits, umgebungresultsHourlyPath, res);
      var qVloss = vDCLoss.HourlyValuesInSI(timeunits, umgebungresultsHourlyPath, res);

      // Energie zu Batterie
      for (int i = 0; i < QValsVpvgeag.Count; i++)
      {
        var pv2Stby = QValsVpvgeag[i];
        // Only negative PV values count, by magnitude: -5 becomes 5, and any value of 0 or more
        // becomes 0.
        var PV2BattDC = (pv2Stby < 0) ? -(pv2Stby) : 0;
        var DCLoss = qVloss[i];
        // The magnitude is kept only if the loss exceeds it: PV -5 with loss 8 gives 5, but PV -5
        // with loss 3 gives 0.
        var Battby = (DCLoss > PV2BattDC) ? PV2BattDC : 0;
        values_sum.Add(Battby);
      }

      // The per-hour values are wrapped back into an energy result, giving yearly and monthly
      // totals.
      return CreateResultFromHourlyValues(values_sum.ToArray(), Quantity.Energie);
    }

    /// <summary>
    /// Berechne residual pv energy
    /// </summary>
    private SimulationResult CalculateResidualPVEnergie(SimulationResult vpvgeag, SimulationResult vpvpmloss, SimulationResult ECharge)
    {
      // time
      int timeunits = 3;
      string umgebungresultsHourlyPath = ProgramManagement.ProgramManagement.Paths.SimResultsHourlyPath;
      bool res = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;

      List<double> values_sum = new List<double>();
      var QValsVpvgeag = vpvgeag.HourlyValuesInSI(timeunits, umgebungresultsHourlyPath, res);
      var QValsVpvloss = vpvpmloss.HourlyValuesInSI(timeunits, umgebungresultsHourlyPath, res);
      var QValsECharge = ECharge.HourlyValuesInSI(timeunits, umgebungresultsHourlyPath, res);


      // The loss and charge series are indexed alongside the PV series, so they need at least as
      // many values.
      for (int i = 0; i < QValsVpvgeag.Count; i++)
      {
        var pv2Stby = QValsVpvgeag[i];
        // Here only positive PV values count, the opposite sign of
        // CalculateBatterieEnergieauStandby.
        var PV2BattDC = (pv2Stby > 0) ? pv2Stby : 0;
        var DCLoss = QValsVpvloss[i] + QValsECharge[i];
        // Residual PV is the smaller of positive PV and loss plus charge: PV 6 with 2 + 1 gives 3,
        // and PV 2 with 4 gives 2; PV of 0 or less gives 0.
        var ResPv = (PV2BattDC > 0) ? ((PV2BattDC > DCLoss) ? DCLoss : PV2BattDC) : 0;

        values_sum.Add(ResPv);
      }

      return CreateResultFromHourlyValues(values_sum.ToArray(), Quantity.Energie);
    }


    // Da die Clustervariablen Energie und cDCACLoss nach Änderung allgemein negativ
    //- allerdings gemeinsam mit Produktion aktualisiert werden-, ist eine Saldierung im Diagramm
    // nicht mehr möglich. Abhilfe: Zwei neue Funktionen, die jeweils nur positive Werte berücksichtigen.
    public void CalculateSumCluster(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
    {
      double resultYear;
      double[] resultMonth;

      // Keeps values of 0 or more and sets negatives to 0: [3, -2, 0] becomes [3, 0, 0].
      var posVal = CalculatePosVal(values[0].Values, true);

      // Yearly and monthly totals are taken from the filtered series, so only the positive side is
      // summed.
      GetResultSum(posVal, time, out resultYear, out resultMonth);
      resultRef.YearlyValueSI = (resultYear);
      resultRef.MonthlyValuesSI = (resultMonth);
    }

    public void CalculateSumClusterneg(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
    {
      double resultYear;
      double[] resultMonth;

      // With false, negatives become their magnitude and positives become 0: [3, -2, 0] becomes
      // [0, 2, 0].
      var negCalq = CalculatePosVal(values[0].Values, false);

      GetResultSum(negCalq, time, out resultYear, out resultMonth);
      resultRef.YearlyValueSI = (resultYear);
      resultRef.MonthlyValuesSI = (resultMonth);
    }

    private double[] CalculatePosVal(double[] SeriesIn, bool posValNeed)
    {
      // A new array is returned; the logged series itself is not modified.
      double[] posVal = new double[SeriesIn.Length];

      for (int i = 0; i < SeriesIn.Length; i++)
      {
        // Zero passes both branches' tests, but either way it maps to 0.
        if ((posValNeed) && (SeriesIn[i] >= 0))
        {
          posVal[i] = SeriesIn[i];
        }
        else if ((!posValNeed) && (SeriesIn[i] <= 0))
        {
          posVal[i] = Math.Abs(SeriesIn[i]);
        }
        else
        {
          posVal[i] = 0;
        }
      }

      return posVal;
    }

    public void CalculateZyklenbelastung(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
    {
      // Starting from 0 and taking lYearly only when larger clamps the yearly cycle load at 0: a
      // value of -0.3 stays 0 and 0.4 becomes 0.4.
      resultRef.YearlyValueSI = 0;
      double lYearly;
      double[] lMonthly;
      List<double> qValsXH;

      GetResultLast(values[0].Values, time, out lYearly, out lMonthly, out qValsXH);
      if (lYearly > resultRef.YearlyValueSI)
      {
        resultRef.YearlyValueSI = lYearly;
      }

      // Monthly values are copied as they are, without that clamp.
      resultRef.MonthlyValuesSI = lMonthly;

    }

    public override List<SimulationNotification> SetMeldungen()
    {
      var simMeldungenDict = new SimMeldungenDict();

      // Hinweise aufnehmen (wenn noch nicht vorhanden)
      foreach (var msg in this.Meldungen)
      {
        // Empty message ids and the plain Information id are skipped.
        if (!string.IsNullOrEmpty(msg) && msg != ErrorMeldung.Information.ToString())
        {
          var idAlreadyExists = from m in ResultsModel.Data.SimulationNotifications where m.Id.Equals(msg) select m;
          // A message is added only if no notification with that id is already present, and only
          // if the SimMeldungenDict catalogue knows the id.
          if (idAlreadyExists.Count() == 0)
          {
            var notification = (from m in simMeldungenDict.Meldungen where m.Id.Equals(msg) select m).FirstOrDefault();
            if (notification != null)
            {
              ResultsModel.Data.SimulationNotifications.Add(notification);
            }
          }
        }
      }

      // Anzahl gesammelter Informationen
      var hinweise = from m in ResultsModel.Data.SimulationNotifications where m.Type == ErrorType.Hinweis select m;


      // Prüfung auf vollständiges Simulationsjahr (auf Basis der ersten Ausgabegleichung, hier PV)
      if (resultGroups.First().Loggings.First().Values.Count() != 365 * 24)
      {
        // Gibt's schon den Hinweis
        if (hinweise.Count() == 0)
        {
          string qId = ErrorMeldung.UnvollstaendigesJahr.ToString();
          var errorWeatherNecessaryAlready = ResultsModel.Data.SimulationNotifications.FirstOrDefault(m => m.Id.Equals(qId));
          // The notice is not added a second time if its id is already present.
          if (errorWeatherNecessaryAlready == null)
          {
            var meldung = simMeldungenDict.Meldungen.FirstOrDefault(m => m.Id == qId);
            if (meldung != null)
            {
              var m = meldung;
              ResultsModel.Data.SimulationNotifications.Add(m);
            }
          }
        }
      }

      // Hinweise generieren hinsichtlich Batterieschonbetrieb
      if (batteryPreservationLevel1Hours > 0)
      {
        // The format arguments are the hour count and the stage number.
        string qMax1Txt = string.Format(Properties.Resources.RS_Stunden_des_Jahres_in_Batterieschonbetrieb, batteryPreservationLevel1Hours, 1);
        var qMax1Not = new SimulationNotification(Guid.NewGuid().ToString(), qMax1Txt, ErrorType.Information);
        ResultsModel.Data.SimulationNotifications.Add(qMax1Not);
      }
      if (batteryPreservationLevel2Hours > 0)
      {
        string qMax2Txt = string.Format(Properties.Resources.RS_Stunden_des_Jahres_in_Batterieschonbetrieb, batteryPreservationLevel2Hours, 2);
        var qMax2Not = new SimulationNotification(Guid.NewGuid().ToString(), qMax2Txt, ErrorType.Information);
        ResultsModel.Data.SimulationNotifications.Add(qMax2Not);
      }


      // Returns the same list held in the results model, not a copy.
      return ResultsModel.Data.SimulationNotifications;
    }

    protected void CalculateBatterieSchonbetriebsZeiten(List<SimulationManagerLogging> values, double[] time, SimulationResult resultRef)
    {

      double resultYear;
      double[] resultMonth;
      List<double> ValsXH;

      // The stage result takes the yearly and monthly figures that GetResultLast derives from the
      // stage log.
      GetResultLast(values[0].Values, time, out resultYear, out resultMonth, out ValsXH);
      resultRef.YearlyValueSI = resultYear;
      resultRef.MonthlyValuesSI = resultMonth;

      // These counters are overwritten on every call. When there are several clusters, only the
      // last cluster evaluated decides which preservation notices SetMeldungen emits. Exact
      // equality works here because the logged stage values are whole numbers.
      // The notices give hours of the year: a year's log holds one value per hour, or 60 per hour
      // in minute resolution, so the counts are divided by the values per hour.
      batteryPreservationLevel1Hours = (int)(values[0].Values.Count(v => v == 1) / (values[0].Values.Length / 8760d));
      // With minute values, a year holds 525,600 entries, so 525,600 / 8760 = 60 values per hour,
      // and 1,200 entries equal to 2 give 1,200 / 60 = 20 hours.
      batteryPreservationLevel2Hours = (int)(values[0].Values.Count(v => v == 2) / (values[0].Values.Length / 8760d));
    }

    #endregion
  }

}
