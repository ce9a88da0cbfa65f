using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Common.Enums;
using System.Reflection;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProjectManagement.Plans;
using BravoMex.PV.Models;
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

        /// <summary>
        /// The cable page's component overview (and the parts list, which takes the same names)
        /// names a custom element and a connection line put on a cable as the selection dialog and
        /// the circuit diagram's legend do (PlanElementTypeHelper), "user-defined", ahead of the
        /// user's text; it named them with nothing.
        /// </summary>
        [Fact]
        public void ComponentOverviewNamesCustomElementsUserDefined()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                model.AllCablesModel.SecurityDevices_BeforeConsumer = new List<SecurityDevice>
                {
                    new SecurityDevice(PlanElementType.Custom) { InfoText = "Meter box" },
                    new SecurityDevice(PlanElementType.ConnectionLine) { InfoText = "Bridge" }
                };

                var rows = new CableController(model.AllCablesModel, model.AllInverterModel, model.AcGridModel, model.PvGeneratorModel.Data.ModuleAreaList)
                    .GetComponentOverviewList().Select(row => row[0]).ToList();

                Assert.Contains(Resources.RS_Benutzerdefiniert + "_Meter box", rows);
                Assert.Contains(Resources.RS_Benutzerdefiniert + "_Bridge", rows);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }
    }
}
