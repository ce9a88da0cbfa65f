using BravoMex.PV.Models;
using QuareTix.PV.Main.Cluster;
using QuareTix.PV.Main.Consumption;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class MappingTests
    {
        /// <summary>
        /// Copying a consumption profile adds its map to the program's static Mapper; the maps set up
        /// at the start stay, so a cluster is copied with a copy of its battery afterwards.
        /// </summary>
        [Fact]
        public void CopyingAProfileKeepsTheMapsOfTheClusterCopy()
        {
            var profile = new ConsumptionService(null).CopyViewModel(new ConsumptionGeneratedViewModelItem { Name = "Office" });
            var clusters = new ClusterConfigurationModel();
            clusters.Data.Clusters[0].Data.BatteryOffGridModel.Data.Battery.Name = "Gel 200";

            var copy = new ClustersPresenter(clusters).CopyCluster(clusters.Data.Clusters[0]);

            Assert.Equal("Office", profile.Name);
            Assert.Equal("Gel 200", copy.Data.BatteryOffGridModel.Data.Battery.Name);
            Assert.NotSame(clusters.Data.Clusters[0].Data.BatteryOffGridModel.Data.Battery, copy.Data.BatteryOffGridModel.Data.Battery);
        }
    }
}
