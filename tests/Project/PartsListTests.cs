using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Plans;
using BravoMex.PV.Models;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Cable;
using QuareTix.PV.Main.Serialization;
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
        /// A tracker without a DC connection has no DC main cable (its losses and devices are left
        /// out, the circuit diagram draws none, the cable page hides it), also when a length is left
        /// in its model (the cable page's copy to all trackers copies it): the parts list holds the
        /// AC cable (25 m) and the two trackers' string cables (2 x 20 m) only (it listed 2 x 7 m DC).
        /// </summary>
        [Fact]
        public void PartsListHasNoDcCableForATrackerWithoutDcConnection()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                model.AllCablesModel.SynchronizeWithAllInverterModel(model.AllInverterModel); // as the cable page does
                var cables = model.AllCablesModel.Data.ListOfCablesPerInverter[0];
                cables.Data.CableLengthAc.Value = 25;
                foreach (var tracker in cables.Data.ListOfCablesPerMppTrackers)
                {
                    (tracker.Data.CableLength_Dc.Value, tracker.Data.CableLength_String.Value) = (7, 20);
                }
                int inverters = model.AllInverterModel.UsedInverters[0].Data.Quantity;

                new StuecklistenController(model).GenerateStueckliste();

                Assert.All(cables.Data.ListOfCablesPerMppTrackers, tracker => Assert.True(tracker.DcConnection_None));
                Assert.Equal(new[] { 25 * inverters, 40 * inverters }, model.StuecklistenModel.Liste.Where(row => row.Positionsbezeichnung == Resources.RS_Kabel).Select(row => row.Menge).OrderBy(x => x));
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

        /// <summary>
        /// A pinned row of the user's own in a parts list saved with the project and read back in
        /// the same session (Save.SaveStuecklisten, LoadStuecklistenModel.Load: the rows and the
        /// pins are read as entries of their own, the settings' pins are the ones pinned before)
        /// and then deleted stays deleted: its pins go with it, so the next parts list does not add
        /// it back.
        /// </summary>
        [Fact]
        public void DeletedPinnedRowOfALoadedProjectStaysDeleted()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var controller = new StuecklistenController(model);
                controller.AddEntry();
                var row = model.StuecklistenModel.Liste.Last();
                row.Bezeichner = "Mounting kit";
                row.IsFixiert = true; // the pin cell
                controller.ExtractArticles();
                var saved = new BravoMex.PV.Main.ProjectManagment.LoadAndSave.PVDataStueckliste();
                typeof(Save).GetMethod("SaveStuecklisten", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { saved });

                model.StuecklistenModel = new StuecklistenModel(); // the project opened again in the same session
                typeof(Save).Assembly.GetType("BravoMex.PV.Main.ProjectManagement.Serialization.LoadStuecklistenModel")
                    .GetMethod("Load", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { model.StuecklistenModel, saved });
                controller.RemoveEntry(model.StuecklistenModel.Liste.Single(x => x.ID == row.ID));
                controller.GenerateStueckliste();

                Assert.DoesNotContain(model.StuecklistenModel.Liste, x => x.ID == row.ID);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
                ProgramManagement.Ini.GetType().GetMethod("LoadForTests").Invoke(ProgramManagement.Ini, null);
            }
        }

        /// <summary>
        /// A parts list row lists one version of a product (the rows are made distinct by id and
        /// version, as the power optimizer rows beside them are listed and counted, and as the
        /// circuit diagram's legend lists and counts them): a project whose second area holds the
        /// next version of the first area's module, wired to the next version of its inverter, and
        /// whose second car is the next version of the first, lists each version with its own
        /// 18 modules, 2 inverters and 1 car (each row counted every version of its product: 36, 4
        /// and 2, twice the project's).
        /// </summary>
        [Fact]
        public void PartsListRowOfAProductVersionCountsThatVersion()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithEMobility);
                var areas = model.PvGeneratorModel.Data.ModuleAreaList;
                var id = areas.NewArea();
                areas.Area(id).Data.PvModuleModel.Data = NextVersion(areas[0].Data.PvModuleModel.Data);
                AllInverterController.New(model.AllInverterModel.Data.Verschaltungen, areas, id, NextVersion(model.AllInverterModel.UsedInverters[0].Data.Inverter.Data.DbInverter));
                var car = new ElectricCarAndStationModel();
                car.Data.CarAndStation = NextVersion(model.ElectricVehiclesModel.ListOfCars[0].Data.CarAndStation);
                model.ElectricVehiclesModel.ListOfCars.Add(car);

                new StuecklistenController(model).GenerateStueckliste();

                int[] Rows(string kind) => model.StuecklistenModel.Liste.Where(x => x.Positionsbezeichnung == kind).Select(x => x.Menge).ToArray();
                Assert.Equal(new[] { 18, 18 }, Rows(Resources.RS_PVModul));
                Assert.Equal(new[] { 2, 2 }, Rows(Resources.RS_Wechselrichter));
                Assert.Equal(new[] { 1, 1 }, Rows(Resources.RS_ElektroAuto));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        private static T NextVersion<T>(T product) where T : DbEntryMinimal
        {
            var copy = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Newtonsoft.Json.JsonConvert.SerializeObject(product));
            copy.Version++;
            return copy;
        }
    }
}
