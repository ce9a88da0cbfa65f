/*
 * Shows simulation results as a page with a tree on the left and, on the right, six fill-docked
 * panels of which the tree selection makes one visible. LoadPage builds the charts, asks a
 * ResultsPresenter for the energy-flow image and the ResultsTree groups, hands this view to the
 * presenter's ShowResults when a model string exists, then fills the tree. The IErgebnisView
 * setters fill the overview labels and the per-tab chart list. Selecting a node hides all panels,
 * reads the node's Tag and maps node positions back into _resultsGroups to show a table, a chart,
 * the overview, the graphics output or the energy-flow image. _indexOffset and _diagramResults are
 * shared by FillTree, the tree handler and the tab handler, so LoadPage must run before any
 * selection or tab change.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.PV.Main;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Infrastructure;
using QuareTix.PV.Main.Results;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Win.UltraWinTree;
using BravoMex.PV.Desktop.WinForms.Chart;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Main.ProgramManagement;
using Appearance = Infragistics.Win.Appearance;
using DefaultableBoolean = Infragistics.Win.DefaultableBoolean;
using GridBagLayoutAllowMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving;
using HeaderStyle = Infragistics.Win.HeaderStyle;
using UIElementBorderStyle = Infragistics.Win.UIElementBorderStyle;
using Control = System.Windows.Forms.Control;
using DataGridView = System.Windows.Forms.DataGridView;
using DataGridViewAutoSizeColumnMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode;
using DataGridViewAutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode;
using DataGridViewAutoSizeRowMode = System.Windows.Forms.DataGridViewAutoSizeRowMode;
using DataGridViewColumn = System.Windows.Forms.DataGridViewColumn;
using DataGridViewContentAlignment = System.Windows.Forms.DataGridViewContentAlignment;
using DataGridViewRow = System.Windows.Forms.DataGridViewRow;
using DataGridViewTriState = System.Windows.Forms.DataGridViewTriState;
using DockStyle = System.Windows.Forms.DockStyle;
using Label = System.Windows.Forms.Label;
using LayoutEventArgs = System.Windows.Forms.LayoutEventArgs;
using Padding = System.Windows.Forms.Padding;
using PictureBox = System.Windows.Forms.PictureBox;
using Point = System.Drawing.Point;
using TabPage = System.Windows.Forms.TabPage;
using TableLayoutPanel = System.Windows.Forms.TableLayoutPanel;
using ToolStripMenuItem = System.Windows.Forms.ToolStripMenuItem;

#endregion

namespace BravoMex.PV.Desktop.WinForms
{
    public class ucResults : Page, IErgebnisView
    {
        #region private Felder

        /// <summary>
        /// Groups from the presenter's ResultsTree. Tree node 0 is the overview, so a group node's
        /// Index minus one is its position in this list.
        /// </summary>
        private List<ResultsGroup> _resultsGroups;

        /// <summary>
        /// One chart per overview tab, read by the tab handler with the tab's SelectedIndex;
        /// replaced through DiagrammResults.
        /// </summary>
        private List<ChartDTO> _diagramResults = new List<ChartDTO>();
        /// <summary>
        /// Chart inside _pnlDiagramm that shows whichever chart node is selected in the tree.
        /// </summary>
        private ChartPV _amResultsChart;
        /// <summary>
        /// Chart inside _pnlChart on the overview; it follows the selected tab.
        /// </summary>
        private ChartPV _pvResultsChart;
        /// <summary>
        /// Created anew on every InitializeCharts call, after the previous instance is disposed.
        /// </summary>
        private ucGrafikAusgabe _ucGrafikAusgabe;
        private ResultsPresenter _resultsPresenter;
        /// <summary>
        /// Number of extra nodes the tree handler subtracts from some node indexes. It starts at 1,
        /// and FillTree sets it to 2 once it adds the two extra child nodes of the Simulation
        /// group.
        /// </summary>
        private int _indexOffset = 1;

        #endregion

        #region Designer Felder

        /// <summary>
        /// Holds the image lists and the context menu, so Dispose releases them together.
        /// </summary>
        private IContainer components;
        private TableLayoutPanel _tlpMain;
        private SplitContainer _splitContainer;
        private AlsavexGroupBox _grbErgebnisse;
        private ImageList _imageListMenu;
        private ImageList _imageListTree;
        private Panel _pnlErgVers;
        private UltraTree _uTr_Ergebnisse;
        private Panel _pnlDiagramm;
        private DataGridView _dgrdResults;
        private ContextMenuStrip _ctxMenuResults;
        private ToolStripMenuItem _mnuitemKopieren;
        private Panel _pnlErgUeberblick;
        private TableLayoutPanel _tlpUeberblick;
        private TableLayoutPanel _tlpResultsCommon;
        private AlsavexGroupBox _grbWerteEinrichtungenKosten;
        private TableLayoutPanel _tlp_Wirtschaftlichkeit;
        private Label _lbl_GesamtkapitalrenditeValue;
        private Label _lbl_EinspeiseverguetungHalbjaehrungValue;
        private Label _lbl_KumulierterCashFlowValue;
        private Label _lbl_KumulierterCashFlow;
        private Label _lbl_EinspeiseverguetungHalbjaehrung;
        private Label _lbl_Gesamtkapitalrendite;
        private AlsavexGroupBox _grbTechnGuetendPVAnlage;
        private AlsavexGroupBox _grbSystemintegration;
        private TableLayoutPanel _tlp_TechnGuete;
        private Label _lbl_PVGeneratorenergie_ACValue;
        private Label _lbl_SpezErtragValue;
        private Label _lbl_AnlagennutzungsgradValue;
        private Label _lbl_Anlagennutzungsgrad;
        private Label _lbl_SpezErtrag;
        private Label _lbl_PVGeneratorenergie_AC;
        private TableLayoutPanel _tlp_Systemintegration;
        private Label _lbl_NetzbezugValue;
        private Label _lbl_NetzeinspeisungValue;
        private Label _lbl_Netzeinspeisung;
        private Label _lbl_Netzbezug;
        private Panel _pnlChart;
        private PictureBox _picBox;
        private Panel _pnlGrafikAusgabe;
        private AlsavexTabControl _tabCharts;
        private TabPage _tabPage1;
        private TabPage _tabPage2;
        private Panel _pnlEnergieFlussGrafik;
        private AlsavexPictureBox _picEnergieflussGrafik;
        private Panel _pnlWithCharts;
        private Panel _pnlWithChartsContent;

        #endregion

        #region public Eigenschaften

        /// <summary>
        /// Write-only. It replaces the chart list and shows entry 0 on the overview chart, so the
        /// list must not be empty.
        /// </summary>
        public List<ChartDTO> DiagrammResults
        {
            set
            {
                _diagramResults = value;
                _pvResultsChart.ConfigureChart(_diagramResults[0]);
            }
        }

        /// <summary>
        /// Write-only. Entries come in caption/value pairs in a fixed order: 0/1 go to
        /// Gesamtkapitalrendite, 2/3 to EinspeiseverguetungHalbjaehrung, and so on up to 14/15 for
        /// Netzeinspeisung. An empty list changes nothing, while a non-empty list must hold at
        /// least 16 entries because index 15 is read.
        /// </summary>
        public List<string> Ergebnisse
        {
            set
            {
                if (value.Count > 0)
                {
                    _lbl_Gesamtkapitalrendite.Text = value[0];
                    _lbl_GesamtkapitalrenditeValue.Text = value[1];
                    _lbl_EinspeiseverguetungHalbjaehrung.Text = value[2];
                    _lbl_EinspeiseverguetungHalbjaehrungValue.Text = value[3];
                    _lbl_KumulierterCashFlow.Text = value[4];
                    _lbl_KumulierterCashFlowValue.Text = value[5];
                    _lbl_PVGeneratorenergie_AC.Text = value[6];
                    _lbl_PVGeneratorenergie_ACValue.Text = value[7];
                    _lbl_SpezErtrag.Text = value[8];
                    _lbl_SpezErtragValue.Text = value[9];
                    _lbl_Anlagennutzungsgrad.Text = value[10];
                    _lbl_AnlagennutzungsgradValue.Text = value[11];
                    _lbl_Netzbezug.Text = value[12];
                    _lbl_NetzbezugValue.Text = value[13];
                    _lbl_Netzeinspeisung.Text = value[14];
                    _lbl_NetzeinspeisungValue.Text = value[15];
                }
            }
        }

        #endregion

        #region public Construktoren

        /// <summary>
        /// GuardProject runs before any control exists. InitializeComponent has to come before
        /// SetStaticTexts, because SetStaticTexts writes to the designer fields it creates.
        /// </summary>
        public ucResults(string caption)
            : base(caption)
        {
            // Projekt offen?
            BravoMex.PV.Main.Protection.AppProtection.GuardProject();
            _diagramResults = new List<ChartDTO>();

            _indexOffset = 1;

            InitializeComponent();
            SetStaticTexts();
        }

        /// <summary>
        /// Replaces the designer's hard-coded German captions with resource strings. The Ergebnisse
        /// setter may later overwrite the same caption labels.
        /// </summary>
        private void SetStaticTexts()
        {
            _grbSystemintegration.Text = Infrastructure.Resources.Properties.Resources.RS_Systemintegration;
            _grbTechnGuetendPVAnlage.Text = Infrastructure.Resources.Properties.Resources.RS_TechnGueteDerPVAnlage;
            _grbWerteEinrichtungenKosten.Text = Infrastructure.Resources.Properties.Resources.RS_Wirtschaftlichkeit;
            _mnuitemKopieren.Text = Infrastructure.Resources.Properties.Resources.RS_Kopieren;
            _lbl_KumulierterCashFlow.Text = Infrastructure.Resources.Properties.Resources.RS_KumulierterCashflow;
            _lbl_EinspeiseverguetungHalbjaehrung.Text =
                Infrastructure.Resources.Properties.Resources.RS_Einspeiseverguetung;
            _lbl_Gesamtkapitalrendite.Text = Infrastructure.Resources.Properties.Resources.RS_Gesamtkapitalrendite;
            _lbl_PVGeneratorenergie_AC.Text = Infrastructure.Resources.Properties.Resources.RS_PVGeneratorenergie_AC;
            _lbl_Anlagennutzungsgrad.Text = Infrastructure.Resources.Properties.Resources.RS_Anlagennutzungsgrad;
            _lbl_SpezErtrag.Text = Infrastructure.Resources.Properties.Resources.RS_SpezErtrag;
            _lbl_Netzbezug.Text = Infrastructure.Resources.Properties.Resources.RS_Netzbezug;
            _lbl_Netzeinspeisung.Text = Infrastructure.Resources.Properties.Resources.RS_Netzeinspeisung;
        }

        #endregion

        #region public Methoden

        /// <summary>
        /// The order matters. InitializeCharts creates _pvResultsChart and _ucGrafikAusgabe before
        /// ShowResults receives this view, and the setters dereference those controls.
        /// _resultsGroups must be set before FillTree reads it.
        /// </summary>
        public override void LoadPage()
        {
            base.LoadPage();

            InitializeCharts();

            // An empty list is skipped by the setter, so the labels keep their resource captions
            // and the designer's "-" values.
            Ergebnisse = new List<string>();

            _resultsPresenter =
                new ResultsPresenter(ProjectController.ProjectModel);

            _picEnergieflussGrafik.AddContextMenu(Infrastructure.Resources.Properties.Resources.RS_Kopieren,
                Images.kopieren);
            _picEnergieflussGrafik.BorderStyle = AlsavexPictureBox.BorderStyles.Standard;
            // The energy-flow image is generated once per load. Selecting its tree node only makes
            // the panel visible.
            _picEnergieflussGrafik.Image = _resultsPresenter.CreateEnergieflussGrafik();

            _resultsGroups = _resultsPresenter.ResultsTree;

            // Ergebnisanzeige mit Daten füllen
            if (!string.IsNullOrEmpty(ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data
                    .ModelString))
            {
                // This runs only when a simulation model string exists. Without one, the labels
                // keep their defaults and _ucGrafikAusgabe gets no presenter.
                _resultsPresenter.ShowResults(this);

                _ucGrafikAusgabe.ResultsPresenter = _resultsPresenter;
            }
            // The tree is built whether or not results exist, and it always contains at least the
            // overview node.
            FillTree();

        }

        #endregion

        #region private Methoden

        /// <summary>
        /// Erzeugt die Diagramme und die Grafikausgabe und ordnet sie in die Panels ein
        /// </summary>
        private void InitializeCharts()
        {
            // Panel colours are set here rather than in the designer so they follow the program's
            // colour scheme.
            _splitContainer.BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
            _splitContainer.Panel1.BackColor = ProgramManagement.Gui.Colors.BackGround;
            _splitContainer.Panel2.BackColor = ProgramManagement.Gui.Colors.BackGround;

            // A new chart is created on each call. Clearing _pnlChart first leaves exactly one
            // chart in it when LoadPage runs again.
            _pvResultsChart = new ChartPV();
            _pnlChart.Controls.Clear();
            _pnlChart.Controls.Add(_pvResultsChart);
            _pvResultsChart.Dock = DockStyle.Fill;

            // Whatever tab control sits in row 3, from the designer or from an earlier load, is
            // removed first, so that only one control occupies the row.
            _tlpUeberblick.Controls.Remove(_tabCharts);
            // Tabs appear only for systems with consumption that are not off-grid. Otherwise
            // _pnlChart goes straight into row 3 and shows only _diagramResults[0].
            if (ProjectController.ProjectModel.SystemTypeInfo.HasConsumption &&
                !ProjectController.ProjectModel.SystemTypeInfo.HasOffGrid)
            {
                _tabCharts = new AlsavexTabControl { DrawTabs = true };
                // Netmetering gives two tabs. Otherwise there are four, plus one for storage and
                // one for thermal, so four to six. The tab order must match _diagramResults; for
                // example, with storage but no thermal the fifth tab reads _diagramResults[4].
                if (ProjectController.ProjectModel.EinspeiseKonzeptNetmetering)
                {
                    _tabCharts.TabPages.Add("SolarErtrag",
                        Infrastructure.Resources.Properties.Resources.RS_SolarErtrag);
                    _tabCharts.TabPages.Add("Stromkostenersparnis",
                        Infrastructure.Resources.Properties.Resources.RS_Stromkostenersparnis);
                }
                else
                {
                    _tabCharts.TabPages.Add("SolarErtrag",
                        Infrastructure.Resources.Properties.Resources.RS_SolarErtrag);
                    _tabCharts.TabPages.Add("Erzeugungsbilanz",
                        Infrastructure.Resources.Properties.Resources.rs_Erzeugungsbilanz);
                    _tabCharts.TabPages.Add("NutzungDerPVEnergie",
                        Infrastructure.Resources.Properties.Resources.RS_NutzungDerPVEnergie);
                    _tabCharts.TabPages.Add("DeckungDesVerbrauchs",
                        Infrastructure.Resources.Properties.Resources.RS_DeckungDesVerbrauchs);
                    if (ProjectController.ProjectModel.SystemTypeInfo.HasStorage)
                    {
                        _tabCharts.TabPages.Add("DeckungDesGesamtVerbrauchs",
                            Infrastructure.Resources.Properties.Resources.RS_DeckungDesGesamtVerbrauchs);
                    }
                    if (ProjectController.ProjectModel.SystemTypeInfo.HasThermal)
                    {
                        _tabCharts.TabPages.Add("ThermischesSystem",
                            Infrastructure.Resources.Properties.Resources.RS_ThermischesSystem);
                    }
                }
                _tabCharts.Margin = new Padding(10, 3, 10, 3);
                // _pnlChart starts on the first tab. The tab handler moves it to whichever tab is
                // selected.
                _tabCharts.TabPages[0].Controls.Clear();
                _tabCharts.TabPages[0].Controls.Add(_pnlChart);
                _tabCharts.SelectedIndexChanged += _tabCharts_SelectedIndexChanged;
                _tlpUeberblick.Controls.Add(_tabCharts, 0, 3);
                _tabCharts.Dock = DockStyle.Fill;
            }
            else
            {
                _tlpUeberblick.Controls.Add(_pnlChart, 0, 3);
            }

            // A new tree chart is created on each call, and clearing _pnlDiagramm keeps only this
            // one.
            _amResultsChart = new ChartPV();
            _pnlDiagramm.Controls.Clear();
            _pnlDiagramm.Controls.Add(_amResultsChart);
            _amResultsChart.Dock = DockStyle.Fill;

            // The null-conditional covers the first call, when no instance exists yet.
            _ucGrafikAusgabe?.Dispose();
            // This is built with the current model string even when it is empty. LoadPage sets its
            // ResultsPresenter only for a non-empty string.
            _ucGrafikAusgabe =
                new ucGrafikAusgabe(ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString)
                {
                    Enabled = true
                };
            _pnlGrafikAusgabe.Controls.Clear();
            _pnlGrafikAusgabe.Controls.Add(_ucGrafikAusgabe);
            _ucGrafikAusgabe.Dock = DockStyle.Fill;
            // The matching MinimumSize and AutoScrollMinSize of 600×400 make the panel scroll
            // instead of shrinking the control below that size.
            _ucGrafikAusgabe.MinimumSize = new Size(600, 400);
            _pnlGrafikAusgabe.AutoScroll = true;
            _pnlGrafikAusgabe.AutoScrollMinSize = new Size(600, 400);

            // This runs last, so the controls created above are already part of the page when it
            // is called.
            GuiConfig.Instance.ConfigureControls(this);
        }

        /// <summary>
        /// Moves the one shared _pnlChart, with the chart docked in it, into the newly selected
        /// tab; adding it reparents it away from the previous tab. Then it shows the chart whose
        /// index equals the tab's, which needs _diagramResults to have at least as many entries as
        /// there are tabs.
        /// </summary>
        private void _tabCharts_SelectedIndexChanged(object sender, EventArgs e)
        {
            _tabCharts.SelectedTab.Controls.Clear();
            if (!_tabCharts.SelectedTab.Controls.Contains(_pnlChart))
            {
                _tabCharts.SelectedTab.Controls.Add(_pnlChart);
            }
            _pvResultsChart.ConfigureChart(_diagramResults[_tabCharts.SelectedIndex]);
        }

        /// <summary>
        /// Stellt die Struktur der Ergebnisanzeige im UltraTree-Steuerelement dar
        /// </summary>
        private void FillTree()
        {
            // The tree is rebuilt from scratch. Clear also drops the designer's placeholder nodes
            // Node0 to Node2.
            _uTr_Ergebnisse.Nodes.Clear();
            _uTr_Ergebnisse.Override.SelectionType = SelectType.Default;

            // Node 0 is always the overview, and its Tag is the RS_Ueberblick text that the
            // selection handler looks for. Because of this node, group nodes start at Index 1.
            UltraTreeNode ucgTopNode = _uTr_Ergebnisse.Nodes.Add(0.ToString());
            ucgTopNode.Override.ColumnSet = _uTr_Ergebnisse.ColumnSettings.ColumnSets["Basic"];
            ucgTopNode.Cells[0].Appearance.Image = Images.tabelle;
            ucgTopNode.Cells[0].Value = Infrastructure.Resources.Properties.Resources.RS_Ueberblick;
            ucgTopNode.Tag = ucgTopNode.Cells[0].Value;

            ucgTopNode.Override.NodeStyle = NodeStyle.Default;
            ucgTopNode.Expanded = false;
            // j numbers node keys across the whole tree so they stay unique. For example, a first
            // group with two tables uses keys "1", "2" and "3", and the next group starts at "4".
            int j = 1;
            foreach (ResultsGroup resultsGroup in _resultsGroups)
            {
                UltraTreeNode ucgHauptErgenis = _uTr_Ergebnisse.Nodes.Add(j.ToString());
                ucgHauptErgenis.Override.ColumnSet = _uTr_Ergebnisse.ColumnSettings.ColumnSets["Basic"];
                ucgHauptErgenis.Cells[0].Appearance.Image = Images.tabelle;
                ucgHauptErgenis.Cells[0].Value = resultsGroup.Name;
                // Group nodes are tagged as tables. Selecting one shows the group's MainTable, or
                // the combined table-and-chart view for a Tag containing RS_Simulation.
                ucgHauptErgenis.Tag = resultsGroup.Name + "Tabelle";
                ucgHauptErgenis.Override.NodeStyle = NodeStyle.Default;
                ucgHauptErgenis.Expanded = true;

                j++;
                // The Simulation group gets two extra children before its tables. They shift the
                // Index of every later sibling by 2, which is why _indexOffset becomes 2.
                if (resultsGroup.Name == Infrastructure.Resources.Properties.Resources.RS_Simulation)
                {
                    UltraTreeNode graphicsOutputNode = ucgHauptErgenis.Nodes.Add("GrafikAusgabe");
                    graphicsOutputNode.Override.ColumnSet = _uTr_Ergebnisse.ColumnSettings.ColumnSets["Basic"];
                    graphicsOutputNode.Cells[0].Appearance.Image = Images.grafik_edit;
                    graphicsOutputNode.Cells[0].Value = Infrastructure.Resources.Properties.Resources.RS_GrafikAusgabe;
                    graphicsOutputNode.Tag = graphicsOutputNode.Cells[0].Value;

                    UltraTreeNode energyFlowDiagram = ucgHauptErgenis.Nodes.Add("Energieflussgrafik");
                    energyFlowDiagram.Override.ColumnSet = _uTr_Ergebnisse.ColumnSettings.ColumnSets["Basic"];
                    energyFlowDiagram.Cells[0].Appearance.Image = Images.grafik;
                    energyFlowDiagram.Cells[0].Value =
                        Infrastructure.Resources.Properties.Resources.RS_EnergieFlussGrafik;
                    energyFlowDiagram.Tag = energyFlowDiagram.Cells[0].Value;
                    _indexOffset = 2;
                }
                // Tabelle, falls vorhanden, anzeigen
                if (resultsGroup.Tables != null)
                {
                    // Each table becomes a child of the group, and each of its sub-tables a
                    // grandchild keyed "j_i". For example, the sub-tables of the table with key
                    // "3" are keyed "3_0", "3_1" and so on.
                    foreach (ResultsGroup.ResultsTable table in resultsGroup.Tables)
                    {
                        UltraTreeNode ucgTabelle = ucgHauptErgenis.Nodes.Add(j.ToString());
                        ucgTabelle.Tag = table.TableName + "Tabelle";
                        ucgTabelle.Override.ColumnSet = _uTr_Ergebnisse.ColumnSettings.ColumnSets["Basic"];
                        ucgTabelle.Cells[0].Appearance.Image = Images.tabelle;
                        ucgTabelle.Cells[0].Value = table.TableName;
                        int i = 0;
                        // table.Tables is enumerated without a null check, unlike
                        // resultsGroup.Tables, so every table must carry a sub-table list, which
                        // may be empty.
                        foreach (ResultsGroup.ResultsTable subtable in table.Tables)
                        {
                            UltraTreeNode ucgUnterTabelle = ucgTabelle.Nodes.Add(j.ToInvString() + "_" + i.ToInvString());
                            ucgUnterTabelle.Tag = subtable.TableName + "Tabelle";
                            ucgUnterTabelle.Override.ColumnSet = _uTr_Ergebnisse.ColumnSettings.ColumnSets["Basic"];
                            ucgUnterTabelle.Cells[0].Appearance.Image = Images.tabelle;
                            ucgUnterTabelle.Cells[0].Value = subtable.TableName;
                            i++;
                        }
                        j++;
                    }
                }


                // Grafik(ken), falls vorhanden, anzeigen
                if (resultsGroup.Diagramme != null)
                {
                    // Chart nodes follow the table nodes of the same group. A chart's Index
                    // therefore counts the group's tables and, for Simulation, the two extra nodes
                    // before it; the handler subtracts both to reach Diagramme.
                    foreach (ChartDTO diagrams in resultsGroup.Diagramme)
                    {
                        UltraTreeNode ucgChart = ucgHauptErgenis.Nodes.Add(j.ToString());
                        // The "Grafik" suffix is not checked directly. The handler treats any Tag
                        // without "Tabelle" as a chart.
                        ucgChart.Tag = diagrams.Titel + "Grafik";
                        ucgChart.Override.ColumnSet = _uTr_Ergebnisse.ColumnSettings.ColumnSets["Basic"];
                        ucgChart.Cells[0].Appearance.Image = Images.grafik;
                        ucgChart.Cells[0].Value = diagrams.Titel;
                        int i = 0;
                        foreach (ChartDTO diagram in diagrams.Diagrams)
                        {
                            UltraTreeNode ucgUnterChart = ucgChart.Nodes.Add(j.ToInvString() + "_" + i.ToInvString());
                            ucgUnterChart.Tag = diagram.Titel + "Grafik";
                            ucgUnterChart.Override.ColumnSet = _uTr_Ergebnisse.ColumnSettings.ColumnSets["Basic"];
                            ucgUnterChart.Cells[0].Appearance.Image = Images.grafik;
                            ucgUnterChart.Cells[0].Value = diagram.Titel;
                            i++;
                        }
                        j++;
                    }
                }
            }
            // Node 0, the overview, is selected by default before the tree is handed to
            // GuiConfig.SizeUltraTree.
            _uTr_Ergebnisse.Nodes[0].Selected = true;
            GuiConfig.SizeUltraTree(_uTr_Ergebnisse);
        }

        /// <summary>
        /// Stellt die Ergebnis-Daten einer Tabelle im DataGridView dar.
        /// </summary>
        /// <param name="uDataGridView"></param>
        /// <param name="subTable"></param>
        private void DisplayTable(DataGridView uDataGridView, ResultsGroup.ResultsTable subTable)
        {
            #region DataSource setzen

            // Columns come from binding the ResultsTable, so the column-count checks, FillWeights
            // and row indexes below are only valid after this assignment.
            uDataGridView.DataSource = subTable;
            uDataGridView.Update();
            uDataGridView.Invalidate();

            // Layout stays suspended through all the styling and is resumed with
            // ResumeLayout(true) at the end, so the grid lays out once.
            uDataGridView.SuspendLayout();

            #region Scrolling einstellen

            // The width cap depends on the column count, with later checks overriding earlier
            // ones: 6 or more columns give 2000, 4 or 5 give 700, and 3 or fewer give 550. A
            // height of 0 leaves the height unlimited.
            uDataGridView.MaximumSize = new Size(2000, 0);
            if (uDataGridView.ColumnCount < 6)
            {
                uDataGridView.MaximumSize = new Size(700, 0);
            }
            if (uDataGridView.ColumnCount < 4)
            {
                uDataGridView.MaximumSize = new Size(550, 0);
            }

            #endregion

            #endregion

            // Spaltenbreiten, falls vorhanden, setzen
            if (subTable.FillWeights.Count == 0)
            {
                // Without FillWeights every column sizes to its content. Otherwise the grid fills
                // its width and column i gets FillWeights[i], so there must be no more weights
                // than columns.
                foreach (DataGridViewColumn uGrid in uDataGridView.Columns)
                {
                    uGrid.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                }
            }
            else
            {
                uDataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                int i = 0;
                foreach (int fillWeight in subTable.FillWeights)
                {
                    uDataGridView.Columns[i].FillWeight = fillWeight;
                    i++;
                }
            }

            #region Zeilen formatieren

            // Überschrift
            foreach (int rowNr in subTable.Headers)
            {
                // Row numbers in Headers, BoldList, EmptyRowList and Footer index the bound rows
                // and must be in range. A row in BoldList after Headers only changes its font
                // again.
                RowHeader(uDataGridView.Rows[rowNr]);
            }

            // BoldList
            foreach (int rowNr in subTable.BoldList)
            {
                RowBold(uDataGridView.Rows[rowNr]);
            }

            // EmptyRowList
            foreach (int rowNr in subTable.EmptyRowList)
            {
                // Rows in EmptyRowList become 8 px spacers. The Layout handler skips these rows,
                // so they keep that height.
                RowMini(uDataGridView.Rows[rowNr]);
            }

            // Footer
            foreach (int rowNr in subTable.Footer)
            {
                RowLinks(uDataGridView.Rows[rowNr]);
                // Footer rows are resized right away so their wrapped small-font text fits.
                uDataGridView.AutoResizeRow(rowNr, DataGridViewAutoSizeRowMode.AllCells);
            }

            #region numerische Spalten rechtsbündig

            foreach (int columnNr in subTable.NumericColumns)
            {
                // Only the columns listed in NumericColumns are right-aligned; all others keep the
                // default alignment.
                uDataGridView.Columns[columnNr].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            #endregion

            #region Schrift grün/rot einfärben

            // Every row wraps text. In non-header rows, each cell from column 1 on is coloured
            // from GetPositiveNegative of its text: -1 gives red, 1 gives green, anything else
            // ControlDarkDark. Column 0 is left alone, and cell values must be non-null because
            // ToString is called on them.
            for (int iRow = 0; iRow < uDataGridView.Rows.Count; iRow++)
            {
                uDataGridView.Rows[iRow].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                if (!subTable.Headers.Contains(iRow))
                {
                    for (int iCell = 1; iCell < uDataGridView.Rows[iRow].Cells.Count; iCell++)
                    {
                        int calc = subTable.GetPositiveNegative(uDataGridView.Rows[iRow].Cells[iCell].Value.ToString());
                        // A cell's own Style takes precedence over the row's DefaultCellStyle.
                        // Footer cells from column 1 on therefore lose RowLinks' grey, while
                        // header rows are skipped and keep theirs.
                        uDataGridView.Rows[iRow].Cells[iCell].Style.ForeColor = (calc == -1)
                            ? ProgramManagement.Gui.Colors.RedFont
                            : (calc == 1)
                                ? ProgramManagement.Gui.Colors.GreenFont
                                : SystemColors.ControlDarkDark;
                    }
                }
            }

            #endregion

            #endregion

            #region Spaltenbreite setzen

            foreach (DataGridViewColumn col in uDataGridView.Columns)
            {
                // MinimumWidth is raised to the content-based width, so Fill mode cannot squeeze a
                // column below its content. A preferred width of 2 or less keeps the existing
                // minimum.
                int width = col.GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, false);
                col.MinimumWidth = width > 2 ? width : col.MinimumWidth;
            }

            uDataGridView.ResumeLayout(true);

            // Focus comes before ClearSelection, so the grid ends up focused with no highlighted
            // cell.
            uDataGridView.Focus();

            uDataGridView.ClearSelection();

            #endregion
        }

        /// <summary>
        /// Runs on every layout of _dgrdResults and fits each row to its content, except rows in
        /// EmptyRowList, which keep their 8 px. It reads the table back from DataSource, so rows
        /// only exist once DisplayTable has bound a ResultsTable.
        /// </summary>
        private void uDataGridView_Layout(object sender, LayoutEventArgs e)
        {
            ResultsGroup.ResultsTable ucgBalanceTable = _dgrdResults.DataSource as ResultsGroup.ResultsTable;
            foreach (DataGridViewRow row in _dgrdResults.Rows)
            {
                if (!ucgBalanceTable.EmptyRowList.Contains(row.Index))
                {
                    row.Height = row.GetPreferredHeight(row.Index, DataGridViewAutoSizeRowMode.AllCells, false);
                }
            }
        }

        /// <summary>
        /// Header rows get the bold font, the header colour and a light grey background. The
        /// colouring loop skips them, so the colour stays.
        /// </summary>
        private void RowHeader(DataGridViewRow uRow)
        {
            uRow.DefaultCellStyle.Font = GuiConfig.Instance.BoldFont;
            uRow.DefaultCellStyle.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
            uRow.DefaultCellStyle.BackColor = Color.FromArgb(245, 245, 245);
        }

        private void RowBold(DataGridViewRow uRow)
        {
            uRow.DefaultCellStyle.Font = GuiConfig.Instance.BoldFont;
        }

        /// <summary>
        /// Fixed height for spacer rows; the Layout handler does not resize these.
        /// </summary>
        private void RowMini(DataGridViewRow uRow)
        {
            uRow.Height = 8;
        }

        /// <summary>
        /// Small grey font for footer rows. It also turns on wrapping in the grid-wide
        /// RowsDefaultCellStyle, not only for this row.
        /// </summary>
        private void RowLinks(DataGridViewRow uRow)
        {
            uRow.DefaultCellStyle.Font = GuiConfig.Instance.SmallFont;
            uRow.DefaultCellStyle.ForeColor = Color.FromArgb(102, 102, 102);
            uRow.DataGridView.RowsDefaultCellStyle.WrapMode = DataGridViewTriState.True;
        }

        /// <summary>
        /// Resets the right side, then dispatches on the selected node's Tag. Overview, graphics
        /// output and energy-flow nodes are matched by resource text. Any other node is a table
        /// when its Tag contains "Tabelle" and a chart otherwise, and the handler reaches its data
        /// through node Index values and parent indexes.
        /// </summary>
        private void On_uTr_Ergebnisse_AfterSelect(object sender, SelectEventArgs e)
        {
            if (_uTr_Ergebnisse.SelectedNodes.Count == 0)
                return;

            #region Display zurücksetzen
            // The graphics output chart is released on every selection change. Redraw builds the
            // output again when its node is selected.
            _ucGrafikAusgabe?.disposeChart(true);

            _pnlErgVers.Visible = false;
            _pnlWithCharts.Visible = false;
            _pnlDiagramm.Visible = false;
            _pnlErgUeberblick.Visible = false;
            _pnlGrafikAusgabe.Visible = false;
            _pnlEnergieFlussGrafik.Visible = false;
            #endregion
            // Every node gets its Tag in FillTree. Dispatch depends on the suffixes added there
            // ("Tabelle", "Grafik") and on the resource texts, so changing either
            // side breaks the selection.
            string strType = _uTr_Ergebnisse.SelectedNodes[0].Tag.ToString();
            // These use Contains rather than equality. A table node's Tag is its name plus
            // "Tabelle", so a table whose name holds one of these resource texts matches as well.
            bool nodeIsUeberblick = strType.Contains(Infrastructure.Resources.Properties.Resources.RS_Ueberblick);
            bool thisResultIsAGrafik = strType.Contains(Infrastructure.Resources.Properties.Resources.RS_GrafikAusgabe);
            bool nodeIsModulenergie = strType.Contains(
                Infrastructure.Resources.Properties.Resources.RS_Ergebnisse_pro_Modulflaeche);
            bool nodeIsFlussEnev = strType.Contains(
                Infrastructure.Resources.Properties.Resources.RS_Energieertrag_für_EnEV);
            bool nodeIsEnergieflussGrafik = strType.Contains(
                Infrastructure.Resources.Properties.Resources.RS_EnergieFlussGrafik);

            if (!nodeIsUeberblick && !thisResultIsAGrafik && !nodeIsEnergieflussGrafik)
            {
                UltraTreeNode uNode = _uTr_Ergebnisse.SelectedNodes[0];
                bool isTable = uNode.Tag.ToString().Contains("Tabelle");
                int index = uNode.Index;
                if (isTable)
                {
                    // Every table selection is tracked under its Tag, including group nodes.
                    new StatisticsTracker().TrackView("ResultTable_" + uNode.Tag);
                    // Level-0 table nodes are the group nodes.
                    bool isTopLevelTable = uNode.Level == 0;

                    // A Tag containing RS_Simulation selects the scrolling table-and-chart panel
                    // instead of the plain grid.
                    bool isSummaryTable =
                        strType.Contains(Infrastructure.Resources.Properties.Resources.RS_Simulation);
                    _pnlErgVers.Visible = !isSummaryTable;
                    _pnlWithCharts.Visible = isSummaryTable;
                    _pnlErgVers.Padding = new Padding(25);

                    if (isTopLevelTable)
                    {
                        if (isSummaryTable)
                        {
                            // The content height is reset before rebuilding; at the end it grows
                            // to the section's height.
                            _pnlWithChartsContent.Controls.Clear();
                            _pnlWithChartsContent.Height = 10;

                            ucResultSimulationSection secres = new ucResultSimulationSection();
                            _pnlWithChartsContent.Controls.Add(secres);

                            // The section gets one row per TablesWithCharts entry. The chart shows
                            // the entry's first chart, with a legend length taken from that chart,
                            // or stays unconfigured with legend length 0 when the entry has no
                            // charts.
                            foreach (var tableWithCharts in _resultsGroups[index - 1].TablesWithCharts)
                            {
                                var pvChart = new ChartPV();

                                int legendLength = 0;
                                if (tableWithCharts.Charts != null && tableWithCharts.Charts.Count > 0)
                                {
                                    pvChart.ConfigureChart(
                                        tableWithCharts.Charts.FirstOrDefault());

                                    legendLength = tableWithCharts.Charts.FirstOrDefault().Legende.Count;
                                }

                                secres.AddRow(pvChart, legendLength);

                                // DisplayTable styles LatestDataTable after each AddRow, and
                                // SetTableHeight runs after the styling.
                                DisplayTable(secres.LatestDataTable, tableWithCharts.Table);
                                secres.SetTableHeight();
                            }
                            // Width is the panel width minus 40; for example, 800 gives 760. The
                            // Resize handler later clamps child widths to the range 620 to 960.
                            secres.Width = (_pnlWithChartsContent.Width - 40);
                            secres.AutoSize = false;
                            secres.Location = new Point(0, 0);
                            // The panel takes the section's height and scrolls back to the top so
                            // the first row is visible.
                            _pnlWithChartsContent.Height = secres.Size.Height;
                            _pnlWithCharts.AutoScrollPosition = new Point(0, 0);
                        }
                        else
                        {
                            // A group other than Simulation shows its MainTable in the shared
                            // grid.
                            DisplayTable(_dgrdResults, _resultsGroups[index - 1].MainTable);
                        }
                    }
                    else
                    {
                        // Anzahl Einträge ohne die Untergruppen
                        if (nodeIsModulenergie || nodeIsFlussEnev)
                        {
                            // Tags for Modulenergie or EnEV tables have the extra sibling nodes
                            // removed from their index. For example, Index 3 with _indexOffset 2
                            // reads Tables[1].
                            index -= _indexOffset;
                        }
                        // At level 1 the parent's Index minus one picks the group and index picks
                        // the table. At level 2 the grandparent picks the group, the parent's
                        // Index picks the table, and index picks the sub-table.
                        if (uNode.Level == 1)
                        {
                            int mainNodeIndex = uNode.Parent.Index;

                            DisplayTable(_dgrdResults, _resultsGroups[mainNodeIndex - 1].Tables[index]);
                        }
                        else if (uNode.Level == 2)
                        {
                            int twoLevelUpperNodeIndex = uNode.Parent.Parent.Index;
                            int oneLevelUpperNodeIndex = uNode.Parent.Index;

                            DisplayTable(_dgrdResults,
                                _resultsGroups[twoLevelUpperNodeIndex - 1].Tables[oneLevelUpperNodeIndex].Tables[index]);
                        }
                    }
                }
                else
                {
                    // At level 2 the node is a sub-chart under a chart node; at level 1 it is a
                    // chart directly under its group.
                    bool hasParentTable = uNode.Level == 2;
                    int parentResultGroup = hasParentTable ? uNode.Parent.Parent.Index : uNode.Parent.Index;
                    ResultsGroup oResultsGroup = _resultsGroups[parentResultGroup - 1];
                    int diagramIndex = hasParentTable ? uNode.Parent.Index : uNode.Index;
                    if (oResultsGroup.Name == Infrastructure.Resources.Properties.Resources.RS_Simulation)
                    {
                        diagramIndex -= _indexOffset;
                    }
                    // Example in the Simulation group with 3 tables: the extra nodes have Index 0
                    // and 1, the tables 2 to 4, and the first chart 5. Subtracting 2 and then 3
                    // gives Diagramme[0].
                    ChartDTO diagram = oResultsGroup.Diagramme[diagramIndex - oResultsGroup.Tables.Count];
                    // Sub-chart nodes have no extra siblings, so their Index maps directly into
                    // Diagrams.
                    ChartDTO subDiagram = hasParentTable ? diagram.Diagrams[uNode.Index] : diagram;

                    _amResultsChart.ConfigureChart(
                        subDiagram);
                    new StatisticsTracker().TrackView("ResultChart_" + uNode.Tag);
                }
                // Tables end with _pnlErgVers visible and charts with _pnlDiagramm visible.
                _pnlErgVers.Visible = isTable;
                _pnlDiagramm.Visible = !isTable;
            }
            else
            {
                if (thisResultIsAGrafik)
                {
                    // The wait cursor covers the Redraw of the graphics output, which was released
                    // at the top of this handler.
                    iMainPresenter.SetCursorWaiting();

                    _pnlGrafikAusgabe.Visible = true;
                    _ucGrafikAusgabe.Redraw();

                    iMainPresenter.SetCursorDefault();
                }
                else if (nodeIsEnergieflussGrafik)
                {
                    iMainPresenter.SetCursorWaiting();

                    _pnlEnergieFlussGrafik.Visible = true;

                    iMainPresenter.SetCursorDefault();
                    new StatisticsTracker().TrackView("Energieflussgrafik");
                }
                else
                {
                    // Any remaining node in this branch is the overview, which shows labels and
                    // charts already filled at load.
                    _pnlErgUeberblick.Visible = true;
                    new StatisticsTracker().TrackView("ResultTable_SimulationModullflaeche");
                }
            }
        }

        /// <summary>
        /// Copies the selection of _dgrdResults, or the whole grid when nothing is selected, to the
        /// clipboard. SetDataObject keeps the data after the program exits and tries 3 times, 200
        /// ms apart. A failure is logged and not rethrown, and the selection is cleared afterwards
        /// either way.
        /// </summary>
        private void _mnuitemKopieren_Click(object sender, EventArgs e)
        {
            DataGridView uGrid = _dgrdResults;
            if (uGrid.SelectedCells.Count == 0)
            {
                uGrid.SelectAll();
            }

            DataObject content = uGrid.GetClipboardContent();

            // When there is nothing to copy, the method returns before clearing the selection.
            if (content == null)
                return;

            try
            {
                Clipboard.SetDataObject(content, true, 3, 200);
            }
            catch (Exception ex)
            {
                AlsavexLoggingConfiguration.GetLogger<ucResults>().Error(
                    "Could not copy uGridView data", ex);
            }
            uGrid.ClearSelection();
        }

        /// <summary>
        /// Each child is given a width of the panel width minus 40, clamped to 620 to 960. For
        /// example, 1100 gives 960, 700 gives 660, and 600 gives 620.
        /// </summary>
        private void _pnlWithChartsContent_Resize(object sender, EventArgs e)
        {
            _pnlWithChartsContent.SuspendLayout();
            foreach (var element in _pnlWithChartsContent.Controls)
            {
                if (element is Control item)
                {
                    item.Width =
                        Math.Max(Math.Min(_pnlWithChartsContent.Width - 40, 960), 620);
                }
            }
            _pnlWithChartsContent.ResumeLayout(true);
        }
        #endregion

        #region Designer

        /// <summary>
        /// Only components is disposed here; base.Dispose takes care of the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: the tree in Panel1, the six fill-docked panels stacked in
        /// Panel2, and the overview table layout with its label grids. All layouts are suspended
        /// first and resumed at the end. The placeholder tree nodes and tab pages are replaced at
        /// load by FillTree and InitializeCharts.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucResults));
            Appearance appearance1 = new Appearance();
            Appearance appearance2 = new Appearance();
            UltraTreeColumnSet ultraTreeColumnSet1 = new UltraTreeColumnSet();
            Appearance appearance3 = new Appearance();
            UltraTreeNodeColumn ultraTreeNodeColumn1 = new UltraTreeNodeColumn();
            Appearance appearance4 = new Appearance();
            UltraTreeColumnSet ultraTreeColumnSet2 = new UltraTreeColumnSet();
            Appearance appearance5 = new Appearance();
            UltraTreeNodeColumn ultraTreeNodeColumn2 = new UltraTreeNodeColumn();
            UltraTreeColumnSet ultraTreeColumnSet3 = new UltraTreeColumnSet();
            Appearance appearance6 = new Appearance();
            UltraTreeNodeColumn ultraTreeNodeColumn3 = new UltraTreeNodeColumn();
            UltraTreeColumnSet ultraTreeColumnSet4 = new UltraTreeColumnSet();
            UltraTreeNode ultraTreeNode1 = new UltraTreeNode();
            UltraTreeNode ultraTreeNode2 = new UltraTreeNode();
            UltraTreeNode ultraTreeNode3 = new UltraTreeNode();
            Override override1 = new Override();
            Appearance appearance7 = new Appearance();
            Appearance appearance8 = new Appearance();
            _imageListTree = new ImageList(components);
            _imageListMenu = new ImageList(components);
            _ctxMenuResults = new ContextMenuStrip(components);
            _mnuitemKopieren = new ToolStripMenuItem();
            _tlpMain = new TableLayoutPanel();
            _grbErgebnisse = new AlsavexGroupBox();
            _splitContainer = new SplitContainer();
            _uTr_Ergebnisse = new UltraTree();
            _pnlWithCharts = new Panel();
            _pnlWithChartsContent = new Panel();
            _pnlErgVers = new Panel();
            _dgrdResults = new DataGridView();
            _pnlEnergieFlussGrafik = new Panel();
            _picEnergieflussGrafik = new AlsavexPictureBox();
            _pnlErgUeberblick = new Panel();
            _tlpUeberblick = new TableLayoutPanel();
            _tabCharts = new AlsavexTabControl();
            _tabPage1 = new TabPage();
            _pnlChart = new Panel();
            _tabPage2 = new TabPage();
            _tlpResultsCommon = new TableLayoutPanel();
            _grbWerteEinrichtungenKosten = new AlsavexGroupBox();
            _tlp_Wirtschaftlichkeit = new TableLayoutPanel();
            _lbl_Gesamtkapitalrendite = new Label();
            _lbl_GesamtkapitalrenditeValue = new Label();
            _lbl_EinspeiseverguetungHalbjaehrung = new Label();
            _lbl_EinspeiseverguetungHalbjaehrungValue = new Label();
            _lbl_KumulierterCashFlow = new Label();
            _lbl_KumulierterCashFlowValue = new Label();
            _grbTechnGuetendPVAnlage = new AlsavexGroupBox();
            _tlp_TechnGuete = new TableLayoutPanel();
            _lbl_PVGeneratorenergie_AC = new Label();
            _lbl_PVGeneratorenergie_ACValue = new Label();
            _lbl_SpezErtrag = new Label();
            _lbl_SpezErtragValue = new Label();
            _lbl_Anlagennutzungsgrad = new Label();
            _lbl_AnlagennutzungsgradValue = new Label();
            _grbSystemintegration = new AlsavexGroupBox();
            _tlp_Systemintegration = new TableLayoutPanel();
            _lbl_Netzbezug = new Label();
            _lbl_NetzbezugValue = new Label();
            _lbl_Netzeinspeisung = new Label();
            _lbl_NetzeinspeisungValue = new Label();
            _pnlGrafikAusgabe = new Panel();
            _pnlDiagramm = new Panel();
            _picBox = new PictureBox();
            _ctxMenuResults.SuspendLayout();
            _tlpMain.SuspendLayout();
            _grbErgebnisse.SuspendLayout();
            ((ISupportInitialize)_splitContainer).BeginInit();
            _splitContainer.Panel1.SuspendLayout();
            _splitContainer.Panel2.SuspendLayout();
            _splitContainer.SuspendLayout();
            ((ISupportInitialize)_uTr_Ergebnisse).BeginInit();
            _pnlWithCharts.SuspendLayout();
            _pnlErgVers.SuspendLayout();
            ((ISupportInitialize)_dgrdResults).BeginInit();
            _pnlEnergieFlussGrafik.SuspendLayout();
            ((ISupportInitialize)_picEnergieflussGrafik).BeginInit();
            _pnlErgUeberblick.SuspendLayout();
            _tlpUeberblick.SuspendLayout();
            _tabCharts.SuspendLayout();
            _tabPage1.SuspendLayout();
            _tlpResultsCommon.SuspendLayout();
            _grbWerteEinrichtungenKosten.SuspendLayout();
            _tlp_Wirtschaftlichkeit.SuspendLayout();
            _grbTechnGuetendPVAnlage.SuspendLayout();
            _tlp_TechnGuete.SuspendLayout();
            _grbSystemintegration.SuspendLayout();
            _tlp_Systemintegration.SuspendLayout();
            ((ISupportInitialize)_picBox).BeginInit();
            SuspendLayout();
            // 
            // _imageListTree
            // 
            _imageListTree.ImageStream = (ImageListStreamer)resources.GetObject("_imageListTree.ImageStream");
            _imageListTree.TransparentColor = Color.Transparent;
            _imageListTree.Images.SetKeyName(0, "tabelle");
            _imageListTree.Images.SetKeyName(1, "grafik");
            // 
            // _imageListMenu
            // 
            _imageListMenu.ImageStream = (ImageListStreamer)resources.GetObject("_imageListMenu.ImageStream");
            _imageListMenu.TransparentColor = Color.Transparent;
            _imageListMenu.Images.SetKeyName(0, "kopieren");
            // 
            // _ctxMenuResults
            // 
            _ctxMenuResults.Items.AddRange(new ToolStripItem[] { _mnuitemKopieren });
            _ctxMenuResults.Name = "_ctxMenuResults";
            _ctxMenuResults.Size = new Size(164, 26);
            // 
            // _mnuitemKopieren
            // 
            _mnuitemKopieren.Image = (Image)resources.GetObject("_mnuitemKopieren.Image");
            _mnuitemKopieren.Name = "_mnuitemKopieren";
            _mnuitemKopieren.ShortcutKeys = Keys.C | Keys.Control;
            _mnuitemKopieren.Size = new Size(163, 22);
            _mnuitemKopieren.Text = "Kopieren";
            _mnuitemKopieren.Click += _mnuitemKopieren_Click;
            // 
            // _tlpMain
            // 
            _tlpMain.BackColor = SystemColors.HighlightText;
            _tlpMain.ColumnCount = 8;
            _tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            _tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            _tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            _tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            _tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            _tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            _tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            _tlpMain.Controls.Add(_grbErgebnisse, 1, 2);
            _tlpMain.Dock = DockStyle.Fill;
            _tlpMain.Location = new Point(0, 0);
            _tlpMain.Margin = new Padding(2, 30, 2, 2);
            _tlpMain.Name = "_tlpMain";
            _tlpMain.RowCount = 4;
            _tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            _tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            _tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tlpMain.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            _tlpMain.Size = new Size(814, 525);
            _tlpMain.TabIndex = 1;
            _tlpMain.SetColumnSpan(_grbErgebnisse, 6);
            // 
            // _grbErgebnisse
            // 
            _grbErgebnisse.Controls.Add(_splitContainer);
            _grbErgebnisse.Dock = DockStyle.Fill;
            _grbErgebnisse.Location = new Point(13, 47);
            _grbErgebnisse.Name = "_grbErgebnisse";
            _grbErgebnisse.Size = new Size(788, 465);
            _grbErgebnisse.TabIndex = 0;
            _grbErgebnisse.TabStop = false;
            // 
            // _splitContainer
            // 
            _splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            _splitContainer.BackColor = SystemColors.Control;
            _splitContainer.Location = new Point(3, 3);
            _splitContainer.Name = "_splitContainer";
            _splitContainer.Panel1.Controls.Add(_uTr_Ergebnisse);
            _splitContainer.Panel2.Controls.Add(_pnlWithCharts);
            _splitContainer.Panel2.Controls.Add(_pnlErgVers);
            _splitContainer.Panel2.Controls.Add(_pnlEnergieFlussGrafik);
            _splitContainer.Panel2.Controls.Add(_pnlErgUeberblick);
            _splitContainer.Panel2.Controls.Add(_pnlGrafikAusgabe);
            _splitContainer.Panel2.Controls.Add(_pnlDiagramm);
            _splitContainer.Size = new Size(782, 458);
            _splitContainer.SplitterDistance = 171;
            _splitContainer.TabIndex = 1;
            // 
            // _uTr_Ergebnisse
            // 
            _uTr_Ergebnisse.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            appearance1.ForeColor = Color.Black;
            _uTr_Ergebnisse.Appearance = appearance1;
            _uTr_Ergebnisse.BorderStyle = UIElementBorderStyle.None;
            _uTr_Ergebnisse.ColumnSettings.AllowColMoving = GridBagLayoutAllowMoving.None;
            _uTr_Ergebnisse.ColumnSettings.AllowSorting = DefaultableBoolean.False;
            _uTr_Ergebnisse.ColumnSettings.BorderStyleCell = UIElementBorderStyle.Rounded4;
            _uTr_Ergebnisse.ColumnSettings.BorderStyleColumnHeader = UIElementBorderStyle.None;
            appearance2.BackColor = Color.White;
            appearance2.BackColor2 = Color.White;
            appearance2.BorderColor = Color.White;
            appearance2.BorderColor2 = Color.White;
            appearance2.BorderColor3DBase = Color.White;
            appearance2.ForeColor = Color.White;
            _uTr_Ergebnisse.ColumnSettings.ColumnHeaderAppearance = appearance2;
            appearance3.BorderColor = Color.Transparent;
            appearance3.ForeColor = Color.Black;
            ultraTreeColumnSet1.CellAppearance = appearance3;
            appearance4.BackColor = Color.Transparent;
            ultraTreeNodeColumn1.ActiveCellAppearance = appearance4;
            ultraTreeNodeColumn1.Key = "Text";
            ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new Size(150, 24);
            ultraTreeNodeColumn1.LayoutInfo.PreferredLabelSize = new Size(150, 26);
            ultraTreeNodeColumn1.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn1.LayoutInfo.SpanY = 2;
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Key = "Basic";
            appearance5.BorderColor = Color.Transparent;
            ultraTreeColumnSet2.CellAppearance = appearance5;
            ultraTreeNodeColumn2.Key = "Text";
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet2.Key = "ColumnSet2";
            appearance6.BorderColor = Color.Transparent;
            ultraTreeColumnSet3.CellAppearance = appearance6;
            ultraTreeNodeColumn3.Key = "Text";
            ultraTreeColumnSet3.Columns.Add(ultraTreeNodeColumn3);
            ultraTreeColumnSet3.Key = "ColumnSet3";
            _uTr_Ergebnisse.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            _uTr_Ergebnisse.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet2);
            _uTr_Ergebnisse.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet3);
            _uTr_Ergebnisse.ColumnSettings.HeaderStyle = HeaderStyle.WindowsVista;
            _uTr_Ergebnisse.ColumnSettings.LabelPosition = NodeLayoutLabelPosition.None;
            ultraTreeColumnSet4.BorderStyleCell = UIElementBorderStyle.None;
            ultraTreeColumnSet4.BorderStyleColumnHeader = UIElementBorderStyle.None;
            ultraTreeColumnSet4.HeaderStyle = HeaderStyle.WindowsVista;
            ultraTreeColumnSet4.ShowSortIndicators = DefaultableBoolean.False;
            _uTr_Ergebnisse.ColumnSettings.RootColumnSet = ultraTreeColumnSet4;
            _uTr_Ergebnisse.ColumnSettings.ShowBandNodes = ShowBandNodes.Always;
            _uTr_Ergebnisse.ColumnSettings.ShowSortIndicators = DefaultableBoolean.False;
            _uTr_Ergebnisse.Font = new Font("Microsoft Sans Serif", 8F);
            _uTr_Ergebnisse.FullRowSelect = true;
            _uTr_Ergebnisse.HideExpansionIndicators = HideExpansionIndicators.Never;
            _uTr_Ergebnisse.HideSelection = false;
            _uTr_Ergebnisse.ImageTransparentColor = Color.Transparent;
            _uTr_Ergebnisse.Location = new Point(0, 9);
            _uTr_Ergebnisse.Margin = new Padding(3, 12, 3, 3);
            _uTr_Ergebnisse.Name = "_uTr_Ergebnisse";
            _uTr_Ergebnisse.NodeConnectorColor = SystemColors.ControlDark;
            _uTr_Ergebnisse.NodeConnectorStyle = NodeConnectorStyle.Dotted;
            ultraTreeNode1.AllowCellEdit = AllowCellEdit.Disabled;
            ultraTreeNode1.LeftImages.Add("tabelle");
            ultraTreeNode3.Text = "Node2";
            ultraTreeNode2.Nodes.AddRange(new UltraTreeNode[] { ultraTreeNode3 });
            ultraTreeNode2.Text = "Node1";
            ultraTreeNode1.Nodes.AddRange(new UltraTreeNode[] { ultraTreeNode2 });
            ultraTreeNode1.Text = "Node0";
            _uTr_Ergebnisse.Nodes.AddRange(new UltraTreeNode[] { ultraTreeNode1 });
            appearance7.ForeColor = Color.Black;
            override1.ActiveNodeAppearance = appearance7;
            appearance8.ForeColor = Color.Black;
            override1.SelectedNodeAppearance = appearance8;
            _uTr_Ergebnisse.Override = override1;
            _uTr_Ergebnisse.Scrollable = Scrollbar.ShowIfNeeded;
            _uTr_Ergebnisse.Size = new Size(165, 469);
            _uTr_Ergebnisse.TabIndex = 3;
            _uTr_Ergebnisse.ViewStyle = ViewStyle.FreeForm;
            _uTr_Ergebnisse.AfterSelect += On_uTr_Ergebnisse_AfterSelect;
            // 
            // _pnlWithCharts
            // 
            _pnlWithCharts.AutoScroll = true;
            _pnlWithCharts.AutoScrollMinSize = new Size(600, 0);
            _pnlWithCharts.Controls.Add(_pnlWithChartsContent);
            _pnlWithCharts.Dock = DockStyle.Fill;
            _pnlWithCharts.Location = new Point(0, 0);
            _pnlWithCharts.Name = "_pnlWithCharts";
            _pnlWithCharts.Size = new Size(607, 458);
            _pnlWithCharts.TabIndex = 0;
            // 
            // _pnlWithChartsContent
            // 
            _pnlWithChartsContent.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            _pnlWithChartsContent.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _pnlWithChartsContent.Location = new Point(3, 3);
            _pnlWithChartsContent.Name = "_pnlWithChartsContent";
            _pnlWithChartsContent.Size = new Size(601, 407);
            _pnlWithChartsContent.TabIndex = 0;
            _pnlWithChartsContent.Resize += _pnlWithChartsContent_Resize;
            // 
            // _pnlErgVers
            // 
            _pnlErgVers.AutoSize = true;
            _pnlErgVers.ContextMenuStrip = _ctxMenuResults;
            _pnlErgVers.Controls.Add(_dgrdResults);
            _pnlErgVers.Dock = DockStyle.Fill;
            _pnlErgVers.Location = new Point(0, 0);
            _pnlErgVers.Name = "_pnlErgVers";
            _pnlErgVers.Padding = new Padding(25);
            _pnlErgVers.Size = new Size(607, 458);
            _pnlErgVers.TabIndex = 1;
            // 
            // _dgrdResults
            // 
            _dgrdResults.AllowUserToAddRows = false;
            _dgrdResults.AllowUserToDeleteRows = false;
            _dgrdResults.AllowUserToResizeColumns = false;
            _dgrdResults.AllowUserToResizeRows = false;
            _dgrdResults.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            _dgrdResults.ColumnHeadersVisible = false;
            _dgrdResults.ContextMenuStrip = _ctxMenuResults;
            _dgrdResults.Dock = DockStyle.Fill;
            _dgrdResults.EditMode = DataGridViewEditMode.EditProgrammatically;
            _dgrdResults.Location = new Point(25, 25);
            _dgrdResults.Margin = new Padding(10);
            _dgrdResults.Name = "_dgrdResults";
            _dgrdResults.RowHeadersVisible = false;
            _dgrdResults.RowTemplate.Height = 18;
            _dgrdResults.RowTemplate.ReadOnly = true;
            _dgrdResults.ShowCellToolTips = false;
            _dgrdResults.Size = new Size(557, 408);
            _dgrdResults.TabIndex = 1;
            _dgrdResults.Layout += uDataGridView_Layout;
            // 
            // _pnlEnergieFlussGrafik
            // 
            _pnlEnergieFlussGrafik.Controls.Add(_picEnergieflussGrafik);
            _pnlEnergieFlussGrafik.Dock = DockStyle.Fill;
            _pnlEnergieFlussGrafik.Location = new Point(0, 0);
            _pnlEnergieFlussGrafik.Name = "_pnlEnergieFlussGrafik";
            _pnlEnergieFlussGrafik.Size = new Size(607, 458);
            _pnlEnergieFlussGrafik.TabIndex = 1;
            // 
            // _picEnergieflussGrafik
            // 
            _picEnergieflussGrafik.DefaultImage = null;
            _picEnergieflussGrafik.Dock = DockStyle.Fill;
            _picEnergieflussGrafik.Image = null;
            _picEnergieflussGrafik.Location = new Point(0, 0);
            _picEnergieflussGrafik.Name = "_picEnergieflussGrafik";
            _picEnergieflussGrafik.Size = new Size(607, 458);
            _picEnergieflussGrafik.SizeMode = PictureBoxSizeMode.Zoom;
            _picEnergieflussGrafik.TabIndex = 0;
            _picEnergieflussGrafik.TabStop = false;
            // 
            // _pnlErgUeberblick
            // 
            _pnlErgUeberblick.Controls.Add(_tlpUeberblick);
            _pnlErgUeberblick.Dock = DockStyle.Fill;
            _pnlErgUeberblick.Location = new Point(0, 0);
            _pnlErgUeberblick.Name = "_pnlErgUeberblick";
            _pnlErgUeberblick.Size = new Size(607, 458);
            _pnlErgUeberblick.TabIndex = 3;
            // 
            // _tlpUeberblick
            // 
            _tlpUeberblick.ColumnCount = 1;
            _tlpUeberblick.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _tlpUeberblick.Controls.Add(_tabCharts, 0, 3);
            _tlpUeberblick.Controls.Add(_tlpResultsCommon, 0, 1);
            _tlpUeberblick.Dock = DockStyle.Fill;
            _tlpUeberblick.Location = new Point(0, 0);
            _tlpUeberblick.Name = "_tlpUeberblick";
            _tlpUeberblick.RowCount = 4;
            _tlpUeberblick.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            _tlpUeberblick.RowStyles.Add(new RowStyle(SizeType.Absolute, 150F));
            _tlpUeberblick.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            _tlpUeberblick.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tlpUeberblick.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            _tlpUeberblick.Size = new Size(607, 458);
            _tlpUeberblick.TabIndex = 0;
            // 
            // _tabCharts
            // 
            _tabCharts.Appearance = TabAppearance.FlatButtons;
            _tabCharts.Controls.Add(_tabPage1);
            _tabCharts.Controls.Add(_tabPage2);
            _tabCharts.Dock = DockStyle.Fill;
            _tabCharts.Location = new Point(10, 173);
            _tabCharts.Margin = new Padding(10, 3, 10, 3);
            _tabCharts.Name = "_tabCharts";
            _tabCharts.SelectedIndex = 0;
            _tabCharts.Size = new Size(587, 282);
            _tabCharts.TabIndex = 0;
            // 
            // _tabPage1
            // 
            _tabPage1.Controls.Add(_pnlChart);
            _tabPage1.Location = new Point(4, 28);
            _tabPage1.Name = "_tabPage1";
            _tabPage1.Padding = new Padding(3);
            _tabPage1.Size = new Size(579, 250);
            _tabPage1.TabIndex = 0;
            _tabPage1.Text = "tabPage1";
            _tabPage1.UseVisualStyleBackColor = true;
            // 
            // _pnlChart
            // 
            _pnlChart.Dock = DockStyle.Fill;
            _pnlChart.Location = new Point(3, 3);
            _pnlChart.Name = "_pnlChart";
            _pnlChart.Size = new Size(573, 244);
            _pnlChart.TabIndex = 1;
            // 
            // _tabPage2
            // 
            _tabPage2.Location = new Point(4, 28);
            _tabPage2.Name = "_tabPage2";
            _tabPage2.Padding = new Padding(3);
            _tabPage2.Size = new Size(579, 250);
            _tabPage2.TabIndex = 1;
            _tabPage2.Text = "tabPage2";
            _tabPage2.UseVisualStyleBackColor = true;
            // 
            // _tlpResultsCommon
            // 
            _tlpResultsCommon.ColumnCount = 2;
            _tlpResultsCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _tlpResultsCommon.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            _tlpResultsCommon.Controls.Add(_grbWerteEinrichtungenKosten, 0, 0);
            _tlpResultsCommon.Controls.Add(_grbTechnGuetendPVAnlage, 1, 0);
            _tlpResultsCommon.Controls.Add(_grbSystemintegration, 0, 1);
            _tlpResultsCommon.Dock = DockStyle.Fill;
            _tlpResultsCommon.Location = new Point(3, 13);
            _tlpResultsCommon.Name = "_tlpResultsCommon";
            _tlpResultsCommon.RowCount = 2;
            _tlpResultsCommon.RowStyles.Add(new RowStyle(SizeType.Percent, 65F));
            _tlpResultsCommon.RowStyles.Add(new RowStyle(SizeType.Percent, 35F));
            _tlpResultsCommon.Size = new Size(601, 144);
            _tlpResultsCommon.TabIndex = 18;
            // 
            // _grbWerteEinrichtungenKosten
            // 
            _grbWerteEinrichtungenKosten.Controls.Add(_tlp_Wirtschaftlichkeit);
            _grbWerteEinrichtungenKosten.Dock = DockStyle.Fill;
            _grbWerteEinrichtungenKosten.Location = new Point(10, 3);
            _grbWerteEinrichtungenKosten.Margin = new Padding(10, 3, 3, 3);
            _grbWerteEinrichtungenKosten.Name = "_grbWerteEinrichtungenKosten";
            _grbWerteEinrichtungenKosten.Size = new Size(287, 87);
            _grbWerteEinrichtungenKosten.TabIndex = 0;
            _grbWerteEinrichtungenKosten.TabStop = false;
            _grbWerteEinrichtungenKosten.Text = "Wirtschaftlichkeit";
            // 
            // _tlp_Wirtschaftlichkeit
            // 
            _tlp_Wirtschaftlichkeit.ColumnCount = 2;
            _tlp_Wirtschaftlichkeit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            _tlp_Wirtschaftlichkeit.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            _tlp_Wirtschaftlichkeit.Controls.Add(_lbl_Gesamtkapitalrendite, 0, 0);
            _tlp_Wirtschaftlichkeit.Controls.Add(_lbl_GesamtkapitalrenditeValue, 1, 0);
            _tlp_Wirtschaftlichkeit.Controls.Add(_lbl_EinspeiseverguetungHalbjaehrung, 0, 1);
            _tlp_Wirtschaftlichkeit.Controls.Add(_lbl_EinspeiseverguetungHalbjaehrungValue, 1, 1);
            _tlp_Wirtschaftlichkeit.Controls.Add(_lbl_KumulierterCashFlow, 0, 2);
            _tlp_Wirtschaftlichkeit.Controls.Add(_lbl_KumulierterCashFlowValue, 1, 2);
            _tlp_Wirtschaftlichkeit.Dock = DockStyle.Fill;
            _tlp_Wirtschaftlichkeit.Location = new Point(3, 16);
            _tlp_Wirtschaftlichkeit.Name = "_tlp_Wirtschaftlichkeit";
            _tlp_Wirtschaftlichkeit.RowCount = 3;
            _tlp_Wirtschaftlichkeit.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            _tlp_Wirtschaftlichkeit.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            _tlp_Wirtschaftlichkeit.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            _tlp_Wirtschaftlichkeit.Size = new Size(281, 68);
            _tlp_Wirtschaftlichkeit.TabIndex = 0;
            // 
            // _lbl_Gesamtkapitalrendite
            // 
            _lbl_Gesamtkapitalrendite.AutoSize = true;
            _lbl_Gesamtkapitalrendite.Dock = DockStyle.Fill;
            _lbl_Gesamtkapitalrendite.ImeMode = ImeMode.NoControl;
            _lbl_Gesamtkapitalrendite.Location = new Point(3, 3);
            _lbl_Gesamtkapitalrendite.Margin = new Padding(3);
            _lbl_Gesamtkapitalrendite.Name = "_lbl_Gesamtkapitalrendite";
            _lbl_Gesamtkapitalrendite.Padding = new Padding(5, 0, 0, 0);
            _lbl_Gesamtkapitalrendite.Size = new Size(162, 16);
            _lbl_Gesamtkapitalrendite.TabIndex = 0;
            _lbl_Gesamtkapitalrendite.Text = "Gesamtkapitalrendite";
            _lbl_Gesamtkapitalrendite.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _lbl_GesamtkapitalrenditeValue
            // 
            _lbl_GesamtkapitalrenditeValue.AutoSize = true;
            _lbl_GesamtkapitalrenditeValue.Dock = DockStyle.Fill;
            _lbl_GesamtkapitalrenditeValue.ForeColor = SystemColors.ControlDarkDark;
            _lbl_GesamtkapitalrenditeValue.ImeMode = ImeMode.NoControl;
            _lbl_GesamtkapitalrenditeValue.Location = new Point(171, 3);
            _lbl_GesamtkapitalrenditeValue.Margin = new Padding(3);
            _lbl_GesamtkapitalrenditeValue.Name = "_lbl_GesamtkapitalrenditeValue";
            _lbl_GesamtkapitalrenditeValue.Padding = new Padding(0, 0, 5, 0);
            _lbl_GesamtkapitalrenditeValue.Size = new Size(107, 16);
            _lbl_GesamtkapitalrenditeValue.TabIndex = 3;
            _lbl_GesamtkapitalrenditeValue.Text = "-";
            _lbl_GesamtkapitalrenditeValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _lbl_EinspeiseverguetungHalbjaehrung
            // 
            _lbl_EinspeiseverguetungHalbjaehrung.AutoSize = true;
            _lbl_EinspeiseverguetungHalbjaehrung.Dock = DockStyle.Fill;
            _lbl_EinspeiseverguetungHalbjaehrung.ImeMode = ImeMode.NoControl;
            _lbl_EinspeiseverguetungHalbjaehrung.Location = new Point(3, 25);
            _lbl_EinspeiseverguetungHalbjaehrung.Margin = new Padding(3);
            _lbl_EinspeiseverguetungHalbjaehrung.Name = "_lbl_EinspeiseverguetungHalbjaehrung";
            _lbl_EinspeiseverguetungHalbjaehrung.Padding = new Padding(5, 0, 0, 0);
            _lbl_EinspeiseverguetungHalbjaehrung.Size = new Size(162, 16);
            _lbl_EinspeiseverguetungHalbjaehrung.TabIndex = 1;
            _lbl_EinspeiseverguetungHalbjaehrung.Text = "Einspeisevergütung";
            _lbl_EinspeiseverguetungHalbjaehrung.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _lbl_EinspeiseverguetungHalbjaehrungValue
            // 
            _lbl_EinspeiseverguetungHalbjaehrungValue.AutoSize = true;
            _lbl_EinspeiseverguetungHalbjaehrungValue.Dock = DockStyle.Fill;
            _lbl_EinspeiseverguetungHalbjaehrungValue.ForeColor = SystemColors.ControlDarkDark;
            _lbl_EinspeiseverguetungHalbjaehrungValue.ImeMode = ImeMode.NoControl;
            _lbl_EinspeiseverguetungHalbjaehrungValue.Location = new Point(171, 25);
            _lbl_EinspeiseverguetungHalbjaehrungValue.Margin = new Padding(3);
            _lbl_EinspeiseverguetungHalbjaehrungValue.Name = "_lbl_EinspeiseverguetungHalbjaehrungValue";
            _lbl_EinspeiseverguetungHalbjaehrungValue.Padding = new Padding(0, 0, 5, 0);
            _lbl_EinspeiseverguetungHalbjaehrungValue.Size = new Size(107, 16);
            _lbl_EinspeiseverguetungHalbjaehrungValue.TabIndex = 4;
            _lbl_EinspeiseverguetungHalbjaehrungValue.Text = "-";
            _lbl_EinspeiseverguetungHalbjaehrungValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _lbl_KumulierterCashFlow
            // 
            _lbl_KumulierterCashFlow.AutoSize = true;
            _lbl_KumulierterCashFlow.Dock = DockStyle.Fill;
            _lbl_KumulierterCashFlow.ImeMode = ImeMode.NoControl;
            _lbl_KumulierterCashFlow.Location = new Point(3, 47);
            _lbl_KumulierterCashFlow.Margin = new Padding(3);
            _lbl_KumulierterCashFlow.Name = "_lbl_KumulierterCashFlow";
            _lbl_KumulierterCashFlow.Padding = new Padding(5, 0, 0, 0);
            _lbl_KumulierterCashFlow.Size = new Size(162, 18);
            _lbl_KumulierterCashFlow.TabIndex = 2;
            _lbl_KumulierterCashFlow.Text = "Kumulierter Cashflow";
            _lbl_KumulierterCashFlow.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _lbl_KumulierterCashFlowValue
            // 
            _lbl_KumulierterCashFlowValue.AutoSize = true;
            _lbl_KumulierterCashFlowValue.Dock = DockStyle.Fill;
            _lbl_KumulierterCashFlowValue.ForeColor = SystemColors.ControlDarkDark;
            _lbl_KumulierterCashFlowValue.ImeMode = ImeMode.NoControl;
            _lbl_KumulierterCashFlowValue.Location = new Point(171, 47);
            _lbl_KumulierterCashFlowValue.Margin = new Padding(3);
            _lbl_KumulierterCashFlowValue.Name = "_lbl_KumulierterCashFlowValue";
            _lbl_KumulierterCashFlowValue.Padding = new Padding(0, 0, 5, 0);
            _lbl_KumulierterCashFlowValue.Size = new Size(107, 18);
            _lbl_KumulierterCashFlowValue.TabIndex = 5;
            _lbl_KumulierterCashFlowValue.Text = "-";
            _lbl_KumulierterCashFlowValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _grbTechnGuetendPVAnlage
            // 
            _grbTechnGuetendPVAnlage.Controls.Add(_tlp_TechnGuete);
            _grbTechnGuetendPVAnlage.Dock = DockStyle.Fill;
            _grbTechnGuetendPVAnlage.Location = new Point(303, 3);
            _grbTechnGuetendPVAnlage.Margin = new Padding(3, 3, 10, 3);
            _grbTechnGuetendPVAnlage.Name = "_grbTechnGuetendPVAnlage";
            _grbTechnGuetendPVAnlage.Size = new Size(288, 87);
            _grbTechnGuetendPVAnlage.TabIndex = 1;
            _grbTechnGuetendPVAnlage.TabStop = false;
            _grbTechnGuetendPVAnlage.Text = "Technische Güte der PV-Anlage";
            // 
            // _tlp_TechnGuete
            // 
            _tlp_TechnGuete.ColumnCount = 2;
            _tlp_TechnGuete.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 60F));
            _tlp_TechnGuete.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 40F));
            _tlp_TechnGuete.Controls.Add(_lbl_PVGeneratorenergie_AC, 0, 0);
            _tlp_TechnGuete.Controls.Add(_lbl_PVGeneratorenergie_ACValue, 1, 0);
            _tlp_TechnGuete.Controls.Add(_lbl_SpezErtrag, 0, 1);
            _tlp_TechnGuete.Controls.Add(_lbl_SpezErtragValue, 1, 1);
            _tlp_TechnGuete.Controls.Add(_lbl_Anlagennutzungsgrad, 0, 2);
            _tlp_TechnGuete.Controls.Add(_lbl_AnlagennutzungsgradValue, 1, 2);
            _tlp_TechnGuete.Dock = DockStyle.Fill;
            _tlp_TechnGuete.Location = new Point(3, 16);
            _tlp_TechnGuete.Name = "_tlp_TechnGuete";
            _tlp_TechnGuete.RowCount = 3;
            _tlp_TechnGuete.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            _tlp_TechnGuete.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            _tlp_TechnGuete.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33334F));
            _tlp_TechnGuete.Size = new Size(282, 68);
            _tlp_TechnGuete.TabIndex = 1;
            // 
            // _lbl_PVGeneratorenergie_AC
            // 
            _lbl_PVGeneratorenergie_AC.AutoSize = true;
            _lbl_PVGeneratorenergie_AC.Dock = DockStyle.Fill;
            _lbl_PVGeneratorenergie_AC.ImeMode = ImeMode.NoControl;
            _lbl_PVGeneratorenergie_AC.Location = new Point(3, 3);
            _lbl_PVGeneratorenergie_AC.Margin = new Padding(3);
            _lbl_PVGeneratorenergie_AC.Name = "_lbl_PVGeneratorenergie_AC";
            _lbl_PVGeneratorenergie_AC.Padding = new Padding(5, 0, 0, 0);
            _lbl_PVGeneratorenergie_AC.Size = new Size(163, 16);
            _lbl_PVGeneratorenergie_AC.TabIndex = 0;
            _lbl_PVGeneratorenergie_AC.Text = "PV-Generatorenergie (AC-Netz)";
            _lbl_PVGeneratorenergie_AC.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _lbl_PVGeneratorenergie_ACValue
            // 
            _lbl_PVGeneratorenergie_ACValue.AutoSize = true;
            _lbl_PVGeneratorenergie_ACValue.Dock = DockStyle.Fill;
            _lbl_PVGeneratorenergie_ACValue.ForeColor = SystemColors.ControlDarkDark;
            _lbl_PVGeneratorenergie_ACValue.ImeMode = ImeMode.NoControl;
            _lbl_PVGeneratorenergie_ACValue.Location = new Point(172, 3);
            _lbl_PVGeneratorenergie_ACValue.Margin = new Padding(3);
            _lbl_PVGeneratorenergie_ACValue.Name = "_lbl_PVGeneratorenergie_ACValue";
            _lbl_PVGeneratorenergie_ACValue.Padding = new Padding(0, 0, 5, 0);
            _lbl_PVGeneratorenergie_ACValue.Size = new Size(107, 16);
            _lbl_PVGeneratorenergie_ACValue.TabIndex = 3;
            _lbl_PVGeneratorenergie_ACValue.Text = "-";
            _lbl_PVGeneratorenergie_ACValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _lbl_SpezErtrag
            // 
            _lbl_SpezErtrag.AutoSize = true;
            _lbl_SpezErtrag.Dock = DockStyle.Fill;
            _lbl_SpezErtrag.ImeMode = ImeMode.NoControl;
            _lbl_SpezErtrag.Location = new Point(3, 25);
            _lbl_SpezErtrag.Margin = new Padding(3);
            _lbl_SpezErtrag.Name = "_lbl_SpezErtrag";
            _lbl_SpezErtrag.Padding = new Padding(5, 0, 0, 0);
            _lbl_SpezErtrag.Size = new Size(163, 16);
            _lbl_SpezErtrag.TabIndex = 1;
            _lbl_SpezErtrag.Text = "Spez. Jahresertrag";
            _lbl_SpezErtrag.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _lbl_SpezErtragValue
            // 
            _lbl_SpezErtragValue.AutoSize = true;
            _lbl_SpezErtragValue.Dock = DockStyle.Fill;
            _lbl_SpezErtragValue.ForeColor = SystemColors.ControlDarkDark;
            _lbl_SpezErtragValue.ImeMode = ImeMode.NoControl;
            _lbl_SpezErtragValue.Location = new Point(172, 25);
            _lbl_SpezErtragValue.Margin = new Padding(3);
            _lbl_SpezErtragValue.Name = "_lbl_SpezErtragValue";
            _lbl_SpezErtragValue.Padding = new Padding(0, 0, 5, 0);
            _lbl_SpezErtragValue.Size = new Size(107, 16);
            _lbl_SpezErtragValue.TabIndex = 4;
            _lbl_SpezErtragValue.Text = "-";
            _lbl_SpezErtragValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _lbl_Anlagennutzungsgrad
            // 
            _lbl_Anlagennutzungsgrad.AutoSize = true;
            _lbl_Anlagennutzungsgrad.Dock = DockStyle.Fill;
            _lbl_Anlagennutzungsgrad.ImeMode = ImeMode.NoControl;
            _lbl_Anlagennutzungsgrad.Location = new Point(3, 47);
            _lbl_Anlagennutzungsgrad.Margin = new Padding(3);
            _lbl_Anlagennutzungsgrad.Name = "_lbl_Anlagennutzungsgrad";
            _lbl_Anlagennutzungsgrad.Padding = new Padding(5, 0, 0, 0);
            _lbl_Anlagennutzungsgrad.Size = new Size(163, 18);
            _lbl_Anlagennutzungsgrad.TabIndex = 2;
            _lbl_Anlagennutzungsgrad.Text = "Anlagennutzungsgrad";
            _lbl_Anlagennutzungsgrad.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _lbl_AnlagennutzungsgradValue
            // 
            _lbl_AnlagennutzungsgradValue.AutoSize = true;
            _lbl_AnlagennutzungsgradValue.Dock = DockStyle.Fill;
            _lbl_AnlagennutzungsgradValue.ForeColor = SystemColors.ControlDarkDark;
            _lbl_AnlagennutzungsgradValue.ImeMode = ImeMode.NoControl;
            _lbl_AnlagennutzungsgradValue.Location = new Point(172, 47);
            _lbl_AnlagennutzungsgradValue.Margin = new Padding(3);
            _lbl_AnlagennutzungsgradValue.Name = "_lbl_AnlagennutzungsgradValue";
            _lbl_AnlagennutzungsgradValue.Padding = new Padding(0, 0, 5, 0);
            _lbl_AnlagennutzungsgradValue.Size = new Size(107, 18);
            _lbl_AnlagennutzungsgradValue.TabIndex = 5;
            _lbl_AnlagennutzungsgradValue.Text = "-";
            _lbl_AnlagennutzungsgradValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _grbSystemintegration
            // 
            _tlpResultsCommon.SetColumnSpan(_grbSystemintegration, 2);
            _grbSystemintegration.Controls.Add(_tlp_Systemintegration);
            _grbSystemintegration.Dock = DockStyle.Fill;
            _grbSystemintegration.Location = new Point(10, 96);
            _grbSystemintegration.Margin = new Padding(10, 3, 10, 3);
            _grbSystemintegration.Name = "_grbSystemintegration";
            _grbSystemintegration.Size = new Size(581, 45);
            _grbSystemintegration.TabIndex = 2;
            _grbSystemintegration.TabStop = false;
            _grbSystemintegration.Text = "Systemintegration";
            // 
            // _tlp_Systemintegration
            // 
            _tlp_Systemintegration.ColumnCount = 5;
            _tlp_Systemintegration.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            _tlp_Systemintegration.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            _tlp_Systemintegration.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            _tlp_Systemintegration.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 30F));
            _tlp_Systemintegration.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            _tlp_Systemintegration.Controls.Add(_lbl_Netzbezug, 0, 0);
            _tlp_Systemintegration.Controls.Add(_lbl_NetzbezugValue, 1, 0);
            _tlp_Systemintegration.Controls.Add(_lbl_Netzeinspeisung, 3, 0);
            _tlp_Systemintegration.Controls.Add(_lbl_NetzeinspeisungValue, 4, 0);
            _tlp_Systemintegration.Dock = DockStyle.Fill;
            _tlp_Systemintegration.Location = new Point(3, 16);
            _tlp_Systemintegration.Name = "_tlp_Systemintegration";
            _tlp_Systemintegration.RowCount = 1;
            _tlp_Systemintegration.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _tlp_Systemintegration.Size = new Size(575, 26);
            _tlp_Systemintegration.TabIndex = 1;
            // 
            // _lbl_Netzbezug
            // 
            _lbl_Netzbezug.AutoSize = true;
            _lbl_Netzbezug.Dock = DockStyle.Fill;
            _lbl_Netzbezug.ImeMode = ImeMode.NoControl;
            _lbl_Netzbezug.Location = new Point(3, 3);
            _lbl_Netzbezug.Margin = new Padding(3);
            _lbl_Netzbezug.Name = "_lbl_Netzbezug";
            _lbl_Netzbezug.Padding = new Padding(5, 0, 0, 0);
            _lbl_Netzbezug.Size = new Size(163, 20);
            _lbl_Netzbezug.TabIndex = 0;
            _lbl_Netzbezug.Text = "Netzbezug";
            _lbl_Netzbezug.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _lbl_NetzbezugValue
            // 
            _lbl_NetzbezugValue.AutoSize = true;
            _lbl_NetzbezugValue.Dock = DockStyle.Fill;
            _lbl_NetzbezugValue.ForeColor = SystemColors.ControlDarkDark;
            _lbl_NetzbezugValue.ImeMode = ImeMode.NoControl;
            _lbl_NetzbezugValue.Location = new Point(172, 3);
            _lbl_NetzbezugValue.Margin = new Padding(3);
            _lbl_NetzbezugValue.Name = "_lbl_NetzbezugValue";
            _lbl_NetzbezugValue.Padding = new Padding(0, 0, 5, 0);
            _lbl_NetzbezugValue.Size = new Size(107, 20);
            _lbl_NetzbezugValue.TabIndex = 3;
            _lbl_NetzbezugValue.Text = "-";
            _lbl_NetzbezugValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _lbl_Netzeinspeisung
            // 
            _lbl_Netzeinspeisung.AutoSize = true;
            _lbl_Netzeinspeisung.Dock = DockStyle.Fill;
            _lbl_Netzeinspeisung.ImeMode = ImeMode.NoControl;
            _lbl_Netzeinspeisung.Location = new Point(295, 3);
            _lbl_Netzeinspeisung.Margin = new Padding(3);
            _lbl_Netzeinspeisung.Name = "_lbl_Netzeinspeisung";
            _lbl_Netzeinspeisung.Padding = new Padding(5, 0, 0, 0);
            _lbl_Netzeinspeisung.Size = new Size(163, 20);
            _lbl_Netzeinspeisung.TabIndex = 1;
            _lbl_Netzeinspeisung.Text = "Netzeinspeisung";
            _lbl_Netzeinspeisung.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // _lbl_NetzeinspeisungValue
            // 
            _lbl_NetzeinspeisungValue.AutoSize = true;
            _lbl_NetzeinspeisungValue.Dock = DockStyle.Fill;
            _lbl_NetzeinspeisungValue.ForeColor = SystemColors.ControlDarkDark;
            _lbl_NetzeinspeisungValue.ImeMode = ImeMode.NoControl;
            _lbl_NetzeinspeisungValue.Location = new Point(464, 3);
            _lbl_NetzeinspeisungValue.Margin = new Padding(3);
            _lbl_NetzeinspeisungValue.Name = "_lbl_NetzeinspeisungValue";
            _lbl_NetzeinspeisungValue.Padding = new Padding(0, 0, 5, 0);
            _lbl_NetzeinspeisungValue.Size = new Size(108, 20);
            _lbl_NetzeinspeisungValue.TabIndex = 4;
            _lbl_NetzeinspeisungValue.Text = "-";
            _lbl_NetzeinspeisungValue.TextAlign = ContentAlignment.MiddleRight;
            // 
            // _pnlGrafikAusgabe
            // 
            _pnlGrafikAusgabe.Dock = DockStyle.Fill;
            _pnlGrafikAusgabe.Location = new Point(0, 0);
            _pnlGrafikAusgabe.Name = "_pnlGrafikAusgabe";
            _pnlGrafikAusgabe.Size = new Size(607, 458);
            _pnlGrafikAusgabe.TabIndex = 1;
            // 
            // _pnlDiagramm
            // 
            _pnlDiagramm.Dock = DockStyle.Fill;
            _pnlDiagramm.Location = new Point(0, 0);
            _pnlDiagramm.Name = "_pnlDiagramm";
            _pnlDiagramm.Padding = new Padding(20);
            _pnlDiagramm.Size = new Size(607, 458);
            _pnlDiagramm.TabIndex = 17;
            // 
            // _picBox
            // 
            _picBox.Dock = DockStyle.Fill;
            _picBox.ImeMode = ImeMode.NoControl;
            _picBox.Location = new Point(0, 0);
            _picBox.Name = "_picBox";
            _picBox.Size = new Size(607, 458);
            _picBox.SizeMode = PictureBoxSizeMode.StretchImage;
            _picBox.TabIndex = 0;
            _picBox.TabStop = false;
            // 
            // ucResults
            // 
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScroll = true;
            AutoScrollMinSize = new Size(700, 430);
            BackColor = SystemColors.HighlightText;
            Controls.Add(_tlpMain);
            Name = "ucResults";
            Size = new Size(814, 525);
            Tag = "Results";
            _ctxMenuResults.ResumeLayout(false);
            _tlpMain.ResumeLayout(false);
            _grbErgebnisse.ResumeLayout(false);
            _splitContainer.Panel1.ResumeLayout(false);
            _splitContainer.Panel2.ResumeLayout(false);
            _splitContainer.Panel2.PerformLayout();
            ((ISupportInitialize)_splitContainer).EndInit();
            _splitContainer.ResumeLayout(false);
            ((ISupportInitialize)_uTr_Ergebnisse).EndInit();
            _pnlWithCharts.ResumeLayout(false);
            _pnlErgVers.ResumeLayout(false);
            ((ISupportInitialize)_dgrdResults).EndInit();
            _pnlEnergieFlussGrafik.ResumeLayout(false);
            ((ISupportInitialize)_picEnergieflussGrafik).EndInit();
            _pnlErgUeberblick.ResumeLayout(false);
            _tlpUeberblick.ResumeLayout(false);
            _tabCharts.ResumeLayout(false);
            _tabPage1.ResumeLayout(false);
            _tlpResultsCommon.ResumeLayout(false);
            _grbWerteEinrichtungenKosten.ResumeLayout(false);
            _tlp_Wirtschaftlichkeit.ResumeLayout(false);
            _tlp_Wirtschaftlichkeit.PerformLayout();
            _grbTechnGuetendPVAnlage.ResumeLayout(false);
            _tlp_TechnGuete.ResumeLayout(false);
            _tlp_TechnGuete.PerformLayout();
            _grbSystemintegration.ResumeLayout(false);
            _tlp_Systemintegration.ResumeLayout(false);
            _tlp_Systemintegration.PerformLayout();
            ((ISupportInitialize)_picBox).EndInit();
            ResumeLayout(false);
        }

        #endregion

    }
}
