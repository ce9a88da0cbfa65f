using System.Collections.Generic;
using System.Reflection;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProjectManagement.Plans;
using QuareTix.PV.Main.Cable;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class PartsListTests
    {
        /// <summary>
        /// A cable row of the parts list gets its id from the cable overview's keys of its kind
        /// (material_crossSection_label...): the AC cable of a new project (4 mm² copper) is
        /// identified by its cross-section and material.
        /// </summary>
        [Fact]
        public void CableRowIdHoldsTheCrossSectionOfTheOverview()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                model.AllCablesModel.SynchronizeWithAllInverterModel(model.AllInverterModel); // as the cable page does
                model.AllCablesModel.Data.ListOfCablesPerInverter[0].Data.CableLengthAc.Value = 25;
                var overview = new CableController(model.AllCablesModel, model.AllInverterModel, model.AcGridModel, model.PvGeneratorModel.Data.ModuleAreaList)
                    .GetCableOverview(model.AllCablesModel);
                var getId = typeof(StuecklistenController).GetMethod("getCablelength", BindingFlags.Instance | BindingFlags.NonPublic);

                var id = (string)getId.Invoke(new StuecklistenController(model), new object[] { new List<string> { Resources.RS_ACKabel, "", Resources.RS_Kupfer }, overview });

                Assert.Matches("^mmAC4(\\.0+)?mmCu$", id);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }
    }
}
