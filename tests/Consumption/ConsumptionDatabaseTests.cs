using System;
using System.Data.SqlServerCe;
using System.IO;
using System.Linq;
using QuareTix.PV.Contracts.Model;
using QuareTix.PV.Main.Consumption;
using Xunit;

namespace BravoMex.PV.Tests.Consumption
{
    /// <summary>
    /// A load profile stored in a copy of the shipped consumption database through the program's
    /// Entity Framework context (028 ConsumptionDbContext, as 032 IoCFactory opens it) and 025 ConsumptionService.
    /// </summary>
    public class ConsumptionDatabaseTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "consumption_" + Guid.NewGuid().ToString("N") + ".sdf");

        public void Dispose()
        {
            File.Delete(_file);
        }

        [Fact]
        public void ImportedProfile_IsStoredAndReadBack()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Common", "ConsumptionDatabase.sdf"), _file);
            var service = new ConsumptionService(new ConsumptionDbContext(new SqlCeConnection("Data Source=" + _file)));
            var import = new ConsumptionImportViewModel { Name = "Werkstatt", SelectedIntervall = 5 };
            double[] profile = Enumerable.Range(0, 8760).Select(h => (double)(h % 24)).ToArray();

            service.NewImportedConsumption(profile, import);

            var reopened = new ConsumptionService(new ConsumptionDbContext(new SqlCeConnection("Data Source=" + _file)));
            Assert.Equal("Werkstatt", reopened.GetImportedConsumptionForId(import.Id).Name);
            Assert.Equal(profile, reopened.GetProfileArrayForId(import.Id));
        }

        /// <summary>
        /// The consumption selection lists the imported profiles with their names
        /// (ConsumptionService.GetAllConsumptionProfiles, whose name lookup by 012 DefaultGuids
        /// needs every built-in profile's Guid to be its own).
        /// </summary>
        [Fact]
        public void ImportedProfiles_AreListed()
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Common", "ConsumptionDatabase.sdf"), _file);
            var service = new ConsumptionService(new ConsumptionDbContext(new SqlCeConnection("Data Source=" + _file)));
            var import = new ConsumptionImportViewModel { Name = "Werkstatt", SelectedIntervall = 5 };
            service.NewImportedConsumption(Enumerable.Repeat(500.0, 8760).ToArray(), import);

            var listed = Assert.Single(service.GetAllConsumptionProfiles());

            Assert.Equal("Werkstatt", listed.Name);
            Assert.Equal(4380, listed.TotalConsumption);
        }
    }
}
