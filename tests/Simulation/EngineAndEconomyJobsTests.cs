using System;
using System.Collections.Generic;
using System.Xml;
using BravoMex.Infrastructure.Shared;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using BravoMex.Simulation.Core;
using Xunit;

namespace BravoMex.PV.Tests.Simulation
{
    /// <summary>
    /// Jobs of the engine's math helpers (041) and the economy (034) that the program asks for:
    /// an inverter's part-load efficiencies from an OND file's efficiency curve, and the feed-in
    /// remuneration of the tariff calculation.
    /// </summary>
    [Collection("Project")]
    public class EngineAndEconomyJobsTests
    {
        /// <summary>
        /// The OND import (025's ImportOndFilesViewModel) reads the part-load efficiencies off the
        /// file's efficiency curve (output over input power at input over nominal power), linearly
        /// between its points; without curves per voltage, E5 is 90 % of E10.
        /// </summary>
        [Fact]
        public void OndImportReadsThePartLoadEfficienciesOffTheEfficiencyCurve()
        {
            var inverter = new ProductsPVInverter();
            var curve = new List<Tuple<double, double>> { Tuple.Create(500.0, 450.0), Tuple.Create(2500.0, 2375.0), Tuple.Create(5000.0, 4800.0) };

            inverter.MapOndFileToPvInverter(new OndFile { PNomConv = 5.0, PMaxOUT = 5.0, TCubicProfiles = new List<List<Tuple<double, double>>> { curve } });

            // 0.9 at 10 %, 0.95 at 50 % and 0.96 at 100 % of 5 kW.
            Assert.Equal(new[] { 0.81, 0.9, 0.9125, 0.925, 0.95, 0.955, 0.96 },
                new[] { inverter.E5, inverter.E10, inverter.E20, inverter.E30, inverter.E50, inverter.E75, inverter.E100 });
        }

        /// <summary>
        /// An efficiency curve starting at the zero point (0 W in, 0 W out), as OND files give it:
        /// that point has no efficiency, so the part loads below the first measured point take its
        /// efficiency, 0.9 at 20 % of 5 kW.
        /// </summary>
        [Fact]
        public void OndImportSkipsTheZeroPointOfTheEfficiencyCurve()
        {
            var inverter = new ProductsPVInverter();
            var curve = new List<Tuple<double, double>> { Tuple.Create(0.0, 0.0), Tuple.Create(1000.0, 900.0), Tuple.Create(5000.0, 4800.0) };

            inverter.MapOndFileToPvInverter(new OndFile { PNomConv = 5.0, PMaxOUT = 5.0, TCubicProfiles = new List<List<Tuple<double, double>>> { curve } });

            Assert.Equal(new[] { 0.81, 0.9 }, new[] { inverter.E5, inverter.E10 });
        }

        /// <summary>
        /// A plant with a report interval (the engine's second log interval), written to XML by the
        /// engine and loaded from it again, keeps that interval: the reloaded plant hashes as the
        /// first one.
        /// </summary>
        [Fact]
        public void PlantWrittenToXmlKeepsItsReportIntervalWhenLoadedAgain()
        {
            var document = new XmlDocument();
            document.LoadXml(@"<Simulation><SimulationInformation>
  <StartTime>0</StartTime><StopTime>7200</StopTime><LogInterval>3600</LogInterval><MinStepSize>3600</MinStepSize><MaxStepSize>3600</MaxStepSize><ReportInterval>86400</ReportInterval>
  <LoggingInfo><logThis logAllFields=""false"" logAllTimes=""false"" logToDisc=""false""/></LoggingInfo></SimulationInformation><ComponentNode>
<Component name=""U"" class=""KonstanteVorgabe"" namespace=""BravoMex.Simulation.Core""><Parameter name=""Wert"">230</Parameter></Component>
</ComponentNode></Simulation>");
            var first = new SimulationFrameworkManager();
            first.LoadSystem(document);
            var reloaded = new SimulationFrameworkManager();
            reloaded.LoadSystem(first.GetXML());

            Assert.Equal(first.GetHashOfPlant(), reloaded.GetHashOfPlant());
        }

        /// <summary>
        /// A feed-in tariff pays the energy fed into the grid at its rate, for a system with
        /// consumption (surplus feed-in) and one without (full feed-in): 100 kWh a month at 0.08
        /// give 96 in the first year.
        /// </summary>
        [Theory]
        [InlineData(SystemTypeId.OnGridPVWithElectricityUsageAdvanced)]
        [InlineData(SystemTypeId.OnGridPVAdvanced)]
        public void FeedInTariffPaysTheEnergyFedIntoTheGridAtItsRate(SystemTypeId systemType)
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(systemType);
                model.ProjectInfoModel.Data.InbetriebnahmeDatum.Value = new DateTime(2024, 1, 1);
                var tariff = new ProductionTariffModel();
                tariff.Data.FeedInTariff = new TariffVm { TariffConcept = ProductionTariffConcept.FeedIn };
                tariff.Data.FeedInTariff.RangeValues.Add(new ProductionTariffRangeValues { Key = 0, Value = 0.08 });
                tariff.Data.ConsumptionTariff = new TariffVm { TariffConcept = ProductionTariffConcept.Consumption };
                tariff.Data.GenerationTariff = new TariffVm { TariffConcept = ProductionTariffConcept.Generation };
                tariff.Data.InUseFrom = new DateTime(2024, 1, 1);
                tariff.Data.PayoutDuration = 20;
                var economy = model.EconomyModel.Data;
                economy.ProductionTariffList.ProductionTariffModels.Add(tariff);
                // A full feed-in system's savings are priced by the net metering tariff.
                economy.NetMeteringTariffModel.Data.HTNT = new HtNt(0.3);
                var results = model.ResultModel.SimulationResultsModel.Data;
                results.ResultsEnergyBalanceConfiguration.Add(new ResultsEnergyBalanceConfiguration());
                results.ResultsEnergyBalanceInverter.Add(new ResultsEnergyBalanceInverter());
                for (int i = 0; i < 12; i++)
                {
                    results.ResultsConsumption.GridFeedIn.MonthlyValuesSI[i] = 100 * 3.6e6;
                }

                new TariffCalculator(model).Calculate();

                Assert.Equal(96, economy.JaehrlicheEinspeiseverguetung[0], 6);
                Assert.Equal(96, economy.JaehrlicheVerguetung[0], 6);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }
    }
}
