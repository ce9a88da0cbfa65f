using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BravoMex.PV.Desktop.WinForms;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using QuareTix.PV.Main.Cluster;
using Xunit;

namespace BravoMex.PV.Tests.Desktop
{
    /// <summary>The wiring, cable and cluster pages of the desktop program (018).</summary>
    [Collection("Project")]
    public class WiringPagesTests
    {
        /// <summary>
        /// The list of battery inverter configurations names how many there are: with twelve, its
        /// page line reads "... 1-10 ... 12". A new search's list is shown from its first
        /// configuration, which is chosen (after paging on, a shorter new list threw and OK took
        /// the old page's position, past its end).
        /// </summary>
        [Fact]
        public void ClusterListNamesTheNumberOfConfigurations()
        {
            var inverter = new ProductsBatteryInverterOffgrid { Name = "Inverter" };
            var configurations = Enumerable.Range(0, 12).Select(i => new List<Cluster> { new Cluster(1, inverter, 0, 0, null, 1.0, 1) }).ToList();
            using (var list = new ucClusterList())
            {
                list.ClusterList = configurations;

                Assert.EndsWith(" 12", Field<Label>(list, "lblSelected").Text);

                Invoke(list, "NextCluster", null, EventArgs.Empty);
                var found = configurations.Take(4).ToList();
                list.ClusterList = found;
                Assert.Same(found[0], list.SelItem);
            }
        }

        /// <summary>
        /// In the proposed wirings, the information button of the second of two inverters opens
        /// the wiring check at that inverter.
        /// </summary>
        [Fact]
        public void InformationOfTheSecondInverterOpensItsWiringCheck()
        {
            Dictionary<string, PruefstellenResultsDTO> cache = null;
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var areas = model.PvGeneratorModel.Data.ModuleAreaList;
                var first = model.AllInverterModel.UsedInverters[0];
                var second = new WrModel();
                second.Copy(first, Guid.NewGuid(), areas[0].Data.Id, false);
                var wiring = new AutomaticPvSystem { first, second };
                wiring.Dimensionierungsfaktoren[first.Data.InverterConfigurationGuid] = 1;
                wiring.Dimensionierungsfaktoren[second.Data.InverterConfigurationGuid] = 1;
                cache = GiveTestPoints(model);
                object opened = null;
                using (var box = new ZweierVerschaltungsbox(IntPtr.Zero) { Verschaltung = wiring, AreaList = areas, Wr1 = first, Wr2 = second })
                using (var closer = new Timer { Interval = 200 })
                {
                    closer.Tick += (s, e) =>
                    {
                        var check = Application.OpenForms.OfType<FormVSUeberpruefung>().FirstOrDefault();
                        if (check == null) return;
                        var tree = Field<Infragistics.Win.UltraWinTree.UltraTree>(check, "uWrTree");
                        opened = tree.SelectedNodes.Count > 0 ? tree.SelectedNodes[0].Tag : null;
                        check.Close();
                    };
                    closer.Start();
                    typeof(AbstractVerschaltungsbox).GetMethod("Abstract_MouseEnter", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(box, new object[] { Field<PictureBox>(box, "pictureBoxInfoWR2"), EventArgs.Empty });
                }

                Assert.Same(second, opened);
            }
            finally
            {
                cache?.Clear();
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The check's test points come from a simulation whose results file cannot be read back
        /// (hidden separators): the first area's test points are given beforehand.
        /// </summary>
        private static Dictionary<string, PruefstellenResultsDTO> GiveTestPoints(BravoMex.PV.Models.ProjectModel model)
        {
            var areas = model.PvGeneratorModel.Data.ModuleAreaList;
            var limits = model.AllInverterModel.Verschaltungsgrenzen;
            var temperatures = new BravoMex.PV.Tools.CalculationModule.NecTemperatures(model);
            string key = new PruefstellenDTO
            {
                Einbausituation = areas[0].UsedEinbausituation, PvModuleModel = areas[0].Data.PvModuleModel, GLeer = limits.GLeerU.Value, GMax = limits.GMaxMppU.Value,
                GMin = limits.GMinMppU.Value, TLeer = temperatures.TLeerlauf, TMax = temperatures.TMax, TMin = temperatures.TMin,
            }.ToString();
            var cache = Field<Dictionary<string, PruefstellenResultsDTO>>(QuareTix.PV.Main.Inverter.CalculatePruefstellen.Instance, "cache");
            cache[key] = new PruefstellenResultsDTO { U0 = 45, UMax = 40, UMin = 30 };
            return cache;
        }

        /// <summary>
        /// The wiring check hides its AC current row for a ZalbeRa inverter only: an inverter of
        /// another maker selected afterwards in the same dialog shows the row again (70 high, as
        /// the designer lays it out) and its current chart in it.
        /// </summary>
        [Fact]
        public void WiringCheckShowsTheAcCurrentRowAgainAfterAZalbeRaInverter()
        {
            Dictionary<string, PruefstellenResultsDTO> cache = null;
            ProductsPVInverter product = null;
            Guid maker = Guid.Empty;
            try
            {
                var model = Tests.Project.ProjectFileTests.NewProject();
                cache = GiveTestPoints(model);
                product = model.AllInverterModel.UsedInverters[0].Data.Inverter.Data.DbInverter;
                maker = product.CompanyId;
                var otherMaker = maker == BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa ? Guid.NewGuid() : maker;
                using (var form = new FormVSUeberpruefung(model.AllInverterModel.Data.Verschaltungen, Guid.Empty, model.PvGeneratorModel.Data.ModuleAreaList))
                {
                    form.Show();
                    var tree = Field<Infragistics.Win.UltraWinTree.UltraTree>(form, "uWrTree");
                    var inverterNode = tree.Nodes[0].Nodes[0];
                    void Select(Infragistics.Win.UltraWinTree.UltraTreeNode node)
                    {
                        node.Selected = true;
                        Application.DoEvents();
                    }
                    product.CompanyId = BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa;
                    // (with the row hidden, the current chart in it has no height to be drawn at:
                    // the dialog's message loop reports that failure and the dialog stays open)
                    Record.Exception(() => Select(inverterNode));
                    Assert.Equal(0f, Field<TableLayoutPanel>(form, "tableWr").RowStyles[0].Height);

                    product.CompanyId = otherMaker;
                    Select(tree.Nodes[0]);
                    Select(inverterNode);

                    Assert.Equal(70f, Field<TableLayoutPanel>(form, "tableWr").RowStyles[0].Height);
                }
            }
            finally
            {
                cache?.Clear();
                if (product != null) product.CompanyId = maker;
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The wiring check's tracker page (PruefungMPP) writes the per-string voltages in red when
        /// the strings lie outside the tolerance (10 %), as the check's messages and the page's
        /// other copy do: two strings of 20 and 19 modules on one tracker (5 % apart) keep the
        /// normal colour (they were red from 4 %, the design rule).
        /// </summary>
        [Fact]
        public void WiringCheckShowsStringsWithinToleranceInTheNormalColour()
        {
            Dictionary<string, PruefstellenResultsDTO> cache = null;
            ProductsPVInverter product = null;
            Guid maker = Guid.Empty;
            try
            {
                var model = Tests.Project.ProjectFileTests.NewProject();
                cache = GiveTestPoints(model);
                var wr = model.AllInverterModel.UsedInverters[0];
                product = wr.Data.Inverter.Data.DbInverter;
                maker = product.CompanyId;
                if (maker == BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa) product.CompanyId = Guid.NewGuid();
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0].Data.Id;
                var tracker = wr.Data.ListOfMppTrackers[0];
                tracker.Data.IsPolyString = true;
                tracker.Data.Strings.Clear();
                tracker.Data.Strings.Add(new SingleConfiguration(1, 20, area, tracker.MppTrackerId, wr.Data.InverterConfigurationGuid, 0));
                tracker.Data.Strings.Add(new SingleConfiguration(1, 19, area, tracker.MppTrackerId, wr.Data.InverterConfigurationGuid, 1));

                using (var form = new FormVSUeberpruefung(model.AllInverterModel.Data.Verschaltungen, Guid.Empty, model.PvGeneratorModel.Data.ModuleAreaList))
                {
                    form.Show();
                    Field<Infragistics.Win.UltraWinTree.UltraTree>(form, "uWrTree").Nodes[0].Nodes[0].Nodes[0].Selected = true;
                    Application.DoEvents();
                    var page = Field<Panel>(form, "mppTrackerPanel").Controls.OfType<PruefungMPP>().Single();

                    Assert.NotEqual(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.RedFont, Field<Label>(page, "labelUminProStrang").ForeColor);
                }
            }
            finally
            {
                cache?.Clear();
                if (product != null) product.CompanyId = maker;
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The wiring check's tracker page (PruefungMPP) writes the sub-string currents in red when
        /// they lie outside the tolerance (10 %), as the check's messages and the page's other copy
        /// do: one string of 4 modules on each of two areas in series, the second module's MPP
        /// current 5 % lower (the check gives no message, the tracker is yellow), keeps the normal
        /// colour (it was red from 4 %, the design rule).
        /// </summary>
        [Fact]
        public void WiringCheckShowsSubStringCurrentsWithinToleranceInTheNormalColour()
        {
            Dictionary<string, PruefstellenResultsDTO> cache = null;
            ProductsPVInverter product = null;
            Guid maker = Guid.Empty;
            try
            {
                var model = Tests.Project.ProjectFileTests.NewProject();
                var first = model.PvGeneratorModel.Data.ModuleAreaList[0];
                var second = new ModuleAreaModel(Guid.NewGuid(), "North roof");
                model.PvGeneratorModel.Data.ModuleAreaList.Add(second);
                second.Data.PvModuleModel.Data = first.Data.PvModuleModel.Data.Clone();
                second.Data.PvModuleModel.Data.Id = Guid.NewGuid();
                second.Data.PvModuleModel.Data.MPP_Current *= 0.95;
                cache = GiveTestPoints(model);
                foreach (var key in cache.Keys.Where(k => k.Contains(first.Data.PvModuleModel.Data.Id.ToString())).ToList())
                    cache[key.Replace(first.Data.PvModuleModel.Data.Id.ToString(), second.Data.PvModuleModel.Data.Id.ToString())] = cache[key];

                var wr = model.AllInverterModel.UsedInverters[0];
                product = wr.Data.Inverter.Data.DbInverter;
                maker = product.CompanyId;
                if (maker == BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa) product.CompanyId = Guid.NewGuid();
                wr.AddConnectedModulAreaID(second.Data.Id);
                var tracker = wr.Data.ListOfMppTrackers[0];
                tracker.Data.IsPolyString = true;
                tracker.Data.Strings.Data.StringsInSeries = true;
                tracker.Data.Strings.Clear();
                tracker.Data.Strings.Add(new SingleConfiguration(1, 4, first.Data.Id, tracker.MppTrackerId, wr.Data.InverterConfigurationGuid, 0));
                tracker.Data.Strings.Add(new SingleConfiguration(1, 4, second.Data.Id, tracker.MppTrackerId, wr.Data.InverterConfigurationGuid, 0));

                using (var form = new FormVSUeberpruefung(model.AllInverterModel.Data.Verschaltungen, Guid.Empty, model.PvGeneratorModel.Data.ModuleAreaList))
                {
                    form.Show();
                    Field<Infragistics.Win.UltraWinTree.UltraTree>(form, "uWrTree").Nodes[0].Nodes[0].Nodes[0].Selected = true;
                    Application.DoEvents();
                    var page = Field<Panel>(form, "mppTrackerPanel").Controls.OfType<PruefungMPP>().Single();

                    Assert.NotEqual(BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors.RedFont, Field<Label>(page, "labelStromProStrang").ForeColor);
                }
            }
            finally
            {
                cache?.Clear();
                if (product != null) product.CompanyId = maker;
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The wiring check lists every tracker of an inverter, also a poly-string tracker that no
        /// string is wired to: selecting it shows an empty tracker page (the page took the module
        /// area of the tracker's first string, and the dialog threw).
        /// </summary>
        [Fact]
        public void WiringCheckShowsAnEmptyPageForATrackerWithoutStrings()
        {
            Dictionary<string, PruefstellenResultsDTO> cache = null;
            try
            {
                var model = Tests.Project.ProjectFileTests.NewProject();
                cache = GiveTestPoints(model);
                var tracker = model.AllInverterModel.UsedInverters[0].Data.ListOfMppTrackers[1];
                tracker.Data.IsPolyString = true;
                tracker.Data.Strings.Clear();

                using (var form = new FormVSUeberpruefung(model.AllInverterModel.Data.Verschaltungen, Guid.Empty, model.PvGeneratorModel.Data.ModuleAreaList))
                {
                    form.Show();
                    Field<Infragistics.Win.UltraWinTree.UltraTree>(form, "uWrTree").Nodes[0].Nodes[0].Nodes[1].Selected = true;
                    Application.DoEvents();

                    Assert.Empty(Field<Panel>(form, "mppTrackerPanel").Controls);
                }
            }
            finally
            {
                cache?.Clear();
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The proposed wirings page holds fewer wirings than a page may show (three): the arrow key
        /// stops at the last of them, and OK takes it.
        /// </summary>
        [Fact]
        public void ProposedWiringsSelectionStopsAtTheLastWiringShown()
        {
            // (the form's module area grid needs DataGridView.EditingPanel, which Mono lacks; the
            // selection reads nothing of it, only the page's panel)
            var form = (FormVerschaltung)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(FormVerschaltung));
            GC.SuppressFinalize(form);
            var wirings = Enumerable.Range(0, 3).Select(i => new AutomaticPvSystem()).ToList();
            typeof(FormVerschaltung).GetField("_verschaltungen", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, wirings);
            typeof(FormVerschaltung).GetField("panelSchieflast", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new Panel());
            Invoke(form, "initialiseRange");
            for (int i = 0; i < 4; i++)
            {
                Invoke(form, "Form_VsLoesungen_KeyUp", null, new KeyEventArgs(Keys.Down));
            }
            Invoke(form, "OB_OkButnClicked", null, EventArgs.Empty);

            Assert.Same(wirings[2], form.WRVerschaltung);
        }

        /// <summary>
        /// The wiring table's optimizer list of a maker (ucVerschaltungsTabelle.AddPOCompany, as
        /// the optimizer and MPP grids call it) takes in an optimizer of that maker stored with the
        /// project beside the database's, though both carry version 1 (an entry sharing the
        /// version of any listed one was left out, so the MPP grid's optimizer choice lacked it).
        /// </summary>
        [Fact]
        public void OptimizerListOfAMakerTakesInTheProjectsStoredOptimizer()
        {
            List<ProductsPowerOptimizer> stored = null;
            ProductsPowerOptimizer own = null;
            try
            {
                Project.ProjectFileTests.NewProject();
                stored = QuareTix.PV.Main.Serialization.Load.DatabaseEntries.PowerOptimizers;
                var sampleSolar = Guid.Parse("c8096ce1-ae9c-4b7c-9b7c-bd037726d65b");
                own = new GetDbEntriesService().GetDbEntry<ProductsPowerOptimizer>(Guid.Parse("bbbe7286-520d-4760-a53d-30fb101d2af5"), 1).Clone();
                own.Id = Guid.NewGuid();
                stored.Add(own);
                using (var table = new ucVerschaltungsTabelle(IntPtr.Zero))
                {
                    table.AddPOCompany(sampleSolar);

                    Assert.Contains(table.NameListForPOCompany[sampleSolar], item => item.Id == own.Id);
                }
            }
            finally
            {
                stored?.Remove(own);
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The MPP grid's optimizer choice of an inverter with an optimizer maker shows the
        /// optimizers by name ("no optimizer" first), as the inverter grid shows its inverters: the
        /// cell binds the DdItem list by Name and IdPlusVersion, the form its values are written in
        /// (it named members DdItem lacks, so each entry showed the type name).
        /// </summary>
        [Fact]
        public void MppGridOptimizerChoiceShowsTheOptimizersNames()
        {
            Dictionary<string, PruefstellenResultsDTO> cache = null;
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                cache = GiveTestPoints(model);
                var wiring = model.AllInverterModel.Data.Verschaltungen[0];
                var wrModel = wiring[0];
                wrModel.Data.PowerOptimizerCompany = Guid.Parse("c8096ce1-ae9c-4b7c-9b7c-bd037726d65b"); // the sample optimizer maker
                using (var host = new Form())
                using (var table = new ucVerschaltungsTabelle(IntPtr.Zero))
                {
                    // (the grid's constructor needs DataGridView.EditingPanel, which Mono lacks: its
                    // base constructor runs and the two fields the grid reads are set)
                    var grid = (BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle.MppGrid)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle.MppGrid));
                    typeof(BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle.StandardGrid).GetConstructor(Type.EmptyTypes).Invoke(grid, null);
                    grid.AllowUserToAddRows = false;
                    typeof(BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle.StandardGrid).GetField("areaList", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, model.PvGeneratorModel.Data.ModuleAreaList);
                    grid.GetType().GetField("isFuturistDbEntryForGrid", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, new List<QuareTix.PV.Main.DB.DdItem>());
                    host.Controls.Add(grid);
                    host.Show();
                    try { grid.LoadGrid(wrModel.Data.ListOfMppTrackers[0], wrModel, wiring, table); }
                    catch (ArgumentOutOfRangeException) { } // after the optimizer column Mono refuses a column 1 wide (.NET widens it)

                    var column = grid.Columns.Cast<DataGridViewColumn>().Single(c => (c.CellTemplate as DataGridViewComboBoxCell)?.DataSource is List<QuareTix.PV.Main.DB.DdItem>);
                    grid.RowCount = 1;
                    var cell = (DataGridViewComboBoxCell)grid.Rows[0].Cells[column.Index];
                    // the drop-down the grid opens on the cell (BeginEdit loses its editor under Mono)
                    var editor = new DataGridViewComboBoxEditingControl();
                    typeof(DataGridView).GetProperty("EditingControlInternal", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, editor);
                    grid.Controls.Add(editor);
                    cell.InitializeEditingControl(0, null, cell.InheritedStyle);

                    Assert.Equal(BravoMex.Infrastructure.Resources.Properties.Resources.RS__kein_Optimizer, editor.GetItemText(editor.Items[0]));
                    Assert.Equal(((List<QuareTix.PV.Main.DB.DdItem>)cell.DataSource).Select(i => i.Name), editor.Items.Cast<object>().Select(editor.GetItemText));
                }
            }
            finally
            {
                cache?.Clear();
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The off-grid configuration dialog opens at its battery inverter choice: the arrow key
        /// moves that choice on to the second configuration found.
        /// </summary>
        [Fact]
        public void ClusterDialogArrowKeyMovesTheBatteryInverterChoice()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var inverter = new ProductsBatteryInverterOffgrid { Name = "Inverter" };
                var configurations = Enumerable.Range(0, 2).Select(i => new List<Cluster> { new Cluster(1, inverter, 0, 0, null, 1.0, 1) }).ToList();
                using (var dialog = new FormClusterkonfig(new ClustersPresenter(model.ClusterConfigurationModel), model.ClusterConfigurationModel))
                {
                    var choice = Field<ucBatteriewechselrichterAuswahl>(dialog, "m_ucWiWiBatterie");
                    Field<ucClusterList>(choice, "_ucClusterList").ClusterList = configurations;

                    Invoke(dialog, "FormClusterkonfig_KeyUp", null, new KeyEventArgs(Keys.Down));

                    Assert.Same(configurations[1], choice.SelectedInvConfig);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The battery inverter choice's groupings carry no battery (the list rows hide their
        /// battery cells then): the list's header shows no battery configuration and battery type
        /// captions over them; only the battery page turns them on (they stood over empty columns).
        /// </summary>
        [Fact]
        public void BatteryInverterChoiceShowsNoBatteryCaptions()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                using (var dialog = new FormClusterkonfig(new ClustersPresenter(model.ClusterConfigurationModel), model.ClusterConfigurationModel))
                {
                    dialog.Show();
                    var list = Field<ucClusterList>(Field<ucBatteriewechselrichterAuswahl>(dialog, "m_ucWiWiBatterie"), "_ucClusterList");

                    Assert.True(list.Visible);
                    Assert.False(Field<Label>(list, "_lblBattery").Visible);
                    Assert.False(Field<Label>(list, "_lblBatteryMode").Visible);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The inverter page's optimizer mode counts the chosen inverters of the optimizer maker
        /// (DefaultGuids.CompanyZalbeRa, the only company its product list offers), the standard
        /// mode the others.
        /// </summary>
        [Fact]
        public void InverterPageCountsTheOptimizerMakersInvertersInTheOptimizerMode()
        {
            try
            {
                Tests.Project.ProjectFileTests.NewProject();
                var lastSelected = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters;
                lastSelected.Clear();
                lastSelected.Add(new BravoMex.PV.Main.ProgramManagement.Internal.Ini.LastSelectedProduct { Id = Guid.NewGuid(), Version = 1, CompanyId = BravoMex.Infrastructure.Shared.DefaultGuids.CompanyZalbeRa });
                lastSelected.Add(new BravoMex.PV.Main.ProgramManagement.Internal.Ini.LastSelectedProduct { Id = Guid.NewGuid(), Version = 1, CompanyId = BravoMex.Infrastructure.Shared.DefaultGuids.CompanyExample });
                using (var page = new ucInverters("Inverters"))
                {
                    var label = Field<Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel>(page, "ucAuswahlWRLinkLabel");
                    string selected = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Auswahl + ": 1";

                    Field<RadioButton>(page, "radio_zalberamodus").Checked = true;
                    Assert.EndsWith(selected, (string)label.Value);
                    Field<RadioButton>(page, "radio_standardmodus").Checked = true;
                    Assert.EndsWith(selected, (string)label.Value);
                }
            }
            finally
            {
                BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Verschaltung.Wechselrichter.LastSelectedInverters.Clear();
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// A new wiring of a module area on the inverter page (ChangedVerschaltung) takes the
        /// inverter configuration Guids the cables model mapped when it was made, so the area's
        /// cables stay with its inverter (the page remapped the new wiring onto itself first).
        /// </summary>
        [Fact]
        public void NewWiringOfAnAreaKeepsTheInverterGuidItsCablesAreKeyedBy()
        {
            try
            {
                var model = Tests.Project.ProjectFileTests.NewProject();
                var wiring = model.AllInverterModel.Data.Verschaltungen[0];
                var cablesGuid = model.AllCablesModel.Data.ListOfCablesPerInverter[0].CorrespondingInverterConfigurationGuid;
                if (FormMain.Presenter == null) new FormMain();
                using (var host = new Form())
                using (var page = new ucInverters("Inverters") { Dock = DockStyle.Fill })
                {
                    host.Show();
                    host.Controls.Add(page);
                    try { page.LoadPage(); }
                    catch (NotImplementedException) { } // the area's node is selected; Mono's DataGridView lacks the editing panel its table asks for

                    wiring[0].Data.InverterConfigurationGuid = Guid.NewGuid(); // the area's inverter as a new wiring brings it
                    try { page.ChangedVerschaltung(wiring); }
                    catch (NotImplementedException) { } // the same table, in the header it redraws after the cables' mapping

                    Assert.Equal(cablesGuid, wiring[0].Data.InverterConfigurationGuid);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// "Take this inverter for all" (the inverter page's AllInverterController.NewInverter)
        /// gives every configuration its own inverter: the source, whose two MPP trackers are
        /// joined into one in parallel operation, keeps that MPP with both trackers' current after
        /// the second area's configuration took the same inverter.
        /// </summary>
        [Fact]
        public void InverterForAllKeepsEachConfigurationsOwnMpps()
        {
            try
            {
                var model = Tests.Project.ProjectFileTests.NewProject();
                var area = model.PvGeneratorModel.Data.ModuleAreaList[0];
                using (var pvPage = PvFieldEditsTests.OpenPage(area))
                {
                    Field<BravoMex.PV.Desktop.WinForms.Presenters.PvFieldPresenter>(pvPage, "_presenter").NewModuleArea();
                }
                var source = model.AllInverterModel.VsForModulArea(model.AllInverterModel.Data.Verschaltungen, area.Data.Id);
                var inverter = source[0];
                inverter.Data.Inverter.Data.DbInverter.ParallelOperating = (int)InverterWrapper.Parallelbetrieb.Parallelbetrieb;
                var combinations = new ParallelbetriebKombinationen(2, 1, InverterWrapper.Parallelbetrieb.Parallelbetrieb);
                combinations.ConvertParallelEintrag(inverter, combinations.GetKombinationen.FindIndex(entry => entry.Count == 1));
                double current = inverter.Data.Inverter.MppWrapperListe.Single().MaxCurrent;

                AllInverterController.NewInverter(model.AllInverterModel.Data.Verschaltungen, source);

                Assert.Equal(new[] { current }, inverter.Data.Inverter.MppWrapperListe.Select(mpp => mpp.MaxCurrent));
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The wiring table's "add string" row (018's NewString_Grid) of an inverter with an
        /// optimizer maker, while no string of the plant has an optimizer yet: the new string gets
        /// the database's default optimizer (it got none).
        /// </summary>
        [Fact]
        public void NewStringWithOptimizersTakesTheDefaultOptimizerWhenNoneIsUsed()
        {
            var context = System.Threading.SynchronizationContext.Current;
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var wrModel = model.AllInverterModel.Data.Verschaltungen[0][0];
                wrModel.Data.PowerOptimizerCompany = Guid.Parse("c8096ce1-ae9c-4b7c-9b7c-bd037726d65b"); // the sample optimizer maker
                var mpp = wrModel.Data.ListOfMppTrackers[0];
                Assert.Empty(wrModel.GetUsedPowerOptimizerWithCount());
                using (var table = new ucVerschaltungsTabelle(IntPtr.Zero))
                {
                    // (the grid's constructor needs DataGridView.EditingPanel, which Mono lacks: its
                    // base constructor runs and the fields LoadGrid sets are set)
                    var grid = (BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle.NewString_Grid)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle.NewString_Grid));
                    typeof(BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle.StandardGrid).GetConstructor(Type.EmptyTypes).Invoke(grid, null);
                    grid.Tag = mpp;
                    grid.GetType().GetField("wrModel", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, wrModel);
                    grid.GetType().GetField("Verschaltungs", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, table);

                    // the table queues its rebuild on the UI message loop, which is left out here
                    System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                    try { Invoke(grid, "CellKlick", grid, new DataGridViewCellMouseEventArgs(1, 0, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0))); }
                    catch (TargetInvocationException e) when (e.InnerException is InvalidOperationException) { }

                    var added = mpp.Data.Strings[mpp.Data.Strings.Count - 1];
                    Assert.True(added.HasPowerOptimizer);
                    Assert.Equal(QuareTix.PV.Main.ProjectController.GetDefaultDatabaseEntry<ProductsPowerOptimizer>().Id, added.Data.PowerOptimizer.ProductPowerOptimizer.Id);
                }
            }
            finally
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        private static void Invoke(object owner, string name, params object[] arguments)
        {
            owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, arguments);
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>
        /// The inverter page (018's ucInverters) rebuilds its tree of module areas and selects
        /// again the wiring that was selected, counting the areas without a wiring before it
        /// only while no node is selected yet. The tree stand-in (stubs/Infragistics UltraTree)
        /// kept the removed nodes in SelectedNodes after Nodes.Clear, so the rebuild selected the
        /// unwired first area instead of the second area's wiring.
        /// </summary>
        [Fact]
        public void InverterPageSelectsTheSameWiringAfterRebuildingItsTree()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var first = model.PvGeneratorModel.Data.ModuleAreaList[0];
                using (var pvPage = PvFieldEditsTests.OpenPage(first))
                {
                    Field<BravoMex.PV.Desktop.WinForms.Presenters.PvFieldPresenter>(pvPage, "_presenter").NewModuleArea();
                }
                var wirings = model.AllInverterModel.Data.Verschaltungen;
                wirings.Remove(model.AllInverterModel.VsForModulArea(wirings, first.Data.Id)); // the first area stays unwired
                var second = model.AllInverterModel.VsForModulArea(wirings, model.PvGeneratorModel.Data.ModuleAreaList[1].Data.Id);
                if (FormMain.Presenter == null) new FormMain();
                using (var host = new Form())
                using (var page = new ucInverters("Inverters") { Dock = DockStyle.Fill })
                {
                    host.Show();
                    host.Controls.Add(page);
                    try { page.LoadPage(); }
                    catch (NotImplementedException) { } // the second area's node is selected; Mono's DataGridView lacks the editing panel its table asks for

                    try { page.GetType().GetMethod("FillTreeSystem", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(page, null); } // as the page rebuilds its tree
                    catch (TargetInvocationException e) when (e.InnerException is NotImplementedException) { }

                    Assert.Same(second, Field<Infragistics.Win.UltraWinTree.UltraTree>(page, "treeSystem").SelectedNodes[0].Tag);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The proposed wirings dialog, the second wiring of the first page chosen, pages on to the
        /// last page, which holds one wiring: that page starts on its wiring and OK takes it, as a
        /// new search's first page starts on its first wiring (the second position was kept, so
        /// nothing was highlighted and OK threw).
        /// </summary>
        [Fact]
        public void ProposedWiringsNextPageStartsOnItsFirstWiring()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var type = typeof(FormVerschaltung);
                var form = (FormVerschaltung)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(type);
                try
                {
                    type.GetConstructor(new[] { typeof(ModuleAreaList), typeof(WRVerschaltung) })
                        .Invoke(form, new object[] { model.PvGeneratorModel.Data.ModuleAreaList, new WRVerschaltung() });
                }
                catch (TargetInvocationException)
                {
                    // the constructor stops at its module area grid (DataGridView.EditingPanel, which
                    // Mono lacks), after the page's controls and lists are made
                }
                using (form)
                {
                    // one wiring more than a page shows; the state before a search draws no wiring
                    // panels (drawing one checks it through the simulation's results file, whose
                    // format uses hidden strings), paging and OK read only the range and the choice
                    int perPage = BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Verschaltung.Wechselrichter.AnzahlVsProSeite;
                    var wirings = Enumerable.Range(0, perPage + 1).Select(i => new AutomaticPvSystem()).ToList();
                    type.GetField("_verschaltungen", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, wirings);
                    Invoke(form, "initialiseRange");
                    Invoke(form, "Form_VsLoesungen_KeyUp", null, new KeyEventArgs(Keys.Down));

                    Invoke(form, "ButtonNextClick", null, EventArgs.Empty);
                    Invoke(form, "OB_OkButnClicked", null, EventArgs.Empty);

                    Assert.Same(wirings[perPage], form.WRVerschaltung);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The inverter page (018's ucInverters), with the second of three wired areas selected,
        /// rebuilds its tree and selects that area's wiring again: clearing the tree raises no
        /// selection of the nodes being removed (Windows Forms' tree selects the next node as it
        /// removes the selected one, and the page took that node's position as the one to select).
        /// </summary>
        [Fact]
        public void InverterPageKeepsTheSecondWiringSelectedWhenItRebuildsItsTree()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var first = model.PvGeneratorModel.Data.ModuleAreaList[0];
                using (var pvPage = PvFieldEditsTests.OpenPage(first))
                {
                    var presenter = (BravoMex.PV.Desktop.WinForms.Presenters.PvFieldPresenter)typeof(ucPvField).GetField("_presenter", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(pvPage);
                    presenter.NewModuleArea();
                    presenter.NewModuleArea();
                }
                var second = model.AllInverterModel.VsForModulArea(model.AllInverterModel.Data.Verschaltungen, model.PvGeneratorModel.Data.ModuleAreaList[1].Data.Id);
                if (FormMain.Presenter == null) new FormMain();
                using (var host = new System.Windows.Forms.Form())
                using (var page = new ucInverters("Inverters") { Dock = System.Windows.Forms.DockStyle.Fill })
                {
                    host.Show();
                    host.Controls.Add(page);
                    var fillTree = typeof(ucInverters).GetMethod("FillTreeSystem", BindingFlags.Instance | BindingFlags.NonPublic);
                    try { page.LoadPage(); }
                    catch (NotImplementedException) { } // Mono's DataGridView lacks the editing panel the page's table asks for: the build stops at the selected node
                    typeof(ucInverters).GetField("_selectedNodeIndex", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(page, -1); // no position remembered, so the next build lists all three areas
                    try { fillTree.Invoke(page, null); }
                    catch (TargetInvocationException e) when (e.InnerException is NotImplementedException) { }
                    var tree = (Infragistics.Win.UltraWinTree.UltraTree)typeof(ucInverters).GetField("treeSystem", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(page);
                    Assert.Equal(3, tree.Nodes.Count);
                    try { tree.Nodes[1].Selected = true; } // the user selects the second area
                    catch (NotImplementedException) { }

                    try { fillTree.Invoke(page, null); } // as the page rebuilds its tree
                    catch (TargetInvocationException e) when (e.InnerException is NotImplementedException) { }

                    Assert.Same(second, tree.SelectedNodes[0].Tag);
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }

        /// <summary>
        /// The wiring table's parallel-operation choice (018's ParallelGrid) of one inverter shared
        /// by two module areas offers only groupings that keep a tracker per area: every offered
        /// entry, chosen, leaves both areas on the inverter's trackers (the list was made with a
        /// minimum of one tracker, so it offered both trackers joined, and choosing it dropped the
        /// second area's tracker).
        /// </summary>
        [Fact]
        public void ParallelChoiceOfASharedInverterKeepsATrackerPerArea()
        {
            try
            {
                var model = Project.ProjectFileTests.NewProject();
                var areas = model.PvGeneratorModel.Data.ModuleAreaList;
                using (var pvPage = PvFieldEditsTests.OpenPage(areas[0]))
                {
                    Field<BravoMex.PV.Desktop.WinForms.Presenters.PvFieldPresenter>(pvPage, "_presenter").NewModuleArea();
                }
                var wirings = model.AllInverterModel.Data.Verschaltungen;
                var inverter = wirings[0][0].Data.Inverter.Data.DbInverter;
                inverter.ParallelOperating = (int)InverterWrapper.Parallelbetrieb.Parallelbetrieb;
                wirings.Clear();
                int index = AllInverterController.GenerateAnlagenWr(wirings, areas, inverter, areas);
                var wrModel = wirings[index][0];
                var areaIds = areas.ModulfeldIdListe.ToList();
                using (var host = new Form())
                using (var table = new ucVerschaltungsTabelle(IntPtr.Zero))
                {
                    // (the grid's constructor needs DataGridView.EditingPanel, which Mono lacks: its
                    // base constructor runs and the fields the grid reads are set)
                    var grid = (BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle.ParallelGrid)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle.ParallelGrid));
                    typeof(BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle.StandardGrid).GetConstructor(Type.EmptyTypes).Invoke(grid, null);
                    grid.AllowUserToAddRows = false;
                    typeof(BravoMex.PV.Desktop.WinForms.VerschaltungsTabelle.StandardGrid).GetField("areaList", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(grid, areas);
                    host.Controls.Add(grid);
                    host.Show();
                    grid.LoadGrid(wrModel, true, false, table);

                    var offered = (List<string>)((DataGridViewComboBoxCell)grid.Rows[0].Cells[2]).DataSource;
                    foreach (var entry in offered)
                    {
                        try { grid.Rows[0].Cells[2].Value = entry; }
                        catch (InvalidOperationException) { } // the table's rebuild is queued on the UI context

                        var wired = wrModel.Data.ListOfMppTrackers.SelectMany(mpp => mpp.Data.Strings.Select(s => s.Data.ModuleAreaID)).Distinct();
                        Assert.Equal(areaIds.OrderBy(id => id), wired.OrderBy(id => id));
                    }
                }
            }
            finally
            {
                QuareTix.PV.Main.ProjectController.PMC = null;
            }
        }
    }
}
