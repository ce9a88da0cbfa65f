using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Main.ProjectManagment.LoadAndSave;
using Infragistics.Win.UltraWinTree;
using QuareTix.PV.Main.Results;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>What the desktop program's presenters (018) compute for its pages, worked through their own code.</summary>
    [Collection("Project")]
    public class PresenterPagesTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The results page's tree shows the graphic output and the energy flow picture under the
        /// simulation results the presenter builds (the page knows that group by its name).
        /// </summary>
        [Fact]
        public void ResultsPageListsTheGraphicOutputUnderTheSimulationResults()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var results = model.ResultModel.SimulationResultsModel;
                results.InitializeEnergieBilanzresultTypes(false, model);
                // (the presenter's own constructor builds every table from a whole simulation)
                var presenter = (ResultsPresenter)FormatterServices.GetUninitializedObject(typeof(ResultsPresenter));
                Set(presenter, "_projectModel", model);
                Set(presenter, "SimResultsModel", results);
                Set(presenter, "_resultsConfig", new ResultsConfig());
                var simulation = presenter.CreateGridSimulation(false);

                using (var page = new ucResults("Results"))
                {
                    Set(page, "_resultsGroups", new List<ResultsGroup> { simulation });
                    typeof(ucResults).GetMethod("FillTree", Any).Invoke(page, null);

                    var tree = (UltraTree)typeof(ucResults).GetField("_uTr_Ergebnisse", Any).GetValue(page);
                    Assert.Contains("GrafikAusgabe", tree.Nodes[1].Nodes.Cast<UltraTreeNode>().Select(n => n.Key));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The plans page's zoom keeps the point under the cursor: a scroll position worked out
        /// for the larger plan before it is shown is applied within the larger plan's range (the
        /// panel showed the fitted plan, without scroll range, when it was worked out).
        /// </summary>
        [Fact]
        public void PlanZoomScrollsToThePositionWorkedOutForTheLargerPlan()
        {
            using (var form = new Form { ClientSize = new Size(700, 500) })
            {
                var panel = new Panel { Size = new Size(600, 400), AutoScroll = true };
                form.Controls.Add(panel);
                form.Show();
                var type = typeof(ucPlanContent).Assembly.GetType("BravoMex.PV.Desktop.WinForms.ZoomScrollPositionHandler");
                var handler = System.Activator.CreateInstance(type, panel);

                type.GetMethod("SetPositionUpdate").Invoke(handler, new object[] { 500, 300 });
                panel.AutoScrollMinSize = new Size(2000, 2000); // the zoomed plan is shown
                type.GetMethod("UpdatePositionIfApplicable").Invoke(handler, null);

                Assert.Equal(500, panel.HorizontalScroll.Value);
            }
        }

        /// <summary>
        /// A plan exported to PDF fills the page it is scaled to: a portrait plan twice as high as
        /// wide, on a portrait A4 page, is drawn 297 mm high at the bitmap's 300 dpi.
        /// </summary>
        [Fact]
        public void PlanPdfFillsThePageHeightWithAPortraitPlan()
        {
            var file = Path.Combine(Path.GetTempPath(), "PresenterPagesTests.pln");
            Vector2 V(int x, int y) => new Vector2 { X = x.ToString(), Y = y.ToString() };
            var plan = new PlanData
            {
                Layers = new[] { new PlanDataLayers { Name = "Roof" } },
                Elements = new[]
                {
                    new ElementType
                    {
                        LayerId = "0", Position = V(0, 0), LineColor = "#000000",
                        SpecificData = new ElementTypeSpecificData { Item = new PolygonType { LineType = "0", Vectors = new[] { V(0, 0), V(100, 0), V(100, 200), V(0, 200) } } },
                    },
                },
            };
            try
            {
                using (var writer = new StreamWriter(file))
                {
                    new System.Xml.Serialization.XmlSerializer(typeof(PlanData)).Serialize(writer, plan);
                }
                var presenter = new PlanPresenter { CurrentPath = file };

                presenter.ExportToPdf(Path.ChangeExtension(file, ".pdf"), QuareTix.PV.Main.Plan.PlanType.Bemassungsplan);

                Assert.Equal(3508, presenter.HeightBitmap); // 297 mm / 25.4 mm * 300 dpi
            }
            finally
            {
                File.Delete(file);
                File.Delete(Path.ChangeExtension(file, ".pdf"));
            }
        }

        /// <summary>
        /// The battery page's energy chart labels the cars' battery capacity, on its kWh scale, in
        /// kWh (a new project has no consumption and no battery energy yet, so the chart holds the
        /// battery's and the cars' lines only).
        /// </summary>
        [Fact]
        public void BatteryEnergyChartLabelsTheCarCapacityInKilowattHours()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithEMobilityAndBatteries);
                double capacity = model.ElectricVehiclesModel.ListOfCars.Sum(car => car.Data.CarAndStation.AkkuKapazitaet * car.Data.AnzahlFahrzeuge);
                using (var page = new ucBatterySystem("Battery"))
                {
                    typeof(ucBatterySystem).GetMethod("DisplayBatteryLoadPictureEnergy", Any).Invoke(page, null);

                    var box = (PictureBox)typeof(ucBatterySystem).GetField("pictureBoxConsumptionMaxMin", Any).GetValue(page);
                    var expected = new QuareTix.PV.Main.Inverter.BalkenPainter(box.Width, box.Height) { MitBezugslinien = true };
                    expected.WerteListe.Add(new WertMitLinie { Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Batterie + " \n0 [kWh]" });
                    expected.GrenzWerteListe.Add(new WertMitLinie { AbstandAufSkala = capacity, Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_ElektroAutos + "\n" + capacity + " kWh" });
                    Assert.Equal(Pixels(expected.PaintBar()), Pixels((Bitmap)box.Image));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        private static IEnumerable<int> Pixels(Bitmap image) => Enumerable.Range(0, image.Width * image.Height).Select(i => image.GetPixel(i % image.Width, i / image.Width).ToArgb());

        private static void Set(object target, string field, object value) => target.GetType().GetField(field, Any).SetValue(target, value);
    }
}
