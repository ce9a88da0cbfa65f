using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Models;
using Xunit;
using Res = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>
    /// The Infragistics controls of the desktop program (stubs/Infragistics) driven through pages of
    /// its own: the simulation parameters of the PV module losses (018's ucSimulationsparameter),
    /// the clusters page (018's ucClusters), the off-grid economy page (018's ucEconomyOffGrid) and
    /// the options dialog (018's FormParameter).
    /// </summary>
    [Collection("Project")]
    public class InfragisticsControlsTests
    {
        /// <summary>
        /// A value typed into the albedo's numeric editor is written into the losses model when
        /// the page writes its parameters back.
        /// </summary>
        [Fact]
        public void ValueTypedIntoTheAlbedoEditorReachesTheLossesModel()
        {
            var losses = new PvModuleLossesModel();
            using (var page = new ucSimulationsparameter(losses))
            {
                var albedo = Field<NumericUpDown>(page, "numericAlbedo");
                albedo.Text = "35";
                page.WriteSimulationsparameter();
                Assert.Equal(35, losses.Data.AlbedoYearlyValue.ValueGui, 6);
            }
        }

        /// <summary>
        /// Choosing the monthly albedo in the option set raises the page's handler, which turns
        /// the yearly editor off and the monthly grid on; the choice is written into the model.
        /// </summary>
        [Fact]
        public void ChoosingMonthlyAlbedoSwitchesTheInputAndReachesTheModel()
        {
            var losses = new PvModuleLossesModel();
            using (var page = new ucSimulationsparameter(losses))
            {
                var options = Field<Control>(page, "optionSetAlbedo");
                var monthly = options.Controls.OfType<RadioButton>().ElementAt(1);
                monthly.Checked = true; // as a click on the second option does

                Assert.False(Field<Control>(page, "numericAlbedo").Enabled);
                Assert.True(Field<Control>(page, "dataGridViewAlbedo").Enabled);
                page.WriteSimulationsparameter();
                Assert.True(losses.Data.HasAlbedoMonthlyValues);
            }
        }

        /// <summary>
        /// On the clusters page (018's ucClusters, loaded for a new project), selecting a cluster's
        /// node in the tree raises the page's handler, which puts the cluster's battery editor in
        /// place of the system configuration.
        /// </summary>
        [Fact]
        public void SelectingAClusterNodeShowsItsBatteryEditor()
        {
            try
            {
                using (var page = OpenClustersPage(out _))
                {
                    var tree = Field<Infragistics.Win.UltraWinTree.UltraTree>(page, "tvwMultiCluster");
                    var details = Field<SplitContainer>(page, "splitContainer").Panel2.Controls;
                    Assert.IsType<ucClusterkonfiguration>(details[0]);

                    tree.Nodes[0].Nodes[0].Selected = true;

                    Assert.IsType<ucBatterie>(details[0]);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The multi cluster box chosen on the clusters page stays chosen when the page is opened
        /// again and when a cluster is duplicated (both list the boxes anew).
        /// </summary>
        [Fact]
        public void ChosenMultiClusterBoxStaysWhenTheBoxesAreListedAgain()
        {
            try
            {
                using (var page = OpenClustersPage(out var model))
                {
                    // the default grid is three-phase 230 V, so a single cluster is offered every box
                    var boxes = Field<ComboBox>(Field<ucClusterkonfiguration>(page, "_ucClusterkonfiguration"), "cmbMultiClusterBox");
                    var box12 = BravoMex.Infrastructure.Shared.DefaultGuids.McBox12;
                    boxes.SelectedIndex = ((System.Collections.Generic.List<McBoxModelData>)boxes.DataSource).FindIndex(b => b.Id == box12);

                    page.LoadPage();
                    Assert.Equal(box12, model.ClusterConfigurationModel.Data.SelectedMcBox.Data.Id);

                    // two clusters still fit the twelve box
                    Field<Infragistics.Win.UltraWinTree.UltraTree>(page, "tvwMultiCluster").Nodes[0].Nodes[0].Selected = true;
                    Field<ToolStripButton>(page, "tsiBatteryDupl").PerformClick();
                    Assert.Equal(box12, model.ClusterConfigurationModel.Data.SelectedMcBox.Data.Id);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The clusters page of an off-grid project, loaded; the project made as the project tests
        /// make a new project (tests/Project/ProjectFileTests.cs).
        /// </summary>
        internal static ucClusters OpenClustersPage(out BravoMex.PV.Models.ProjectModel model)
        {
            model = Project.ProjectFileTests.NewProject();
            var offGrid = BravoMex.PV.Main.ProjectTypeList.GetListOfSystemTypes().First(type => type.Id.Equals(BravoMex.PV.Models.Enums.SystemTypeId.OffGridPV));
            QuareTix.PV.Main.ProjectController.PMC.InitProjectModel(offGrid, BravoMex.PV.Models.Enums.Einspeisekonzept.NotSpecified);
            // No grid inverters: their check simulates the wiring, whose results file cannot be read back (hidden separators).
            model.AllInverterModel.Data.Verschaltungen.Clear();
            // The shipped product database has no default battery: the cluster gets a lead-acid one.
            model.ClusterConfigurationModel.Data.Clusters[0].Data.BatteryOffGridModel.Data.Battery.BatteryType = BravoMex.PV.Models.Enums.BatteryType.LeadAcidEnclosedGel;
            var page = new ucClusters("Clusters");
            page.LoadPage();
            return page;
        }

        /// <summary>
        /// The off-grid economy page (018's ucEconomyOffGrid) lists one price row per component of
        /// an off-grid project in its grid, named by its plural label (PV inverters and batteries
        /// included); the grid allows adding rows ("Yes") but shows no empty add-row that would
        /// take the place of the last component (the batteries). A header click keeps the rows on
        /// their components.
        /// </summary>
        [Fact]
        public void OffGridEconomyGridListsEveryComponent()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var offGrid = BravoMex.PV.Main.ProjectTypeList.GetListOfSystemTypes().First(type => type.Id.Equals(BravoMex.PV.Models.Enums.SystemTypeId.OffGridPV));
                QuareTix.PV.Main.ProjectController.PMC.InitProjectModel(offGrid, BravoMex.PV.Models.Enums.Einspeisekonzept.NotSpecified);
                using (var page = new ucEconomyOffGrid("Economy"))
                {
                    page.LoadPage();
                    var grid = Field<Infragistics.Win.UltraWinGrid.UltraGrid>(page, "ultraGrid1");
                    Assert.Equal(new[] { Res.RS_Module, Res.RS_WechselrichterPlural, Res.RS_BatterieWRplural, Res.RS_Batterien }, grid.Rows.Select(row => row.Cells[0].Value));
                    // a header click does not sort (the grid's default header action), so an edit of
                    // the batteries' life stays with the batteries (the page takes the row as the component)
                    typeof(DataGridView).GetMethod("OnColumnHeaderMouseClick", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(grid, new object[] { new DataGridViewCellMouseEventArgs(0, -1, 5, 5, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0)) });
                    grid.Rows.First(row => Equals(row.Cells[0].Value, Res.RS_Batterien)).Cells[5].Value = 7.0;
                    var components = model.EconomyModel.Data.OffgridKomponente;
                    Assert.Equal((7, 20), (components.Single(c => c.Data.TypeOfProduct == BravoMex.PV.Models.Enums.TypeOfProduct.Batterie).Data.Lebensdauer,
                        components.Single(c => c.Data.TypeOfProduct == BravoMex.PV.Models.Enums.TypeOfProduct.PvModule).Data.Lebensdauer));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog (018's FormParameter) shows the project's sizing-factor limits in its
        /// bar of four numeric editors (018's BalkenVierZahlen), whose ranges follow the neighbours'
        /// values. The values are set one by one while those ranges are still 0 to 0; each is kept,
        /// so writing the bar back gives the stored limits (it gave 0, 0, 0 and the maximum). A value
        /// typed out of its range is discarded by the bar's handler (the editor looped, then kept
        /// the range's end).
        /// </summary>
        [Fact]
        public void OptionsDialogWritesBackTheSizingFactorLimitsItShows()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                if (FormMain.Presenter == null)
                {
                    new FormMain();
                }
                var type = typeof(FormParameter);
                var form = (FormParameter)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
                try
                {
                    type.GetConstructor(new[] { typeof(BravoMex.PV.Main._oldStructure.Option), typeof(bool) })
                        .Invoke(form, new object[] { BravoMex.PV.Main._oldStructure.OptionsGroup.Inst.Datenbanken, false });
                }
                catch (TargetInvocationException)
                {
                    // the constructor stops at the report page's images, looked up by hidden strings (see FormsTests)
                }
                using (form)
                {
                    var limits = model.AllInverterModel.Verschaltungsgrenzen;
                    (limits.AbsMinDimFaktor.Value, limits.RelMinDimFaktor.Value, limits.RelMaxDimFaktor.Value, limits.AbsMaxDimFaktor.Value) = (0.8, 0.95, 1.1, 1.3); // other than the defaults 'written' starts with
                    var written = new VerschaltungsGrenzen();
                    type.GetMethod("UpdateConfigurationLimitsView", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { false });
                    // a relative minimum typed above the relative maximum is discarded when the editor is left
                    var relMin = Field<Infragistics.Win.UltraWinEditors.UltraNumericEditor>(Field<object>(form, "barAbsDimFactor"), "ebm3");
                    relMin.Text = (limits.RelMaxDimFaktor.ValueGui + 10).ToString(System.Globalization.CultureInfo.CurrentCulture);
                    typeof(UpDownBase).GetMethod("ValidateEditText", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(relMin, null);
                    type.GetMethod("WriteVoltageSpan", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { written });

                    foreach (var pick in new System.Func<VerschaltungsGrenzen, double>[] { g => g.AbsMinDimFaktor.Value, g => g.RelMinDimFaktor.Value, g => g.RelMaxDimFaktor.Value, g => g.AbsMaxDimFaktor.Value })
                    {
                        Assert.Equal(pick(limits), pick(written), 6);
                    }
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// The clusters page after the cluster dialog's OK (ClustersPresenter.LeaveDialog, then the
        /// configuration control's AutomaticWiringFired per cluster) made three clusters of one: the
        /// multi cluster box is one the page lists for three clusters, as the page's duplicate and
        /// delete and the page shown again list the boxes for the new count (the single cluster's
        /// "no box", which the list does not offer for three clusters, stayed until the page was
        /// shown again, and the island grid's maximum load current followed it).
        /// </summary>
        [Fact]
        public void ClustersPageListsTheBoxesForTheClustersTheDialogMade()
        {
            try
            {
                using (var page = OpenClustersPage(out var model))
                {
                    var configuration = model.ClusterConfigurationModel;
                    var cluster = configuration.Data.Clusters[0].Data;
                    Assert.Equal(BravoMex.Infrastructure.Shared.DefaultGuids.OhneMcBox, configuration.Data.SelectedMcBox.Data.Id);
                    var control = Field<ucClusterkonfiguration>(page, "_ucClusterkonfiguration");

                    Field<QuareTix.PV.Main.Cluster.IClustersPresenter>(page, "_clustersPresenter").LeaveDialog(configuration, new System.Collections.Generic.List<QuareTix.PV.Main.Cluster.Cluster>
                        { new QuareTix.PV.Main.Cluster.Cluster(1, cluster.BatteryInverterOffGridModel.Data.BatteryInverterOffgrid, 1, 1, cluster.BatteryOffGridModel.Data.Battery, 1.0, 3) });
                    foreach (var _ in configuration.Data.Clusters)
                    {
                        Field<System.EventHandler>(control, "AutomaticWiringFired")(control, System.EventArgs.Empty);
                    }

                    Assert.Equal(BravoMex.Infrastructure.Shared.DefaultGuids.McBox12, configuration.Data.SelectedMcBox.Data.Id);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }
    }
}
