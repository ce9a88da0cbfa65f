using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Serialization;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class WriteReadPairsTests
    {
        /// <summary>
        /// An older project file's tariff XML keeps each demand-type tariff's HT/NT price bands in
        /// its own HTNT element: the demand tariff's two bands and the net metering tariff's one
        /// are each read from their own element, each band with its own values.
        /// </summary>
        [Fact]
        public void OlderFilesHtNtBandsAreReadEachFromItsOwnElement()
        {
            var path = Path.Combine(Path.GetTempPath(), "bravomex-test-htnt-tariffs.xml");
            try
            {
                ProjectFileTests.NewProject();
                string Band(string name, string value) => $"<EnergyTariffRanges><RangeValues><Value>{value}</Value></RangeValues><Tarifname>{name}</Tarifname></EnergyTariffRanges>";
                File.WriteAllText(path, "<Tariffs><DemandTariffModel><Data><HTNT>" + Band("HT", "0.3") + Band("NT", "0.2") + "<WochenTage><string>workday</string></WochenTage></HTNT></Data></DemandTariffModel>"
                    + "<NetMeteringTariffModel><Data><HTNT>" + Band("Net", "0.1") + "<WochenTage><string>workday</string></WochenTage></HTNT></Data></NetMeteringTariffModel>"
                    + "<ProductionTariffModel><Data><Name>Feed-in</Name></Data></ProductionTariffModel></Tariffs>");

                typeof(Load).GetMethod("LoadOldTariffs", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { path, 6 });

                var economy = ProjectController.ProjectModel.EconomyModel.Data;
                string Bands(BravoMex.PV.Models.DemandTariffModel tariff) => string.Join(" / ", tariff.Data.HTNT.EnergyTariffRanges.Select(r =>
                    r.Tarifname + ": " + string.Join(" ", r.RangeValues.Select(v => v.Value.ToString(CultureInfo.InvariantCulture)))));
                Assert.Equal("HT: 0.3 / NT: 0.2", Bands(economy.DemandTariffModel));
                Assert.Equal("Net: 0.1", Bands(economy.NetMeteringTariffModel));
            }
            finally
            {
                File.Delete(path);
                ProjectController.PMC = null;
            }
        }
    }
}
