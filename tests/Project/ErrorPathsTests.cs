using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using BravoMex.Common;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.Serialization;
using Xunit;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Tests.Project
{
    /// <summary>
    /// What the main library's file jobs do with a file a user can pick that they cannot take.
    /// </summary>
    [Collection("Project")]
    public class ErrorPathsTests
    {
        /// <summary>
        /// Load.UnzipAndLoadProject first reads the project XML in a folder of its own, so that a
        /// file with no system type or of a version below 3 is refused before the open project's
        /// temp folder is replaced; a file that is no zip throws, which the main presenter's
        /// LoadProject turns into its "could not be loaded" error.
        /// </summary>
        [Fact]
        public void ProjectFilesTheProgramCannotTakeAreRefusedAndTheOpenProjectStays()
        {
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "bravomex-test-" + Guid.NewGuid().ToString("N"))).FullName;
            try
            {
                Load.WithMessageBox = false;
                var model = ProjectFileTests.NewProject();
                string tempDir = ProgramManagement.Paths.PrjTempDir;
                string xmlName = Path.GetFileName(ProgramManagement.Paths.ProjectXmlFilePath);
                string xml = "<PVData xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">"
                    + "<Versionsnummer xsi:type=\"xsd:double\">{0}</Versionsnummer><Applikation>PVSOL</Applikation><AnlagenTyp><SystemType>OnGridPVAdvanced</SystemType></AnlagenTyp></PVData>";
                string Zip(string name, string entry, string text)
                {
                    string path = Path.Combine(dir, name + ".alsavex");
                    using (var zip = ZipFile.Open(path, ZipArchiveMode.Create))
                    using (var writer = new StreamWriter(zip.CreateEntry(entry).Open()))
                    {
                        writer.Write(text);
                    }

                    return path;
                }

                Load.LoadError Error(string path) => Load.UnzipAndLoadProject(path).Error;

                Assert.Equal(Load.LoadError.WrongFileType, Error(Zip("notype", xmlName, "<PVData><Applikation>PVSOL</Applikation></PVData>")));
                Assert.Equal(Load.LoadError.WrongProgramVersion, Error(Zip("old", xmlName, string.Format(xml, "2.9"))));
                string truncated = Path.Combine(dir, "truncated.alsavex");
                byte[] bytes = File.ReadAllBytes(Path.Combine(dir, "old.alsavex"));
                File.WriteAllBytes(truncated, bytes.Take(bytes.Length / 2).ToArray());
                Assert.ThrowsAny<InvalidDataException>(() => Load.UnzipAndLoadProject(truncated));

                Assert.Same(model, ProjectController.ProjectModel);
                Assert.Equal(tempDir, ProgramManagement.Paths.PrjTempDir);
            }
            finally
            {
                Load.WithMessageBox = true;
                ProjectController.PMC = null;
                Directory.Delete(dir, true);
            }
        }

        /// <summary>
        /// A project whose climate file holds values no climate data can have (LoadMeteoModel, as
        /// the project loader runs it) gets the program's default climate file instead, with that
        /// file's own location: not the time zone of the corrupt file's place.
        /// </summary>
        [Fact]
        public void CorruptClimateFileOfAProjectIsReplacedByTheDefaultWithItsOwnTimeZone()
        {
            var api = QuareTix.PV.IoC.IoCFactory.Resolve<QuareTix.MeteoSyn.Api.IMeteoSynApi>();
            string corrupt = Path.Combine(Path.GetTempPath(), "bravomex-test-meteosyn", "New York.wbv");
            var header = new WbvHeader { Name = "New York", Country = "USA", Inhalt = "ZS", Lat = 40.7, Lon = -74, TZone = 5 };
            var content = new WbvContent();
            Array.ForEach(content.TimeSteps, step => step.G = -5);
            new WBVFileWriter().Write(corrupt, header, content);
            try
            {
                api.InitializeDatabase(true, false); // the place is in the climate data folder
                var model = ProjectFileTests.NewProject();
                var load = typeof(Load).Assembly.GetType("BravoMex.PV.Main.ProjectManagement.Serialization.LoadMeteoModel").GetMethod("LoadMeteoData", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);

                load.Invoke(null, new object[] { model.MeteoModel, corrupt, false });

                var defaultHeader = WbvHeaderReader.GetHeader(ProgramManagement.Paths.MeteoDefaultPath);
                Assert.Equal(defaultHeader.Name, model.MeteoModel.Data.ClimateLocationModel.Data.Name);
                Assert.Equal(defaultHeader.TZone, model.MeteoModel.Data.ClimateLocationModel.Data.TimeZone);
            }
            finally
            {
                File.Delete(corrupt);
                api.InitializeDatabase(true, false);
                ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A climate file without a valid time zone (some PVGIS files) takes the zone of its place from
        /// the lookup services (SetMeteoFileService), on the host BravoMexServerHost names: the first
        /// gives nothing usable, the second 5.5 h east (in seconds), stored negated as the files hold it.
        /// </summary>
        [Fact]
        public void ClimateFileWithoutTimeZoneTakesTheZoneOfTheLookupService()
        {
            var wbv = new WbvFile { Header = { Name = "Pune", Lat = 18.5, Lon = -73.9, TZone = 99 } };
            var location = new BravoMex.PV.Models.ClimateLocationModel();

            var requests = MailAndReportsTests.Serve((path, body) => path.EndsWith("get-time-zone") ? "{\"gmtOffset\": 19800}" : "{}",
                () => new QuareTix.PV.Main.Meteo.SetMeteoFileService().SetClimateLocationFromWbvHeader(location, wbv, null));

            Assert.Equal(new[] { "/reverse.php", "/v2.1/get-time-zone" }, requests.Select(r => r.Key));
            Assert.Equal(-5.5, location.Data.TimeZone);
        }

        /// <summary>
        /// When neither lookup service gives a zone, such a climate file takes the zone of its
        /// longitude (15 degrees an hour): Pune at 73.9 degrees east is 5 h east, stored negated.
        /// </summary>
        [Fact]
        public void ClimateFileWithoutTimeZoneTakesTheZoneOfItsLongitudeWhenNoLookupGivesOne()
        {
            var wbv = new WbvFile { Header = { Name = "Pune", Lat = 18.5, Lon = -73.9, TZone = 99 } };
            var location = new BravoMex.PV.Models.ClimateLocationModel();

            MailAndReportsTests.Serve((path, body) => "{}",
                () => new QuareTix.PV.Main.Meteo.SetMeteoFileService().SetClimateLocationFromWbvHeader(location, wbv, null));

            Assert.Equal(-5, location.Data.TimeZone);
        }

        /// <summary>
        /// A year's consumption profile file with too few rows for the chosen interval
        /// (ConsumptionService.ImportCsvFile) gets the reader's count message and is not stored.
        /// </summary>
        [Fact]
        public void ConsumptionFileWithTooFewRowsIsReportedAndNotStored()
        {
            string file = Path.Combine(Path.GetTempPath(), "profile_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                var import = new ConsumptionImportViewModel { FileName = file, SelectedIntervall = 5 }; // hourly, 365 days
                File.WriteAllLines(file, Enumerable.Repeat("1", 8000));

                new ConsumptionService(null).ImportCsvFile(import); // storing it would need the database

                Assert.Equal(string.Format(Resources.RSt_AnzahlDatensaetzeFalsch, 8760, 8000), import.ImportErrorMessges.Single());
            }
            finally
            {
                File.Delete(file);
            }
        }
    }
}
