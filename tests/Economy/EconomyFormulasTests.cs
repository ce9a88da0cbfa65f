using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using BravoMex.PV.Calculation.Economy;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.OldModels;
using Xunit;

namespace BravoMex.PV.Tests.Economy
{
    /// <summary>
    /// The tariff calculation's formulas (034) on a project set up as the economy pages leave it.
    /// </summary>
    [Collection("Project")]
    public class EconomyFormulasTests
    {
        /// <summary>
        /// Under net metering the surplus credits are paid at the net metering tariff's rate, the
        /// tariff the energy accounts are balanced with and the results page shows.
        /// </summary>
        [Fact]
        public void NetMetering_PaysTheSurplusCreditsAtTheNetMeteringTariffsRate()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                model.ProjectInfoModel.Data.InbetriebnahmeDatum.Value = new DateTime(2024, 1, 1);
                var economy = model.EconomyModel.Data;
                economy.BilanzierungsModel.Data.Einspeisekonzept = Einspeisekonzept.NetMetering;
                var htnt = new HtNt(0.3);
                htnt.WochenTage = Enumerable.Repeat("So", 7).ToArray();
                economy.DemandTariffModel.Data.HTNT = htnt;
                economy.NetMeteringTariffModel.Data.HTNT = htnt;
                economy.NetMeteringTariffModel.Data.DemandTariff = 0.05;
                economy.NetMeteringTariffModel.Data.PeriodicDuration = BilanzierungsPeriodenDauer.Monatlich.ToString();
                var account = new EnergiekontoModel(model);
                for (int i = 0; i < 12; i++)
                {
                    account.Data.GutschriftMonat.Value[i] = 10;
                }
                economy.BilanzierungsModel.Data.Energiekontos = new List<EnergiekontoModel> { account };
                var results = model.ResultModel.SimulationResultsModel.Data;
                results.ResultsEnergyBalanceConfiguration.Add(new ResultsEnergyBalanceConfiguration());
                results.ResultsEnergyBalanceInverter.Add(new ResultsEnergyBalanceInverter());

                new TariffCalculator(model).Calculate();

                // 10 kWh of new credit a month at 0.05.
                Assert.Equal(6, economy.JaehrlicheVerguetung[0], 6);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A heat pump without its own tariff draws its electricity within the account's
        /// consumption, so the account's monthly costs without solar are its consumption at the
        /// demand tariff, as the yearly costs before (100 kWh a month at 0.3); they did not add the
        /// heat pump's electricity again at the heat pump tariff.
        /// </summary>
        [Fact]
        public void HeatPumpWithoutOwnTariff_AccountCostsWithoutSolarMatchTheYearlyCostsBefore()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithThermal);
                model.ProjectInfoModel.Data.InbetriebnahmeDatum.Value = new DateTime(2024, 1, 1);
                model.ThermalModel.Data.SystemType = ThermalSystemType.WaermepumpeWarmwasserHeizung;
                var economy = model.EconomyModel.Data;
                economy.WaermepumpenTarifVorhanden = false;
                var htnt = new HtNt(0.3);
                htnt.WochenTage = Enumerable.Repeat("So", 7).ToArray();
                economy.DemandTariffModel.Data.HTNT = htnt;
                var account = new EnergiekontoModel(model);
                for (int i = 0; i < 12; i++)
                {
                    account.Data.Verbrauch.Value[i] = 100;
                }
                economy.BilanzierungsModel.Data.Energiekontos = new List<EnergiekontoModel> { account };
                var results = model.ResultModel.SimulationResultsModel.Data;
                results.ResultsEnergyBalanceConfiguration.Add(new ResultsEnergyBalanceConfiguration());
                results.ResultsEnergyBalanceInverter.Add(new ResultsEnergyBalanceInverter());
                results.ResultsThermal.HeatpumpElectricalEnergyConsumption.YearlyValueSI = 1200 * 3.6e6;

                new TariffCalculator(model).Calculate();

                Assert.Equal(360, economy.JaehrlicheStromKostenVorher[0], 6);
                Assert.Equal(360, account.Data.KostenOhneSolar.Value.Sum(), 6);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The tariff calculation run again on the same project (each simulation makes a new
        /// calculator) hands the economy the same monthly payouts and savings: the payout mask left
        /// from the first run (padded to that run's frame, not saved) lengthened the frame by a
        /// year on every run (21 years of savings for a 20-year period, then 22).
        /// </summary>
        [Fact]
        public void TariffCalculationRunTwiceGivesTheSameMonthlyPayoutsAndSavings()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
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
                economy.DemandTariffModel.Data.HTNT = new HtNt(0.3);
                var account = new EnergiekontoModel(model);
                for (int i = 0; i < 12; i++)
                {
                    account.Data.Verbrauch.Value[i] = 100;
                    account.Data.Netzbezug.Value[i] = 40;
                }
                economy.BilanzierungsModel.Data.Energiekontos = new List<EnergiekontoModel> { account };
                var results = model.ResultModel.SimulationResultsModel.Data;
                results.ResultsEnergyBalanceConfiguration.Add(new ResultsEnergyBalanceConfiguration());
                results.ResultsEnergyBalanceInverter.Add(new ResultsEnergyBalanceInverter());

                new TariffCalculator(model).Calculate();
                var payouts = economy.MonatlicheVerguetung.ToList();
                var savings = economy.MonatlicheEinsparungen.ToList();
                new TariffCalculator(model).Calculate();

                Assert.Equal(21 * 12, savings.Count);
                Assert.Equal(payouts, economy.MonatlicheVerguetung);
                Assert.Equal(savings, economy.MonatlicheEinsparungen);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The feed-in share a tariff does not pay goes to direct sale by the tariff that pays that
        /// month: after the first tariff (all feed-in at 0.08) has ended, the second (70 % at 0.12)
        /// leaves 30 % for direct sale at 0.05 (the ended first tariff decided it: nothing sold).
        /// </summary>
        [Fact]
        public void SecondTariffsCapLeavesTheRestToDirectSaleAfterTheFirstHasEnded()
        {
            ProductionTariffModel FeedIn(double rate, double range, DateTime from, int years)
            {
                var tariff = new ProductionTariffModel();
                tariff.Data.FeedInTariff = new TariffVm { TariffConcept = ProductionTariffConcept.FeedIn };
                tariff.Data.FeedInTariff.RangeValues.Add(new ProductionTariffRangeValues { Key = 0, Value = rate, Range = range });
                tariff.Data.ConsumptionTariff = new TariffVm { TariffConcept = ProductionTariffConcept.Consumption };
                tariff.Data.GenerationTariff = new TariffVm { TariffConcept = ProductionTariffConcept.Generation };
                tariff.Data.InUseFrom = from;
                tariff.Data.PayoutDuration = years;
                return tariff;
            }
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                model.ProjectInfoModel.Data.InbetriebnahmeDatum.Value = new DateTime(2024, 3, 1);
                var economy = model.EconomyModel.Data;
                economy.Betrachtungszeitraum = 5;
                economy.SolarElectricityMarketPrice = 0.05;
                // Sorted by start, as the economy page leaves them.
                economy.ProductionTariffList.ProductionTariffModels.Add(FeedIn(0.08, 100, new DateTime(2024, 3, 1), 1));
                economy.ProductionTariffList.ProductionTariffModels.Add(FeedIn(0.12, 70, new DateTime(2024, 9, 1), 2));
                economy.DemandTariffModel.Data.HTNT = new HtNt(0.3);
                economy.BilanzierungsModel.Data.Energiekontos = new List<EnergiekontoModel> { new EnergiekontoModel(model) };
                var results = model.ResultModel.SimulationResultsModel.Data;
                results.ResultsEnergyBalanceConfiguration.Add(new ResultsEnergyBalanceConfiguration());
                results.ResultsEnergyBalanceInverter.Add(new ResultsEnergyBalanceInverter());
                results.ResultsConsumption.GridFeedIn.MonthlyValuesSI = Enumerable.Range(0, 12).Select(i => (100 + i) * 3.6e6).ToArray();

                new TariffCalculator(model).Calculate();

                // March 2025: 102 kWh, 70 % at 0.12 and 30 % at 0.05.
                Assert.Equal(0.7 * 102 * 0.12 + 0.3 * 102 * 0.05, economy.MonatlicheVerguetung[12], 6);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// Net metering capped at a share of the generated energy: the month's balance after the
        /// cap already has the lost feed-in taken off, and the running balance adds it once (500 kWh
        /// of PV a month, no consumption, 80 %: 400, 800, 1200 kWh).
        /// </summary>
        [Fact]
        public void NetMeteringCapOnGeneratedEnergyTakesTheLostFeedInOffOnce()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                var economy = model.EconomyModel.Data;
                economy.BilanzierungsModel.Data.Einspeisekonzept = Einspeisekonzept.NetMetering;
                var htnt = new HtNt(0.3);
                htnt.WochenTage = Enumerable.Repeat("So", 7).ToArray();
                economy.NetMeteringTariffModel.Data.HTNT = htnt;
                economy.NetMeteringTariffModel.Data.ThresholdType_1 = ThreshholdType.ProzentDerErzeugtenEnergie.ToString();
                economy.NetMeteringTariffModel.Data.ThresholdValue_1 = 80;
                var account = new EnergiekontoModel(model);
                for (int i = 0; i < 12; i++)
                {
                    account.Data.PVErzeugung.Value[i] = 500;
                    account.Data.PeriodenSaldoInKWh.Value[i] = 500;
                }

                new BilanzierungCalculator(model).CalculateThreshold(account, model);

                Assert.Equal(new[] { 400.0, 800, 1200 }, account.Data.KummulierterSaldoInKWh.Value.Take(3));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The report's economy overview lists the capital value the results hold, under the
        /// wrapper member the mapping fills with it (the results page shows it as the cumulative
        /// cash flow); the row read a member nothing fills, so it was always left out.
        /// </summary>
        [Fact]
        public void ReportEconomyOverviewListsTheCapitalValue()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OnGridPVAdvanced);
                model.ProjectInfoModel.Data.InbetriebnahmeDatum.Value = new DateTime(2024, 1, 1);
                model.EconomyModel.Data.ResultsModel.Data.Kapitalwert = 1111.5;
                var wrapper = new EconomyMapping(new EconomyWrapper(), model.EconomyModel.Data.ResultsModel, model).MapData(model);
                var type = typeof(BravoMex.PV.Desktop.WinForms.Presenters.PresentationPresenter);
                var presenter = FormatterServices.GetUninitializedObject(type);
                type.GetField("_projectModel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(presenter, model);

                var table = (QuareTix.PV.Main.Results.ResultsGroup.ResultsTable)type.GetMethod("InitEconomyResultsTable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(presenter, new object[] { wrapper });

                var row = table.Rows.Cast<System.Data.DataRow>().Single(r => Equals(r[0], BravoMex.Infrastructure.Resources.Properties.Resources.RS_Kapitalwert));
                Assert.Equal(string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_StringNumber, 1111.5), row[1]);
                Assert.Equal(CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, row[2]);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The specific generation payout and the net-metering surplus credit are paid per kWh (the
        /// tariff calculation multiplies them by energy), so the economy results give them the
        /// per-kWh price unit, as the specific feed-in payout (they read per kWp and per month).
        /// </summary>
        [Fact]
        public void EconomyResultsGiveTheSpecificPayoutsPerKwh()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                model.ProjectInfoModel.Data.InbetriebnahmeDatum.Value = new DateTime(2024, 1, 1);
                model.EconomyModel.Data.BilanzierungsModel.Data.Einspeisekonzept = Einspeisekonzept.NetMetering;
                model.EconomyModel.Data.NetMeteringTariffModel.Data.HTNT = new HtNt();

                var wrapper = new EconomyMapping(new EconomyWrapper(), model.EconomyModel.Data.ResultsModel, model).MapData(model);

                string perKwh = string.Format(BravoMex.Infrastructure.Resources.Properties.Resources.RS_Costs_Euro_kWh, CultureInfo.CurrentCulture.NumberFormat.CurrencySymbol, BravoMex.Infrastructure.Resources.Properties.Resources.RS_kWh);
                Assert.Equal(new[] { perKwh, perKwh, perKwh },
                    new[] { wrapper.SpezifischeEinspeiseverguetung.Unit, wrapper.SpezifischeErzeugungssverguetung.Unit, wrapper.StromUeberschussVerguetung.Unit });
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The P90 dialog's yields follow the variability entered, as its total variability does
        /// (the model takes the entry only on OK): 8 % instead of the model's 4.5 % puts the P90
        /// at 89.7 % of the simulated yield (it stayed at 94.2 %).
        /// </summary>
        [Fact]
        public void P90DialogYieldsFollowTheEnteredVariability()
        {
            var form = FormatterServices.GetUninitializedObject(typeof(FormP90));
            Func<string, FieldInfo> field = name => typeof(FormP90).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (var name in new[] { "numericUpDownOptionVariabilityGlobalRadiation", "numericUpDownOptionVariabilitySimulation", "numericUpDownOwnValueForPx", "labelRadiationP50Value", "labelRadiationP90Value", "labelRadiationOwnValue" })
            {
                field(name).SetValue(form, Activator.CreateInstance(field(name).FieldType));
            }
            field("p90Model").SetValue(form, new P90Model());
            field("p90Calculator").SetValue(form, new P90Calculator());
            field("yearlyEnergy").SetValue(form, 100.0);
            ((NumericUpDown)field("numericUpDownOptionVariabilityGlobalRadiation").GetValue(form)).Value = 8;

            try
            {
                typeof(FormP90).GetMethod("CalculateRepartionFunction", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
            }
            catch (TargetInvocationException)
            {
                // the chart, drawn after the labels, is not set up here
            }

            Assert.Equal(89.7.ToString("#,##0.0", CultureInfo.CurrentCulture) + "%", ((Label)field("labelRadiationP90Value").GetValue(form)).Text);
        }

        /// <summary>
        /// Under net metering the yearly surplus is credited from the energy account, whose PV
        /// energy already carries the first year's module degradation (as its savings do), so the
        /// first year pays the account's surplus at the surplus rate: the frame's degradation was
        /// applied on top (12 % a year here), degrading every year's credit once too often.
        /// </summary>
        [Fact]
        public void NetMeteringSurplusCreditIsDegradedOnce()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                model.ProjectInfoModel.Data.InbetriebnahmeDatum.Value = new DateTime(2024, 1, 1);
                var points = model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleDegradationModel.Data.LinearPoints;
                points.Clear();
                points.Add(1, 88);
                var economy = model.EconomyModel.Data;
                economy.BilanzierungsModel.Data.Einspeisekonzept = Einspeisekonzept.NetMetering;
                var htnt = new HtNt(0.3);
                htnt.WochenTage = Enumerable.Repeat("So", 7).ToArray();
                economy.DemandTariffModel.Data.HTNT = htnt;
                economy.NetMeteringTariffModel.Data.HTNT = htnt;
                economy.NetMeteringTariffModel.Data.DemandTariff = 0.05;
                economy.NetMeteringTariffModel.Data.PeriodicDuration = BilanzierungsPeriodenDauer.Jaehrlich.ToString();
                // 1 kWh of PV an hour and no consumption, balanced as BilanzierungCalculator does.
                var account = new EnergiekontoModel(model);
                var zero = new List<double>(new double[8760]);
                account.CalculateBilanzPerTarif(1, Enumerable.Repeat(1, 8760).ToArray(), zero, zero, Enumerable.Repeat(3.6e6, 8760).ToList(), zero);
                new BilanzierungCalculator(model).FillEnergiekonto(account);
                economy.BilanzierungsModel.Data.Energiekontos = new List<EnergiekontoModel> { account };
                var results = model.ResultModel.SimulationResultsModel.Data;
                results.ResultsEnergyBalanceConfiguration.Add(new ResultsEnergyBalanceConfiguration());
                results.ResultsEnergyBalanceInverter.Add(new ResultsEnergyBalanceInverter());

                new TariffCalculator(model).Calculate();

                double surplus = account.Data.PeriodenSaldoInKWhNachCap.Value.Sum();
                Assert.True(surplus < 8760 * 0.99);
                Assert.Equal(surplus * 0.05, economy.JaehrlicheVerguetung[0], 6);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// Under yearly balancing the demand tariff's bands start at kWh a year (as the tariff
        /// editor heads them), so a yearly consumption of 3,000 kWh reaches the band from 2,000
        /// kWh at 0.25: 750 a year before PV (the 250 kWh of each month were priced on their own
        /// and never left the first band, 900).
        /// </summary>
        [Fact]
        public void YearlyBalancing_PricesTheTariffBandsOnTheYearsConsumption()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                model.ProjectInfoModel.Data.InbetriebnahmeDatum.Value = new DateTime(2024, 1, 1);
                var economy = model.EconomyModel.Data;
                economy.BilanzierungsModel.Data.Einspeisekonzept = Einspeisekonzept.Ueberschusseinspeisung;
                var tariff = economy.DemandTariffModel.Data;
                tariff.PeriodicDuration = BilanzierungsPeriodenDauer.Jaehrlich.ToString();
                tariff.HTNT = new HtNt(0.3);
                tariff.HTNT.EnergyTariffRanges[0].RangeValues.Add(new ProductionTariffRangeValues { Key = 2000, Value = 0.25 });
                var account = new EnergiekontoModel(model);
                for (int i = 0; i < 12; i++)
                {
                    account.Data.Verbrauch.Value[i] = 250;
                    account.Data.Netzbezug.Value[i] = 150;
                    account.Data.PVErzeugung.Value[i] = 300;
                }
                new BilanzierungCalculator(model).FillEnergiekonto(account);
                economy.BilanzierungsModel.Data.Energiekontos = new List<EnergiekontoModel> { account };
                var results = model.ResultModel.SimulationResultsModel.Data;
                results.ResultsEnergyBalanceConfiguration.Add(new ResultsEnergyBalanceConfiguration());
                results.ResultsEnergyBalanceInverter.Add(new ResultsEnergyBalanceInverter());

                new TariffCalculator(model).Calculate();

                Assert.Equal(3000 * 0.25, economy.JaehrlicheStromKostenVorher[0], 6);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The energy account's first-year costs: without solar they hold the heat at the heat
        /// price (3600 kWh at 0.1), as the yearly costs before do, and the savings hold the heat the
        /// PV heating rod gives (1200 kWh at 0.1), as the yearly savings do, so the costs with
        /// solar are 240 (the savings left the heating rod out: 0 saved, 360 with solar).
        /// </summary>
        [Fact]
        public void EnergyAccountSavingsHoldTheHeatingRodsHeat()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(SystemTypeId.OnGridPVWithThermal);
                model.ProjectInfoModel.Data.InbetriebnahmeDatum.Value = new System.DateTime(2024, 1, 1);
                var economy = model.EconomyModel.Data;
                economy.ArbeitspreisWaerme = 0.1;
                var htnt = new HtNt(0.3);
                htnt.WochenTage = Enumerable.Repeat("So", 7).ToArray();
                economy.DemandTariffModel.Data.HTNT = htnt;
                var account = new EnergiekontoModel(model);
                economy.BilanzierungsModel.Data.Energiekontos = new List<EnergiekontoModel> { account };
                var results = model.ResultModel.SimulationResultsModel.Data;
                results.ResultsEnergyBalanceConfiguration.Add(new ResultsEnergyBalanceConfiguration());
                results.ResultsEnergyBalanceInverter.Add(new ResultsEnergyBalanceInverter());
                results.ResultsThermal.HeatingEnergyDemand.YearlyValueSI = 3600 * 3.6e6;
                results.ResultsThermal.EnergyUsedInHeatingRod.YearlyValueSI = 1200 * 3.6e6;

                new TariffCalculator(model).Calculate();

                Assert.Equal(360, account.Data.KostenOhneSolar.Value.Sum(), 6);
                Assert.Equal(economy.JaehrlicheEinsparungen[0], account.Data.KostenErsparnis.Value.Sum(), 6);
                Assert.Equal(240, account.Data.KostenMitSolar.Value.Sum(), 6);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }
    }
}
