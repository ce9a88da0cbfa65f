using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Desktop.WinForms.Presenters;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using QuareTix.Common.Forms;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>
    /// The PV field page's (018's ucPvField) shading inputs and links, as PageActionsTests opens the
    /// page (its presenter and tree; LoadPage itself also draws the degradation chart, which needs the
    /// chart control's titles that Mono's chart lacks).
    /// </summary>
    [Collection("Project")]
    public class PvFieldEditsTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// Choosing "horizon line" as the kind of shading input and typing a shading percentage
        /// reach the selected area's shading.
        /// </summary>
        [Fact]
        public void PvFieldPageWritesTheShadingInputsIntoTheArea()
        {
            try
            {
                var area = Project.ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList[0];
                var shading = area.Data.ShadingModel.Data;
                using (var page = OpenPage(area))
                {
                    Field<UltraOptionSet>(page, "UoHorizontLinieOderProzentwert").CheckedIndex = 1;
                    Field<AlsavexNumericEditor>(page, "NudModuleAreaMaxModulanzahl").Value = 12;

                    Assert.True(shading.IsHorizonShading);
                    Assert.Equal(12, shading.ShadingInPercent.Value);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// An area without tracking (a new project's) shows the boxes for its tilt and azimuth, the
        /// only inputs of them the page has; and the area keeps its ground utilization factor (0.1
        /// to 2, 0.4 by default), shown as it is, when the page shows it first (the box's lowest was
        /// raised from 0 with its handler attached and wrote 0.1 into the area; it showed "0"); and
        /// its desired output with the two decimals the page rounds it to (18 modules of 0.4 kWp:
        /// 7.2 kWp; the box had no decimals and showed "7").
        /// </summary>
        [Fact]
        public void PvFieldPageShowsTiltAndAzimuthAndKeepsTheGroundUtilization()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                // No grid inverters: their check simulates the wiring, whose results file cannot be read back (hidden separators).
                model.AllInverterModel.Data.Verschaltungen.Clear();
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0];
                using (var host = new Form())
                using (var page = OpenPage(area))
                {
                    host.Controls.Add(page);
                    host.Show();
                    page.LoadArea(area);

                    Assert.True(Field<AlsavexNumericEditor>(page, "NudPvTrackingRotationLimitOne").Visible);
                    Assert.True(Field<AlsavexNumericEditor>(page, "NudPvTrackingRotationLimitTwo").Visible);
                    Assert.Equal(0.4, area.Data.PvTrackingModel.Data.GroundUtilization.Value);
                    Assert.Equal(0.4m, decimal.Parse(Field<AlsavexNumericEditor>(page, "NudPvTrackingGroundUtilization").Text, System.Globalization.CultureInfo.CurrentCulture));
                    Assert.Equal(7.2, area.Data.GewuenschteGeneratorleistung.Value, 6);
                    Assert.Equal(7.2m, decimal.Parse(Field<AlsavexNumericEditor>(page, "NudMaxGeneratorleistung").Text, System.Globalization.CultureInfo.CurrentCulture));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The 3D page's read-only mounting panel (ucBifacial) keeps a table width the 3D view
        /// handed on: 3.5 m holds two 1.722 m modules with a gap, the count the 3D reader rounds
        /// from it (showing the count rebuilt the width from it, 2 x 1.722 = 3.44 m).
        /// </summary>
        [Fact]
        public void BifacialMountingPanelKeepsTheTableWidthOfThe3DView()
        {
            try
            {
                var area = Project.ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList[0];
                var bifaciality = area.Data.BifacialityModel;
                bifaciality.SetBifacialityModelTypeFromInclination(20, true);
                bifaciality.Data.WidthOfMountingStructure.Value = 3.5;
                bifaciality.AnzahlModule = 2;
                using (var page = new ucBifacial())
                {
                    page.LoadData(area, false);

                    Assert.Equal(3.5, bifaciality.Data.WidthOfMountingStructure.Value);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// Typing the output of five modules more than the area holds gives the area those modules.
        /// </summary>
        [Fact]
        public void PvFieldPageDesiredOutputSetsTheModuleCount()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                // No grid inverters: their check simulates the wiring, whose results file cannot be read back (hidden separators).
                model.AllInverterModel.Data.Verschaltungen.Clear();
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0];
                int count = area.Data.ModulanzahlDirekteEingabe.Value + 5;
                using (var page = OpenPage(area))
                {
                    page.LoadArea(area);

                    Field<AlsavexNumericEditor>(page, "NudMaxGeneratorleistung").Value = (decimal)System.Math.Round(count * area.Data.PvModuleModel.NennleistungInKw(), 2);

                    Assert.Equal(count, area.Data.ModulanzahlDirekteEingabe.Value);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The link "desired ratio to consumption" opens the dialog that works out the selected
        /// area's module count from the consumption.
        /// </summary>
        [Fact]
        public void PvFieldPageLinkOpensTheModuleCountFromConsumptionDialog()
        {
            try
            {
                var area = Project.ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList[0];
                object opened = null;
                using (var page = OpenPage(area))
                using (var closer = new Timer { Interval = 200 })
                {
                    closer.Tick += (s, e) =>
                    {
                        var dialog = Application.OpenForms.OfType<ModulAnzahlAusVerbrauchForm>().FirstOrDefault();
                        if (dialog == null) return;
                        opened = Field<object>(dialog, "m_clsTestModuleArea");
                        dialog.Close();
                    };
                    closer.Start();
                    var link = Field<LinkLabel>(page, "linkLabelFlaechenplan");
                    typeof(LinkLabel).GetMethod("OnLinkClicked", Any).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(new LinkLabel.Link()) });
                }

                Assert.Same(area, opened);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The PV field page's horizon table (018's Horizon) in a German UI: a new azimuth typed for
        /// a point of 12.5° moves the point and keeps its height (the table handed the presenter
        /// its numbers as shown, "12,5", which the presenter reads invariant as 125 and refuses). An
        /// azimuth typed into its empty row for a new point is taken as half a point (its check threw).
        /// </summary>
        [Fact]
        public void HorizonTableInAGermanUiMovesAPointWithItsFractionalHeight()
        {
            var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            try
            {
                var area = Project.ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList[0];
                var points = area.Data.ShadingModel.Data.HorizonPoints;
                points[90] = 12.5;
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                using (var page = OpenPage(area))
                using (var closer = new Timer { Interval = 200 })
                {
                    closer.Tick += (s, e) => Application.OpenForms.OfType<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")?.Close();
                    closer.Start();
                    // the shading node chosen (the tree acts only on a user's selection in the focused tree)
                    typeof(ucPvField).GetMethod("LoadShading", Any).Invoke(page, new object[] { area.Data.ShadingModel });
                    var horizon = ((Panel)typeof(ucPvField).GetField("pnlHorizon", Any).GetValue(page)).Controls[0];
                    // row 1 (in azimuth order 0°, 90°): its azimuth typed over
                    var args = (DataGridViewCellValidatingEventArgs)System.Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs), Any, null, new object[] { 0, 1, "100" }, null);
                    typeof(Horizon).GetMethod("Dg_Horizont_CellValidating", Any).Invoke(horizon, new object[] { null, args });

                    Assert.False(points.ContainsKey(90));
                    Assert.Equal(12.5, points[100]);
                    // the table's empty row for a new point (its cells hold the columns' DBNull for
                    // new rows): an azimuth typed there is half a point, taken without a change
                    args = (DataGridViewCellValidatingEventArgs)System.Activator.CreateInstance(typeof(DataGridViewCellValidatingEventArgs), Any, null, new object[] { 0, points.Count, "200" }, null);
                    typeof(Horizon).GetMethod("Dg_Horizont_CellValidating", Any).Invoke(horizon, new object[] { null, args });
                    Assert.Equal(new[] { 0, 100 }, points.Keys.OrderBy(k => k));
                }
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        internal static ucPvField OpenPage(BravoMex.PV.Models.ModuleAreaModel area)
        {
            var page = new ucPvField("PV field");
            page.GetType().GetField("_presenter", Any).SetValue(page, new PvFieldPresenter(page));
            page.LoadTreeview(area.Data.Id);
            Field<UltraTree>(page, "TvwModulFl").Nodes[0].Selected = true;
            return page;
        }

        /// <summary>
        /// The PV field page's module fast selection with "only favourites" stored but no module
        /// favourites left: its favourites box is shown off and disabled, and its module list holds
        /// all modules of the maker, as with the setting off (as the wiring table's favourites
        /// filter and the inverter page's box take a stored flag without favourites). The list held
        /// only the current module.
        /// </summary>
        [Fact]
        public void ModuleFastSelectionWithoutFavouritesListsAllModulesOfTheMaker()
        {
            var module = Project.ProjectFileTests.NewProject().PvGeneratorModel.Data.ModuleAreaList[0].Data.PvModuleModel.Data;
#pragma warning disable CS0618 // ProductType is the settings' key
            var favourites = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Db.FavoritesPerProductType[BravoMex.PV.Models.Enums.ProductType.PvModules];
#pragma warning restore CS0618
            bool stored = favourites.FastSelectionOnlyFromFavorites;
            try
            {
                Assert.Empty(favourites.Companies);
                Assert.Empty(favourites.Products);
                int Listed(bool onlyFavourites, out CheckBox box)
                {
                    favourites.FastSelectionOnlyFromFavorites = onlyFavourites;
                    using (var page = new ucPvField("PV field"))
                    {
                        page.InitFastSelection(module);
                        var selection = Field<ucFastSelection<BravoMex.PV.Models.ProductsPVModule>>(page, "_ucFastSelection");
                        box = Field<CheckBox>(selection, "checkUseFavorites");
                        return Field<ComboBox>(selection, "cBoxFastSelection").Items.Count;
                    }
                }

                int all = Listed(false, out _);
                int withStoredFlag = Listed(true, out var favouritesBox);

                Assert.Equal(2, all);
                Assert.False(favouritesBox.Checked);
                Assert.False(favouritesBox.Enabled);
                Assert.Equal(all, withStoredFlag);
            }
            finally
            {
                favourites.FastSelectionOnlyFromFavorites = stored;
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);
    }
}
