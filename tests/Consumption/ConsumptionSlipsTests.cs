using System.Linq;
using BravoMex.PV.Models;
using Xunit;

namespace BravoMex.PV.Tests.Consumption
{
    /// <summary>
    /// The project's load (003 ConsumptionModel.Verbrauch, summed over its consumption groups) of a
    /// profile in quarter-hour values, as the resolution checks and the battery design read it.
    /// </summary>
    [Collection("Project")]
    public class ConsumptionSlipsTests
    {
        private static ConsumptionModel QuarterHourProject(double watt, double peakWatt = 0)
        {
            // As the consumption page builds an imported profile: a list of the profile's length.
            var values = new ConsumptionListModel(true, 35040);
            values.Data.Clear();
            values.Data.AddRange(Enumerable.Repeat(watt, 35040));
            values.Data[100] = System.Math.Max(watt, peakWatt);
            var profile = new ImportedConsumptionModel().Data;
            profile.Values = values;
            var model = new ConsumptionModel();
            model.Data.ConsumptionGroups[0].Data.ImportedLastprofil.Add(profile);
            return model;
        }

        /// <summary>
        /// One group's quarter-hour profile stays 35040 values when copied into the project's load,
        /// so the report and the simulation check see quarter-hour data, not hourly.
        /// </summary>
        [Fact]
        public void TheLoadOfOneGroupKeepsItsQuarterHourResolution()
        {
            Assert.Equal(35040, QuarterHourProject(1000).Verbrauch.Data.NoOfValues);
        }

        /// <summary>
        /// A month's mean daily consumption is energy, whatever the resolution: a constant 1000 W
        /// in quarter-hour values gives 24000 Wh a day, as hourly values do.
        /// </summary>
        [Fact]
        public void AMonthsDailyMeanOfQuarterHourValuesIsTheEnergyOfADay()
        {
            Assert.Equal(24000, QuarterHourProject(1000).Verbrauch.TagesDurchschnittFuerMonat(1), 6);
        }

        /// <summary>
        /// The battery inverter choice (025 BatteryInvConfigurationController) takes the peak
        /// load's duration in hours (up to half an hour the inverters' 30-minute power): a peak of
        /// one quarter-hour value lasts 0.25 h (it was given as 1, the number of values).
        /// </summary>
        [Fact]
        public void BatteryInverterChoiceTakesAQuarterHourPeakAsAQuarterOfAnHour()
        {
            try
            {
                Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OffGridPV).ConsumptionModel = QuarterHourProject(500, 2000);

                Assert.EndsWith("/" + 0.25, new QuareTix.PV.Main.Cluster.BatteryInvConfigurationController().Leistung);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// On a split-phase grid (grid voltage phase to neutral, here 115 V) the battery inverter
        /// choice takes an inverter rated for twice it, 230 V, as the product list's constraints
        /// and the off-grid check do: two units of 5 kW cover the 7 kW quarter-hour peak (it took
        /// half the grid voltage instead and offered nothing). The database's battery inverters
        /// are read by hidden column names, so the choice is handed the inverter.
        /// </summary>
        [Fact]
        public void SplitPhaseBatteryInverterChoiceTakesInvertersRatedForTwiceTheGridVoltage()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OffGridPV);
                model.ConsumptionModel = QuarterHourProject(1000, 7000);
                (model.AcGridModel.Data.AnzahlPhasen.Value, model.AcGridModel.Data.NetzSpannung.Value) = (2, 115);
                var inverter = new ProductsBatteryInverterOffgrid { AC_RatedVoltage = 230, AC_30MinPower = 5000, AC_60MinPower = 4600, AC_RatedPower_25C = 4400, MaxNumberParallel2Phase = 2 };

                var clusters = (System.Collections.Generic.List<System.Collections.Generic.List<QuareTix.PV.Main.Cluster.Cluster>>)typeof(QuareTix.PV.Main.Cluster.BatteryInvConfigurationController)
                    .GetMethod("GetSortedInvCluster", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(new QuareTix.PV.Main.Cluster.BatteryInvConfigurationController(), new object[] { new System.Collections.Generic.List<ProductsBatteryInverterOffgrid> { inverter } });

                Assert.Equal(string.Empty, BravoMex.PV.Main.Controller.DatabaseProductConstraintsController.EnhancedBatteryInverterOffgridConstraints(inverter));
                Assert.Equal(2, clusters.Single().Single().AnzahlWR);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The consumption page shows the entered peak's duration in the text it shows the
        /// calculated peak's in, and that one is hours: an entered peak of one quarter-hour value
        /// lasts 0.25 h (it was given as 1, the number of values).
        /// </summary>
        [Fact]
        public void AnEnteredQuarterHourPeakLastsAQuarterOfAnHour()
        {
            var model = QuarterHourProject(500, 2000);
            model.Data.LeistungEingabe.Value = 2000;

            Assert.Equal(0.25, model.VerbrauchMaxLeistungZeitEingegeben, 6);
        }

        /// <summary>
        /// A profile imported in 5-minute values (the import offers 1, 5, 10, 15, 30 and 60
        /// minutes; the plant check reads 105120 values as 5 minutes) is a year in the carpet
        /// plot: its last cell is 31 December 23:55 (it was taken as minute values, so the year's
        /// values filled 73 days and the last cell read 14 March).
        /// </summary>
        [Fact]
        public void CarpetPlotOfAFiveMinuteConsumptionCoversOneYear()
        {
            // As the consumption page builds an imported profile: a list of the profile's length.
            var values = new ConsumptionListModel(true, 105120);
            values.Data.Clear();
            values.Data.AddRange(Enumerable.Range(0, 105120).Select(i => (double)(i % 288)));
            var profile = new ImportedConsumptionModel().Data;
            profile.Values = values;
            var group = new ConsumptionModel().Data.ConsumptionGroups[0];
            group.Data.ImportedLastprofil.Add(profile);

            var series = new QuareTix.PV.Main.GUI.DataSeries("Total", "W", group.LastSummeW.Data);
            using (var plot = new QuareTix.PV.Main.GUI.CarpetPlot())
            {
                plot.Draw(series, 1600, 800, false);
                var area = (System.Drawing.Rectangle)typeof(QuareTix.PV.Main.GUI.CarpetPlot).GetField("_plotArea", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(plot);

                var last = plot.GetDateAndValueFromXY(area.Right - 1, area.Bottom - 1);

                Assert.Equal(new System.DateTime(2014, 12, 31, 23, 55, 0).ToString("g"), last.Key);
            }
        }

        /// <summary>
        /// A measured profile from Monday 29 February 2016 (7 days, each day holding its number) is
        /// extrapolated on 2015's weekdays: 29 February takes 1 March 2015's place, so its first day
        /// falls on Monday 2 March and keeps its 1 when every month is scaled by 200 %, while the
        /// averaged Sunday 1 March (7) is 14 (2015 has no 29 February, and both threw).
        /// </summary>
        [Fact]
        public void ExtrapolatedProfileFrom29FebruaryTakesItsDaysOnTheirWeekdays()
        {
            var cvm = new QuareTix.PV.Main.Consumption.ConsumptionImportViewModel { Startdatum = new System.DateTime(2016, 2, 29), NumberOfDays = 7, SelectedIntervall = 5 };
            cvm.profile = Enumerable.Range(0, 7 * 24).Select(i => (double)(i / 24 + 1)).ToArray();
            var extrapolation = new BravoMex.PV.Main._oldStructure.Model.Consumption.Extrapolation(cvm);

            var year = extrapolation.GenerateYearProfile();
            var scaled = extrapolation.MultiplyJahresprofil(Enumerable.Repeat(2.0, 12).ToList());

            Assert.Equal(1, year[60 * 24]);
            Assert.Equal(new double[] { 14, 1 }, new[] { scaled[59 * 24], scaled[60 * 24] });
        }
    }
}
