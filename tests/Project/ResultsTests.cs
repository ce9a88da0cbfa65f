using System.Collections.Generic;
using System.IO;
using System.Linq;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Simulation;
using QuareTix.PV.Plantbuilder;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class ResultsTests
    {
        /// <summary>
        /// The car's charge from the home battery is worked out hour by hour from the hourly
        /// series (hour i ends at (i + 1) * 3600 s, as the results file marks each hour's end) and
        /// summed per month: a full year of 1 kWh per hour gives 744 hours in January and in
        /// December, and the months add up to the yearly value.
        /// </summary>
        [Fact]
        public void CarChargeFromBatteryIsSummedIntoMonthsByHourEnd()
        {
            var logNames = ResultsToFileWriteController.LogNames;
            try
            {
                ResultsToFileWriteController.LogNames = new Dictionary<string, string>();
                var model = new SimulationResultsModel();
                model.Data.ResultsBatterySystem.OverallResults.BatteryDischarge.SignalName = "discharge";
                model.Data.ResultsBatterySystem.OverallResults.BatteryDischarge.HourlyValuesSI = Enumerable.Repeat(1.0, 8760).ToList();
                model.Data.ResultsElectricCar.OverallResults.BatteryGridCharge.SignalName = "car";
                model.Data.ResultsElectricCar.OverallResults.BatteryGridCharge.HourlyValuesSI = Enumerable.Repeat(1.0, 8760).ToList();

                var result = SimulationResultsModel.CalculateCarChargeFromBattery(model, null, false);

                Assert.Equal(8760, result.YearlyValueSI);
                Assert.Equal(744, result.MonthlyValuesSI[0]);
                Assert.Equal(744, result.MonthlyValuesSI[11]);
                Assert.Equal(result.YearlyValueSI, result.MonthlyValuesSI.Sum());
            }
            finally
            {
                ResultsToFileWriteController.LogNames = logNames;
            }
        }

        /// <summary>
        /// A project's saved results are read back (SimulationFrameworkController.GetResultGroups)
        /// through a results manager without a plant, whose components are made from their names:
        /// a DC-coupled battery's master is the DC battery master, so its losses group is there, and
        /// with two systems each one's losses come from its own charge controller ("DCLaderegler_1"
        /// under the DC battery master, as the plant builder names it); a heat pump's from the heat pump.
        /// </summary>
        [Fact]
        public void ResultsWithoutAPlantReadADcBatteryFromTheDcBatteryMaster()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithBatteries);
                var batteries = model.BatterySystemModel.ListOfBatterySystems;
                batteries[0].BatterySystem.Coupling = BatSysCouplingType.DcGenerator;
                batteries.Add(new BatterySystemModelData { Name = "Second", BatterySystem = batteries[0].BatterySystem });

                var results = new QuareTix.PV.Main.Simulation.SimulationFactory().MakeSimulationFrameworkResultsManager(SimulationType.PVNetz, model, false, null, ProgramManagement.Paths.Visu3DAbschGradeDirPath);

                Assert.Contains(results.ResultGroups, group => group.DirectResultsList.ContainsKey(results.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLosses));
                Assert.Equal(2, results.ResultsModel.Data.ResultsBatterySystem.GroupResults.Count);
                Assert.Contains(results.ResultGroups, group => group.Loggings.Count == 1 && group.Loggings[0].SignalName.Contains("Second")
                    && group.Loggings[0].ComponentName == "DCBatterySystemMaster" && group.Loggings[0].LoggingName.Contains("DCLaderegler_1"));

                // A heat pump's results come from the heat pump, made from its name as well.
                model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithThermal);
                model.ThermalModel.Data.SystemType = ThermalSystemType.WaermepumpeWarmwasserHeizung;
                results = new QuareTix.PV.Main.Simulation.SimulationFactory().MakeSimulationFrameworkResultsManager(SimulationType.PVNetz, model, false, null, ProgramManagement.Paths.Visu3DAbschGradeDirPath);

                Assert.Contains(results.ResultGroups, group => group.DirectResultsList.ContainsKey(results.ResultsModel.Data.ResultsThermal.HeatpumpCop));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The on-grid results manager of a small project (its plant built as the controller builds
        /// it) sums each logged series into months and the year, and works out each inverter's
        /// specific yield from its AC energy and its DC power (kW), in energy per kWp as the
        /// plant-wide specific yield. Every series logs 1 per hour here; the results come from the
        /// hourly values as they would from the results file.
        /// </summary>
        [Fact]
        public void InverterSpecificYieldIsItsEnergyPerKilowattPeak()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                new SimulationFrameworkController();
                var plant = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(SimulationType.OnGrid, model,
                    ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath).BuildPlant();
                var results = new QuareTix.PV.Main.Simulation.SimulationFactory().MakeSimulationFrameworkResultsManager(SimulationType.OnGrid, model, true, plant, ProgramManagement.Paths.Visu3DAbschGradeDirPath);
                foreach (var logging in results.ResultGroups.SelectMany(group => group.Loggings))
                    logging.Values = Enumerable.Repeat(1.0, 8760).ToArray();
                var time = Enumerable.Range(1, 8760).Select(hour => hour * 3600.0).ToArray();

                model.ResultModel.SimulationResultsModel = results.GetSimpleResults(time, model);
                results.CalculateResults(time, model);

                var inverter = results.ResultsModel.Data.ResultsInverter.Single();
                Assert.Equal(744, inverter.PVEnergyAC.MonthlyValuesSI[0]);
                Assert.Equal(8760, inverter.PVEnergyAC.YearlyValueSI);
                Assert.Equal(8760 / inverter.DCPower, inverter.SpecificAnnualEnergyYield.YearlyValueSI, 6);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// An off-grid project's derived results: the battery energy taken for the inverters'
        /// standby is worked out hour by hour from the hourly series and summed per month by each
        /// hour's end, as the results file stamps it: a standby draw of 1 in every hour the
        /// clusters discharge more gives 744 in January and December and 8760 in the year.
        /// </summary>
        [Fact]
        public void OffGridStandbyFromBatteryIsSummedIntoMonthsByHourEnd()
        {
            try
            {
                var results = OffGridResults(out var model);
                var offGrid = results.ResultsModel.Data.ResultsOffGrid;
                offGrid.PVEnergyControlled.HourlyValuesSI = Enumerable.Repeat(-1.0, 8760).ToList();
                offGrid.ClusterEnergyDischarge.HourlyValuesSI = Enumerable.Repeat(2.0, 8760).ToList();

                results.CalculateDerivedResults(model);

                Assert.Equal(744, offGrid.BatteryEnergyToInverterStandby.MonthlyValuesSI[0]);
                Assert.Equal(744, offGrid.BatteryEnergyToInverterStandby.MonthlyValuesSI[11]);
                Assert.Equal(8760, offGrid.BatteryEnergyToInverterStandby.YearlyValueSI);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The off-grid system efficiency is the consumption after load shedding over the PV AC
        /// energy plus the generator energy, per month as for the year: with the same energies in
        /// every month, each month's efficiency is the year's.
        /// </summary>
        [Fact]
        public void OffGridSystemEfficiencyOfEachMonthTakesThePvEnergyOfTheYearsFormula()
        {
            try
            {
                var results = OffGridResults(out var model);
                var offGrid = results.ResultsModel.Data.ResultsOffGrid;
                offGrid.PVEnergyControlled.HourlyValuesSI = Enumerable.Repeat(1.0, 8760).ToList();
                offGrid.ClusterEnergyDischarge.HourlyValuesSI = Enumerable.Repeat(0.0, 8760).ToList();
                void Monthly(SimulationResult result, double perMonth)
                {
                    result.MonthlyValuesSI = Enumerable.Repeat(perMonth, 12).ToArray();
                    result.YearlyValueSI = 12 * perMonth;
                }
                Monthly(offGrid.PVEnergyAC, 10);
                Monthly(offGrid.BackupGeneratorEnergy, 2);
                Monthly(results.ResultsModel.Data.ResultsConsumption.ConsumptionLoadShedding, 6);
                // The inverters' AC energy, below the PV energy the year's formula takes.
                Monthly(results.ResultsModel.PVGeneratorenergieAC, 4);

                results.CalculateDerivedResults(model);

                Assert.Equal(0.5, offGrid.SystemEfficiency.YearlyValueSI, 9);
                Assert.All(offGrid.SystemEfficiency.MonthlyValuesSI, month => Assert.Equal(0.5, month, 9));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The energy balance gives a loss row's share of the rows before it in percent, as the
        /// results table reads it (a number before the % sign): 50 of 1000 kWh/m² lost is -5 %
        /// (the format put the fraction between quote marks and a bracket, with "00" after the %).
        /// </summary>
        [Fact]
        public void EnergyBalanceGivesALossInPercentOfTheRowsBefore()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var results = model.ResultModel.SimulationResultsModel;
                results.InitializeEnergieBilanzresultTypes(false, model);
                var meteo = results.Data.ResultsEnergyBalanceMeteo[0];
                meteo.EB_Meteo0_GlobalstrahlungHorizontal.YearlyValueSI = 1000 * 3.6e6;
                meteo.EB_Meteo1_AbweichungVomStandardspektrum.YearlyValueSI = -50 * 3.6e6;

                string loss = results.GenerateEnergieBilanzTable(false, model)[0][0][1][3];

                Assert.Equal(-5, double.Parse(loss.Replace("%", string.Empty)));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// An off-grid project with a backup generator (a battery and a battery inverter in its
        /// cluster), its plant built, and the results manager the program makes for it.
        /// </summary>
        /// <summary>
        /// With a car and an AC battery, the coverage chart of the total consumption (demand below,
        /// cover above) adds up on both sides: the car's charge from the home battery is part of the
        /// battery's discharge and not of the car's grid charge, so the battery covers its discharge
        /// without it, as the house coverage chart, the battery table and the energy flow count it.
        /// Per month: 100 consumption, battery charged 40 from PV and 10 from the grid, 20 and 5 into
        /// the car, against 50 direct, 35 grid supply and 45 battery discharge of which 15 went into
        /// the car: 175 on each side (it counted the 15 twice more, 205).
        /// </summary>
        [Fact]
        public void StorageCoverageChartCountsTheCarsChargeFromTheBatteryOnce()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithEMobilityAndBatteries);
                model.BatterySystemModel.ListOfBatterySystems[0].BatterySystem.Coupling = BatSysCouplingType.Ac;
                var results = model.ResultModel.SimulationResultsModel;
                results.InitializeEnergieBilanzresultTypes(false, model);
                void Monthly(SimulationResult result, double kWh) => result.MonthlyValuesSI = Enumerable.Repeat(kWh * 3.6e6, 12).ToArray();
                Monthly(results.Data.ResultsConsumption.Consumption, 100);
                Monthly(results.Data.ResultsConsumption.DirectOwnConsumption, 50);
                Monthly(results.Data.ResultsConsumption.GridSupply, 35);
                var battery = results.Data.ResultsBatterySystem.OverallResults;
                Monthly(battery.BatteryPVCharge, 40);
                Monthly(battery.BatteryGridCharge, 10);
                Monthly(battery.BatteryDischarge, 45);
                var car = results.Data.ResultsElectricCar.OverallResults;
                Monthly(car.BatteryPVCharge, 20);
                Monthly(car.BatteryGridCharge, 5);
                Monthly(car.BatteryBatteryCharge, 15);

                var chart = new QuareTix.PV.Main.Model.ResultsPresenterDiagrams(model).ErtragsdiagrammVerbrauchssichtMitStorage();

                double Side(int axis) => chart.Data.Rows.Cast<System.Data.DataRow>().Where((row, i) => chart.YAxisIndex[i] == axis)
                    .Sum(row => System.Convert.ToDouble(row[0]));
                Assert.Equal(175, Side(0), 6);
                Assert.Equal(Side(0), Side(1), 6);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The stacked yield chart of a car with an AC battery draws the sources up and the uses
        /// down. Feed-in holds the battery's discharge to the grid, so that discharge is a source
        /// row too, as in the AC-battery layout: one month of PV 100, grid 30, battery discharge
        /// 15 (10 to the house, 5 to the car) and 10 to the grid against consumption 70, battery
        /// charge 25, car charge 20 and feed-in 40 adds up to nothing.
        /// </summary>
        [Fact]
        public void YieldChartOfCarAndAcBatteryBalancesTheBatterysDischargeToTheGrid()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithEMobilityAndBatteries);
                model.BatterySystemModel.ListOfBatterySystems[0].BatterySystem.Coupling = BatSysCouplingType.Ac;
                var results = model.ResultModel.SimulationResultsModel;
                results.InitializeEnergieBilanzresultTypes(false, model);
                void Monthly(SimulationResult result, double kWh) => result.MonthlyValuesSI = Enumerable.Repeat(kWh * 3.6e6, 12).ToArray();
                Monthly(results.Data.ResultsEnergyBalanceInverter[0].EB_WR5_PVEnergieAC, 100);
                Monthly(results.Data.ResultsConsumption.Consumption, 70);
                Monthly(results.Data.ResultsConsumption.GridSupply, 30);
                Monthly(results.Data.ResultsConsumption.GridFeedIn, 40);
                var battery = results.Data.ResultsBatterySystem.OverallResults;
                Monthly(battery.BatteryTotalCharge, 25);
                Monthly(battery.BatteryDischarge, 15);
                Monthly(battery.BatteryDischargeToGrid, 10);
                Monthly(results.Data.ResultsElectricCar.OverallResults.BatteryTotalCharge, 20);

                var chart = new QuareTix.PV.Main.Model.ResultsPresenterDiagrams(model).ErtragsDiagramm();

                var january = chart.Data.Rows.Cast<System.Data.DataRow>().Select(row => System.Convert.ToDouble(row[0])).ToList();
                Assert.Equal(155, january.Where(v => v > 0).Sum(), 6);
                Assert.Equal(0, january.Sum(), 6);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// Each cluster's and each MPP tracker's series are logged under its own name: with two
        /// clusters, each one's battery losses start with its cluster's name, as its state of charge
        /// does; with two trackers, each one's optimizer losses start with the tracker's name, as its
        /// other losses do (both were logged under one name, the trackers' under the plant total's).
        /// With a car and an AC battery, the car's total losses and the battery's are logged under
        /// two names, as their charge series are (a lookup by name found the car's for both).
        /// </summary>
        [Fact]
        public void LossesOfEachClusterTrackerCarAndBatteryAreNamedAfterIt()
        {
            try
            {
                var results = OffGridResults(out var model, 2);
                string SignalName(SimulationResult result) => results.ResultGroups.Single(group => group.DirectResultsList.ContainsKey(result)).Loggings.Single().SignalName;
                var clusters = results.ResultsModel.Data.ResultsCluster;
                Assert.Equal(2, clusters.Count);
                for (int i = 0; i < 2; i++)
                    Assert.StartsWith(model.ClusterConfigurationModel.Data.Clusters[i].Data.ClusterName + " - ", SignalName(clusters[i].DCACLosses));

                model = ProjectFileTests.NewProject();
                var plant = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(SimulationType.OnGrid, model,
                    ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath).BuildPlant();
                results = new QuareTix.PV.Main.Simulation.SimulationFactory().MakeSimulationFrameworkResultsManager(SimulationType.OnGrid, model, true, plant, ProgramManagement.Paths.Visu3DAbschGradeDirPath);
                var rows = results.ResultsModel.Data.ResultsEnergyBalanceConfiguration;
                Assert.Equal(3, rows.Count); // the plant and two trackers
                var trackers = rows.Skip(1).Select(row => SignalName(row.EB_PV8_MismatchVerschaltung)).Select(name => name.Substring(0, name.IndexOf(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Verluste_durch))).ToList();
                Assert.Equal(2, trackers.Distinct().Count());
                for (int i = 1; i < 3; i++)
                    Assert.StartsWith(trackers[i - 1], SignalName(rows[i].EB_PV8a_PowerOptimizerVerluste));

                model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithEMobilityAndBatteries);
                model.BatterySystemModel.ListOfBatterySystems[0].BatterySystem = new ProductsBatterySystemOngrid
                {
                    NominalPower = 2000, MaxCharge = 2000, MaxDischarge = 2000, Coupling = BatSysCouplingType.Ac, SocMin = 0.2, SocBoostEnd = 0.9, SocEqualEnd = 0.95, NumberOfBatteriesPerString = 12, NumberOfBatteryStrings = 1,
                    Battery = new ProductsBattery { BatteryType = BatteryType.LithiumIonsLithiumIronPhosphate, RatedVoltage = 2, NumberOfCellsSerie = 1, CapacityAt10 = 100 },
                };
                plant = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(SimulationType.OnGrid, model,
                    ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath).BuildPlant();
                results = new QuareTix.PV.Main.Simulation.SimulationFactory().MakeSimulationFrameworkResultsManager(SimulationType.OnGrid, model, true, plant, ProgramManagement.Paths.Visu3DAbschGradeDirPath);
                var carLosses = SignalName(results.ResultsModel.Data.ResultsElectricCar.OverallResults.BatteryLosses);
                Assert.NotEqual(SignalName(results.ResultsModel.Data.ResultsBatterySystem.OverallResults.BatteryLosses), carLosses);
                Assert.Single(results.ResultGroups.SelectMany(group => group.Loggings), logging => logging.SignalName == carLosses);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        private static SimulationFrameworkResultsManager OffGridResults(out BravoMex.PV.Models.ProjectModel model, int clusterCount = 1)
        {
            model = ProjectFileTests.NewProject(SystemTypeId.OffGridPVWithBackUp);
            while (model.ClusterConfigurationModel.Data.Clusters.Count < clusterCount)
                model.ClusterConfigurationModel.Data.Clusters.Add(new ClusterModel(model.ClusterConfigurationModel.Data.Clusters.Count + 1 + ""));
            foreach (var cluster in model.ClusterConfigurationModel.Data.Clusters.Select(clusterModel => clusterModel.Data))
            {
                cluster.BatteryOffGridModel.Data.Battery = new ProductsBattery { BatteryType = BatteryType.LeadAcidEnclosedGel, RatedVoltage = 2, NumberOfCellsSerie = 1, CapacityAt10 = 100 };
                cluster.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid = new ProductsBatteryInverterOffgrid { AC_RatedPower_25C = 4600, AC_RatedVoltage = 230, Batt_RatedInputVoltage = 48 };
            }
            new SimulationFrameworkController();
            var plant = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(SimulationType.OffGrid, model,
                ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath).BuildPlant();
            return new QuareTix.PV.Main.Simulation.SimulationFactory().MakeSimulationFrameworkResultsManager(SimulationType.OffGrid, model, true, plant, ProgramManagement.Paths.Visu3DAbschGradeDirPath);
        }

        /// <summary>
        /// An off-grid simulation in minute resolution logs a cluster's battery preservation stage
        /// every minute; the notice gives the hours of the year in each stage (the results manager
        /// counts the logged values): 120 minutes in stage 1 and 60 in stage 2 are 2 and 1 hours
        /// (they were given as 120 and 60 hours).
        /// </summary>
        [Fact]
        public void BatteryPreservationHoursOfAMinuteSimulationAreHours()
        {
            try
            {
                var results = OffGridResults(out var model);
                var group = results.ResultGroups.Single(g => g.DirectResultsList.ContainsKey(results.ResultsModel.Data.ResultsCluster[0].BatteryPreservationMode));
                var stages = new double[525600];
                for (int minute = 600; minute < 720; minute++) stages[minute] = 1;
                for (int minute = 1200; minute < 1260; minute++) stages[minute] = 2;
                group.Loggings[0].Values = stages;
                var time = Enumerable.Range(1, 525600).Select(minute => minute * 60.0).ToArray();

                foreach (var directResult in group.DirectResultsList) // as GetSimpleResults does
                {
                    directResult.Value(group.Loggings, time, directResult.Key);
                }

                int Hours(string field) => (int)typeof(OffGridResultsManager).GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(results);
                Assert.Equal(2, Hours("batteryPreservationLevel1Hours"));
                Assert.Equal(1, Hours("batteryPreservationLevel2Hours"));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A project with consumption keeps a P90 chosen before its system type was switched (the
        /// P90 link shows only without consumption). Its PV energy over the years is not P90
        /// reduced, as the chart's own title note, the economy's energies and the results tables'
        /// P90 footers take it: with P90 at 90 the first year's bar is the P50 one (it was cut to
        /// the P90 yield with no note saying so).
        /// </summary>
        [Fact]
        public void DegradationChartWithConsumptionIsNotP90Reduced()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                var results = model.ResultModel.SimulationResultsModel;
                results.InitializeEnergieBilanzresultTypes(false, model);
                results.Data.ResultsEnergyBalanceInverter[0].EB_WR5_PVEnergieAC.MonthlyValuesSI = Enumerable.Repeat(100 * 3.6e6, 12).ToArray();
                var chart = typeof(QuareTix.PV.Main.Model.ResultsPresenterDiagrams).GetMethod("CreateChartDegradation", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                double FirstYear() => System.Convert.ToDouble(((QuareTix.PV.Main.GUI.ChartDTO)chart.Invoke(new QuareTix.PV.Main.Model.ResultsPresenterDiagrams(model), null)).Data.Rows[0][0]);
                double p50 = FirstYear();

                model.EconomyModel.Data.P90Model.Data.P50P90PCustom = 90;

                Assert.True(p50 > 0);
                Assert.Equal(p50, FirstYear(), 6);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }
    }
}
