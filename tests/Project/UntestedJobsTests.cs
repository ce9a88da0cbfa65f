using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using QuareTix.PV.Main;
using QuareTix.PV.Main.DB;
using Xunit;
using Res = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Tests.Project
{
    /// <summary>Jobs of the main library's controllers (025) that no other test reaches.</summary>
    [Collection("Project")]
    public class UntestedJobsTests
    {
        /// <summary>
        /// The wiring table's inverter list (DatabaseWrapper.GetInvertersByCompanyIdAndFilter, as
        /// 018's ucVerschaltungsTabelle calls it) lists the company's inverters from the product
        /// database and marks one whose rated AC power is above what the generator allows
        /// (DatabaseProductConstraintsController): the 5 kW inverter for a single 400 W module.
        /// </summary>
        [Fact]
        public void InverterListMarksAnInverterTooLargeForTheGenerator()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                model.PvGeneratorModel.Data.ModuleAreaList[0].Data.ModulanzahlDirekteEingabe.Value = 1;
                var inverter = ProjectController.GetDefaultDatabaseEntry<ProductsPVInverter>();

                var items = new DatabaseWrapper().GetInvertersByCompanyIdAndFilter(inverter.Company.Id, false, model.PvGeneratorModel.Data.ModuleAreaList);

                Assert.Equal(Res.RS_NennleistungGroesserGeneratorleistung + "\n", items.Single(item => item.Id == inverter.Id).FilterText);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A battery of 16 cells at 3.2 V (51.2 V) fits a battery inverter of 40 to 102 V: one
        /// battery in series, 51.2 V, lies in the range (two, 102.4 V, would not).
        /// </summary>
        [Fact]
        public void BatteryFitsTheVoltageRangeWithOneBatteryInSeries()
        {
            var battery = new ProductsBattery { RatedVoltage = 3.2, NumberOfCellsSerie = 16 };

            Assert.Equal(string.Empty, DatabaseProductConstraintsController.EnhancedBatteryConstraints(battery, 40, 102));
        }

        /// <summary>
        /// The diagram editor's line chart (DiagrammeditorController.CreateLineDiagramm, as 018's
        /// ucGrafikAusgabe calls it) takes the chosen curve's hourly values from the results file
        /// for the chosen hours, each at the start of its hour, and names the curve in the legend.
        /// </summary>
        [Fact]
        public void LineChartTakesTheChosenCurvesHourlyValuesFromTheResultsFile()
        {
            var map = ResultsToFileWriteController.LogNameToSignalMap;
            try
            {
                ProjectFileTests.NewProject();
                ResultsToFileWriteController.LogNameToSignalMap = new Dictionary<string, string> { { "P", "Line test [kW]" } };
                File.WriteAllLines(ProgramManagement.Paths.SimResultsHourlyPath, new[] { "t;P", "s;kW" }
                    .Concat(Enumerable.Range(1, 48).Select(h => $"{h * 3600};{h}")));
                var from = new DateTime(2014, 1, 2);
                var editor = new DiagrammeditorController { Von_Liniendiagramm = from, Bis_Liniendiagramm = from.AddHours(3) };
                editor.SelectedCurves_Liniendiagramm.Add(new KeyAndSeries { Key = "P", Series = new QuareTix.PV.Main.GUI.SeriesUnitInfo("Line test [kW]") });

                var chart = editor.CreateLineDiagramm();

                Assert.Equal(new object[] { from, from.AddHours(1), from.AddHours(2) }, chart.DataXY[0].Values.Keys);
                Assert.Equal(new[] { 25.0, 26, 27 }, chart.DataXY[0].Values.Values);
                Assert.Equal($"Line test ({Res.RPC_Power})", chart.Legende.Single());
            }
            finally
            {
                ResultsToFileWriteController.LogNameToSignalMap = map;
                File.Delete(ProgramManagement.Paths.SimResultsHourlyPath);
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The table a line chart of two curves copies to the clipboard (ChartPV.GetExportString,
        /// its "copy table" menu) names each curve above that curve's values: the first cell of
        /// the legend row stands above the time column, as the unit row's does.
        /// </summary>
        [Fact]
        public void ExportedLineChartNamesEachCurveAboveItsValues()
        {
            var map = ResultsToFileWriteController.LogNameToSignalMap;
            try
            {
                ProjectFileTests.NewProject();
                ResultsToFileWriteController.LogNameToSignalMap = new Dictionary<string, string> { { "P", "Export P [kW]" }, { "Q", "Export Q [kW]" } };
                File.WriteAllLines(ProgramManagement.Paths.SimResultsHourlyPath, new[] { "t;P;Q", "s;kW;kW" }
                    .Concat(Enumerable.Range(1, 48).Select(h => $"{h * 3600};{h};{100 + h}")));
                var from = new DateTime(2014, 1, 2);
                var editor = new DiagrammeditorController { Von_Liniendiagramm = from, Bis_Liniendiagramm = from.AddHours(2) };
                foreach (var key in new[] { "P", "Q" })
                {
                    editor.SelectedCurves_Liniendiagramm.Add(new KeyAndSeries { Key = key, Series = new QuareTix.PV.Main.GUI.SeriesUnitInfo(key) });
                }
                // (Mono's chart has no titles, so ConfigureChart cannot run; the chart is handed the editor's chart as ConfigureChart hands it on)
                var chart = new BravoMex.PV.Desktop.WinForms.Chart.ChartPV();
                typeof(BravoMex.PV.Desktop.WinForms.Chart.ChartPV).GetField("aDiagramm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(chart, editor.CreateLineDiagramm());

                var rows = ((string)typeof(BravoMex.PV.Desktop.WinForms.Chart.ChartPV).GetMethod("GetExportString", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(chart, null))
                    .Split(new[] { "\r\n" }, StringSplitOptions.None).Select(row => row.Split('\t')).ToList();

                Assert.Equal(new[] { Res.RS_Werte, $"Export P ({Res.RPC_Power})", $"Export Q ({Res.RPC_Power})" }, rows[0]);
                Assert.Equal(new[] { from.ToString(), "25", "125" }, rows[2]);
            }
            finally
            {
                ResultsToFileWriteController.LogNameToSignalMap = map;
                File.Delete(ProgramManagement.Paths.SimResultsHourlyPath);
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The table a chart without a legend copies to the clipboard (ChartPV.GetExportString, its
        /// "copy table" menu), here the load-shedding page's total consumption over time as 018's
        /// ucLastabwurf hands it to the chart: the heading row names the time axis above the times
        /// and the unit above the values, as the unit row of a chart with a legend does (the
        /// legend row's "values" cell stood glued before the time heading).
        /// </summary>
        [Fact]
        public void ExportedChartWithoutLegendHeadsTheTimeColumnWithTheAxisName()
        {
            var start = new DateTime(2014, 1, 1);
            var series = BravoMex.PV.Desktop.WinForms.ucGrafikAusgabe.CreateDataSeries(new List<double> { 2, 3 }, start, 3600, 1, true);
            series.SeriesInfo = new QuareTix.PV.Main.GUI.SeriesUnitInfo("W");
            series.SeriesInfo.UnitDisplay = "kW";
            var dto = new QuareTix.PV.Main.GUI.ChartDTO
            {
                BeschriftungOhneEinheitYAchse = Res.RS_Gesamtverbrauch,
                EinheitYAchse = "kW",
                DataXY = new List<QuareTix.PV.Main.GUI.DataValueSeries> { series },
                UsedUnits = new List<string> { "W" },
            };
            // (Mono's chart has no titles, so ConfigureChart cannot run; the chart is handed the DTO as ConfigureChart keeps it)
            var chart = new BravoMex.PV.Desktop.WinForms.Chart.ChartPV();
            typeof(BravoMex.PV.Desktop.WinForms.Chart.ChartPV).GetField("aDiagramm", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(chart, dto);

            var rows = ((string)typeof(BravoMex.PV.Desktop.WinForms.Chart.ChartPV).GetMethod("GetExportString", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(chart, null))
                .Split(new[] { "\r\n" }, StringSplitOptions.None).Select(row => row.Split('\t')).ToList();

            Assert.Equal(new[] { Res.RS_Zeit, "kW" }, rows[0]);
            Assert.Equal(new[] { start.ToString(), "2" }, rows[1]);
        }
        /// <summary>
        /// The results export (ResultsToFileWriteController.WriteResultsToFile, as 018's
        /// ucPresentation calls it with the export settings' list separator) names each exported
        /// curve above that curve's values: with ";" as list separator (the German default) the
        /// header line's cells are the time heading and the curve's name, over the time and the
        /// value of each data line. Each line is dated in the year the program reads the same
        /// results file in (its own GetSimulationValues, SimulationResult's hourly values, the
        /// charts and the hourly tariff zones all start on 1 January 2014): the first hour was
        /// dated 01.01.2013, a Tuesday, where the simulation's 1 January is a Wednesday.
        /// </summary>
        [Fact]
        public void ExportNamesEachCurveAboveItsValuesWithSemicolonSeparator()
        {
            var statics = typeof(ResultsToFileWriteController).GetFields(System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic)
                .Where(f => !f.IsInitOnly).Select(f => (Field: f, Value: f.GetValue(null))).ToList();
            var source = Path.GetTempFileName();
            var target = Path.GetTempFileName();
            try
            {
                var group = new SimulationManagerResult();
                group.DirectResultsList.Add(new SimulationResult { MonthlyValuesSI = Enumerable.Repeat(1.0, 12).ToArray(), YearlyValueSI = 12 }, null);
                group.Loggings.Add(new SimulationManagerLogging("Inv", "P", "Export P", 0));
                ResultsToFileWriteController.RememberResultGroups(new List<SimulationManagerResult> { group });
                File.WriteAllLines(source, new[] { "Zeit;Inv/P", "s;W", "3600;5" }); // the engine's time column

                new ResultsToFileWriteController().WriteResultsToFile(target, new ExportOptions { ListSeparator = ";" }, true, source);

                var lines = File.ReadAllLines(target);
                Assert.Equal(new[] { Res.RS_Zeit, "Export P", "" }, lines[0].Split(';'));
                var last = lines.Last(line => line.Length > 0).Split(';');
                Assert.Equal(3, last.Length);
                Assert.Equal("01.01.2014 00:00:00", last[0]);
            }
            finally
            {
                statics.ForEach(s => s.Field.SetValue(null, s.Value));
                File.Delete(source);
                File.Delete(target);
            }
        }

        /// <summary>
        /// The welcome page's news (RssFeedToHtml, with the feed address 018's ucWelcomePicture
        /// makes) read from the feed server, here a listener on this machine: a news item of
        /// today is shown highlighted with its title and text.
        /// </summary>
        [Fact]
        public void WelcomePageShowsTheNewsOfTheFeed()
        {
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = $"http://localhost:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            using (var server = new HttpListener())
            using (var label = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel())
            {
                server.Prefixes.Add(url);
                server.Start();
                Task.Run(() =>
                {
                    var context = server.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes("<rss version=\"2.0\"><channel><title>News</title><item><title>New modules</title><link>http://localhost/</link>" +
                        $"<description>Ten more.&lt;p&gt;See there.</description><guid>1</guid><pubDate>{DateTime.Now:R}</pubDate></item></channel></rss>");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });

                _ = label.Handle;
                new RssFeedToHtml(url + "rss?version=1", "News", label).ConvertToHtml();
                for (int i = 0; i < 200 && label.Value == null; i++) { Thread.Sleep(50); System.Windows.Forms.Application.DoEvents(); }

                Assert.Contains("<strong><li>New modules</strong><br/>Ten more.<br/>See there.</li>", (string)label.Value);
            }
        }

        /// <summary>
        /// The welcome page's news (RssFeedToHtml) highlights the items of the last 30 days,
        /// counted in calendar days: an item published at noon 31 days ago is not highlighted
        /// (its time of day was subtracted from today's date, which counted it as 30 days old).
        /// </summary>
        [Fact]
        public void WelcomePageDoesNotHighlightNewsOf31DaysAgo()
        {
            var port = new TcpListener(IPAddress.Loopback, 0);
            port.Start();
            string url = $"http://localhost:{((IPEndPoint)port.LocalEndpoint).Port}/";
            port.Stop();
            using (var server = new HttpListener())
            using (var label = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel())
            {
                server.Prefixes.Add(url);
                server.Start();
                var published = new DateTimeOffset(DateTime.Today.AddDays(-31).AddHours(12));
                Task.Run(() =>
                {
                    var context = server.GetContext();
                    byte[] body = Encoding.UTF8.GetBytes("<rss version=\"2.0\"><channel><title>News</title><item><title>Old modules</title><link>http://localhost/</link>" +
                        $"<description>Ten more.</description><guid>1</guid><pubDate>{published:R}</pubDate></item></channel></rss>");
                    context.Response.OutputStream.Write(body, 0, body.Length);
                    context.Response.Close();
                });

                _ = label.Handle;
                new RssFeedToHtml(url + "rss?version=1", "News", label).ConvertToHtml();
                for (int i = 0; i < 200 && label.Value == null; i++) { Thread.Sleep(50); System.Windows.Forms.Application.DoEvents(); }

                Assert.Contains("<ul><li>Old modules</strong>", (string)label.Value);
            }
        }

        /// <summary>
        /// At a start with a user consumption database, the program checks its version
        /// (DatabaseChecker.DatabaseHasAllowedVersion against the version it expects) before it
        /// keeps it; the shipped database, which a first start copies there, passes.
        /// </summary>
        [Fact]
        public void ShippedConsumptionDatabaseHasTheVersionTheProgramExpects()
        {
            Assert.True(new DatabaseChecker().DatabaseHasAllowedVersion(ProgramManagement.Paths.DbConsumptionConfigPath, ProgramManagement.AppInfo.DbVersionConsumption));
        }

        /// <summary>
        /// The products in use (ProjectController.GetAllUsedProductsTariffsAndCompanies, which the
        /// database's delete checks to refuse deleting them) are the project's products, tariffs
        /// and their companies: the new project's module and its company among them.
        /// </summary>
        [Fact]
        public void ProductsInUseAreTheProjectsProductsAndTheirCompanies()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var module = model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleModel.Data;

                var used = ProjectController.GetAllUsedProductsTariffsAndCompanies().Select(entry => entry.Id).ToList();

                Assert.Contains(module.Id, used);
                Assert.Contains(module.Company.Id, used);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }
    }
}
