/*
 * Writes synthetic climate files with a fixed header and a generated hourly year into temporary
 * folders. It then checks how the meteo API lists, finds, imports and rewrites them, and how the
 * minute generator spreads the hourly values. Each instance of the first class owns a folder that
 * holds only the Berlin file, and Dispose deletes it along with anything a test added. The second
 * class goes through the API from the IoC container and a fixed temp folder, so it rebuilds the
 * database after writing its files and again after deleting them.
 */
using System;
using System.IO;
using System.Linq;
using BravoMex.Common;
using QuareTix.PV.Contracts;
using QuareTix.PV.Main.Meteo;
using QuareTix.MeteoSyn.Api;
using Xunit;

namespace BravoMex.PV.Tests.MeteoSyn
{
    public class MeteoSynTests : IDisposable
    {
        /// <summary>
        /// xUnit builds the class anew for every test, so a fresh folder name keeps one test's
        /// files out of another.
        /// </summary>
        private readonly string _dataDir = Path.Combine(Path.GetTempPath(), "meteosyn_" + Guid.NewGuid().ToString("N"));
        private readonly string _berlin;

        public MeteoSynTests()
        {
            Directory.CreateDirectory(_dataDir);
            // Daylight runs from hour 6 to 18 of each day, 500 at noon and 70 less for each hour
            // away from it: hour 10 gives 500 − 2·70 = 360, and all other hours are 0.
            _berlin = WriteWbv(_dataDir, "Berlin", "DEU", h => h % 24 >= 6 && h % 24 <= 18 ? 500 - Math.Abs(12 - h % 24) * 70 : 0);
        }

        public void Dispose()
        {
            Directory.Delete(_dataDir, true);
        }

        [Fact]
        public void LocationsOfTheDataFolderAreListedByCountryAndFoundAgainByTheirFile()
        {
            var api = new MeteoSynApi(new MeteoSynConfig { DataDir = _dataDir });

            Assert.Equal("DEU", api.GetAllCountries(Sortlanguage.German).Single().wmo3);
            // The lower-case code still matches, so the country lookup ignores case; the text
            // shows the years of the header period that WriteWbv writes.
            var name = api.GetLocationNamesWithTimeRangeAndSourceForCountry("deu").Single();
            Assert.Equal("Berlin (1995 - 2012)", name.ToString());
            var location = api.GetLocation(name.ID);
            Assert.Equal(_berlin, location.FileName);
            // the header writes eastern zones negative, the location positive
            Assert.Equal(1, location.TZone);
            Assert.Equal(location.ID, api.GetGuidForWbv(_berlin));
        }

        [Fact]
        public void AFileOfAnotherLocationIsImportedIntoTheDataFolder()
        {
            var api = new MeteoSynApi(new MeteoSynConfig { DataDir = _dataDir });
            // Written outside the data folder under a unique name, so it is unknown until
            // imported; the finally block removes only this source file.
            var paris = WriteWbv(Path.GetTempPath(), "Paris" + Guid.NewGuid().ToString("N"), "FRA", h => 0);
            try
            {
                Assert.Equal(Guid.Empty, api.GetGuidForWbv(paris));
                api.ImportWbv(paris);
                Assert.NotEqual(Guid.Empty, api.GetGuidForWbv(paris));
                // English sorting puts FRA before DEU, the reverse of the codes' own order.
                Assert.Equal(new[] { "FRA", "DEU" }, api.GetAllCountries(Sortlanguage.English).Select(c => c.wmo3));
            }
            finally
            {
                File.Delete(paris);
            }
        }

        [Fact]
        public void P10AndP90FollowFromTheYearToYearVariabilityAndAreWrittenIntoTheFile()
        {
            var location = new MeteoSynApi(new MeteoSynConfig { DataDir = _dataDir }).SetP10P90InFile(_berlin);

            // A variability of 4 gives values 5.1 either side of 100, with P10 the higher one.
            Assert.Equal(105.1, location.P10);
            Assert.Equal(94.9, location.P90);
            // Reading the header back shows the value was written into the file as text with one
            // decimal.
            Assert.Equal("105.1", WbvHeaderReader.GetHeader(_berlin).P10);
        }

        [Fact]
        public void FilesWithoutAYearOfValuesAreReportedAsCorrupt()
        {
            var api = new MeteoSynApi(new MeteoSynConfig { DataDir = _dataDir });
            // Every hour holds −5, and the file sits next to Berlin in the data folder that the
            // check covers.
            WriteWbv(_dataDir, "Negative", "DEU", h => -5);
            bool reported = false;

            api.CheckForMn72Bug(() => reported = true);

            Assert.True(reported);
        }

        [Fact]
        public void MinuteValuesKeepTheMeanOfEachHourAndFollowTheHourlyCourse()
        {
            var minutes = new MeteoSynMinutes(new MeteoSynConfig { DataDir = _dataDir, Interpolation = true });
            int days = 0;
            minutes.OnUpdateProgress += (sender, args) => days++;

            var values = minutes.GetMinutes(_berlin, false);

            Assert.Equal(525600, values.Count);
            Assert.Equal(365, days);
            // Minutes 600 to 659 are hour 10, whose hourly value is 360; their mean must keep it
            // to six decimals.
            Assert.Equal(360, values.Skip(10 * 60).Take(60).Average(), 6);
            // The hour's first minute lies below its last, so the values rise with the morning
            // course instead of forming a flat step.
            Assert.True(values[10 * 60] < values[10 * 60 + 59]);
            Assert.Equal(0, values[3 * 60]);
        }

        [Fact]
        public void AMissingClimateFileIsReportedAsNotFound()
        {
            var minutes = new MeteoSynMinutes(new MeteoSynConfig { DataDir = _dataDir });

            Assert.Throws<FileNotFoundException>(() => minutes.GetMinutes(Path.Combine(_dataDir, "none.wbv"), true));
        }

        /// <summary>
        /// The name serves as both file name and location name. The header fixes position, time
        /// zone −1, the period and variability 4, and each hour of a year gets the delegate's
        /// irradiance for its hour index and a temperature of 10. Returns the full path.
        /// </summary>
        internal static string WriteWbv(string dir, string name, string country, Func<int, double> irradiance)
        {
            var file = Path.Combine(dir, name + ".wbv");
            var header = new WbvHeader
            {
                Name = name, Country = country, Inhalt = "ZS", Lat = 52.5, Lon = 13.4, TZone = -1,
                ZeitraumVon = new DateTime(1995, 1, 1), ZeitraumBis = new DateTime(2012, 12, 31), YearToYearVariability = 4
            };
            var content = new WbvContent();
            for (int h = 0; h < WbvConstants.HoursInYear; h++)
            {
                content.TimeSteps[h].G = irradiance(h);
                content.TimeSteps[h].T = 10;
            }
            new WBVFileWriter().Write(file, header, content);
            return file;
        }
    }

    /// <summary>
    /// Both tests write into a fixed temp folder that the resolved API is expected to read, and
    /// rebuild its database around those files; the collection keeps them from running in parallel
    /// with other Project tests.
    /// </summary>
    [Collection("Project")]
    public class MeteoFastSelectionTests
    {
        [Fact]
        public void AClimateFileOutsideTheDataFolderSelectsTheLocationOfTheSameName()
        {
            var api = QuareTix.PV.IoC.IoCFactory.Resolve<IMeteoSynApi>();
            string dataDir = Path.Combine(Path.GetTempPath(), "bravomex-test-meteosyn");
            string other = Path.Combine(Path.GetTempPath(), "meteosyn_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(other);
            var files = new[] { MeteoSynTests.WriteWbv(dataDir, "Aachen", "DEU", h => 0), MeteoSynTests.WriteWbv(dataDir, "Zittau", "DEU", h => 0) };
            try
            {
                api.InitializeDatabase(true, false);
                // the same place, named in capitals, not in the data folder
                string project = MeteoSynTests.WriteWbv(other, "ZITTAU", "DEU", h => 0);
                var view = new View();
                var presenter = new MeteoFastSelectionPresenter(view, null, null, null, files[0]);
                presenter.Initialize();

                // The file lies outside the data folder and differs from Zittau only in case, yet
                // it must select Zittau's location id.
                presenter.SelectLocation(project);

                Assert.Equal(api.GetGuidForWbv(files[1]), view.ViewModel.SelectedLoactionId);
            }
            finally
            {
                Array.ForEach(files, File.Delete);
                // Also removes the selected-location record in the data folder; the rebuild that
                // follows drops the deleted locations for later tests.
                File.Delete(Path.Combine(dataDir, MeteoSynApi.SelectedLocationFile));
                Directory.Delete(other, true);
                api.InitializeDatabase(true, false);
            }
        }

        /// <summary>
        /// The system page's climate file fast selection (018's UserControlMeteoFastSelection, as
        /// PVDBViewLoader places it) shows the site of a climate file the page hands it (as after
        /// the extended selection); it kept the site of the file it started on. A site the user
        /// then picks in its box stays picked while the page hands its file back.
        /// </summary>
        [Fact]
        public void FastSelectionBoxShowsTheSiteOfTheFileHandedOn()
        {
            var api = QuareTix.PV.IoC.IoCFactory.Resolve<IMeteoSynApi>();
            string dataDir = Path.Combine(Path.GetTempPath(), "bravomex-test-meteosyn");
            var files = new[] { "Aachen", "Zittau", "Bonn" }.Select(name => MeteoSynTests.WriteWbv(dataDir, name, "DEU", h => 0)).ToArray();
            try
            {
                api.InitializeDatabase(true, false);
                // The form is shown so the loaded control gets a window handle and its combo box
                // can take focus.
                using (var host = new System.Windows.Forms.Form())
                {
                    var panel = new System.Windows.Forms.Panel();
                    host.Controls.Add(panel);
                    host.Show();
                    // Declared before the lambda so the lambda can capture it; it is assigned from
                    // the loader's result below.
                    MeteoFastSelectionPresenter presenter = null;
                    string projectFile = files[0];
                    // as the system page's ChangeMeteoFile: a new file goes back to the fast selection
                    Action<Location> pageChangesFile = l => { if (l.FileName != projectFile) { projectFile = l.FileName; presenter.SelectLocation(l.FileName); } };
                    presenter = new BravoMex.PV.Desktop.WinForms.ViewLoader.PVDBViewLoader().MeteoFastSelection(panel, null, pageChangesFile, null, files[0]);
                    // Reads, by reflection, the field cmbStandorte of the first control the loader
                    // placed in the panel.
                    var sites = (System.Windows.Forms.ComboBox)panel.Controls[0].GetType().GetField("cmbStandorte", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public).GetValue(panel.Controls[0]);

                    presenter.SelectLocation(files[1]);
                    Assert.Equal(api.GetGuidForWbv(files[1]), sites.SelectedValue);

                    sites.Focus();
                    sites.SelectedValue = api.GetGuidForWbv(files[2]);
                    // The pick went through the page callback, which stored Bonn's file and handed
                    // it back; the box must still show Bonn afterwards.
                    Assert.Equal(files[2], projectFile);
                    Assert.Equal(api.GetGuidForWbv(files[2]), sites.SelectedValue);
                }
            }
            finally
            {
                Array.ForEach(files, File.Delete);
                File.Delete(Path.Combine(dataDir, MeteoSynApi.SelectedLocationFile));
                api.InitializeDatabase(true, false);
            }
        }

        /// <summary>
        /// Initialize only gives an existing view model a refresh command that does nothing, so the
        /// presenter can refresh without a UI.
        /// </summary>
        private class View : IDbEditView<MeteoFastSelectionViewModel>
        {
            public MeteoFastSelectionViewModel ViewModel { get; set; }

            public void Initialize()
            {
                if (ViewModel != null) ViewModel.OnRefreshView = new DelegateCommand(() => { });
            }
        }
    }
}
