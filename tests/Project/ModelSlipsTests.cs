using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Models;
using BravoMex.PV.Tools.InverterConfiguration;
using Infragistics.Win.UltraWinTree;
using QuareTix.Common.Forms;
using Xunit;

namespace BravoMex.PV.Tests.Project
{
    /// <summary>
    /// Slips in 003's model copies and roof plan and 005's wiring checks, reached as the program's pages reach them.
    /// </summary>
    [Collection("Project")]
    public class ModelSlipsTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The degradation page's chart (yearly steps over 30 years) of a logarithmic degradation
        /// ends at year 30, as a linear one does, and a later last year the user entered (40) is
        /// on it (the logarithmic table stopped one year short).
        /// </summary>
        [Fact]
        public void DegradationChartOfALogarithmicDegradationReachesItsLastYear()
        {
            var area = new ModuleAreaModel(Guid.NewGuid(), "A");
            var data = area.Data.PvModuleDegradationModel.Data;
            (data.TypeOfDegradation, data.FirstYear.Value, data.FirstValue.Value, data.LastYear.Value, data.LastValue.Value) = (ModuleDegradation.Logarithmisch, 1, 97, 25, 80);
            string LastColumn()
            {
                var columns = QuareTix.PV.Main.PvField.ModuldegradationForChart.DataForChart(new Moduldegradation(area, Moduldegradation.Schrittweite.Jaehrlich)).Data.Columns;
                return columns[columns.Count - 1].ColumnName;
            }

            Assert.Equal("30", LastColumn());
            data.LastYear.Value = 40;
            Assert.Equal("40", LastColumn());
        }

        /// <summary>
        /// The PV field page's copy and paste of shading (003's ShadingModel.Copy): after the first
        /// area's shading is pasted onto the second, a shading or horizon point typed for the second
        /// leaves the first's as it was (the copy shared the percentage and points with its source);
        /// the duplicated area's and the pasted horizon keep the location it was read for, where the
        /// horizon page's map starts (the copies left it at 0).
        /// </summary>
        [Fact]
        public void PvFieldPagePastedShadingIsTheTargetAreasOwn()
        {
            try
            {
                var areas = ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList;
                var first = areas[0];
                first.Data.ShadingModel.Data.ShadingInPercent.Value = 5;
                first.Data.ShadingModel.Data.LatitudeOfHorizonLocation.Value = 47.5;
                using (var page = new ucPvField("PV field"))
                {
                    // the page's presenter and tree, as PageActionsTests opens the page
                    page.GetType().GetField("_presenter", Any).SetValue(page, new PvFieldPresenter(page));
                    page.LoadTreeview(first.Data.Id);
                    var tree = Field<UltraTree>(page, "TvwModulFl");
                    tree.Nodes[0].Selected = true;
                    Field<ToolStripButton>(page, "tsbtnModuleAreaDuplicate").PerformClick();
                    Assert.Equal(47.5, areas[1].Data.ShadingModel.Data.LatitudeOfHorizonLocation.Value); // the duplicate's too

                    tree.Nodes[0].Nodes[0].Selected = true;
                    Click(page, "mnuEinfügen_Click"); // the tool bar's "copy"
                    tree.Nodes[1].Nodes[0].Selected = true;
                    Click(page, "mnuKopieren_Click"); // the tool bar's "paste"
                    Field<AlsavexNumericEditor>(page, "NudModuleAreaMaxModulanzahl").Value = 12;
                    var horizon = Field<QuareTix.PV.Main.PvField.HorizonPresenter>(Field<Panel>(page, "pnlHorizon").Controls[0], "_presenter");
                    Assert.Equal(47.5, horizon.LatitudeOfHorizonLocation);
                    Assert.True(horizon.ValidatePoint(horizon.HorizonList.Count, "45", "10")); // a point in its horizon table

                    Assert.Equal(12, areas[1].Data.ShadingModel.Data.ShadingInPercent.Value);
                    Assert.Equal(5, first.Data.ShadingModel.Data.ShadingInPercent.Value);
                    Assert.Equal(10, areas[1].Data.ShadingModel.Data.HorizonPoints[45]);
                    Assert.False(first.Data.ShadingModel.Data.HorizonPoints.ContainsKey(45));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The PV field page's "degradation for all areas" (003's PvModuleDegradationModel.Copy),
        /// then a point entered in the degradation grid for the selected area: the other area keeps
        /// the degradation it was given (the copies shared the source's linear points, so the
        /// point reached every area).
        /// </summary>
        [Fact]
        public void PvFieldPageDegradationGivenToAllAreasIsEachAreasOwn()
        {
            try
            {
                var areas = ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList;
                var second = areas.Area(areas.NewArea());
                second.Data.PvModuleModel.Data = areas[0].Data.PvModuleModel.Data;
                using (var page = Desktop.PvFieldEditsTests.OpenPage(areas[0]))
                {
                    Field<ToolStripButton>(page, "tsbtnPvDegradationCopyToAllAreas").PerformClick();
                    // the grid's check of a new row's point (Mono's chart cannot be built, see SettingsTests)
                    var grid = FormatterServices.GetUninitializedObject(typeof(ucDegradation));
                    GC.SuppressFinalize(grid);
                    grid.GetType().GetField("_area", Any).SetValue(grid, areas[0]);
                    var points = areas[0].Data.PvModuleDegradationModel.Data.LinearPoints;
                    Assert.True((bool)grid.GetType().GetMethod("IsDegradationCorrect", Any).Invoke(grid, new object[] { points.Count, "30", "0" }));

                    Assert.Equal(0, areas[0].Data.PvModuleDegradationModel.Data.LinearPoints[30]);
                    Assert.False(second.Data.PvModuleDegradationModel.Data.LinearPoints.ContainsKey(30));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The wiring check's "currents within the strings differ" (005's ValidationMppTracker
        /// IsStromImSubstrangGleich) names the currents of the string that differs most: a tracker
        /// of two strings in series, the first of one and two parallel substrings (I and 2 I), the
        /// second of two equal ones, reports I and 2 I (it reported the last string's, I and I).
        /// </summary>
        [Fact]
        public void WiringCheckNamesTheCurrentsOfTheMostUnevenString()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0].Data.Id;
                var wr = model.AllInverterModel.UsedInverters[0];
                var tracker = wr.Data.ListOfMppTrackers[0];
                var strings = tracker.Data.Strings;
                strings.Data.StringsInSeries = true;
                strings.Clear();
                foreach (var (parallel, strang) in new[] { (1, 0), (2, 0), (1, 1), (1, 1) })
                    strings.Add(new SingleConfiguration(parallel, 4, area, tracker.MppTrackerId, wr.Data.InverterConfigurationGuid, strang));
                var testPoints = new Dictionary<Guid, PruefstellenResultsDTO> { { area, new PruefstellenResultsDTO { U0 = 45, UMax = 40, UMin = 30 } } };

                var check = new ValidationWr(wr, model.PvGeneratorModel.Data.ModuleAreaList, model).MppValidListe(model, testPoints)[0];
                var (ok, min, max) = check.IsStromImSubstrangGleich(true);

                Assert.False(ok);
                Assert.Equal(2 * min, max, 6);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The 3D planning's wiring, sent back to the 3D side (025's Visu3DXmlWriter
        /// VerschaltungToVisu3D) for a poly-string tracker of two strings of 10 and 9 modules: each
        /// module of the strings names the module type of its area (every module named one fixed id).
        /// </summary>
        [Fact]
        public void WiringSentTo3DNamesTheModuleTypeOfEachStringsArea()
        {
            try
            {
                var model = ProjectFileTests.NewProject();
                var areas = model.PvGeneratorModel.Data.ModuleAreaList;
                var wr = model.AllInverterModel.UsedInverters[0];
                wr.WithPolyStringConnection = true;
                var tracker = wr.Data.ListOfMppTrackers[0];
                tracker.Data.Strings.Data.StringsInSeries = false;
                tracker.Data.Strings.Clear();
                tracker.Data.Strings.Add(new SingleConfiguration(1, 10, areas[0].Data.Id, tracker.MppTrackerId, wr.Data.InverterConfigurationGuid, 0));
                tracker.Data.Strings.Add(new SingleConfiguration(1, 9, areas[0].Data.Id, tracker.MppTrackerId, wr.Data.InverterConfigurationGuid, 1));
                var input = new QuareTix.PV.Main.Visual3D.InputToVerschaltungDTO
                {
                    areaList = areas,
                    vsListe = model.AllInverterModel.Data.Verschaltungen,
                    xml = new QuareTix.PV.Serialization.Modulverschaltung_PVSol { ReferenzModul = new[] { new QuareTix.PV.Serialization.Modul_PVSOLType() } },
                };
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.Visu3DImportModulflaechen));

                QuareTix.PV.Main.Visual3D.Visu3DXmlWriter.VerschaltungToVisu3D(input);

                var strings = input.xml.Verschaltung.TeilAnlage[0].WechselRichter[0].MPP_Tracker[0].Strang;
                Assert.Equal(2, strings.Length);
                Assert.All(strings.SelectMany(x => x.Modul), module => Assert.Equal(
                    QuareTix.PV.Main.Visual3D.Visu3DXmlWriter.ConverterPvModuleGuid(areas[0].Data.PvModuleModel.Data), module.Zugehoerigkeit.GUID_Modul));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        private static void Click(object page, string handler) =>
            page.GetType().GetMethod(handler, Any).Invoke(page, new object[] { page, EventArgs.Empty });

        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);

        /// <summary>
        /// The PV field page's photo plan import (003 Roof2DModel.ImportPhotoplan) sets the roof
        /// outline to the box around the roof points: a roof from 120 to 130 m along x and 5 to 15 m
        /// along y gets that outline (the lowest x started at 100, so it began at 100). Modules of
        /// 1.7 m x 1.0 m placed 1.75 m apart along x and 1.05 m along y (a horizontal field) are drawn
        /// 1.7 m along x and 1.0 m along y, as the gaps derived from the same pitch (the rectangle
        /// took the other side along each axis, so the modules overlapped along y).
        /// </summary>
        [Fact]
        public void PhotoPlanImportSetsTheRoofOutlineAroundTheRoofPointsAndModulesAlongTheirPitch()
        {
            var roof = new Roof2DModel();

            roof.ImportPhotoplan(roof.Data, 1.7, 1.0, new[] { "120,5;130,5;130,15;120,15;" }, new[] { "120,5;121.75,5;120,6.05;121.75,6.05;" });

            var corners = roof.Data.Roof.RoofItem.Point;
            var module = roof.Data.AllocationField[0].AllocationFieldItems[0].Point;
            Assert.Equal(new[] { "120", "5", "130", "15" }, new[] { corners[0].X, corners[0].Y, corners[2].X, corners[2].Y });
            Assert.Equal(1.7, double.Parse(module[2].X, CultureInfo.InvariantCulture) - double.Parse(module[0].X, CultureInfo.InvariantCulture), 6);
            Assert.Equal(1.0, double.Parse(module[2].Y, CultureInfo.InvariantCulture) - double.Parse(module[0].Y, CultureInfo.InvariantCulture), 6);
        }

        /// <summary>
        /// The system page gives the site's latitude in degrees, minutes and seconds beside the
        /// decimal value: 53.55° are 53° 33' 0''. Worked out in double, 0.55 × 60 came out just
        /// under 33 and the seconds left after 33 whole minutes just under 0, so the truncation
        /// gave 53° 32' 59'' (and with only the seconds in double, 53° 33' -1'').
        /// </summary>
        [Fact]
        public void LatitudeTextGivesTheMinutesAndSecondsOfTheDecimalDegrees()
        {
            var location = new ClimateLocationModel();
            location.Data.LatitudeInDegrees = 53.55;

            Assert.Equal("53° 33' 0'' [53.55]", location.LatitudeText());
        }

        /// <summary>
        /// A new project's commissioning date (project page) is today at midnight: the time of day
        /// was taken from a second, later reading of the clock, which gave yesterday 23:59:59.99….
        /// </summary>
        [Fact]
        public void NewProjectIsCommissionedToday()
        {
            var before = DateTime.Today; // the clock may pass midnight while the model is made
            var date = new BravoMex.PV.Models.ProjectModel().ProjectInfoModel.Data.InbetriebnahmeDatum.Value;
            Assert.Contains(date, new[] { before, DateTime.Today });
        }
    }
}
