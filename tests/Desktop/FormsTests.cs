using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Models;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTree;
using Xunit;
using Resources = BravoMex.Infrastructure.Resources.Properties.Resources;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>
    /// Forms and pages of the desktop program (018) opened as the user opens them, with their
    /// Infragistics controls (stubs/Infragistics) answering input.
    /// </summary>
    [Collection("Project")]
    public class FormsTests
    {
        /// <summary>
        /// The load shedding dialog (018's FormLastabwurf with ucPrioritaet): its state-of-charge
        /// editor takes its range from the model, and a value typed into it reaches the caller's
        /// model on OK.
        /// </summary>
        [Fact]
        public void LoadSheddingDialogWritesTheTypedChargeStateBackOnOk()
        {
            var socSwitch = new SocSwitchModel();
            using (var form = new FormLastabwurf(socSwitch))
            {
                form.Show();
                var stop1 = Field<UltraNumericEditor>(Field<Panel>(form, "panel4").Controls[0], "numStopp1");
                Assert.Equal(100.0, System.Convert.ToDouble(stop1.MaxValue));

                stop1.Text = "80";
                form.ValidateChildren(); // as leaving the editor does
                Field<Button>(form, "button2").PerformClick();

                Assert.Equal(80, socSwitch.Data.SOC1.Value, 6);
            }
        }

        /// <summary>
        /// The plans page (018's ucPlan) of a new project: its plan tree offers the plans the page
        /// hands on (no overview plans, so that node is hidden) and shows the circuit diagram.
        /// </summary>
        [Fact]
        public void PlansPageShowsTheCircuitDiagramOfANewProject()
        {
            try
            {
                NewProjectBehindTheMainWindow();
                using (var host = new Form())
                using (var page = new ucPlan("Plans") { Dock = DockStyle.Fill })
                {
                    host.Show();
                    host.Controls.Add(page); // shown, then loaded, as the workflow controller does
                    page.LoadPage();

                    var content = Field<Control>(page, "myPlanPage");
                    var tree = Field<UltraTree>(content, "tviPlanTypes");
                    Assert.False(tree.Nodes[1].Visible);
                    Assert.Equal(0, tree.SelectedNodes[0].Index);
                    Assert.True(Field<Panel>(content, "panel2").Visible);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The report page (018's ucPresentation) of a new project: the report templates are offered
        /// in its selection box, and the one chosen becomes the project's report template.
        /// </summary>
        [Fact]
        public void ReportPageTakesTheChosenTemplateIntoTheProject()
        {
            try
            {
                var model = NewProjectBehindTheMainWindow();
                BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Report.CopyTo(model.ReportModel, true); // as NewProject does
                using (var host = new Form())
                using (var page = new ucPresentation("Report") { Dock = DockStyle.Fill })
                {
                    host.Show();
                    host.Controls.Add(page);
                    page.LoadPage();
                    var templates = Field<ComboBox>(Field<Control>(page, "docConfigSelection"), "cb_DocumentConfig");
                    Assert.Equal(model.ReportModel.Data.SelectedDocumentConfigId, templates.SelectedValue);

                    templates.SelectedIndex = 1;

                    Assert.Equal(templates.SelectedValue, model.ReportModel.Data.SelectedDocumentConfigId);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The report layout box (018's ucReportLayoutSelection) of a project's report template: the
        /// layout chosen is written into the template and marked as differing from the user's one.
        /// </summary>
        [Fact]
        public void ReportLayoutBoxWritesTheChosenLayoutIntoTheTemplate()
        {
            try
            {
                var model = NewProjectBehindTheMainWindow();
                BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Report.CopyTo(model.ReportModel, true); // as NewProject does
                var config = model.ReportModel.SelectedDocumentConfig; // as the settings dialog passes it
                using (var host = new Form())
                using (var box = new ucReportLayoutSelection())
                {
                    host.Controls.Add(box);
                    host.Show();
                    box.Init(config);
                    var layouts = Field<ComboBox>(box, "cbReportLayout");

                    layouts.SelectedIndex = (layouts.SelectedIndex + 1) % layouts.Items.Count;

                    Assert.Equal(layouts.SelectedValue, config.Data.Layout);
                    Assert.True(box.DiffersFromTemplate);
                    Assert.StartsWith("* ", layouts.Text);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog (018's FormParameter): its user ID table holds the IDs it was filled
        /// with and no row for typing a new one (IDs are added through their own dialog), so OK
        /// reads back only those IDs (the empty new row was read as an ID without a name and OK
        /// threw).
        /// </summary>
        [Fact]
        public void OptionsDialogReadsBackOnlyItsUserIds()
        {
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    var type = typeof(FormParameter);
                    type.GetMethod("FillUserIdTable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new[] { new DbUserIdEntry("ID1", "User 1") } });

                    var users = (System.Collections.Generic.List<DbUserIdEntry>)type.GetMethod("GetUsersFromUi", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);

                    Assert.Equal(new[] { "ID1" }, System.Linq.Enumerable.Select(users, user => user.Id));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog offers the unit systems the program names (metric, US, SI; the unit
        /// data held only the metric one), and the US system chosen there shows temperatures in
        /// degrees Fahrenheit and lengths in feet.
        /// </summary>
        [Fact]
        public void OptionsDialogOffersTheUnitSystemsAndSwitchesToTheChosenOne()
        {
            var system = QuareTix.PV.Main.Units.UnitSystems.CurrentSystemId;
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    var box = (ComboBox)typeof(FormParameter).GetField("comboBoxUnitSystem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                    var offered = box.Items.Cast<QuareTix.PV.Main.Units.UnitSystem>().ToList();
                    Assert.Equal(new[] { QuareTix.PV.Main.Units.UnitEnum.PVexpress, QuareTix.PV.Main.Units.UnitEnum.US, QuareTix.PV.Main.Units.UnitEnum.USmetric }, offered.Select(unit => unit.System).ToArray());

                    box.SelectedItem = offered[1];
                    typeof(FormParameter).GetMethod("WriteProgramOptions", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);

                    Assert.Equal("°F", BravoMex.Common.UnitConversion.UnitConvert.GetStandardUnit(BravoMex.Common.UnitConversion.Quantity.Temperatur).Symbol);
                    Assert.Equal(3.0, BravoMex.Common.UnitConversion.UnitConvert.ToUserValue(0.9144, BravoMex.Common.UnitConversion.Quantity.Laenge), 9);
                }
            }
            finally
            {
                QuareTix.PV.Main.Units.UnitSystems.CurrentSystemId = system;
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// User IDs read from a file join the options dialog's table only where the main window's
        /// presenter, asked through the messenger, finds them in the online database (a listener on
        /// this machine): a known ID is added, an unknown one not (the answers were read the other
        /// way round).
        /// </summary>
        [Fact]
        public void OptionsDialogTakesOnlyUserIdsTheOnlineDatabaseKnows()
        {
            var databaseController = typeof(BravoMex.PV.Main.Controller.Database).GetProperty("Controller");
            var programController = BravoMex.PV.Main.Controller.Database.Controller;
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    var type = typeof(FormParameter);
                    object ids = null;
                    Project.MailAndReportsTests.Serve((path, body) => path.EndsWith("/User/AAAAAAAA/Exists") ? "true" : "false", () =>
                    {
                        databaseController.SetValue(null, Activator.CreateInstance(typeof(BravoMex.PV.Main.DatabaseController), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[]
                            { new DateTime(2030, 1, 1), Environment.GetEnvironmentVariable("BravoMexServerHost") + "/", BravoMex.PV.Main.ProgramManagement.ProgramManagement.Paths.PvsolOfflineDbConfigFilePath, null }, null));
                        BravoMex.PV.Main.Controller.Database.Mode = BravoMex.PV.Models.Enums.DatabaseMode.Automatic; // the online database, whatever its status says
                        type.GetMethod("FillUserIdTable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new DbUserIdEntry[0] });
                        type.GetMethod("ApplyTransferUserIdCollection", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[]
                            { new System.Collections.Generic.List<DbUserIdEntry> { new DbUserIdEntry("AAAAAAAA", "Known"), new DbUserIdEntry("BBBBBBBB", "Unknown") } });
                        ids = type.GetMethod("GetUsersFromUi", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null);
                    });

                    Assert.Equal(new[] { "AAAAAAAA" }, ((System.Collections.Generic.List<DbUserIdEntry>)ids).Select(user => user.Id));
                }
            }
            finally
            {
                BravoMex.PV.Main.Controller.Database.Mode = BravoMex.PV.Models.Enums.DatabaseMode.Online;
                databaseController.SetValue(null, programController);
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// "Enter a known user ID" in the options dialog opens the user ID dialog in the mode whose
        /// title says so and whose ID box can be typed in (it opened the mode for a new ID handed
        /// by the service, whose ID box is read-only, so no known ID could be entered). The test
        /// answers no view, so the handler stops at showing the dialog.
        /// </summary>
        [Fact]
        public void OptionsDialogLetsAKnownUserIdBeTyped()
        {
            var messenger = BravoMex.Infrastructure.Messenger.MessengerService.ApplicationMessenger;
            var provider = new object();
            BravoMex.PV.Main.MVVM.Models.DbUserIdEditWindowModel opened = null;
            messenger.Register<BravoMex.Infrastructure.Messenger.Messages.DialogMessages.GetViewFromViewProviderMessage>(provider, request =>
                opened = (request as BravoMex.Infrastructure.Messenger.Messages.DialogMessages.GetViewFromViewProviderMessage<BravoMex.PV.Main.MVVM.Models.DbUserIdEditWindowModel>)?.Model ?? opened);
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    typeof(FormParameter).GetMethod("FillUserIdTable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new DbUserIdEntry[0] });
                    Record.Exception(() => typeof(FormParameter).GetMethod("btnAddDbUserIdManually_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty }));
                    new BravoMex.PV.Main.MVVM.HandshakeHelperForLogicalParents(messenger).RegisterForHandshakeWithLogicalChild<BravoMex.PV.Main.MVVM.Models.DbUserIdEditWindowModel>(
                        BravoMex.Infrastructure.Messenger.Tokens.PublicViewId.DbUserIdEditWindow, message => message.AcceptHandshake(message.SenderToken, opened));
                    var dialog = new BravoMex.PV.Main.MVVM.ViewModels.DbUserIdEditWindowViewModel();

                    Assert.Equal((Resources.RS_EineBekannteBenutzerIDEingeben, false), (dialog.TitleText, dialog.UserIdIsReadOnly));
                }
            }
            finally
            {
                messenger.Unregister(provider);
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog's user ID table: the selected ID moves up and down with its buttons.
        /// </summary>
        [Fact]
        public void OptionsDialogMovesTheSelectedUserIdUpAndDown()
        {
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    typeof(FormParameter).GetMethod("FillUserIdTable", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { new[] { new DbUserIdEntry("ID1", "User 1"), new DbUserIdEntry("ID2", "User 2"), new DbUserIdEntry("ID3", "User 3") } });
                    var grid = Field<DataGridView>(form, "dataGridView1");
                    var up = Field<Button>(form, "btnMoveUserIdUp");
                    ((Infragistics.Win.UltraWinTabControl.UltraTabPageControl)up.Parent.Parent).Tab.Selected = true;
                    grid.Rows[1].Selected = true;

                    up.PerformClick();
                    Assert.Equal(new object[] { "ID2", "ID1", "ID3" }, System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<DataGridViewRow>(grid.Rows), row => row.Cells[0].Value));
                    Field<Button>(form, "btnMoveUserIdDown").PerformClick();
                    Field<Button>(form, "btnMoveUserIdDown").PerformClick();
                    Assert.Equal(new object[] { "ID1", "ID3", "ID2" }, System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<DataGridViewRow>(grid.Rows), row => row.Cells[0].Value));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog's "reset to default" button shows the stored defaults in place of
        /// the values being edited.
        /// </summary>
        [Fact]
        public void OptionsDialogResetsToTheStoredDefaults()
        {
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    var gridVoltage = Field<NumericUpDown>(form, "numericGridVoltage");
                    gridVoltage.Value = 240;

                    Field<Button>(form, "buttonAufStandardZuruecksetzen").PerformClick();

                    var defaults = new AcGridModel();
                    BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.AcNetz.CopyTo(defaults);
                    Assert.Equal((decimal)defaults.Data.NetzSpannung.Value, gridVoltage.Value);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog's unit system and project type lists show each entry's name, as the
        /// system page's project type list does (each entry read as its class name). The report
        /// language list that the dialog fills and OK reads stands beside its "language in
        /// document" caption with its tooltip (they were on a second, empty list).
        /// </summary>
        [Fact]
        public void OptionsDialogListsShowTheirNamesAndCaptions()
        {
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    var units = Field<ComboBox>(form, "comboBoxUnitSystem");
                    var types = Field<ComboBox>(form, "comboBoxProjectType");

                    Assert.NotEmpty(units.Items);
                    Assert.All(units.Items.Cast<QuareTix.PV.Main.Units.UnitSystem>(), system => Assert.Equal(system.Name, units.GetItemText(system)));
                    Assert.NotEmpty(types.Items);
                    Assert.All(types.Items.Cast<SystemType>(), type => Assert.Equal(type.Name, types.GetItemText(type)));

                    var tooltip = Field<ToolTip>(form, "tooltip");
                    var caption = Field<Label>(form, "labelSpracheImDokument");
                    var languages = Field<ComboBox>(form, "cmbLanguageSelection");
                    Assert.NotEmpty(tooltip.GetToolTip(caption));
                    Assert.Equal(tooltip.GetToolTip(caption), tooltip.GetToolTip(languages));
                    Assert.Same(caption.Parent, languages.Parent);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog's module losses: for a project without results the general losses
        /// editor hides its "changes need a new simulation" warning, as the area editors do (it
        /// was looked for in an empty panel); with losses per module area, the PV field page opens
        /// the dialog on the area it names (it was looked for in a tab control with no tabs: threw).
        /// </summary>
        [Fact]
        public void OptionsDialogModuleLossesHideTheirWarningAndOpenOnTheNamedArea()
        {
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    typeof(FormParameter).GetMethod("UpdateFormTitle", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { false }); // as the constructor does for a project not simulated
                    var losses = (ucSimulationsparameter)Field<Panel>(form, "panelModuleLosses").Controls[0];
                    Assert.Equal(0f, losses.tableLayoutPanel5.RowStyles[losses.tableLayoutPanel5.GetRow(losses.labelWarnungNeusimulationVerluste)].Height);

                    QuareTix.PV.Main.ProjectController.ProjectModel.PvGeneratorModel.Data.HasPvModuleLossesPerModuleArea = true;
                    form.FeldId = 0; // as ucPvField and uc3DVisualization open the dialog
                    var areaTabs = Field<Infragistics.Win.UltraWinTabControl.UltraTabControl>(form, "tabControlModuleAreas");
                    Assert.Equal(0, areaTabs.SelectedTab.Index);
                    Assert.True(areaTabs.Visible);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog's report content tree folds up and opens out with its two buttons.
        /// </summary>
        [Fact]
        public void OptionsDialogCollapsesAndExpandsTheReportContents()
        {
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    typeof(FormParameter).GetMethod("InitializeReport", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { false }); // as ShowDialog does
                    var collapse = Field<Button>(form, "buttonAlleZuklappen");
                    ((Infragistics.Win.UltraWinTabControl.UltraTabPageControl)collapse.Parent.Parent).Tab.Selected = true;
                    var groups = System.Linq.Enumerable.Where(System.Linq.Enumerable.Cast<TreeNode>(Field<TreeView>(form, "tvwSettings").Nodes), node => node.Nodes.Count > 0);

                    collapse.PerformClick();
                    Assert.All(groups, node => Assert.False(node.IsExpanded));
                    Field<Button>(form, "buttonAlleAufklappen").PerformClick();
                    Assert.All(groups, node => Assert.True(node.IsExpanded));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>An image file dropped on the logo box becomes the logo, which can then be deleted.</summary>
        [Fact]
        public void OptionsDialogTakesADroppedImageAsItsLogo()
        {
            var logo = Path.Combine(Path.GetTempPath(), "bravomex-test-dropped-logo-" + System.Guid.NewGuid().ToString("N") + ".png");
            using (var image = new System.Drawing.Bitmap(4, 4))
            {
                image.Save(logo, System.Drawing.Imaging.ImageFormat.Png);
            }
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    var logoBox = Field<PictureBox>(form, "pictureBoxLogo");
                    var drop = new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { "notes.txt", logo }), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy);

                    typeof(Control).GetMethod("OnDragDrop", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(logoBox, new object[] { drop }); // as the drop does

                    Assert.True(logoBox.AllowDrop);
                    Assert.NotNull(logoBox.Image);
                    Assert.True(Field<Button>(form, "buttonDeleteLogo").Enabled);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
                File.Delete(logo);
            }
        }

        /// <summary>A bar made wider is drawn again at its new width when the dialog paints.</summary>
        [Fact]
        public void OptionsDialogRedrawsItsBarsWhenItPaints()
        {
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    var bar = Field<BalkenZweiZahlen>(form, "balkenDC");
                    var barBox = Field<PictureBox>(bar, "barPictureBox");
                    bar.Width += 100;

                    form.Refresh();

                    Assert.Equal(barBox.Width, barBox.Image.Width);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog's "reset all program options" button asks first; cancelled, the
        /// settings stay and the program goes on.
        /// </summary>
        [Fact]
        public void OptionsDialogAsksBeforeResettingAllProgramOptions()
        {
            string asked = null;
            try
            {
                using (var form = OpenOptionsDialog())
                using (var closer = new Timer { Interval = 200 })
                {
                    closer.Tick += (s, e) =>
                    {
                        foreach (Form open in Application.OpenForms)
                        {
                            if (open != form && open.Modal)
                            {
                                asked = open.Text;
                                open.DialogResult = DialogResult.Cancel;
                                return;
                            }
                        }
                    };
                    closer.Start();

                    Field<Button>(form, "buttonAlleOptionenZuruecksetzen").PerformClick();

                    Assert.Equal(BravoMex.PV.Main.ProgramManagement.ProgramManagement.AppInfo.ProgrammNameVersionRelease, asked);
                    Assert.False(BravoMex.PV.Main.ProgramManagement.ProgramManagement.General.ResetIni);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog's "hide content not matching the project" box (018's FormParameter,
        /// whose InitializeComponent is written for the build): a click moves the report contents
        /// the project cannot hold into the hidden list and back (ReportContentOptionChanged was
        /// attached to nothing, so the trees kept their contents until the dialog was opened again).
        /// </summary>
        [Fact]
        public void OptionsDialogHidesTheReportContentsNotMatchingTheProjectOnClick()
        {
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    typeof(FormParameter).GetMethod("InitializeReport", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { false }); // as ShowDialog does
                    var hide = Field<CheckBox>(form, "lblHideUnmatchedContents");
                    var hidden = Field<TreeView>(form, "tvwNotMatching");
                    var click = typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic);

                    for (int i = 0; i < 2; i++)
                    {
                        click.Invoke(hide, new object[] { EventArgs.Empty });
                        Assert.Equal(hide.Checked, hidden.Nodes.Count > 0);
                    }
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog's report page (018's FormParameter, whose InitializeComponent is
        /// written for the build) shows each stored report option on the box that carries its caption
        /// (the captions went to a second set of boxes that nothing read or wrote, so the captioned
        /// boxes stayed empty and ticking them changed nothing).
        /// </summary>
        [Fact]
        public void OptionsDialogShowsTheReportOptionsOnTheirCaptionedBoxes()
        {
            BravoMex.PV.Main.ProgramManagement.Interfaces.IReportConfig report = null;
            bool[] stored = null;
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    report = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Report; // the settings the new project was made with
                    stored = new[] { report.HoheAufloesung, report.ScreenshotsQuerformat, report.OpenFileAfterExport, report.ShowPreviewAutomatically, report.HideContentNotMatchingTheProject };
                    report.HoheAufloesung = report.ScreenshotsQuerformat = report.OpenFileAfterExport = report.ShowPreviewAutomatically = report.HideContentNotMatchingTheProject = true;
                    typeof(FormParameter).GetMethod("InitializeReport", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { false }); // as ShowDialog does
                    var captions = new[] { Resources.RS_HoheAufloesungDerBilderImPDFDokument, Resources.RS_ScreenshotsImQuerformat, Resources.RS_DateiNachExportOeffnen, Resources.RS_VorschauAutomatischAnzeigen, Resources.RS_NichtZumProjektPassendeInhalteAusblenden };
                    var boxes = QuareTix.Common.Forms.GuiConfig.GetAllControls(form).OfType<CheckBox>().ToList();

                    Assert.All(captions, caption => Assert.True(boxes.Single(box => box.Text == caption).Checked, caption));
                }
            }
            finally
            {
                if (stored != null)
                {
                    report.HoheAufloesung = stored[0];
                    report.ScreenshotsQuerformat = stored[1];
                    report.OpenFileAfterExport = stored[2];
                    report.ShowPreviewAutomatically = stored[3];
                    report.HideContentNotMatchingTheProject = stored[4];
                }
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog's other pages (018's FormParameter, whose InitializeComponent is
        /// written for the build) show the stored configuration, curtailment, loss and program options
        /// on the boxes that carry their captions, and the NEC box reaches its handler (as on the
        /// report page, the captions sat on a second set of boxes that nothing read or wrote). It
        /// shows the IEC 60364 factor, unbalanced load, displacement factor and total AC loss with
        /// their decimals (its editors had none, so the default factor 1.25 read "1" and the 4.6
        /// limit "5").
        /// </summary>
        [Fact]
        public void OptionsDialogShowsTheOtherOptionsOnTheirCaptionedBoxes()
        {
            var ini = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini;
            bool[] stored = { ini.Verschaltung.Wechselrichter.IsToleranz, ini.UsageStatistics.IsActive, ini.Update.IsOnceADay };
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    var project = QuareTix.PV.Main.ProjectController.ProjectModel;
                    var limits = project.AllInverterModel.Verschaltungsgrenzen;
                    var grid = project.AcGridModel.Data;
                    var boxes = QuareTix.Common.Forms.GuiConfig.GetAllControls(form).OfType<ButtonBase>().ToList();
                    Func<ButtonBase, bool> isChecked = box => box is CheckBox check ? check.Checked : ((RadioButton)box).Checked;
                    limits.IstDimFaktorBerechnen = limits.AllowInvalidConfiguration = limits.IstIEC60364_K1 = true;
                    project.AllInverterModel.Verschaltungskriterien.IsFreeMPP = project.PvGeneratorModel.Data.HasPvModuleLossesPerModuleArea = true;
                    ini.Verschaltung.Wechselrichter.IsToleranz = ini.UsageStatistics.IsActive = ini.Update.IsOnceADay = true;
                    grid.HasAbregelung = false; // else the curtailment is put at the inverter
                    (limits.IEC60364_K1.Value, limits.Schieflast.Value, grid.Verschiebefaktor.Value, grid.Gesamtverlust.ValueGui) = (1.25, 4.6, 0.95, 1.5);

                    foreach (var on in new[] { true, false })
                    {
                        project.AllInverterModel.Verschaltungskriterien.IsMaxBelegen = grid.IsClippingRelativeToInstalledDCPower = grid.AbregelungAmWR = on;
                        typeof(FormParameter).GetMethod("ResetToDefault", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null); // as the constructor fills the pages

                        Assert.All(new[] { Resources.RS_DimensionierungsfaktorAusKlimadatenUndModulneigungBerechnen, Resources.RS_VerschaltungTrotzGrenzueberschreitungErlauben, Resources.RS_KurzschlussstrompruefungIEC60364,
                            Resources.RS_FreieMPPTrackerErlauben, Resources.RS_ModulflaechenEinzelnEingeben, Resources.RS_VerschaltungenImToleranzbereichAnzeigen_gelbMarkiert, Resources.RS_AutomatischeUpdatepruefung1xTaeglichBeiProgrammstart,
                            on ? Resources.RS_MPPTrackerMoeglichstMaximalBelegen : Resources.RS_MPPTrackerMoeglichstGleichAuslasten, on ? Resources.RS_Relativ_inProzent : Resources.RS_Absolut_inKW, on ? Resources.RS_AmWechselrichter : Resources.RS_AmEinspeisepunkt },
                            caption => Assert.True(isChecked(boxes.Single(box => box.Text == caption)), caption));
                        // The usage data caption has no text in the resources built here: its box is found by the name LocalizeControls captions.
                        Assert.True(((CheckBox)typeof(FormParameter).GetProperty("checkBoxNutzungsdaten", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Checked);
                    }
                    foreach (var (name, value) in new[] { ("numericIec60364K1", 1.25m), ("numericUnbalancedLoad", 4.6m), ("numericDisplacementFactor", 0.95m), ("numericTotalLoss", 1.5m) })
                    {
                        Assert.True(value == decimal.Parse(Field<QuareTix.Common.Forms.AlsavexNumericEditor>(form, name).Text, System.Globalization.CultureInfo.CurrentCulture), name);
                    }

                    // The NEC choice (which the load clears for the new project's site outside the USA), ticked, fixes the temperatures.
                    ((CheckBox)boxes.Single(box => box.Text == Resources.RS_AnlagenstandorteInUSA_TemperaturenBerechnenAnhandNationalElectricalCode)).Checked = true;
                    Assert.False(Field<PanelZweiWerte>(form, "gboxGmppUTminMppU").SecondEditIsEnabled);
                }
            }
            finally
            {
                ini.Verschaltung.Wechselrichter.IsToleranz = stored[0];
                ini.UsageStatistics.IsActive = stored[1];
                ini.Update.IsOnceADay = stored[2];
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog's open-circuit panel takes the open-circuit limits (irradiance from
        /// 0, temperature down to -100 °C), not those of the minimum MPP panel.
        /// </summary>
        [Fact]
        public void OptionsDialogOpenCircuitPanelUsesItsOwnLimits()
        {
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    var limits = QuareTix.PV.Main.ProjectController.ProjectModel.AllInverterModel.Verschaltungsgrenzen;
                    var panel = Field<PanelZweiWerte>(form, "gboxGmppTminTmax");

                    Assert.Equal((limits.GLeerU.MinGui, limits.TleerU.MinGui), (panel.Min1, panel.Min2));
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog, shown, on a new project with the report templates that ProjectController.NewProject copies in.
        /// Under Mono its constructor stops at the images it names by hidden strings (then uxtheme.dll),
        /// after the controls and their pages are built.
        /// </summary>
        internal static FormParameter OpenOptionsDialog()
        {
            var model = NewProjectBehindTheMainWindow();
            BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Report.CopyTo(model.ReportModel, true);
            var form = (FormParameter)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FormParameter));
            try
            {
                typeof(FormParameter).GetConstructor(new[] { typeof(BravoMex.PV.Main._oldStructure.Option), typeof(bool) })
                    .Invoke(form, new object[] { BravoMex.PV.Main._oldStructure.OptionsGroup.Inst.Datenbanken, false });
            }
            catch (TargetInvocationException)
            {
            }
            form.Show();
            return form;
        }

        /// <summary>A new project as the project tests make it, with the main window's presenter that the pages reach (cursor, status).</summary>
        private static BravoMex.PV.Models.ProjectModel NewProjectBehindTheMainWindow()
        {
            var model = Project.ProjectFileTests.NewProject();
            if (FormMain.Presenter == null)
            {
                new FormMain();
            }
            return model;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// The error bar (018's UcErrorBar) lists a simulation error as ErrorGen makes it and a
        /// simulation's information notice as ErrorController.ShowErrors hands it on (an off-grid
        /// simulation's hours in battery preservation mode, ErrorType.Information), each with its image.
        /// </summary>
        [Fact]
        public void ErrorBarListsASimulationError()
        {
            using (var bar = new UcErrorBar())
            {
                bar.SetErrorMessages(new System.Collections.Generic.List<BravoMex.PV.Models.OldModels.Error> { QuareTix.PV.Main.ErrorHandling.ErrorGen.SimulationError("no simulation"), new BravoMex.PV.Models.OldModels.Error("12 h", BravoMex.PV.Models.OldModels.ErrorType.Information) });

                Assert.NotNull(bar.DgvFehler.Rows[1].Cells[0].Value);
                Assert.NotNull(bar.DgvFehler.Rows[2].Cells[0].Value);
            }
        }

        /// <summary>
        /// The options dialog (018's FormParameter) opened on a project whose AC grid holds a value
        /// its editor cannot show (a CO2 factor read as 0 from an unreadable project entry; the
        /// editor's least is 100 g/kWh) logs the values and shows a fresh AC grid model, as its AC
        /// page is written to do (its logger was a field nothing set, so the page threw instead).
        /// </summary>
        [Fact]
        public void OptionsDialogShowsAFreshAcGridForAValueOutsideItsEditor()
        {
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    QuareTix.PV.Main.ProjectController.ProjectModel.AcGridModel.Data.CO2kWh.Value = 0;

                    typeof(FormParameter).GetMethod("ResetToDefault", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null); // as the constructor fills the pages

                    Assert.Equal(470, QuareTix.PV.Main.ProjectController.ProjectModel.AcGridModel.Data.CO2kWh.Value);
                    Assert.Equal(470m, ((QuareTix.Common.Forms.AlsavexNumericEditor)typeof(FormParameter).GetField("numericCo2", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form)).Value);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog's curtailment (018's FormParameter): choosing "absolute in kW" where the
        /// project curtails relative to the DC power gives the editor the absolute range, so a typed
        /// 150 kW reaches the AC grid (the editor kept the percent range 0 to 100 and 150 became
        /// 100 kW; InitNumericDegradation, the mode switch, acted on an unshown twin editor).
        /// </summary>
        [Fact]
        public void OptionsDialogAbsoluteCurtailmentTakesMoreThanOneHundredKilowatts()
        {
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    var acGrid = QuareTix.PV.Main.ProjectController.ProjectModel.AcGridModel;
                    acGrid.Data.HasAbregelung = true;
                    typeof(FormParameter).GetMethod("ResetToDefault", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null); // as the constructor fills the pages

                    Field<RadioButton>(form, "radioClippingAbsolute").Checked = true;
                    var editor = Field<QuareTix.Common.Forms.AlsavexNumericEditor>(form, "numericCurtailment");
                    editor.Text = "150";
                    form.ValidateChildren(); // as leaving the editor does
                    typeof(FormParameter).GetMethod("WriteAcNetztyp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { false }); // as OK does

                    Assert.False(acGrid.Data.IsClippingRelativeToInstalledDCPower);
                    Assert.Equal(150, acGrid.AbsoluteAbregelungInKW, 6);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The options dialog's results storage (018's FormParameter): minute results are kept only
        /// together with hourly results, so checking "save minute results" checks "save hourly
        /// results" as OK stores them (the rule's handlers acted on two uncaptioned twin boxes that
        /// nothing loads or saves, so OK stored minute results without hourly ones).
        /// </summary>
        [Fact]
        public void OptionsDialogMinuteResultsAlsoKeepHourlyResults()
        {
            try
            {
                using (var form = OpenOptionsDialog())
                {
                    var results = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Results;
                    var before = (results.SaveHourlySimulationResults, results.SaveOneMinuteSimulationResults);
                    results.SaveHourlySimulationResults = false;
                    results.SaveOneMinuteSimulationResults = false;
                    typeof(FormParameter).GetMethod("ResetToDefault", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null); // as the constructor fills the pages

                    Field<CheckBox>(form, "cbOneMinSimResults").Checked = true; // as the user's click does
                    typeof(FormParameter).GetMethod("WriteProgramOptions", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, null); // as OK does

                    var stored = results.SaveHourlySimulationResults;
                    (results.SaveHourlySimulationResults, results.SaveOneMinuteSimulationResults) = before;
                    Assert.True(stored);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }
    }
}
