/*
 * Each test writes a temporary CSV with one number per line, formatted in the invariant culture.
 * It reads that file through ConsumptionFileReader, or through ConsumptionService.ImportCsvFile,
 * and checks the values, the scaling, the turning of the year and the error list. Every test
 * instance has its own file, which Dispose deletes.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using QuareTix.PV.DB;
using QuareTix.PV.Main.Consumption;
using Xunit;

namespace BravoMex.PV.Tests.Consumption
{
    /// <summary>
    /// A consumption profile imported from a CSV file (028 ConsumptionFileReader, as 025
    /// ConsumptionService.ImportCsvFile runs it).
    /// </summary>
    public class ConsumptionFileReaderTests : IDisposable
    {
        private readonly string _file = Path.Combine(Path.GetTempPath(), "profile_" + Guid.NewGuid().ToString("N") + ".csv");

        public void Dispose()
        {
            File.Delete(_file);
        }

        private ConsumptionFileReader Reader(int days, DateTime start, params double[] values)
        {
            File.WriteAllLines(_file, values.Select(v => v.ToString(CultureInfo.InvariantCulture)));
            // The fourth argument is the number of days and the fifth the start date. The factor
            // 1000 multiplies every value read, so 0.5 in the file comes back as 500.
            return new ConsumptionFileReader(_file, 60, 1000, days, start) { NumberFormat = "Invariant" };
        }

        [Fact]
        public void HourlyValues_AreReadAndScaledByTheUnitFactor()
        {
            var reader = Reader(1, new DateTime(2021, 1, 1), Enumerable.Range(0, 24).Select(h => h * 0.5).ToArray());

            var values = reader.ReadContent().ToList();

            Assert.Empty(reader.ErrorList);
            Assert.Equal(Enumerable.Range(0, 24).Select(h => h * 500.0), values);
        }

        [Fact]
        public void AYearStartingInJuly_IsTurnedToStartInJanuary()
        {
            var reader = Reader(365, new DateTime(2021, 7, 1), Enumerable.Range(0, 8760).Select(i => (double)i).ToArray());

            var values = reader.ReadContent().ToList();

            // 1 July is day 182: 184 days (4416 hours) to the year's end come first in the file.
            Assert.Equal(4416 * 1000.0, values[0]);
            // The file's first value, 0, must land at index 8760 − 4416 = 4344, the hour at which
            // 1 July begins.
            Assert.Equal(0.0, values[8760 - 4416]);
        }

        [Fact]
        public void EnergyPerQuarterHourInKWh_IsImportedAsPowerInW()
        {
            // 96 lines of "1" make one day of quarter-hour values.
            File.WriteAllLines(_file, Enumerable.Repeat("1", 96));
            var import = new ConsumptionImportViewModel { FileName = _file, NumberOfDays = 1, SelectedIntervall = 3 };
            import.SelectedUnit = import.Units.IndexOf("kW*h");

            // ImportCsvFile is given the view model; the service itself is built with null.
            new ConsumptionService(null).ImportCsvFile(import);

            // 1 kWh in each quarter of an hour is a mean power of 4 kW, stored in W like every profile.
            Assert.Empty(import.ImportErrorMessges);
            Assert.All(import.profile, value => Assert.Equal(4000.0, value));
        }

        [Fact]
        public void AValueThatIsNoNumber_IsReported()
        {
            File.WriteAllLines(_file, new[] { "1.5", "abc" });
            // With a factor of 1 and a single day, "abc" on the second line is the only thing that
            // can produce an error.
            var reader = new ConsumptionFileReader(_file, 60, 1, 1, new DateTime(2021, 1, 1)) { NumberFormat = "Invariant" };

            // The returned values are ignored. Only ErrorList shows that the bad line was seen.
            reader.ReadContent();

            Assert.NotEmpty(reader.ErrorList);
        }
    }
}
