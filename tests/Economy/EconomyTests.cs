using System.Collections.Generic;
using System.Linq;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Models;
using Xunit;

namespace BravoMex.PV.Tests.Economy
{
    /// <summary>
    /// The economy part (034): the P90 yield reduction and the yearly price increase.
    /// </summary>
    public class EconomyTests
    {
        [Fact]
        public void P90ReductionFactor_FollowsTheCombinedVariability()
        {
            var p90 = new P90Model();
            p90.Data.VariabilityGlobalIrradiation = 0.03;
            p90.Data.VariabilitySimulation = 0.04;
            p90.Data.P50P90PCustom = 90;

            // The two variabilities add as independent normals to 5 %; P90 lies 1.28 standard
            // deviations below the median.
            Assert.Equal(1 - 1.2816 * 0.05, new P90Calculator().GetP90ReductionFactor(p90), 2);
        }

        /// <summary>
        /// The yield distribution made from MeteoNorm's P10 and P90 passes through both.
        /// </summary>
        [Fact]
        public void RepartitionFunction_PassesThroughTheMeteoNormP10AndP90()
        {
            var p90 = new P90Model();
            p90.Data.P10MeteoNorm = 105;
            p90.Data.P90MeteoNorm = 95;

            var yields = new P10P90MeteoNorm().GenerateRepartitionFunction(1000, p90);

            Assert.Equal(1050, yields[10], 0);
            Assert.Equal(950, yields[90], 0);
        }

        [Fact]
        public void P50_IsNotReduced()
        {
            Assert.Equal(1.0, new P90Calculator().GetP90ReductionFactor(new P90Model()));
        }

        [Fact]
        public void PriceIncrease_StepsOncePerYear()
        {
            var monthly = new PriceIncrease(36, 0.02).Monthly;

            Assert.Equal(36, monthly.Count);
            Assert.All(monthly.Take(12), f => Assert.Equal(1.0, f));
            Assert.All(monthly.Skip(12).Take(12), f => Assert.Equal(1.02, f));
            Assert.All(monthly.Skip(24), f => Assert.Equal(1.0404, f));
        }
    }

    /// <summary>
    /// The economy results of a project (034: EconomyMapping as the results page maps them, the
    /// off-grid costs, the tariff calculation).
    /// </summary>
    [Collection("Project")]
    public class EconomyResultsTests
    {
        /// <summary>
        /// The economy results list a credit's interest rate with its unit.
        /// </summary>
        [Fact]
        public void EconomyResults_ShowTheCreditsInterestWithItsUnit()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                model.ProjectInfoModel.Data.InbetriebnahmeDatum.Value = new System.DateTime(2024, 1, 1);
                model.EconomyModel.Data.Kredite.Add(new CreditModel());

                var credit = new EconomyMapping(new EconomyWrapper(), model.EconomyModel.Data.ResultsModel, model).MapData(model).Kredite.Single();

                Assert.NotEqual("", credit.Kreditzins.Unit);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// An off-grid system's specific costs discount each year at the capital interest rate,
        /// which the model holds as a fraction.
        /// </summary>
        [Fact]
        public void OffgridSpecificCosts_DiscountAtTheCapitalInterest()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var economy = model.EconomyModel.Data;
                economy.Betrachtungszeitraum = 2;
                economy.Kapitalzins = 0.04;
                var component = new OffgridComponentModel();
                component.Data.Kosten = 1000;
                component.Data.InstalledElements = 1;
                component.Data.Lebensdauer = 1;
                economy.OffgridKomponente = new List<OffgridComponentModel> { component };
                model.ResultModel.SimulationResultsModel.Data.ResultsConsumption.ConsumptionLoadShedding.YearlyValueSI = 1000 * 3.6e6;

                // 1000 now and 1000 / 1.04 a year later, over 2 × 1000 kWh.
                Assert.Equal(0.98, new EconomyOffgridHelper(model).SpezKosten);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The backup generator's yearly fuel costs price its fuel at the off-grid economy page's
        /// price per litre: the simulation's 0.1 m³ (the generator's l/h divided by 1000) at 1.50
        /// cost 150.
        /// </summary>
        [Fact]
        public void BackupGeneratorFuelCosts_PriceTheFuelPerLitre()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OffGridPVWithBackUp);
                model.EconomyModel.Data.OffgridBrennstoffKosten = 1.5;
                model.ResultModel.SimulationResultsModel.Data.ResultsOffGrid.BackupGeneratorFuelConsumption.YearlyValueSI = 0.1;

                Assert.Equal(150, new EconomyOffgridHelper(model).JahresBrennstoffkosten);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The heating rod's savings belong to the whole project, so a demand tariff with two time
        /// zones (one energy account each) counts them once.
        /// </summary>
        [Fact]
        public void TariffSavings_CountTheHeatingRodOnceForAllTariffZones()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithThermal);
                model.ProjectInfoModel.Data.InbetriebnahmeDatum.Value = new System.DateTime(2024, 1, 1);
                var economy = model.EconomyModel.Data;
                economy.ArbeitspreisWaerme = 0.1;
                var htnt = new BravoMex.PV.Models.OldModels.HtNt();
                htnt.EnergyTariffRanges.Add(new BravoMex.PV.Models.OldModels.EnergyTariffRangeValuesList(0));
                htnt.WochenTage = Enumerable.Repeat("So", 7).ToArray();
                economy.DemandTariffModel.Data.HTNT = htnt;
                // Two empty accounts: no electricity is saved.
                economy.BilanzierungsModel.Data.Energiekontos = new List<EnergiekontoModel> { new EnergiekontoModel(model), new EnergiekontoModel(model) };
                var results = model.ResultModel.SimulationResultsModel.Data;
                results.ResultsEnergyBalanceConfiguration.Add(new ResultsEnergyBalanceConfiguration());
                results.ResultsEnergyBalanceInverter.Add(new ResultsEnergyBalanceInverter());
                results.ResultsThermal.EnergyUsedInHeatingRod.YearlyValueSI = 1200 * 3.6e6;

                new TariffCalculator(model).Calculate();

                // 1200 kWh of heat at 0.1 a year.
                Assert.Equal(120, economy.JaehrlicheEinsparungen[0], 6);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A project switched from a heat pump system with its own heat pump tariff to a battery
        /// system keeps the thermal model and the tariff flag (the economy page only hides them),
        /// as the energy balance and the results page gate them on the thermal system: the energy
        /// account's savings are its covered consumption (100 - 40 kWh a month, the battery's part
        /// included), not the direct own consumption a heat pump account uses (30 kWh).
        /// </summary>
        [Fact]
        public void TariffSavings_SwitchedOffHeatPumpTariffLeavesTheAccountSavings()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithThermal);
                model.ThermalModel.Data.SystemType = ThermalSystemType.WaermepumpeWarmwasserHeizung;
                var economy = model.EconomyModel.Data;
                economy.WaermepumpenTarifVorhanden = true;
                QuareTix.PV.Main.ProjectController.PMC.InitProjectModel(BravoMex.PV.Main.ProjectTypeList.GetListOfSystemTypes().First(x => x.Id == BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithBatteries), BravoMex.PV.Models.Enums.Einspeisekonzept.Ueberschusseinspeisung);
                model.ProjectInfoModel.Data.InbetriebnahmeDatum.Value = new System.DateTime(2024, 1, 1);
                var htnt = new BravoMex.PV.Models.OldModels.HtNt(0.3);
                htnt.WochenTage = Enumerable.Repeat("So", 7).ToArray();
                economy.DemandTariffModel.Data.HTNT = htnt;
                var account = new EnergiekontoModel(model);
                for (int i = 0; i < 12; i++)
                {
                    account.Data.Verbrauch.Value[i] = 100;
                    account.Data.Netzbezug.Value[i] = 40;
                    account.Data.DirekterEigenverbrauch.Value[i] = 30;
                }
                economy.BilanzierungsModel.Data.Energiekontos = new List<EnergiekontoModel> { account };
                var results = model.ResultModel.SimulationResultsModel.Data;
                results.ResultsEnergyBalanceConfiguration.Add(new ResultsEnergyBalanceConfiguration());
                results.ResultsEnergyBalanceInverter.Add(new ResultsEnergyBalanceInverter());

                new TariffCalculator(model).Calculate();

                // 60 kWh a month at 0.3.
                Assert.Equal(216, account.Data.KostenErsparnis.Value.Sum(), 6);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A time-of-use tariff as the tariff dialog stores it (each week day names its zone
        /// definition by number, not repaired as a project load does) is priced by those
        /// definitions: Sunday and Saturday take the second.
        /// </summary>
        [Fact]
        public void TimeOfUseTariff_PricesWeekDaysStoredAsDefinitionNumbers()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var htnt = new BravoMex.PV.Models.OldModels.HtNt();
                htnt.TarriffZoneDefList.Add(Enumerable.Repeat(2, 288).ToArray());
                htnt.WochenTage = new[] { "2", "1", "1", "1", "1", "1", "2" };
                model.EconomyModel.Data.DemandTariffModel.Data.HTNT = htnt;

                var zones = new CalculateTarifPerHour(model.EconomyModel).TarifPerHour;

                // 5 January 2014 is a Sunday, 6 January a Monday.
                Assert.Equal(new[] { 2, 1 }, new[] { zones[4 * 24 + 12], zones[5 * 24 + 12] });
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A demand tariff without stored time zones (TariffMapper gives it the default HtNt) is
        /// priced hour by hour: every week day takes the single zone definition.
        /// </summary>
        [Fact]
        public void DemandTariffWithDefaultZones_PricesEveryHourByTheSingleDefinition()
        {
            var economy = new EconomyModel();
            economy.Data.DemandTariffModel = BravoMex.PV.Main.ProjectManagement.Economy.TariffMapper.MapTariffToOldTariffModel(
                new DemandTariff { Id = System.Guid.NewGuid(), Version = 1, Name = "Flat tariff", PublishedAt = System.DateTime.Today });

            Assert.All(new CalculateTarifPerHour(economy).TarifPerHour, zone => Assert.Equal(1, zone));
        }

        /// <summary>
        /// An off-grid project whose economy is stored in the older XML economy file (025's
        /// Load.LoadOldEconomyData, 003's EconomyPersistierung) keeps each component's installed
        /// count, which the file holds beside cost, life, name and type: the results page counts
        /// 10 modules and prices them 10 × 100 over the period.
        /// </summary>
        [Fact]
        public void OffGridComponentKeepsItsInstalledCountThroughTheEconomyFile()
        {
            string file = System.IO.Path.GetTempFileName();
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OffGridPV);
                var module = new OffgridComponentModel(BravoMex.PV.Models.Enums.TypeOfProduct.PvModule, "Module", 100, 20);
                module.Data.InstalledElements = 10;
                model.EconomyModel.Data.OffgridKomponente = new List<OffgridComponentModel> { module };
                new EconomyPersistierung { EconomyModel = model.EconomyModel }.Save(file, true);

                typeof(QuareTix.PV.Main.Serialization.Load).GetMethod("LoadOldEconomyData", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(null, new object[] { file, 7, model });

                var helper = new EconomyOffgridHelper(model);
                Assert.Equal(10, helper.Count(BravoMex.PV.Models.Enums.TypeOfProduct.PvModule));
                Assert.Equal(1000, helper.Gesamtkosten);
            }
            finally
            {
                System.IO.File.Delete(file);
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A demand tariff stored with its time zones (HtNtJson) and a minimum price but without
        /// concepts keeps all three through the editor's view model and back to the tariff it saves.
        /// </summary>
        [Fact]
        public void DemandTariffWithoutConceptsKeepsItsZonesAndMinimumPriceThroughTheEditor()
        {
            var tariff = new DemandTariff { Id = System.Guid.NewGuid(), Version = 1, Name = "Zoned tariff", PublishedAt = System.DateTime.Today,
                HtNtJson = BravoMex.PV.Main.ProjectManagement.Economy.TariffMapper.GetHtNtBytes(new BravoMex.PV.Models.OldModels.HtNt(0.3)),
                MinimumPrice = 12, MinimumPriceUnitId = (int)BravoMex.PV.Models.OldModels.MindestPreisUnit.Euro_Jahr };

            var vm = BravoMex.PV.Main.ProjectManagement.Economy.TariffMapper.MapTariffToOldViewModel(tariff);
            var saved = BravoMex.PV.Main.ProjectManagement.Economy.TariffMapper.MapOldViewModelToTariff<DemandTariff>(vm);

            Assert.Equal(0.3, BravoMex.PV.Main.ProjectManagement.Economy.TariffMapper.GetHtNtObject(saved.HtNtJson).EnergyTariffRanges[0].RangeValues[0].Value);
            Assert.Equal(12, saved.MinimumPrice);
            Assert.Equal((int)BravoMex.PV.Models.OldModels.MindestPreisUnit.Euro_Jahr, saved.MinimumPriceUnitId);
        }
    }
}
