using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using QuareTix.PV.Main;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Visual3D;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class ProgramHelpersTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The usage statistics read the 3D features of a project from the main view file in the
        /// project's 3D folder (Paths.Visu3dDirPath).
        /// </summary>
        [Fact]
        public void UsageStatisticsRead3DFeaturesFromTheMainViewFileInThe3DFolder()
        {
            string dir = ProgramManagement.Paths.Visu3dDirPath;
            bool made = !Directory.Exists(dir);
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, "MainviewData.epv");
            File.WriteAllLines(file, new[] { "<Object Type=\"MeshImport\" />" });
            try
            {
                object features = typeof(StatisticsTracker).GetMethod("FileSearchfor3DElementInFile", Any).Invoke(new StatisticsTracker(), null);

                Assert.True((bool)features.GetType().GetField("MeshImport", Any).GetValue(features));
            }
            finally
            {
                File.Delete(file);
                if (made) Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// An inverter of the 3D planning without modules of the project still counts in the phase
        /// imbalance check with its AC power in kW, as the wired inverters do: one single-phase
        /// 3 kW inverter stays within 4.6 kVA.
        /// </summary>
        [Fact]
        public void InverterWithoutModulesFrom3DCountsInThePhaseImbalanceInKw()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var wr = new WrModel();
                wr.Data.Quantity = 1;
                wr.Data.Inverter = new InverterWrapper(new ProductsPVInverter { NumberOfPhases = 1, AC_PowerRating = 3000 });
                model.AllInverterModel.Verschaltungsgrenzen.IstSchieflast = true;
                model.AllInverterModel.Verschaltungsgrenzen.Schieflast.Value = 4.6;
                model.AcGridModel.Data.AnzahlPhasen.Value = 3;
                model.AllInverterModel.SchieflastListe = new List<WrSchieflast>();
                var without = new WRVerschaltung { wr };
                typeof(Visual3DXmlReader).GetMethod("HandleInvsWithoutModules", Any).Invoke(new Visual3DXmlReader(), new object[] { without });

                var exceeded = typeof(OnGridUeberpruefung).GetMethod("IsSchieflast", Any).Invoke(new OnGridUeberpruefung(), new object[] { model, new WRVerschaltungen() });

                Assert.False((bool)exceeded);
                model.AllInverterModel.Verschaltungsgrenzen.Schieflast.Value = 2.9; // below its 3 kW, so it counts at all
                Assert.True((bool)typeof(OnGridUeberpruefung).GetMethod("IsSchieflast", Any).Invoke(new OnGridUeberpruefung(), new object[] { model, new WRVerschaltungen() }));
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The usage statistics send the plant's DC/AC ratio in percent: the generator's kWp over
        /// the inverters' AC power in kW (stored in W), so the new project's 7.2 kWp on 10 kW of
        /// inverters give 72. Tracker and statistics database are on this machine.
        /// </summary>
        [Fact]
        public void UsageStatisticsSendTheDcAcRatioInPercent()
        {
            var listener = new HttpListener();
            var free = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            listener.Prefixes.Add($"http://localhost:{port}/");
            listener.Start();
            var requests = new List<string>();
            void Answer(IAsyncResult ar)
            {
                try
                {
                    var context = listener.EndGetContext(ar);
                    lock (requests) requests.Add(Uri.UnescapeDataString(context.Request.Url.Query));
                    context.Response.Close();
                    listener.BeginGetContext(Answer, null);
                }
                catch (ObjectDisposedException) { }
                catch (HttpListenerException) { }
            }
            listener.BeginGetContext(Answer, null);
            var tracker = typeof(StatisticsTracker).GetField("Tracker", BindingFlags.Static | BindingFlags.NonPublic);
            var settings = QuareTix.PV.Main.Properties.Settings.Default;
            string database = settings.AzureSQLDatabase;
            string host = Environment.GetEnvironmentVariable("BravoMexServerHost");
            try
            {
                var model = ProjectFileTests.NewProject();
                Environment.SetEnvironmentVariable("BravoMexServerHost", $"http://localhost:{port}");
                tracker.SetValue(null, null); // the program makes its tracker on first use
                settings["AzureSQLDatabase"] = database + ";Connect Timeout=1";

                typeof(StatisticsTracker).GetMethod("TrackProjectInfoInner", Any).Invoke(new StatisticsTracker(), new object[] { model });

                lock (requests) Assert.Contains(requests, r => r.Contains("e_n=WREQClippingProz&e_v=72&"));
            }
            finally
            {
                settings["AzureSQLDatabase"] = database;
                Environment.SetEnvironmentVariable("BravoMexServerHost", host);
                tracker.SetValue(null, null);
                listener.Close();
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// An extrapolated consumption year (laid out on 2015's weekdays) takes the measured days
        /// on their own weekdays: two measured weeks from Sunday 13 March 2016, each day holding
        /// its number, put the first Sunday's 1 on Sunday 15 March 2015 (the week profile's
        /// Sunday is 4.5). A month's factor scales the averaged days only: with March at 200 % the
        /// last measured day (28 March 2015) keeps its 14, the averaged Saturday 14 March (10.5) is 21.
        /// </summary>
        [Fact]
        public void ExtrapolatedYearTakesTheMeasuredDaysOnTheirWeekdays()
        {
            var cvm = new QuareTix.PV.Main.Consumption.ConsumptionImportViewModel { Startdatum = new DateTime(2016, 3, 13), NumberOfDays = 14, SelectedIntervall = 5 };
            cvm.profile = new double[14 * 24];
            for (int i = 0; i < cvm.profile.Length; i++) cvm.profile[i] = i / 24 + 1;
            var extrapolation = new BravoMex.PV.Main._oldStructure.Model.Consumption.Extrapolation(cvm);

            var year = extrapolation.GenerateYearProfile();
            var scaled = extrapolation.MultiplyJahresprofil(new List<double> { 1, 1, 2, 1, 1, 1, 1, 1, 1, 1, 1, 1 });

            Assert.Equal(1, year[new DateTime(2015, 3, 15).DayOfYear * 24 - 24]);
            Assert.Equal(14, scaled[new DateTime(2015, 3, 28).DayOfYear * 24 - 24]);
            Assert.Equal(21, scaled[new DateTime(2015, 3, 14).DayOfYear * 24 - 24]);
        }

        /// <summary>
        /// A profile that runs past the year end: 14 measured days from Sunday 31 December 2023,
        /// each day holding its number, are put on the Sundays to Saturdays from 4 January 2015 on
        /// (the weekday shift moves them past the year end, and from there one day on), so 1 to 3
        /// January stay averaged days (Thursday 8.5, Friday 9.5, Saturday 10.5) and take January's
        /// factor like every day not measured: at 200 % they are 17, 19 and 21, while the measured
        /// 4 January keeps its 1.
        /// </summary>
        [Fact]
        public void ExtrapolatedProfileAcrossTheYearEndScalesTheFirstOfJanuary()
        {
            var cvm = new QuareTix.PV.Main.Consumption.ConsumptionImportViewModel { Startdatum = new DateTime(2023, 12, 31), NumberOfDays = 14, SelectedIntervall = 5 };
            cvm.profile = new double[14 * 24];
            for (int i = 0; i < cvm.profile.Length; i++) cvm.profile[i] = i / 24 + 1;

            var scaled = new BravoMex.PV.Main._oldStructure.Model.Consumption.Extrapolation(cvm).MultiplyJahresprofil(new List<double>(System.Linq.Enumerable.Repeat(2.0, 12)));

            Assert.Equal(new double[] { 17, 19, 21, 1 }, new[] { scaled[0], scaled[24], scaled[48], scaled[72] });
        }

        /// <summary>
        /// The month totals of an extrapolated short profile (charted in kWh after dividing by
        /// 1000) are energies in Wh at any interval: a week of 1 kWh per quarter hour (imported as
        /// 4000 W) gives January 31 days of 96 kWh.
        /// </summary>
        [Fact]
        public void ExtrapolatedQuarterHourProfileGivesEachMonthsEnergyInWh()
        {
            string file = Path.Combine(Path.GetTempPath(), "profile_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                File.WriteAllLines(file, System.Linq.Enumerable.Repeat("1", 7 * 96));
                var import = new QuareTix.PV.Main.Consumption.ConsumptionImportViewModel { FileName = file, Startdatum = new DateTime(2021, 3, 1), NumberOfDays = 7, SelectedIntervall = 3 };
                import.SelectedUnit = import.Units.IndexOf("kW*h");
                new QuareTix.PV.Main.Consumption.ConsumptionService(null).ImportCsvFile(import);
                var extrapolation = new BravoMex.PV.Main._oldStructure.Model.Consumption.Extrapolation(import);

                var months = extrapolation.Monatswerte(extrapolation.MultiplyJahresprofil(new List<double>(System.Linq.Enumerable.Repeat(1.0, 12))));

                Assert.Equal(31 * 96 * 1000.0, months[0]);
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// A tariff's week days stored as zone definition numbers (as the tariff form and the old
        /// database write them) keep their definition when the tariff is repaired: "2" takes the
        /// label the hourly tariff reads as the second row (it was pointed at the first).
        /// </summary>
        [Fact]
        public void RepairedTariffWeekDaysKeepTheirZoneDefinitionNumbers()
        {
            var htNt = new BravoMex.PV.Models.OldModels.HtNt();
            htNt.TarriffZoneDefList.Add(new int[288]);
            htNt.WochenTage = new[] { "2", "1", "1", "1", "1", "1", "2" };

            new BravoMex.PV.Main.ProjectManagement.Economy.TariffBugFixer().HtNtBugFixes(ref htNt, new ProductionTariff());

            Assert.Equal(new[] { "Mo", "So", "So", "So", "So", "So", "Mo" }, htNt.WochenTage);
        }
    }
}
