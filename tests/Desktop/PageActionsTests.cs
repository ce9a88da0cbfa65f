using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Models;
using Infragistics.Win.UltraWinTree;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>
    /// The actions on the desktop program's (018) main pages: adding, removing and moving their
    /// items and switching the system type (see FormsTests for how pages are opened).
    /// </summary>
    [Collection("Project")]
    public class PageActionsTests
    {
        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// The PV field page's "duplicate" button copies the selected module area with its inverter
        /// wiring, and "delete" in the tree menu removes the area picked with its wiring (the two
        /// were not wired to their handlers, so neither did anything).
        /// </summary>
        [Fact]
        public void PvFieldPageDuplicatesAndDeletesAModuleAreaWithItsWiring()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var areas = model.PvGeneratorModel.Data.ModuleAreaList;
                var wirings = model.AllInverterModel.Data.Verschaltungen;
                var first = areas[0];
                using (var page = new ucPvField("PV field"))
                {
                    // the page's presenter and tree, as LoadPage makes them (the rest of it draws the
                    // degradation chart, which needs the chart control's titles that Mono's chart lacks)
                    Set(page, "_presenter", new PvFieldPresenter(page));
                    page.LoadTreeview(first.Data.Id);
                    var tree = Field<UltraTree>(page, "TvwModulFl");
                    tree.Nodes[0].Selected = true;

                    Field<ToolStripButton>(page, "tsbtnModuleAreaDuplicate").PerformClick();
                    Assert.Equal(2, areas.Count);
                    Assert.Equal(2, wirings.Count);

                    tree.Nodes[1].Selected = true;
                    Field<ToolStripMenuItem>(page, "tscmDelete").PerformClick();
                    Assert.Same(first, areas.Single());
                    Assert.Single(wirings);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The system page gives the climate file's time zone (Berlin's UTC+1; it said UTC-1);
        /// choosing an off-grid system type in its type box makes the project an off-grid one and
        /// drops the net metering consumption, which off-grid systems lack; the type list's cached
        /// picture of the type left stays whole (the picture box disposed it on the switch).
        /// </summary>
        [Fact]
        public void SystemPageSwitchesTheProjectToTheChosenOffGridType()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithElectricityUsageAdvanced);
                var consumption = model.ConsumptionModel.Data.ConsumptionGroups[0].Data;
                consumption.NetMeteringVerbrauch.Add(new NetMeteringConsumptionModel().Data);
                // No grid inverters: their check simulates the wiring, whose results file cannot be read back (hidden separators).
                model.AllInverterModel.Data.Verschaltungen.Clear();
                // The shipped product database has no default battery: the off-grid cluster gets a lead-acid one.
                model.ClusterConfigurationModel.Data.Clusters[0].Data.BatteryOffGridModel.Data.Battery.BatteryType = BravoMex.PV.Models.Enums.BatteryType.LeadAcidEnclosedGel;
                if (FormMain.Presenter == null) new FormMain();
                using (var host = new Form())
                using (var page = new ucSystem("System"))
                {
                    host.Controls.Add(page);
                    host.Show();
                    page.RegisterWorkflowController(new Workflow());
                    page.LoadPage(); // its last box, the climate file's fast selection, shows the countries by name and keeps their ids
                    Assert.Equal("UTC+1", Field<Label>(page, "lbl_TimeZoneValue").Text); // Berlin's climate file keeps its zone west positive (-1), as the longitude beside it
                    var types = Field<ComboBox>(page, "cboProjectType");

                    types.SelectedItem = types.Items.Cast<SystemType>().Single(type => type.Id.Equals(BravoMex.PV.Models.Enums.SystemTypeId.OffGridPV));

                    Assert.True(model.SystemTypeInfo.HasOffGrid);
                    Assert.Empty(consumption.NetMeteringVerbrauch);
                    var left = BravoMex.PV.Main.ProjectTypeList.GetListOfSystemTypes().Single(type => type.Id.Equals(BravoMex.PV.Models.Enums.SystemTypeId.OnGridPVWithElectricityUsageAdvanced));
                    Assert.Equal(BravoMex.Infrastructure.Resources.Properties.Resources.Image_SystemTypeOnGridNurVerbraucher.Size, left.SystemImage.Size);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The clusters page's tool bar duplicates the selected cluster and deletes the selected
        /// one: after deleting the first, the copy is left.
        /// </summary>
        [Fact]
        public void ClustersPageDuplicatesAndDeletesTheSelectedCluster()
        {
            try
            {
                // an off-grid project as InfragisticsControlsTests makes it
                var model = Project.ProjectFileTests.NewProject();
                var offGrid = BravoMex.PV.Main.ProjectTypeList.GetListOfSystemTypes().First(type => type.Id.Equals(BravoMex.PV.Models.Enums.SystemTypeId.OffGridPV));
                QuareTix.PV.Main.ProjectController.PMC.InitProjectModel(offGrid, BravoMex.PV.Models.Enums.Einspeisekonzept.NotSpecified);
                model.AllInverterModel.Data.Verschaltungen.Clear();
                var clusters = model.ClusterConfigurationModel.Data.Clusters;
                clusters[0].Data.BatteryOffGridModel.Data.Battery.BatteryType = BravoMex.PV.Models.Enums.BatteryType.LeadAcidEnclosedGel;
                using (var page = new ucClusters("Clusters"))
                {
                    page.LoadPage();
                    var tree = Field<UltraTree>(page, "tvwMultiCluster");
                    var first = clusters[0];
                    tree.Nodes[0].Nodes[0].Selected = true;

                    Field<ToolStripButton>(page, "tsiBatteryDupl").PerformClick();
                    Assert.Equal(2, tree.Nodes[0].Nodes.Count);
                    var copy = clusters[1];
                    tree.Nodes[0].Nodes[0].Selected = true;
                    Field<ToolStripButton>(page, "tsiBatteryDel").PerformClick();

                    Assert.Same(copy, clusters.Single());
                    Assert.NotSame(first, copy);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// An off-grid project whose peak consumption is entered (not calculated): each time the
        /// workflow shows the consumption page again (LoadPage), the "enter" choice's entry box
        /// stays open for typing (it was greyed out on the second showing). Under Mono the page
        /// stops at its end, where the selected group's editor draws its chart while it is made
        /// (the peak choice is shown before). "New" adds a group whose load shedding takes the
        /// stored default, as a new project's first group does (it kept the constructor's).
        /// </summary>
        [Fact]
        public void ConsumptionPageShownAgainKeepsTheEnteredPeakEditable()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var offGrid = BravoMex.PV.Main.ProjectTypeList.GetListOfSystemTypes().First(type => type.Id.Equals(BravoMex.PV.Models.Enums.SystemTypeId.OffGridPV));
                QuareTix.PV.Main.ProjectController.PMC.InitProjectModel(offGrid, BravoMex.PV.Models.Enums.Einspeisekonzept.NotSpecified);
                model.ConsumptionModel.Data.LeistungEingebenStattBerechnen.Value = true;
                using (var page = new ucVerbrauch("Consumption"))
                {
                    Record.Exception(() => page.LoadPage());
                    Record.Exception(() => page.LoadPage());

                    Assert.True(Field<RadioButton>(page, "rdoLeistungEingeben").Checked);
                    Assert.True(Field<Control>(page, "ueiLeistungMax").Enabled);

                    BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Prio.SOC1 = "77";
                    Record.Exception(() => Field<ToolStripButton>(page, "tsbNew").PerformClick());
                    Assert.Equal(2, model.ConsumptionModel.Data.ConsumptionGroups.Count);
                    Assert.Equal(77, model.ConsumptionModel.Data.ConsumptionGroups[1].Data.SocSwitchModel.Data.SOC1.Value);
                }
            }
            finally
            {
                BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.GetType().GetMethod("LoadForTests").Invoke(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini, null);
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A cable's protective device table (the cables page's ucCableSecurityDevices): "to the
        /// top" moves the selected device first, in the order the plans and the cable page take.
        /// </summary>
        [Fact]
        public void ProtectiveDeviceTableMovesTheSelectedDeviceToTheTop()
        {
            var devices = new[] { "A", "B", "C" }.Select(text => new SecurityDevice(BravoMex.Infrastructure.Common.Enums.PlanElementType.Fuse) { InfoText = text }).ToList();
            var presenter = new SecurityDevicePresenter(null, SecurityDeviceCategory.Dc, devices);
            using (var host = new Form())
            using (var table = new ucCableSecurityDevices(presenter, "DC"))
            {
                host.Controls.Add(table);
                host.Show();
                var grid = Field<DataGridView>(table, "dgvSecurityDevices");
                grid.ClearSelection();
                grid.Rows[2].Selected = true;

                Field<Button>(table, "btnTop").PerformClick();

                Assert.Equal(new[] { "C", "A", "B" }, presenter.GetSecurityDevices().Select(device => device.InfoText));
            }
        }

        /// <summary>
        /// The plans page's parts list: "new article" adds an editable line of the user's own after
        /// the project's parts, and its delete cell removes it again.
        /// </summary>
        [Fact]
        public void PlansPageAddsAndDeletesAnOwnPartsListLine()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                if (FormMain.Presenter == null) new FormMain();
                using (var host = new Form())
                using (var page = new ucPlan("Plans") { Dock = DockStyle.Fill })
                {
                    host.Show();
                    host.Controls.Add(page);
                    page.LoadPage();
                    var content = Field<ucPlanContent>(page, "myPlanPage");
                    var table = Field<DataGridView>(content, "tableStueckliste");
                    Call(content, "AddStuecklistenEntry_Click", null, EventArgs.Empty);
                    int parts = model.StuecklistenModel.Liste.Count(entry => !entry.IsEigenerDatensatz);

                    Assert.Equal(parts + 1, table.RowCount);
                    var own = table.Rows[parts];
                    Assert.True(((StuecklistenEntry)own.Tag).IsEigenerDatensatz);
                    Assert.False(own.Cells[2].ReadOnly);

                    Call(content, "tableStueckliste_CellClick", null, new DataGridViewCellEventArgs(10, parts));
                    Assert.Equal(parts, table.RowCount);
                    Assert.DoesNotContain(model.StuecklistenModel.Liste, entry => entry.IsEigenerDatensatz);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The plans page's export offers the project title as file name for a project without a
        /// file, as the report export does: the project controller stores "no file" as an empty
        /// name (after a failed first save or a new 3D project), and the page tested only for
        /// null, so it offered an empty name.
        /// </summary>
        [Fact]
        public void PlansPageExportOfAProjectWithoutFileOffersTheTitle()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                model.ProjectInfoModel.Data.Projekttitel.Value = "Haus Nord";
                QuareTix.PV.Main.ProjectController.FileName = null;
                if (FormMain.Presenter == null) new FormMain();
                string offered = null;
                using (var host = new Form())
                using (var page = new ucPlan("Plans") { Dock = DockStyle.Fill })
                using (var closer = new Timer { Interval = 200 })
                {
                    host.Show();
                    host.Controls.Add(page);
                    page.LoadPage();
                    closer.Tick += (sender, e) =>
                    {
                        // the save dialog's own form (tests outside this collection open forms too)
                        foreach (var form in Application.OpenForms.OfType<Form>().ToList())
                        {
                            for (var type = form.GetType(); type != null && offered == null; type = type.BaseType)
                            {
                                offered = type.GetFields(Any | BindingFlags.DeclaredOnly).Select(field => field.GetValue(form) as SaveFileDialog).FirstOrDefault(dialog => dialog != null)?.FileName;
                            }
                            if (offered != null) { form.Close(); break; }
                        }
                    };
                    closer.Start();
                    Call(Field<ucPlanContent>(page, "myPlanPage"), "mi_export_pdf_Click", null, EventArgs.Empty);
                }

                Assert.StartsWith("Haus Nord.", offered);
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>The workflow that the main window gives its pages, with the system types it reads at its start (its pages are not built here).</summary>
        private class Workflow : QuareTix.PV.Main.WorkflowManager.IWorkflowController
        {
            public BravoMex.PV.Main.ProjectTypeList ProjectTypeList { get; set; } = new BravoMex.PV.Main.ProjectTypeList();

            public void GoToPage(string pageName) { }

            public void GoToNextPage() { }

            public void GoToPreviousPage() { }

            public void ReloadCurrentPage() { }

            public void ReloadWelcomePageIfVisible() { }

            public void UpdatePagesReachability() { }

            public void ForceDataBindingWriteForCurrentPage() { }
        }

        /// <summary>
        /// The plans page's PNG export of the circuit diagram writes the file: the names it reads
        /// for the file extensions (RS_Png, RS_Svg) are case twins of RS_PNG/RS_SVG, whose resx
        /// entries the build drops, so they were null and the export threw in string.Replace.
        /// </summary>
        [Fact]
        public void PlansPageExportsTheCircuitDiagramAsPng()
        {
            var target = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "plan_" + Guid.NewGuid().ToString("N") + ".png");
            try
            {
                Project.ProjectFileTests.NewProject();
                if (FormMain.Presenter == null) new FormMain();
                using (var host = new Form())
                using (var page = new ucPlan("Plans") { Dock = DockStyle.Fill })
                using (var closer = new Timer { Interval = 200 })
                {
                    host.Show();
                    host.Controls.Add(page);
                    page.LoadPage();
                    var content = Field<ucPlanContent>(page, "myPlanPage");
                    Assert.Equal("Schaltplan", content.GetType().GetMethod("SelectedPlanType", Any).Invoke(content, null).ToString());
                    var accepted = AnswerSaveDialog(closer, target);
                    Call(content, "mi_export_png_Click", null, EventArgs.Empty);
                    Assert.True(accepted());
                }

                Assert.True(System.IO.File.Exists(target));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
                if (System.IO.File.Exists(target)) System.IO.File.Delete(target);
            }
        }

        /// <summary>
        /// On the timer's ticks, answers the first save dialog that an open form holds with the
        /// target file name; the result tells whether a dialog was answered.
        /// </summary>
        private static Func<bool> AnswerSaveDialog(Timer closer, string target)
        {
            bool accepted = false;
            closer.Tick += (sender, e) =>
            {
                foreach (var form in Application.OpenForms.OfType<Form>().ToList())
                {
                    for (var type = form.GetType(); type != null && !accepted; type = type.BaseType)
                    {
                        var dialog = type.GetFields(Any | BindingFlags.DeclaredOnly).Select(field => field.GetValue(form) as SaveFileDialog).FirstOrDefault(d => d != null);
                        if (dialog == null) continue;
                        accepted = true;
                        ((Control)typeof(FileDialog).GetField("fileNameComboBox", Any).GetValue(dialog)).Text = target;
                        typeof(FileDialog).GetMethod("OnClickOpenSaveButton", Any).Invoke(dialog, new object[] { null, EventArgs.Empty });
                    }
                }
            };
            closer.Start();
            return () => accepted;
        }

        /// <summary>
        /// The plans page's parts list exported as CSV: every field is wrapped in double quotes and
        /// a quote in a field is doubled (the quote resources held their own names, so each field
        /// came out wrapped in "RS_DoubleQuote").
        /// </summary>
        [Fact]
        public void PlansPageExportsThePartsListAsQuotedCsv()
        {
            var target = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "parts_" + Guid.NewGuid().ToString("N") + ".csv");
            try
            {
                Project.ProjectFileTests.NewProject();
                if (FormMain.Presenter == null) new FormMain();
                using (var host = new Form())
                using (var page = new ucPlan("Plans") { Dock = DockStyle.Fill })
                using (var closer = new Timer { Interval = 200 })
                {
                    host.Show();
                    host.Controls.Add(page);
                    page.LoadPage();
                    var content = Field<ucPlanContent>(page, "myPlanPage");
                    var table = Field<DataGridView>(content, "tableStueckliste");
                    Call(content, "AddStuecklistenEntry_Click", null, EventArgs.Empty);
                    table.Rows[table.RowCount - 1].Cells[2].Value = "Kabel 6\"";
                    var accepted = AnswerSaveDialog(closer, target);
                    Call(content, "csvexportierenToolStripMenuItem_Click", null, EventArgs.Empty);
                    Assert.True(accepted());

                    var separator = System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator;
                    var lines = System.IO.File.ReadAllLines(target);
                    Assert.Equal(string.Join(separator, Enumerable.Range(1, table.ColumnCount - 4).Select(i => "\"" + table.Columns[i].HeaderText + "\"")), lines[0]);
                    Assert.Contains(separator + "\"Kabel 6\"\"\"" + separator, lines.Last()); // a quote in a field is doubled
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
                if (System.IO.File.Exists(target)) System.IO.File.Delete(target);
            }
        }

        /// <summary>
        /// The plans page shows the circuit diagram as PDF, which rsvg-convert writes from the
        /// diagram in the program's temp folder: the program folder's name was joined to its
        /// version with a backslash, which Mono's path mapping (MONO_IOMAP) read as a folder for
        /// some file calls and not for others (the new project's climate file was not copied).
        /// </summary>
        [Fact]
        public void PlansPageWritesTheCircuitDiagramPdf()
        {
            var pdf = ((BravoMex.PV.Main.ProgramManagement.Interfaces.IPathProperties)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths).CircuitDiagramPdfFilePath;
            try
            {
                if (System.IO.File.Exists(pdf)) System.IO.File.Delete(pdf);
                Project.ProjectFileTests.NewProject();
                if (FormMain.Presenter == null) new FormMain();
                using (var host = new Form())
                using (var page = new ucPlan("Plans") { Dock = DockStyle.Fill })
                {
                    host.Show();
                    host.Controls.Add(page);
                    page.LoadPage(); // the circuit diagram, the page's first plan

                    Assert.StartsWith("%PDF", System.IO.File.ReadAllText(pdf));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The module losses page shows its hint that module inverters and power optimizers have
        /// no mismatch losses: the resource's designer code asks for its full name, split over two
        /// literals, and the resx held the name cut after the first one, so the hint was empty
        /// (as were 18 other long names).
        /// </summary>
        [Fact]
        public void ModuleLossesPageShowsTheMismatchHint()
        {
            using (var page = new ucSimulationsparameter(new PvModuleLossesModel()))
                Assert.Equal("RS_BeiModulwechselrichternUndLeistungsoptimierernWerdenKeineMismatchingverlusteBeruecksichtigt", Field<Label>(page, "labelMismatchHint").Text);
        }

        private static void Call(object owner, string name, params object[] args) => owner.GetType().GetMethod(name, Any).Invoke(owner, args);

        private static T Field<T>(object owner, string name) => (T)owner.GetType().GetField(name, Any).GetValue(owner);

        private static void Set(object owner, string name, object value) => owner.GetType().GetField(name, Any).SetValue(owner, value);
    }
}
