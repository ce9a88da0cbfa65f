using System.Linq;
using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.ProjectModel;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Meteo;
using QuareTix.PV.Main.Serialization;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class ProjectFileTests
    {
        /// <summary>
        /// A project saved by Save.SaveProjectNoZip to the files that go into its zipped project file
        /// (project XML and JSON, in the project temp folder); the project XML read back by Load's
        /// own reader. What stops the rest here: Zipper's checks that every file is in the archive
        /// (on save) and unpacked (on load) cut the paths with hidden strings; Load.LoadProjectXml,
        /// which fills a model from it, resolves the inverter wiring through the IoC container,
        /// which cannot be built under Mono (its scan of the main library meets WPF types); and
        /// ProjectController.NewProject and Load.UnzipAndLoadProject rebuild the model controller,
        /// which simulates the heating load and reads the result back from 033's results file,
        /// whose separators are hidden strings. So the model is made as they make it without that
        /// step; and the shipped product database lacks the default products, so the planner's
        /// products are put in.
        /// </summary>
        [Fact]
        public void ProjectIsSavedToItsProjectFilesAndLoadedBack()
        {
            try
            {
                var model = NewProject();
                model.ProjectInfoModel.Data.Projekttitel.Value = "Round trip";
                model.PvGeneratorModel.Data.ModuleAreaList[0].Data.Name = "South roof";
                var module = model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleModel.Data;
                module.Name = "TM-400";
                module.Company = new Company { Name = "Test Solar" };
                var inverter = model.AllInverterModel.UsedInverters[0].Data.Inverter.Data.DbInverter;
                inverter.Name = "TI-5000";
                inverter.Company = new Company { Name = "Test Inverters" };
                model.BatterySystemModel.ListOfBatterySystems[0].BatterySystem.Company = new Company { Name = "Test Storage" };
                model.ElectricVehiclesModel.ListOfCars[0].Data.CarAndStation = new ProductsCarAndStation { Name = "TC-1", Company = new Company { Name = "Test Cars" } };
                // The thermal page puts the chosen warm water profile in.
                double[] Flat(int n) => Enumerable.Repeat(1.0, n).ToArray();
                model.ThermalModel.Data.WarmwaterProfile = new WarmwaterProfile
                {
                    Id = "Flat", Name = "Flat", Year = Flat(12), Week = Flat(7), Monday = Flat(24), Tuesday = Flat(24), Wednesday = Flat(24),
                    Thursday = Flat(24), Friday = Flat(24), Saturday = Flat(24), Sunday = Flat(24),
                };

                Save.SaveProjectNoZip();

                var data = Load.ReadPVDataFromProjectXmlFile(ProgramManagement.Paths.ProjectXmlFilePath);
                Assert.Equal("Round trip", data.ProjektdatenV1.Projekttitel.Value);
                Assert.Equal("South roof", data.PVModule[0].Modulname);
                Assert.Equal("TI-5000", data.Wechselrichter.Verschaltung[0].WRObj[0].InverterName);
                Assert.Equal("Test Inverters", data.Wechselrichter.Verschaltung[0].WRObj[0].InverterHersteller);
            }
            finally
            {
                ProjectController.PMC = null;
            }
        }

        /// <summary>A new project of the first system type, made as ProjectController.NewProject makes it (see above).</summary>
        internal static BravoMex.PV.Models.ProjectModel NewProject()
        {
            ProjectController.PMC = new ProjectModelController();
            var model = ProjectController.ProjectModel;
            new SetMeteoFileService().SetMeteoFile(model.MeteoModel, ProgramManagement.Paths.MeteoDefaultPath, ProgramManagement.Paths.PrjTempDir);
            ProjectController.PMC.InitProjectModel(ProjectTypeList.GetListOfSystemTypes().First(), Einspeisekonzept.NotSpecified);
            ProgramManagement.Ini.GetType().GetMethod("LoadForTests").Invoke(ProgramManagement.Ini, null); // read at the start
            ProgramManagement.Ini.PvModuleDegradation.CopyTo(model.PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleDegradationModel);
            return model;
        }
    }
}
