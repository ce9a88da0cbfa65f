using System.Linq;
using BravoMex.PV.Models;
using QuareTix.PV.Main;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class DefaultProductsTests
    {
        /// <summary>
        /// A new project's products (ProjectController.GetDefaultDatabaseEntry, by their fixed ids) and
        /// the inverter suggested for a number of module areas (GetDefaultProductsPVInverter: the
        /// example company's inverter with that many MPP trackers) come from the shipped product database.
        /// </summary>
        [Fact]
        public void DefaultProductsComeFromTheShippedDatabase()
        {
            Assert.Equal("SP-400M", ProjectController.GetDefaultDatabaseEntry<ProductsPVModule>().Name);
            Assert.Equal("SI-5000", ProjectController.GetDefaultDatabaseEntry<ProductsPVInverter>().Name);
            Assert.Equal("Sample Solar", ProjectController.GetDefaultDatabaseEntry<Company>().Name);

            Assert.Equal(new[] { 1, 2, 3 }, new[] { 1, 2, 3 }.Select(n => ProjectController.GetDefaultProductsPVInverter(n).GetNrOfMPPTrackers()));
            Assert.Null(ProjectController.GetDefaultProductsPVInverter(4));
        }
    }
}
