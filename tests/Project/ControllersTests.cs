using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Plans;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using QuareTix.PV.Serialization1;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    [Collection("Project")]
    public class ControllersTests
    {
        /// <summary>
        /// The parts list of a 3D project takes the mounting system's parts from the 3D view's
        /// part files; a part listed twice is summed into one row, and the rows are numbered
        /// straight on after the module and inverter rows.
        /// </summary>
        [Fact]
        public void PartsListNumbersTheMountingPartsStraightOn()
        {
            string projectData = ProgramManagement.Paths.Visu3DProjDatenPath;
            string partsFile = Path.Combine(ProgramManagement.Paths.Visu3dDirPath, "k2-test.json");
            try
            {
                var model = ProjectFileTests.NewProject();
                model.SystemTypeInfo.Data.CurrentSystemType = new SystemType(SystemTypeId.OnGridPremium3d);
                Directory.CreateDirectory(ProgramManagement.Paths.Visu3dDirPath);
                using (var writer = new StreamWriter(projectData))
                    new XmlSerializer(typeof(ProjektDaten_XML)).Serialize(writer, new ProjektDaten_XML { K2SysJsons = new[] { new K2SysJsonsType { DateiName = "k2-test.json" } } });
                File.WriteAllText(partsFile, "{ \"Punkte\": [ { \"ArtNr\": \"R1\", \"Menge\": 4, \"ArtBezeichnung\": \"Rail\" }, " +
                    "{ \"ArtNr\": \"R1\", \"Menge\": 2, \"ArtBezeichnung\": \"Rail\" }, { \"ArtNr\": \"C1\", \"Menge\": 8, \"ArtBezeichnung\": \"Clamp\" } ] }");

                new StuecklistenController(model).GenerateStueckliste();

                var rows = model.StuecklistenModel.Liste;
                Assert.Equal(new[] { "R1", "C1" }, rows.Skip(rows.Count - 2).Select(x => x.ID));
                Assert.Equal(6, rows[rows.Count - 2].Menge);
                Assert.Equal(Enumerable.Range(1, rows.Count), rows.Select(x => x.Position));
            }
            finally
            {
                File.Delete(projectData);
                File.Delete(partsFile);
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The IV curve page's extra info for a logged tracker gives the irradiance on the module
        /// and its diffuse share at the curve's time from the hourly results (the month view takes
        /// hourly values, given per second of the hour), each list without its trailing comma.
        /// </summary>
        [Fact]
        public void IvCurveInfoGivesTheIrradianceAtTheCurvesTime()
        {
            var map = ResultsToFileWriteController.LogNameToSignalMap;
            var logging = ProgramManagement.Ini.Results.WithIvCurves;
            string curves = ProgramManagement.Paths.PrjTempDir + "\\kennlinien";
            try
            {
                var model = ProjectFileTests.NewProject();
                var module = new ResultsPVModule();
                module.IrradiationOnTiltedPlane.SignalName = "iv-test-global";
                module.DiffuseIrradiationOnTiltedPlane.SignalName = "iv-test-diffuse";
                model.ResultModel.SimulationResultsModel.Data.ResultsPVModule.Add(module);
                ResultsToFileWriteController.LogNameToSignalMap = new System.Collections.Generic.Dictionary<string, string> { { "G", "iv-test-global" }, { "D", "iv-test-diffuse" } };
                File.WriteAllLines(ProgramManagement.Paths.SimResultsHourlyPath, new[] { "t;G;D", "s;Wh/m2;Wh/m2" }
                    .Concat(Enumerable.Range(1, 744).Select(h => $"{h * 3600};{400 * 3600};{100 * 3600}")));
                Directory.CreateDirectory(curves);
                File.WriteAllText(Path.Combine(curves, "Tracker 0-0-0 MPP.Strang.txt"), "36000\tcurve\n");
                ProgramManagement.Ini.Results.WithIvCurves = BravoMex.PV.Main.ProgramManagement.Internal.Ini.IvLoggingEnum.All;

                var info = QuareTix.PV.Main.Model.ResultsPresenterIvCurves.GetIvCurvesZusatzInfo(new DateTime(2014, 1, 1), true, "iv-test").Values.First()[36000];

                Assert.EndsWith(" = 400", info.Global);
                Assert.EndsWith(" = 25", info.Diffusanteil);
            }
            finally
            {
                ResultsToFileWriteController.LogNameToSignalMap = map;
                ProgramManagement.Ini.Results.WithIvCurves = logging;
                if (Directory.Exists(curves)) Directory.Delete(curves, true);
                File.Delete(ProgramManagement.Paths.SimResultsHourlyPath);
                QuareTix.PV.Main.Model.ResultsPresenterIvCurves.Dispose();
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The horizon table lists its points by azimuth (018 Horizon.FillDataGrid), and the
        /// presenter edits and deletes the point in the row it is given: with the north point added
        /// after a typed south point, row 1 is the south point and row 0 the north point.
        /// </summary>
        [Fact]
        public void HorizonTableRowsAreEditedAndDeletedInAzimuthOrder()
        {
            var shading = new ShadingModel();
            var presenter = new QuareTix.PV.Main.PvField.HorizonPresenter(shading.Data, new ClimateLocationModel { Data = { LatitudeInDegrees = 52 } });
            Assert.True(presenter.ValidatePoint(0, "180", "10"));
            shading.AddZeroPoint(true);

            Assert.True(presenter.ValidatePoint(1, "180", "12"));
            presenter.RemoveEntry(0);
            Assert.Equal(new[] { 180 }, presenter.HorizonList.Keys);
            Assert.Equal(12, presenter.HorizonList[180]);
        }
    }
}
