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
    /// <summary>
    /// Slips in 025's main logic (results, checks, consumption) seen to give a wrong result.
    /// </summary>
    [Collection("Project")]
    public class MainLogicSlipsTests
    {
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
                var model = ProjectFileTests.NewProject(SystemTypeId.OffGridPVWithBackUp);
                var cluster = model.ClusterConfigurationModel.Data.Clusters[0].Data;
                cluster.BatteryOffGridModel.Data.Battery = new ProductsBattery { BatteryType = BatteryType.LeadAcidEnclosedGel, RatedVoltage = 2, NumberOfCellsSerie = 1, CapacityAt10 = 100 };
                cluster.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid = new ProductsBatteryInverterOffgrid { AC_RatedPower_25C = 4600, AC_RatedVoltage = 230, Batt_RatedInputVoltage = 48 };
                new SimulationFrameworkController();
                var plant = new QuareTix.PV.Plantbuilder.SimulationFactory().MakeSimulationFrameworkPlantBuilder(SimulationType.OffGrid, model,
                    ProgramManagement.Paths.Visu3DAbschGradeDirPath, ProgramManagement.Paths.Visu3DAbschGradeDiffPath).BuildPlant();
                var results = new QuareTix.PV.Main.Simulation.SimulationFactory().MakeSimulationFrameworkResultsManager(SimulationType.OffGrid, model, true, plant, ProgramManagement.Paths.Visu3DAbschGradeDirPath);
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
        /// A DC-coupled battery system needs one system per inverter of the inverter entry it is
        /// connected to: the check reads that inverter from the battery system's identifier as the
        /// battery system writes it ("WR-0; String-0" for the first entry), so one system on an
        /// entry of two inverters is reported.
        /// </summary>
        [Fact]
        public void TooFewDcCoupledBatterySystemsForTheirInverterEntryAreReported()
        {
            try
            {
                var model = ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithBatteries);
                model.AllInverterModel.Data.Verschaltungen[0][0].Data.Quantity = 2;
                var battery = model.BatterySystemModel.ListOfBatterySystems[0];
                battery.BatterySystem = new ProductsBatterySystemOngrid
                {
                    NominalPower = 2000, MaxCharge = 2000, MaxDischarge = 2000, Coupling = BatSysCouplingType.DcIntermediate, SocMin = 0.2, SocBoostEnd = 0.9, SocEqualEnd = 0.95, NumberOfBatteriesPerString = 12, NumberOfBatteryStrings = 1,
                    Battery = new ProductsBattery { BatteryType = BatteryType.LithiumIonsLithiumIronPhosphate, RatedVoltage = 2, NumberOfCellsSerie = 1, CapacityAt10 = 100 },
                };

                var errors = PlantChecksTests.OnGrid("CheckBatteryGeneral", model);

                Assert.Contains(errors, e => e.ErrorText.Contains("RS_AnzahlAngeschlossenerDCBatteriesysteme1"));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }
    }
}
