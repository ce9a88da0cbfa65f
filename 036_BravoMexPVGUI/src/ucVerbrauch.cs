/*
 * Shows and edits the project's consumption groups. LoadPage creates a presenter, colours the
 * controls, and shows or hides them by system type. It then takes the ConsumptionModel from
 * ProjectModel and builds a tree with a total node over one child per group. Picking the total
 * node draws a stacked monthly chart of all groups; picking a group shows a cached ucLastabwurf
 * editor for it. The add, duplicate and delete buttons change model.Data.ConsumptionGroups, reset
 * the sum and rebuild the tree. The model and Presenter are null until LoadPage has run, so every
 * handler relies on it having come first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BravoMex.Infrastructure.Common;
using BravoMex.PV.GUI.Consumption;
using Infragistics.Win.UltraWinTree;
using QuareTix.PV.Main.WorkflowManager;
using QuareTix.PV.Main.GUI;
using BravoMex.PV.Main.ProgramManagement;
using QuareTix.Common.Forms;
using BravoMex.PV.Models;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.ErrorHandling;
using BravoMex.Infrastructure.Resources.Properties;
using QuareTix.PV.Main.ProjectController;

namespace BravoMex.PV.GUI
{
    /// <summary>
    /// A page whose panels and labels switch between an off-grid and an on-grid layout, depending
    /// on ProjectModel.SystemTypeInfo.
    /// </summary>
    public class ucVerbrauch : Page
    {
        /// <summary>
        /// Taken from ProjectModel on every load; the tree, buttons and labels all read and write
        /// it.
        /// </summary>
        private ConsumptionModel model;
        /// <summary>
        /// Holds one ucLastabwurf per group model instance, created on the group's first selection
        /// and reused afterwards. It is replaced with an empty dictionary on each load.
        /// </summary>
        Dictionary<ConsumptionGroupModel, ucLastabwurf> ucLastabwurfCollection;
        /// <summary>
        /// Upper bound of numLastEingegeben, set to 1,000,000 in the constructor.
        /// </summary>
        private readonly decimal maxValueNum8002;

        /// <summary>
        /// Created anew in SetPresenter. It is handed to each ucLastabwurf and builds the chart's
        /// data table.
        /// </summary>
        private IVerbrauchPresenter m_Presenter;
        private IVerbrauchPresenter Presenter { get { return m_Presenter; } set { m_Presenter = value; } }

        private IContainer components;
        private TableLayoutPanel tableLayoutPanelDetails;
        private SplitContainer splitContainer;
        private UltraTree treeVerbrauchsgruppen;
        private AlsavexGroupBox grpboxChart;
        private AlsavexGroupBox grpboxVerbrauchswerte;
        private TableLayoutPanel tblForOffGridOnly;
        private RadioButton radLtgBerechnen;
        private RadioButton radLtgEingeben;
        private Label lblMaxLeistungZeitText;
        private Label lblMaxLeistungZeitEingabeText;
        private AlsavexNumericEditor numLastEingegeben;
        private Label lblMaxLeistungText;
        private TableLayoutPanel tblVerbrauchswerte;
        private Label lblJaehrlicherGesamtverbrauch;
        private Label lblLastabwurf;
        private Label lblJaehrlicherGesamtverbrauchText;
        private Label lblLastabwurfText;
        private Panel pnlChart;
        private Panel tblForOnGridOnly;
        private Label lblSpitzenverbrauch_Text;
        private Label lblSpitzenverbrauch_Title;
        private Label lblJaehrlicherGesamtverbrauch_Text;
        private Label lblJaehrlicherGesamtverbrauch_Title;
        private Panel pnlWerte;
        private TableLayoutPanel tblOnGridWerte;
        private ToolStrip toolStrip;
        private ToolStripButton btnNeu;
        private ToolStripButton btnDuplizieren;
        private ToolStripButton btnLoeschen;


        /// <summary>
        /// Builds the controls and the static texts. Model-dependent state is only filled in by
        /// LoadPage.
        /// </summary>
        public ucVerbrauch(string caption) : base(caption)
        {
            InitializeComponent();
            maxValueNum8002 = 1000000;
            LoadTextsOnGui();
        }

        private void LoadTextsOnGui()
        {
            grpboxVerbrauchswerte.Text = Resources.RS_Verbrauchswerte;
            lblJaehrlicherGesamtverbrauch.Text = Resources.RS_JaehrlicherGesamtverbrauch;
            lblJaehrlicherGesamtverbrauch_Title.Text = Resources.RS_JaehrlicherGesamtverbrauch;
            lblSpitzenverbrauch_Title.Text = Resources.RS_Spitzenverbrauch;
            lblLastabwurf.Text = Resources.RS_VerbrauchLastabwurf;
            radLtgBerechnen.Text = Resources.RS_SpitzenverbrauchBerechnen;
            radLtgEingeben.Text = Resources.RS_SpitzenverbrauchEingeben;
            btnDuplizieren.ToolTipText = Resources.RS_Duplizieren;
            btnLoeschen.ToolTipText = Resources.RS_Loeschen;
            btnNeu.ToolTipText = Resources.RS_Neu;
        }


        /// <summary>
        /// Runs on every LoadPage, so each load gets a new VerbrauchPresenter before the model is
        /// read.
        /// </summary>
        private void SetPresenter()
        {
            Presenter = new VerbrauchPresenter();
            splitContainer.BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
            splitContainer.Panel1.BackColor = ProgramManagement.Gui.Colors.BackGround;
            splitContainer.Panel2.BackColor = ProgramManagement.Gui.Colors.BackGround;
            pnlChart.BackColor = ProgramManagement.Gui.Colors.BackGround;
            lblJaehrlicherGesamtverbrauch_Title.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
            lblSpitzenverbrauch_Title.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
            lblJaehrlicherGesamtverbrauch_Text.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
            lblSpitzenverbrauch_Text.ForeColor = ProgramManagement.Gui.Colors.HeadersAndDiagram;
            UpdateGUIForSystemType();
        }

        /// <summary>
        /// Activates or deactivates displays
        /// </summary>
        private void UpdateGUIForSystemType()
        {
            // If both flags are true, Panel1 is set visible but then collapsed, leaving only the
            // chart side.
            bool hasOffGrid = ProjectModel.SystemTypeInfo.HasOffGrid;
            bool hasOnGrid = ProjectModel.SystemTypeInfo.HasOnGrid;

            tblForOffGridOnly.Visible = hasOffGrid;
            splitContainer.Panel1.Visible = hasOffGrid;
            grpboxVerbrauchswerte.Visible = hasOffGrid;

            tblForOnGridOnly.Visible = hasOnGrid;

            // Stays disabled until the "enter" radio button is checked through its CheckedChanged
            // handler.
            numLastEingegeben.Enabled = false;

            splitContainer.Panel1Collapsed = hasOnGrid;

            // Je nach Anlagentyp Panelgröße anpassen
            tableLayoutPanelDetails.RowStyles[3].Height = hasOffGrid ? 87 : 50;
        }

        /// <summary>
        /// With the root node or no node selected, both buttons are disabled. Delete also needs
        /// more than one group; for example, with one group selected, Duplicate is on and Delete is
        /// off. This keeps at least one group, which CreateDataForTreeView needs.
        /// </summary>
        private void UpdateVisibilityButtons()
        {
            bool buttonsStatus = false;
            if (treeVerbrauchsgruppen.SelectedNodes.Count > 0)
            {
                buttonsStatus = treeVerbrauchsgruppen.SelectedNodes[0].Level != 0;
            }
            btnLoeschen.Enabled = model.Data.ConsumptionGroups.Count > 1 && buttonsStatus;
            btnDuplizieren.Enabled = buttonsStatus;
        }


        public override void LoadPage()
        {
            base.LoadPage();
            SetPresenter();
            RecieveModelFromProjectController();
        }

        private void RecieveModelFromProjectController()
        {
            model = ProjectModel.ConsumptionModel;

            // Limits are first reset to 0..maximum, then the stored value is bound, then the
            // minimum is raised to the calculated peak and the value lifted if it falls below.
            // Both helpers do nothing when HasOnGrid is also true.
            if (ProjectModel.SystemTypeInfo.HasOffGrid)
            {
                CalculateCurrentVerbrMax();
                SetOrResetDataBinding(numLastEingegeben, new Binding("Value", model.Data.LeistungEingabe, "Value"));
                SetVerbrauchsleistungEingabenMaxValue();
            }

            UpdateVisibilityButtons();
            // Only radLtgEingeben has a CheckedChanged handler. Changing its Checked state writes
            // the flag back to the model and enables or disables the editor.
            radLtgEingeben.Checked = model.Data.LeistungEingebenStattBerechnen.Value;
            radLtgBerechnen.Checked = !model.Data.LeistungEingebenStattBerechnen.Value;
            UpdateCalculatedMaximumPowerTextBoxes();
            lblMaxLeistungZeitEingabeText.Text = String.Format("{0} " + Resources.RS_Uhr, model.VerbrauchMaxLeistungZeitEingegeben);

            //Lastabwurf
            ucLastabwurfCollection = new Dictionary<ConsumptionGroupModel, ucLastabwurf>();

            CreateDataForTreeView();

            UpdateTextboxesChart();
            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Rebuilds the tree from scratch. The local "model" is the root node, hence this.model for
        /// the data. Each child's Tag is its ConsumptionGroupModel, which every handler reads back.
        /// Selecting Nodes[0].Nodes[0] needs at least one group.
        /// </summary>
        private void CreateDataForTreeView()
        {
            treeVerbrauchsgruppen.Nodes.Clear();

            UltraTreeNode model = treeVerbrauchsgruppen.Nodes.Add(Resources.RS_Gesamtverbrauch);

            foreach (ConsumptionGroupModel item in this.model.Data.ConsumptionGroups)
            {
                UltraTreeNode newNode = model.Nodes.Add(item.Data.Id.ToString());
                newNode.Text = item.Name;
                newNode.Tag = item;
            }

            treeVerbrauchsgruppen.Nodes[0].Expanded = true;
            treeVerbrauchsgruppen.Nodes[0].Nodes[0].Selected = true;
        }


        /// <summary>
        /// The sender is radLtgEingeben, so Checked true means the entered value is used instead of
        /// the calculated one, and the editor is enabled.
        /// </summary>
        private void radLtgBerechnen_CheckedChanged(object sender, EventArgs e)
        {
            model.Data.LeistungEingebenStattBerechnen.Value = ((RadioButton)sender).Checked;
            numLastEingegeben.Enabled = ((RadioButton)sender).Checked;
            UpdateStatusPanel();
        }

        /// <summary>
        /// Sets the minimum to the calculated peak, so an entered peak can't be lower. For example,
        /// a calculated 12.5 and a value of 8 gives 12.5.
        /// </summary>
        private void SetVerbrauchsleistungEingabenMaxValue()
        {
            if (ProjectModel.SystemTypeInfo.HasOnGrid)
                return;

            numLastEingegeben.DecimalPlaces = 1;
            numLastEingegeben.Minimum = (decimal)model.VerbrauchsleistungBerechnetMax;
            numLastEingegeben.Maximum = maxValueNum8002;

            if (numLastEingegeben.Value < numLastEingegeben.Minimum)
                numLastEingegeben.Value = numLastEingegeben.Minimum;
        }

        /// <summary>
        /// Resets the range to 0..maxValueNum8002 before binding. A negative value is lifted to 0.
        /// </summary>
        private void CalculateCurrentVerbrMax()
        {
            if (ProjectModel.SystemTypeInfo.HasOnGrid)
                return;

            numLastEingegeben.DecimalPlaces = 1;
            numLastEingegeben.Minimum = 0;
            numLastEingegeben.Maximum = maxValueNum8002;

            if (numLastEingegeben.Value < numLastEingegeben.Minimum)
                numLastEingegeben.Value = numLastEingegeben.Minimum;
        }

        private void UpdateCalculatedMaximumPowerTextBoxes()
        {
            lblMaxLeistungText.Text = model.VerbrauchsleistungBerechnetMax.ToString();
            lblMaxLeistungZeitText.Text = String.Format("{0} " + Resources.RS_Uhr, model.VerbrauchMaxLeistungZeitBerechnet);
        }

        /// <summary>
        /// The off-grid branch wins when both flags are set. The on-grid branch also retitles the
        /// peak label to the Spitzenlast text, replacing the text set in LoadTextsOnGui.
        /// </summary>
        private void UpdateTextboxesChart()
        {
            if (ProjectModel.SystemTypeInfo.HasOffGrid)
            {
                lblLastabwurfText.Text = String.Format("( {0} " + Resources.RS_kWh + ")", model.VerbrauchMitLastabwurf);
                lblJaehrlicherGesamtverbrauchText.Text = model.Verbrauch.JahreswertGui;
                UpdateCalculatedMaximumPowerTextBoxes();
            }
            else
            {
                lblJaehrlicherGesamtverbrauch_Text.Text = model.Verbrauch.JahreswertGui;
                lblSpitzenverbrauch_Text.Text = model.VerbrauchsleistungMaxText;
                lblSpitzenverbrauch_Title.Text = Resources.RS_Spitzenlast;
            }

            UpdateStatusPanel();
        }

        private void numLastEingegeben_Validated(object sender, EventArgs e)
        {
            UpdateStatusPanel();
        }

        /// <summary>
        /// Turns the group×month table into 12 rows of one value per group. For example, group A
        /// [10, 20, …] and group B [1, 2, …] give month 0 = [10, 1] and month 1 = [20, 2]. Each
        /// group's list needs at least 12 entries. The legend follows the same group order as the
        /// columns.
        /// </summary>
        private void UpdateChartForGesamtwert()
        {
            //VerbrauchsgruppenMonatswerte einlesen
            List<double[]> valuesForMonth = new List<double[]>();
            List<List<double>> table = model.Data.ConsumptionGroups.Select(c => c.LastSummeW.MonateInkWh).ToList();

            for (int monthIndex = 0; monthIndex < 12; monthIndex++)
            {
                double[] groupValues = new double[table.Count];

                for (int i = 0; i < table.Count; i++)
                {
                    List<double> group = table[i];    // each value-group
                    groupValues[i] = group[monthIndex]; // take value of monthIndex
                }

                valuesForMonth.Add(groupValues);
            }

            ChartDTO data = new ChartDTO()
            {
                BeschriftungOhneEinheitYAchse = Resources.RS_Energie,
                EinheitYAchse = Resources.RS_KilowattStundeTage,
                Data = Presenter.SetDataTable(valuesForMonth),
                ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StackedColumn,
                Colors = ProgramManagement.Gui.Colors.StackedBarChartPalette,
                Legende = model.Data.ConsumptionGroups.Select(c => c.Name).ToList(),
            };

            ChartPV panel = new ChartPV();
            // Clearing only detaches the current control; cached ucLastabwurf editors stay in the
            // dictionary for reuse.
            pnlChart.Controls.Clear();
            pnlChart.Controls.Add(panel);
            panel.Dock = DockStyle.Fill;
            panel.ConfigureChart(data);
        }

        /// <summary>
        /// Level 0 is the total node; any deeper node carries a group in its Tag. After either
        /// view, the labels and the editor minimum are refreshed, since the group values may have
        /// moved the calculated peak.
        /// </summary>
        private void treeVerbrauchsgruppen_AfterSelect(object sender, SelectEventArgs e)
        {
            if (treeVerbrauchsgruppen.SelectedNodes.Count == 0)
                return;

            UpdateVisibilityButtons();

            if (treeVerbrauchsgruppen.SelectedNodes[0].Level == 0)
            {
                // Gesamtverbrauch selected
                UpdateChartForGesamtwert();
            }
            else
            {
                // einer der Punkte bei Verbrauch selected
                ConsumptionGroupModel item = treeVerbrauchsgruppen.SelectedNodes[0].Tag as ConsumptionGroupModel;

                if (!ucLastabwurfCollection.ContainsKey(item))
                {
                    // ItemNumber_ValueChanged is passed in so that edits inside the group editor
                    // update this page's totals.
                    ucLastabwurfCollection.Add(item, new ucLastabwurf(Presenter, item, ItemNumber_ValueChanged));
                }

                pnlChart.Controls.Clear();
                pnlChart.Controls.Add(ucLastabwurfCollection[item]);
                pnlChart.Controls[0].Dock = DockStyle.Fill;
            }

            UpdateTextboxesChart();

            SetVerbrauchsleistungEingabenMaxValue();
        }

        /// <summary>
        /// Called by a ucLastabwurf when one of its values changes. The new totals can change the
        /// calculated peak and so the editor minimum.
        /// </summary>
        private void ItemNumber_ValueChanged(object sender, EventArgs e)
        {
            UpdateTextboxesChart();
            SetVerbrauchsleistungEingabenMaxValue();
        }

        /// <summary>
        /// The new group gets Count + 1; with 3 groups it gets 4. Rebuilding the tree selects the
        /// first group, not the new one.
        /// </summary>
        private void btnNeu_Click(object sender, EventArgs e)
        {
            int maxID = model.Data.ConsumptionGroups.Count;
            model.Data.ConsumptionGroups.Add(new ConsumptionGroupModel(maxID + 1));
            model.ResetSum();

            // Werte vom Gesamtwert aktualisieren
            CreateDataForTreeView();
            UpdateVisibilityButtons();

            SetVerbrauchsleistungEingabenMaxValue();
        }

        /// <summary>
        /// The button is only enabled while a group node is selected, so SelectedNodes[0].Tag holds
        /// a group. The new group, numbered Count + 1, is filled from it through Assign.
        /// </summary>
        private void btnKopieren_Click(object sender, EventArgs e)
        {
            int maxID = model.Data.ConsumptionGroups.Count;

            ConsumptionGroupModel line = treeVerbrauchsgruppen.SelectedNodes[0].Tag as ConsumptionGroupModel;

            ConsumptionGroupModel newLine = new ConsumptionGroupModel(maxID + 1);
            newLine.Assign(line);

            model.Data.ConsumptionGroups.Add(newLine);
            model.ResetSum();

            // Werte vom Gesamtwert aktualisieren
            UpdateVisibilityButtons();
            CreateDataForTreeView();

            SetVerbrauchsleistungEingabenMaxValue();
        }

        /// <summary>
        /// After removal the numbers are rewritten as 1..Count. For example, deleting the second of
        /// three groups turns number 3 into 2, which keeps them in line with the Count + 1 that the
        /// add handlers pass.
        /// </summary>
        private void btnLoeschen_Click(object sender, EventArgs e)
        {
            ConsumptionGroupModel item = treeVerbrauchsgruppen.SelectedNodes[0].Tag as ConsumptionGroupModel;
            model.Data.ConsumptionGroups.Remove(item);

            // IDs korrigieren
            for (int x = 0; x < model.Data.ConsumptionGroups.Count; x++)
            {
                model.Data.ConsumptionGroups[x].Data.Number = x + 1;
            }

            model.ResetSum();

            // Werte vom Gesamtwert aktualisieren
            UpdateVisibilityButtons();
            CreateDataForTreeView();

            SetVerbrauchsleistungEingabenMaxValue();
        }

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then hands over to the base
        /// class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Lays out five rows with the chart group box in row 2 and the value panel in row 3. It
        /// wires AfterSelect, the three buttons (Duplicate goes to btnKopieren_Click),
        /// radLtgEingeben's CheckedChanged and the numeric editor's Validated event.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.tableLayoutPanelDetails = new TableLayoutPanel();
            this.grpboxChart = new AlsavexGroupBox();
            this.splitContainer = new SplitContainer();
            this.treeVerbrauchsgruppen = new UltraTree();
            this.toolStrip = new ToolStrip();
            this.btnNeu = new ToolStripButton();
            this.btnDuplizieren = new ToolStripButton();
            this.btnLoeschen = new ToolStripButton();
            this.pnlChart = new Panel();
            this.pnlWerte = new Panel();
            this.grpboxVerbrauchswerte = new AlsavexGroupBox();
            this.tblVerbrauchswerte = new TableLayoutPanel();
            this.lblJaehrlicherGesamtverbrauch = new Label();
            this.lblLastabwurf = new Label();
            this.lblJaehrlicherGesamtverbrauchText = new Label();
            this.lblLastabwurfText = new Label();
            this.tblForOffGridOnly = new TableLayoutPanel();
            this.radLtgBerechnen = new RadioButton();
            this.radLtgEingeben = new RadioButton();
            this.lblMaxLeistungZeitText = new Label();
            this.lblMaxLeistungZeitEingabeText = new Label();
            this.numLastEingegeben = new AlsavexNumericEditor();
            this.lblMaxLeistungText = new Label();
            this.tblForOnGridOnly = new Panel();
            this.tblOnGridWerte = new TableLayoutPanel();
            this.lblJaehrlicherGesamtverbrauch_Title = new Label();
            this.lblSpitzenverbrauch_Text = new Label();
            this.lblSpitzenverbrauch_Title = new Label();
            this.lblJaehrlicherGesamtverbrauch_Text = new Label();
            this.tableLayoutPanelDetails.SuspendLayout();
            this.grpboxChart.SuspendLayout();
            ((ISupportInitialize)this.splitContainer).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((ISupportInitialize)this.treeVerbrauchsgruppen).BeginInit();
            this.toolStrip.SuspendLayout();
            this.pnlWerte.SuspendLayout();
            this.grpboxVerbrauchswerte.SuspendLayout();
            this.tblVerbrauchswerte.SuspendLayout();
            this.tblForOffGridOnly.SuspendLayout();
            ((ISupportInitialize)this.numLastEingegeben).BeginInit();
            this.tblForOnGridOnly.SuspendLayout();
            this.tblOnGridWerte.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelDetails
            // 
            this.tableLayoutPanelDetails.ColumnCount = 3;
            this.tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelDetails.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanelDetails.Controls.Add(this.grpboxChart, 1, 2);
            this.tableLayoutPanelDetails.Controls.Add(this.pnlWerte, 1, 3);
            this.tableLayoutPanelDetails.Dock = DockStyle.Fill;
            this.tableLayoutPanelDetails.Location = new Point(0, 0);
            this.tableLayoutPanelDetails.Name = "tableLayoutPanelDetails";
            this.tableLayoutPanelDetails.RowCount = 5;
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 87F));
            this.tableLayoutPanelDetails.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanelDetails.Size = new Size(977, 458);
            this.tableLayoutPanelDetails.TabIndex = 1;
            // 
            // grpboxChart
            // 
            this.grpboxChart.Controls.Add(this.splitContainer);
            this.grpboxChart.Dock = DockStyle.Fill;
            this.grpboxChart.Font = new Font(FontFamily.GenericSansSerif, 2F);
            this.grpboxChart.Location = new Point(13, 47);
            this.grpboxChart.Name = "grpboxChart";
            this.grpboxChart.Padding = new Padding(3, 0, 3, 3);
            this.grpboxChart.Size = new Size(951, 311);
            this.grpboxChart.TabIndex = 4;
            this.grpboxChart.TabStop = false;
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainer.Location = new Point(3, 10);
            this.splitContainer.Margin = new Padding(0);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.treeVerbrauchsgruppen);
            this.splitContainer.Panel1.Controls.Add(this.toolStrip);
            this.splitContainer.Panel2.Controls.Add(this.pnlChart);
            this.splitContainer.Size = new Size(945, 298);
            this.splitContainer.SplitterDistance = 244;
            this.splitContainer.TabIndex = 1;
            this.splitContainer.TabStop = false;
            // 
            // treeVerbrauchsgruppen
            // 
            this.treeVerbrauchsgruppen.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.treeVerbrauchsgruppen.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this.treeVerbrauchsgruppen.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
            this.treeVerbrauchsgruppen.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            appearance1.BackColor = Color.White;
            appearance1.BackColor2 = Color.White;
            appearance1.BorderColor = Color.White;
            appearance1.BorderColor2 = Color.White;
            appearance1.BorderColor3DBase = Color.White;
            appearance1.ForeColor = Color.White;
            this.treeVerbrauchsgruppen.ColumnSettings.ColumnHeaderAppearance = appearance1;
            this.treeVerbrauchsgruppen.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.treeVerbrauchsgruppen.ColumnSettings.LabelPosition = NodeLayoutLabelPosition.None;
            this.treeVerbrauchsgruppen.ColumnSettings.ShowBandNodes = ShowBandNodes.Never;
            this.treeVerbrauchsgruppen.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            this.treeVerbrauchsgruppen.Dock = DockStyle.Fill;
            this.treeVerbrauchsgruppen.HideExpansionIndicators = HideExpansionIndicators.Always;
            this.treeVerbrauchsgruppen.HideSelection = false;
            this.treeVerbrauchsgruppen.ImageTransparentColor = Color.Transparent;
            this.treeVerbrauchsgruppen.Location = new Point(0, 23);
            this.treeVerbrauchsgruppen.Name = "treeVerbrauchsgruppen";
            this.treeVerbrauchsgruppen.NodeConnectorColor = SystemColors.ControlDark;
            this.treeVerbrauchsgruppen.NodeConnectorStyle = NodeConnectorStyle.Dotted;
            this.treeVerbrauchsgruppen.Size = new Size(244, 275);
            this.treeVerbrauchsgruppen.TabIndex = 5;
            this.treeVerbrauchsgruppen.AfterSelect += new AfterNodeSelectEventHandler(this.treeVerbrauchsgruppen_AfterSelect);
            // 
            // toolStrip
            // 
            this.toolStrip.BackColor = Color.White;
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.btnNeu, this.btnDuplizieren, this.btnLoeschen });
            this.toolStrip.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.toolStrip.Location = new Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = ToolStripRenderMode.System;
            this.toolStrip.Size = new Size(244, 23);
            this.toolStrip.TabIndex = 1;
            this.toolStrip.TabStop = true;
            this.toolStrip.Text = "toolStrip";
            // 
            // btnNeu
            // 
            this.btnNeu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnNeu.Image = Images.neu;
            this.btnNeu.ImageTransparentColor = Color.Magenta;
            this.btnNeu.Name = "btnNeu";
            this.btnNeu.Size = new Size(23, 20);
            this.btnNeu.Click += new EventHandler(this.btnNeu_Click);
            // 
            // btnDuplizieren
            // 
            this.btnDuplizieren.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnDuplizieren.Image = Images.kopieren;
            this.btnDuplizieren.ImageTransparentColor = Color.Magenta;
            this.btnDuplizieren.Name = "btnDuplizieren";
            this.btnDuplizieren.Size = new Size(23, 20);
            this.btnDuplizieren.Click += new EventHandler(this.btnKopieren_Click);
            // 
            // btnLoeschen
            // 
            this.btnLoeschen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnLoeschen.Image = Images.loeschen;
            this.btnLoeschen.ImageTransparentColor = Color.Magenta;
            this.btnLoeschen.Name = "btnLoeschen";
            this.btnLoeschen.Size = new Size(23, 20);
            this.btnLoeschen.Click += new EventHandler(this.btnLoeschen_Click);
            // 
            // pnlChart
            // 
            this.pnlChart.BackColor = Color.White;
            this.pnlChart.Dock = DockStyle.Fill;
            this.pnlChart.Location = new Point(0, 0);
            this.pnlChart.MaximumSize = new Size(1000, 0);
            this.pnlChart.Name = "pnlChart";
            this.pnlChart.Size = new Size(697, 298);
            this.pnlChart.TabIndex = 0;
            // 
            // pnlWerte
            // 
            this.pnlWerte.Controls.Add(this.grpboxVerbrauchswerte);
            this.pnlWerte.Controls.Add(this.tblForOnGridOnly);
            this.pnlWerte.Dock = DockStyle.Fill;
            this.pnlWerte.Location = new Point(13, 364);
            this.pnlWerte.Name = "pnlWerte";
            this.pnlWerte.Size = new Size(951, 81);
            this.pnlWerte.TabIndex = 7;
            // 
            // grpboxVerbrauchswerte
            // 
            this.grpboxVerbrauchswerte.Controls.Add(this.tblVerbrauchswerte);
            this.grpboxVerbrauchswerte.Controls.Add(this.tblForOffGridOnly);
            this.grpboxVerbrauchswerte.Dock = DockStyle.Fill;
            this.grpboxVerbrauchswerte.Location = new Point(0, 0);
            this.grpboxVerbrauchswerte.Name = "grpboxVerbrauchswerte";
            this.grpboxVerbrauchswerte.Size = new Size(951, 81);
            this.grpboxVerbrauchswerte.TabIndex = 5;
            this.grpboxVerbrauchswerte.TabStop = false;
            // 
            // tblVerbrauchswerte
            // 
            this.tblVerbrauchswerte.ColumnCount = 2;
            this.tblVerbrauchswerte.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 56.67575F));
            this.tblVerbrauchswerte.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 43.32425F));
            this.tblVerbrauchswerte.Controls.Add(this.lblJaehrlicherGesamtverbrauch, 0, 0);
            this.tblVerbrauchswerte.Controls.Add(this.lblLastabwurf, 0, 1);
            this.tblVerbrauchswerte.Controls.Add(this.lblJaehrlicherGesamtverbrauchText, 1, 0);
            this.tblVerbrauchswerte.Controls.Add(this.lblLastabwurfText, 1, 1);
            this.tblVerbrauchswerte.Location = new Point(6, 13);
            this.tblVerbrauchswerte.Name = "tblVerbrauchswerte";
            this.tblVerbrauchswerte.RowCount = 2;
            this.tblVerbrauchswerte.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblVerbrauchswerte.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblVerbrauchswerte.Size = new Size(367, 56);
            this.tblVerbrauchswerte.TabIndex = 10;
            // 
            // lblJaehrlicherGesamtverbrauch
            // 
            this.lblJaehrlicherGesamtverbrauch.Anchor = AnchorStyles.Left;
            this.lblJaehrlicherGesamtverbrauch.AutoSize = true;
            this.lblJaehrlicherGesamtverbrauch.ImeMode = ImeMode.NoControl;
            this.lblJaehrlicherGesamtverbrauch.Location = new Point(3, 7);
            this.lblJaehrlicherGesamtverbrauch.Name = "lblJaehrlicherGesamtverbrauch";
            this.lblJaehrlicherGesamtverbrauch.Size = new Size(139, 13);
            this.lblJaehrlicherGesamtverbrauch.TabIndex = 0;
            // 
            // lblLastabwurf
            // 
            this.lblLastabwurf.Anchor = AnchorStyles.Left;
            this.lblLastabwurf.AutoSize = true;
            this.lblLastabwurf.ImeMode = ImeMode.NoControl;
            this.lblLastabwurf.Location = new Point(3, 35);
            this.lblLastabwurf.Name = "lblLastabwurf";
            this.lblLastabwurf.Size = new Size(127, 13);
            this.lblLastabwurf.TabIndex = 1;
            // 
            // lblJaehrlicherGesamtverbrauchText
            // 
            this.lblJaehrlicherGesamtverbrauchText.Anchor = AnchorStyles.Left;
            this.lblJaehrlicherGesamtverbrauchText.AutoSize = true;
            this.lblJaehrlicherGesamtverbrauchText.ForeColor = SystemColors.ControlDarkDark;
            this.lblJaehrlicherGesamtverbrauchText.ImeMode = ImeMode.NoControl;
            this.lblJaehrlicherGesamtverbrauchText.Location = new Point(211, 7);
            this.lblJaehrlicherGesamtverbrauchText.Name = "lblJaehrlicherGesamtverbrauchText";
            this.lblJaehrlicherGesamtverbrauchText.Size = new Size(22, 13);
            this.lblJaehrlicherGesamtverbrauchText.TabIndex = 2;
            // 
            // lblLastabwurfText
            // 
            this.lblLastabwurfText.Anchor = AnchorStyles.Left;
            this.lblLastabwurfText.AutoSize = true;
            this.lblLastabwurfText.ForeColor = SystemColors.ControlDarkDark;
            this.lblLastabwurfText.ImeMode = ImeMode.NoControl;
            this.lblLastabwurfText.Location = new Point(211, 35);
            this.lblLastabwurfText.Name = "lblLastabwurfText";
            this.lblLastabwurfText.Size = new Size(22, 13);
            this.lblLastabwurfText.TabIndex = 3;
            // 
            // tblForOffGridOnly
            // 
            this.tblForOffGridOnly.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tblForOffGridOnly.ColumnCount = 3;
            this.tblForOffGridOnly.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 67.90417F));
            this.tblForOffGridOnly.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 32.09583F));
            this.tblForOffGridOnly.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 184F));
            this.tblForOffGridOnly.Controls.Add(this.radLtgBerechnen, 0, 0);
            this.tblForOffGridOnly.Controls.Add(this.radLtgEingeben, 0, 1);
            this.tblForOffGridOnly.Controls.Add(this.lblMaxLeistungZeitText, 2, 0);
            this.tblForOffGridOnly.Controls.Add(this.lblMaxLeistungZeitEingabeText, 2, 1);
            this.tblForOffGridOnly.Controls.Add(this.numLastEingegeben, 1, 1);
            this.tblForOffGridOnly.Controls.Add(this.lblMaxLeistungText, 1, 0);
            this.tblForOffGridOnly.Location = new Point(538, 13);
            this.tblForOffGridOnly.Name = "tblForOffGridOnly";
            this.tblForOffGridOnly.RowCount = 2;
            this.tblForOffGridOnly.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblForOffGridOnly.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tblForOffGridOnly.Size = new Size(406, 56);
            this.tblForOffGridOnly.TabIndex = 3;
            // 
            // radLtgBerechnen
            // 
            this.radLtgBerechnen.Anchor = AnchorStyles.Left;
            this.radLtgBerechnen.AutoSize = true;
            this.radLtgBerechnen.ImeMode = ImeMode.NoControl;
            this.radLtgBerechnen.Location = new Point(3, 5);
            this.radLtgBerechnen.Name = "radLtgBerechnen";
            this.radLtgBerechnen.Size = new Size(144, 17);
            this.radLtgBerechnen.TabIndex = 4;
            this.radLtgBerechnen.TabStop = true;
            this.radLtgBerechnen.UseVisualStyleBackColor = true;
            // 
            // radLtgEingeben
            // 
            this.radLtgEingeben.Anchor = AnchorStyles.Left;
            this.radLtgEingeben.AutoSize = true;
            this.radLtgEingeben.ImeMode = ImeMode.NoControl;
            this.radLtgEingeben.Location = new Point(3, 33);
            this.radLtgEingeben.Name = "radLtgEingeben";
            this.radLtgEingeben.Size = new Size(144, 17);
            this.radLtgEingeben.TabIndex = 5;
            this.radLtgEingeben.TabStop = true;
            this.radLtgEingeben.UseVisualStyleBackColor = true;
            this.radLtgEingeben.CheckedChanged += new EventHandler(this.radLtgBerechnen_CheckedChanged);
            // 
            // lblMaxLeistungZeitText
            // 
            this.lblMaxLeistungZeitText.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblMaxLeistungZeitText.AutoSize = true;
            this.lblMaxLeistungZeitText.ImeMode = ImeMode.NoControl;
            this.lblMaxLeistungZeitText.Location = new Point(224, 7);
            this.lblMaxLeistungZeitText.Name = "lblMaxLeistungZeitText";
            this.lblMaxLeistungZeitText.Size = new Size(179, 13);
            this.lblMaxLeistungZeitText.TabIndex = 6;
            // 
            // lblMaxLeistungZeitEingabeText
            // 
            this.lblMaxLeistungZeitEingabeText.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblMaxLeistungZeitEingabeText.AutoSize = true;
            this.lblMaxLeistungZeitEingabeText.ImeMode = ImeMode.NoControl;
            this.lblMaxLeistungZeitEingabeText.Location = new Point(224, 35);
            this.lblMaxLeistungZeitEingabeText.Name = "lblMaxLeistungZeitEingabeText";
            this.lblMaxLeistungZeitEingabeText.Size = new Size(179, 13);
            this.lblMaxLeistungZeitEingabeText.TabIndex = 7;
            // 
            // numLastEingegeben
            // 
            this.numLastEingegeben.BorderStyle = BorderStyle.None;
            this.numLastEingegeben.Dock = DockStyle.Fill;
            this.numLastEingegeben.Location = new Point(153, 31);
            this.numLastEingegeben.Name = "numLastEingegeben";
            this.numLastEingegeben.Size = new Size(65, 16);
            this.numLastEingegeben.TabIndex = 8;
            this.numLastEingegeben.Validated += new EventHandler(this.numLastEingegeben_Validated);
            // 
            // lblMaxLeistungText
            // 
            this.lblMaxLeistungText.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.lblMaxLeistungText.AutoSize = true;
            this.lblMaxLeistungText.ForeColor = SystemColors.ControlDarkDark;
            this.lblMaxLeistungText.ImeMode = ImeMode.NoControl;
            this.lblMaxLeistungText.Location = new Point(153, 7);
            this.lblMaxLeistungText.Name = "lblMaxLeistungText";
            this.lblMaxLeistungText.Size = new Size(65, 13);
            this.lblMaxLeistungText.TabIndex = 9;
            this.lblMaxLeistungText.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tblForOnGridOnly
            // 
            this.tblForOnGridOnly.Controls.Add(this.tblOnGridWerte);
            this.tblForOnGridOnly.Dock = DockStyle.Fill;
            this.tblForOnGridOnly.Location = new Point(0, 0);
            this.tblForOnGridOnly.Name = "tblForOnGridOnly";
            this.tblForOnGridOnly.Size = new Size(951, 81);
            this.tblForOnGridOnly.TabIndex = 6;
            // 
            // tblOnGridWerte
            // 
            this.tblOnGridWerte.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.tblOnGridWerte.ColumnCount = 2;
            this.tblOnGridWerte.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150F));
            this.tblOnGridWerte.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 122F));
            this.tblOnGridWerte.Controls.Add(this.lblJaehrlicherGesamtverbrauch_Title, 0, 0);
            this.tblOnGridWerte.Controls.Add(this.lblSpitzenverbrauch_Text, 1, 1);
            this.tblOnGridWerte.Controls.Add(this.lblSpitzenverbrauch_Title, 0, 1);
            this.tblOnGridWerte.Controls.Add(this.lblJaehrlicherGesamtverbrauch_Text, 1, 0);
            this.tblOnGridWerte.Location = new Point(679, 0);
            this.tblOnGridWerte.Name = "tblOnGridWerte";
            this.tblOnGridWerte.RowCount = 2;
            this.tblOnGridWerte.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblOnGridWerte.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tblOnGridWerte.Size = new Size(272, 40);
            this.tblOnGridWerte.TabIndex = 6;
            // 
            // lblJaehrlicherGesamtverbrauch_Title
            // 
            this.lblJaehrlicherGesamtverbrauch_Title.AutoSize = true;
            this.lblJaehrlicherGesamtverbrauch_Title.Dock = DockStyle.Fill;
            this.lblJaehrlicherGesamtverbrauch_Title.ImeMode = ImeMode.NoControl;
            this.lblJaehrlicherGesamtverbrauch_Title.Location = new Point(3, 3);
            this.lblJaehrlicherGesamtverbrauch_Title.Margin = new Padding(3);
            this.lblJaehrlicherGesamtverbrauch_Title.Name = "lblJaehrlicherGesamtverbrauch_Title";
            this.lblJaehrlicherGesamtverbrauch_Title.Size = new Size(144, 14);
            this.lblJaehrlicherGesamtverbrauch_Title.TabIndex = 1;
            this.lblJaehrlicherGesamtverbrauch_Title.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSpitzenverbrauch_Text
            // 
            this.lblSpitzenverbrauch_Text.Dock = DockStyle.Fill;
            this.lblSpitzenverbrauch_Text.ImeMode = ImeMode.NoControl;
            this.lblSpitzenverbrauch_Text.Location = new Point(153, 23);
            this.lblSpitzenverbrauch_Text.Margin = new Padding(3);
            this.lblSpitzenverbrauch_Text.Name = "lblSpitzenverbrauch_Text";
            this.lblSpitzenverbrauch_Text.Size = new Size(116, 14);
            this.lblSpitzenverbrauch_Text.TabIndex = 5;
            this.lblSpitzenverbrauch_Text.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblSpitzenverbrauch_Title
            // 
            this.lblSpitzenverbrauch_Title.Dock = DockStyle.Fill;
            this.lblSpitzenverbrauch_Title.ImeMode = ImeMode.NoControl;
            this.lblSpitzenverbrauch_Title.Location = new Point(3, 23);
            this.lblSpitzenverbrauch_Title.Margin = new Padding(3);
            this.lblSpitzenverbrauch_Title.Name = "lblSpitzenverbrauch_Title";
            this.lblSpitzenverbrauch_Title.Size = new Size(144, 14);
            this.lblSpitzenverbrauch_Title.TabIndex = 4;
            this.lblSpitzenverbrauch_Title.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblJaehrlicherGesamtverbrauch_Text
            // 
            this.lblJaehrlicherGesamtverbrauch_Text.Dock = DockStyle.Fill;
            this.lblJaehrlicherGesamtverbrauch_Text.ImeMode = ImeMode.NoControl;
            this.lblJaehrlicherGesamtverbrauch_Text.Location = new Point(153, 3);
            this.lblJaehrlicherGesamtverbrauch_Text.Margin = new Padding(3);
            this.lblJaehrlicherGesamtverbrauch_Text.Name = "lblJaehrlicherGesamtverbrauch_Text";
            this.lblJaehrlicherGesamtverbrauch_Text.Size = new Size(116, 14);
            this.lblJaehrlicherGesamtverbrauch_Text.TabIndex = 3;
            this.lblJaehrlicherGesamtverbrauch_Text.TextAlign = ContentAlignment.MiddleRight;
            // 
            // ucVerbrauch
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.BackColor = Color.White;
            this.Controls.Add(this.tableLayoutPanelDetails);
            this.Margin = new Padding(4);
            this.Name = "ucVerbrauch";
            this.Size = new Size(977, 458);
            this.tableLayoutPanelDetails.ResumeLayout(false);
            this.grpboxChart.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel1.PerformLayout();
            this.splitContainer.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((ISupportInitialize)this.treeVerbrauchsgruppen).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.pnlWerte.ResumeLayout(false);
            this.grpboxVerbrauchswerte.ResumeLayout(false);
            this.tblVerbrauchswerte.ResumeLayout(false);
            this.tblVerbrauchswerte.PerformLayout();
            this.tblForOffGridOnly.ResumeLayout(false);
            this.tblForOffGridOnly.PerformLayout();
            ((ISupportInitialize)this.numLastEingegeben).EndInit();
            this.tblForOnGridOnly.ResumeLayout(false);
            this.tblOnGridWerte.ResumeLayout(false);
            this.tblOnGridWerte.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
