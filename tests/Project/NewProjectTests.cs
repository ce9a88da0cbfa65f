using System.Linq;
using BravoMex.PV.Main;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.ProjectModel;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class NewProjectTests
    {
        /// <summary>
        /// A new project with a heat pump, set up for net metering, has no heat pump tariff.
        /// </summary>
        [Fact]
        public void ThermalProjectForNetMeteringHasNoHeatPumpTariff()
        {
            var controller = new ProjectModelController();
            var model = controller.ProjectModel;
            model.ThermalModel.Data.SystemType = ThermalSystemType.WaermepumpeWarmwasserHeizung;
            model.EconomyModel.Data.WaermepumpenTarifVorhanden = true;

            controller.InitProjectModel(ProjectTypeList.GetListOfSystemTypes().First(x => x.Id == SystemTypeId.OnGridPVWithThermal), Einspeisekonzept.NetMetering);

            Assert.False(model.EconomyModel.Data.WaermepumpenTarifVorhanden);
        }
    }
}
