/*
 * Drives a WinForms page where clusters are set up. A tree shows a system configuration root with
 * one child node per cluster from the project's cluster model. The right split panel shows a
 * cluster configuration control when the root is selected, or a battery control loaded with the
 * selected cluster's index. LoadPage applies colours, then InitPage fetches the models, builds the
 * presenter and child controls, draws the tree and selects the root. Toolbar buttons copy or
 * remove the selected cluster and redraw everything, cell edits rename clusters, and an
 * information box shows total power, autonomy time and two bar graphics.
 */
namespace BravoMex.PV.Desktop.WinForms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using BravoMex.Infrastructure.Common.Helper;
    using BravoMex.Infrastructure.Common.Interfaces;
    using BravoMex.Infrastructure.Resources.Properties;
    using BravoMex.PV.Main.ProgramManagement;
    using BravoMex.PV.Models;
    using QuareTix.Common.Forms;
    using QuareTix.PV.Main.Cluster;
    using QuareTix.PV.Main.ErrorHandling;
    using QuareTix.PV.Main.Inverter;
    using static QuareTix.PV.Main.ProjectController;
    using QuareTix.PV.Main.WorkflowManager;
    using Infragistics.Shared;
    using Infragistics.Win;
    using Infragistics.Win.Layout;
    using Infragistics.Win.UltraWinTree;

    ///<summary>used to configurate clusters and the batteries which are in the clusters</summary>
    public class ucClusters : Page
    {
        #region Fields

        /// <summary>
        /// Cluster configuration taken from the project model in InitPage; the tree nodes, both
        /// bars and the child controls all read this same instance.
        /// </summary>
        private ClusterConfigurationModel _clusterModels;
        private ucBatterie _ucBatterie;
        private ucClusterkonfiguration _ucClusterkonfiguration;
        /// <summary>
        /// Last value reported by CellValueChanged. The exit-edit handler only writes a cluster
        /// name when this is non-null, and resets it afterwards.
        /// </summary>
        private object _celValue;
        /// <summary>
        /// List index of the cluster behind the selected node. It is 0 after InitPage, and -1 while
        /// the root is selected.
        /// </summary>
        private int _Index;
        private ConsumptionModel _consumptionModel;
        private IClustersPresenter _clustersPresenter;

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private AlsavexGroupBox gbxInformation;
        private Panel pnlGesamtBatterieenergie;
        private UltraTree tvwMultiCluster;
        private ToolStrip toolStrip1;
        private ToolStripButton tsiClusterNew;
        private ToolStripButton tsiClusterDuplicate;
        private ToolStripButton tsiClusterDelete;
        private ToolStrip tsCluster;
        private ToolStrip tsMultiCluster;
        private ToolStripButton tsiBatteryDupl;
        private ToolStripButton tsiBatteryDel;
        private AlsavexGroupBox gbxClusters;
        private SplitContainer splitContainer;
        private Label lblGesamtLeistungValue;
        private Label lblGesamtLeistungText;
        private TableLayoutPanel tlpInformation;
        private Label lblAutonomieZeitValue;
        private Label lblAutonomieZeitText;
        private Panel pnlGesamtLeistung;
        private PictureBox picGesamtBatterieenergie;
        private PictureBox picGesamtLeistung;

        #endregion

        #region Constructor

        ///<summary>the standard constructor for ucClusters</summary>
        public ucClusters(string caption)
            : base(caption)
        {
            // Call des Windows Forms-Designers.
            InitializeComponent();

            // Runs after InitializeComponent because every label and button it touches is created
            // there.
            SetControlText();
        }

        private void SetControlText()
        {
            gbxInformation.Text = Resources.RS_Information;

            lblAutonomieZeitText.Text = Resources.RS_Autonomiezeit;
            lblGesamtLeistungText.Text = Resources.RS_Gesamtleistung;
            lblGesamtLeistungValue.Text = Resources.RS_Wert;
            lblAutonomieZeitValue.Text = Resources.RS_Wert;
            tsiClusterDuplicate.ToolTipText = Resources.RS_Duplizieren;
            tsiClusterDelete.ToolTipText = Resources.RS_Loeschen;
            tsiClusterNew.ToolTipText = Resources.RS_Neu;
            tsiBatteryDupl.ToolTipText = Resources.RS_Duplizieren;
            tsiBatteryDel.ToolTipText = Resources.RS_Loeschen;
        }

        /// <summary>
        /// Takes its colours from the program-wide GUI colour set. ColumnSets[0] and [1] are the
        /// "ColumnSetCluster" and "ColumnSetNode" sets in the order InitializeComponent adds them.
        /// </summary>
        private void SetCongigurationColors()
        {
            splitContainer.BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).BottomPanelsBordersToolBars;

            splitContainer.Panel1.BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).BackGround;
            splitContainer.Panel2.BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).BackGround;

            tsMultiCluster.BackColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).BottomPanelsBordersToolBars;
            tvwMultiCluster.ColumnSettings.ColumnSets[0].Columns[0].CellAppearance.BorderColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).BorderColor;
            tvwMultiCluster.ColumnSettings.ColumnSets[1].Columns[0].CellAppearance.BorderColor = ((IAlsavexColors)ProgramManagement.Gui.Colors).BorderColor;
        }

        #endregion

        #region Page Member

        ///<summary>inits all page data, must be overloadet</summary>
        public override void LoadPage()
        {
            // The base page is loaded first, then colours are applied, then InitPage builds the
            // data-dependent parts.
            base.LoadPage();

            SetCongigurationColors();
            InitPage();
        }

        #endregion

        #region Draw Rows
        ///<summary>init the rows, the UltraTree</summary>
        private void InitPage()
        {
            // Models are read again on every load, and a new presenter and new child controls are
            // built each time.
            _clusterModels = QuareTix.PV.Main.ProjectController.ProjectModel.ClusterConfigurationModel;
            _consumptionModel = QuareTix.PV.Main.ProjectController.ProjectModel.ConsumptionModel;
            _clustersPresenter = new ClustersPresenter(_clusterModels);

            _ucBatterie = new ucBatterie(_clusterModels);
            _ucBatterie.Dock = DockStyle.Fill;

            // This control must exist before DrawTreeView, which puts it into the right panel.
            _ucClusterkonfiguration = new ucClusterkonfiguration(_clustersPresenter);

            // Changes in either child control lead to the same refresh.
            _ucBatterie.Elements_changed += Elements_Changed;
            _ucClusterkonfiguration.AutomaticWiringFired += Elements_Changed;

            // The tree is drawn first so that InitRows finds Nodes[0].
            DrawTreeView();
            InitRows();

            _Index = 0;
        }

        private void InitRows()
        {
            // Selects the system configuration root, so the page opens on the overall view.
            tvwMultiCluster.ActiveNode = tvwMultiCluster.Nodes[0];
            tvwMultiCluster.Nodes[0].Selected = true;
        }

        /// <summary>
        /// Walks down only through the first child at levels 0 and 1, because of the break after
        /// one iteration. At the first level-2 node it autosizes the last column of that node's
        /// column set. If the first node at a level has no children, the walk ends without
        /// resizing.
        /// </summary>
        private void TreeResize(UltraTreeNode node)
        {
            if (node.Level < 2)
            {
                foreach (UltraTreeNode child in node.Nodes)
                {
                    TreeResize(child);
                    break;
                }
            }
            else
            {
                node.Override.ColumnSet.Columns[node.Override.ColumnSet.Columns.Count - 1].PerformAutoResize(ColumnAutoSizeMode.AllNodes);
            }
        }

        private void SetTextForControls()
        {
            // Shows the model's total power rounded to one decimal, followed by " kW".
            lblGesamtLeistungValue.Text = _clusterModels.GesamtLeistungEineNachkommastelle + " kW";

            // Shows "-" when the autonomy time is within 0.01 of zero. For example, 0.004 gives
            // "-", while 2.5 gives "2.5" plus the localized days text.
            lblAutonomieZeitValue.Text = Math.Abs(_clustersPresenter.IstAutonomieZeit - 0d) < 0.01 ? "-" : _clustersPresenter.IstAutonomieZeit + " " + Resources.RS_Tage;

            // Redraws both bars before the base class updates its status panel.
            DrawWertbalken();

            base.UpdateStatusPanel();
        }

        #endregion

        #region Tab: Leistung

        private void DrawWertbalken()
        {
            DrawGesamtleistungBalken();
            DrawGesamtbatterieenegieBalken();
        }

        /// <summary>
        /// Builds a bar scaled from 0 to 1.2 times the total cluster power, starting the design
        /// range at the maximum consumption power. A marker line sits at the total power. For
        /// example, a total of 10 and a consumption of 6 give a scale of 12, a design start of 6
        /// and a marker at 10 labelled "10".
        /// </summary>
        private void DrawGesamtleistungBalken()
        {
            double istWert = _consumptionModel.VerbrauchsleistungMaxkW;

            // The painter is sized to the picture box's current size, which is why the resize
            // handlers redraw the bar.
            BalkenPainter balkenPainter = new BalkenPainter(picGesamtLeistung.Width, picGesamtLeistung.Height);

            balkenPainter.WithHeader = true;
            balkenPainter.TitelGrafik = Resources.RS_Gesamtleistung + " (kW):";
            balkenPainter.MinimaleZeichengroesse = 0;
            balkenPainter.MaximaleZeichengroesse = _clusterModels.GesamtLeistung * 1.2;
            balkenPainter.MinimalerWert = 0;
            balkenPainter.StartwertAuslegung = istWert;
            balkenPainter.SpanneDesAuslegungsbereiches = _clusterModels.GesamtLeistung * 1.2;
            balkenPainter.SpanneDerWerte = _clusterModels.GesamtLeistung * 1.2;
            balkenPainter.StartwertToleranz = 0;
            balkenPainter.SpanneDesToleranzbereiches = _clusterModels.GesamtLeistung * 1.2;

            WertMitLinie wertMitLinie = new WertMitLinie();
            wertMitLinie.AbstandAufSkala = _clusterModels.GesamtLeistung;
            wertMitLinie.Text = _clusterModels.GesamtLeistung.ToString();

            balkenPainter.WerteListe.Add(wertMitLinie);
            ImageHelper.SetPictureBoxImage(picGesamtLeistung, balkenPainter.PaintBar());
        }

        /// <summary>
        /// Same bar layout as the power bar, but based on total battery energy in kWh. The design
        /// start is 4.8 times the PV generator power, so a 5 kW generator gives 24. The marker
        /// label combines kWh and Ah, for example "20 kW*h (400 Ah)".
        /// </summary>
        private void DrawGesamtbatterieenegieBalken()
        {
            double pvGenLeistungkW = QuareTix.PV.Main.ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung;
            double istWertGesamtWatt = 4.8 * pvGenLeistungkW;

            string strGesamtLeistungAh = " (" + _clusterModels.GesamtBatterieenergieAh + " Ah)";

            BalkenPainter balkenPainter = new BalkenPainter(picGesamtBatterieenergie.Width, picGesamtBatterieenergie.Height);

            balkenPainter.WithHeader = true;
            balkenPainter.TitelGrafik = Resources.RS_Gesamtbatterieenergie + " (kW*h):";
            balkenPainter.MinimaleZeichengroesse = 0;
            balkenPainter.MaximaleZeichengroesse = _clusterModels.GesamtBatterieenergieKwh * 1.2;
            balkenPainter.MinimalerWert = 0;
            balkenPainter.StartwertAuslegung = istWertGesamtWatt;
            balkenPainter.SpanneDesAuslegungsbereiches = _clusterModels.GesamtBatterieenergieKwh * 1.2;
            balkenPainter.SpanneDerWerte = _clusterModels.GesamtBatterieenergieKwh * 1.2;
            balkenPainter.StartwertToleranz = 0;
            balkenPainter.SpanneDesToleranzbereiches = _clusterModels.GesamtBatterieenergieKwh * 1.2;

            WertMitLinie wertMitLinie = new WertMitLinie();
            wertMitLinie.AbstandAufSkala = _clusterModels.GesamtBatterieenergieKwh;
            wertMitLinie.Text = _clusterModels.GesamtBatterieenergieKwh + " kW*h" + strGesamtLeistungAh;

            balkenPainter.WerteListe.Add(wertMitLinie);
            ImageHelper.SetPictureBoxImage(picGesamtBatterieenergie, balkenPainter.PaintBar());
        }

        #endregion Tab: Leistung

        #region Tab: Cluster

        /// <summary>
        /// Rebuilds the whole tree between BeginUpdate and EndUpdate, so it is not repainted
        /// halfway. The root gets key "0", and clusters get keys "1" to "n" in list order. So a
        /// cluster node's Index equals its position in the cluster list, and the duplicate, delete,
        /// rename and select handlers use it as that index.
        /// </summary>
        private void DrawTreeView()
        {
            tvwMultiCluster.BeginUpdate();
            tvwMultiCluster.Nodes.Clear();
            tvwMultiCluster.Override.SelectionType = SelectType.Default;

            int i = 0;

            UltraTreeNode sysConfigNode = tvwMultiCluster.Nodes.Add(i.ToString(), Resources.RS_Systemkonfiguration);
            sysConfigNode.Override.ColumnSet = tvwMultiCluster.ColumnSettings.RootColumnSet;
            sysConfigNode.Cells[0].Value = Resources.RS_Systemkonfiguration;
            sysConfigNode.Tag = Resources.RS_Systemkonfiguration;
            i++;

            for (int ii = 0; ii < _clusterModels.Data.Clusters.Count; ii++)
            {
                int clusterId = ii + 1;
                string batterieNodeKey = i.ToString();
                UltraTreeNode clusterNode = sysConfigNode.Nodes.Add(batterieNodeKey, Resources.RS_Cluster + " " + clusterId.ToString());
                clusterNode.Tag = Resources.RS_Cluster;
                clusterNode.Override.ColumnSet = tvwMultiCluster.ColumnSettings.ColumnSets["ColumnSetNode"];
                clusterNode.Override.CellClickAction = CellClickAction.ActivateCell;
                clusterNode.Cells[0].Value = _clusterModels.Data.Clusters[ii].Data.ClusterName;
                // An unnamed cluster is shown as the localized word for cluster plus its 1-based
                // number, for example "Cluster 3" for list index 2.
                if (string.IsNullOrEmpty(_clusterModels.Data.Clusters[ii].Data.ClusterName))
                {
                    clusterNode.Cells[0].Value = Resources.RS_Cluster + " " + clusterId.ToString();
                }
                i++;
            }
            GuiConfig.SizeUltraTree(tvwMultiCluster);
            tvwMultiCluster.ExpandAll();

            tvwMultiCluster.EndUpdate();
            // After each rebuild the right panel shows the configuration control again, matching
            // the root selection that InitRows makes.
            splitContainer.Panel2.Controls.Clear();
            splitContainer.Panel2.Controls.Add(_ucClusterkonfiguration);
        }

        /// <summary>
        /// Wired to the left split panel's SizeChanged. CanResize from the base page gates the tree
        /// resizing.
        /// </summary>
        private void ultraTree1_UIElementRectChanged(object sender, EventArgs e)
        {
            if (!CanResize)
            {
                return;
            }

            TreeResize(tvwMultiCluster.Nodes[0]);
        }

        /// <summary>
        /// Wired to tsiBatteryDupl. It acts only on a selected cluster node, at level 1. The copy
        /// made by the presenter is appended at the end of the list, so it gets the highest number.
        /// Then the tree, texts, selection and the presenter-based combo are refreshed, and errors
        /// are collected.
        /// </summary>
        private void tsiClusterDuplicate_Click(object sender, EventArgs e)
        {
            if (tvwMultiCluster.SelectedNodes[0].Level != 1)
            {
                return;
            }

            _Index = tvwMultiCluster.SelectedNodes[0].Index;
            _clusterModels.Data.Clusters.Add(_clustersPresenter.CopyCluster(_clusterModels.Data.Clusters[_Index]));
            DrawTreeView();
            SetTextForControls();
            InitRows();
            _ucClusterkonfiguration.UpdateMultiClusterBoxCombo();
            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Wired to tsiBatteryDel. It removes the selected cluster by list index and refreshes like
        /// the duplicate handler. AfterSelect only enables this button when more than one cluster
        /// exists.
        /// </summary>
        private void tsiClusterDelete_Click(object sender, EventArgs e)
        {
            if (tvwMultiCluster.SelectedNodes[0].Level != 1)
            {
                return;
            }

            _Index = tvwMultiCluster.SelectedNodes[0].Index;
            _clusterModels.Data.Clusters.RemoveAt(_Index);
            DrawTreeView();
            SetTextForControls();
            InitRows();
            _ucClusterkonfiguration.UpdateMultiClusterBoxCombo();
            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Only acts after a recorded value change on a cluster node. A non-empty text becomes the
        /// cluster's name. An empty text is replaced in the cell by the stored name, so a name
        /// cannot be blanked. The index comes from the selected node, not from e.Node.
        /// </summary>
        private void ultraTree1_AfterCellExitEditMode(object sender, AfterCellExitEditModeEventArgs e)
        {
            if (_celValue == null)
            {
                return;
            }
            UltraTreeNode node = e.Node;
            if (node.Level != 1)
            {
                return;
            }

            if (node.Cells[0].Value == null)
            {
                return;
            }

            _Index = tvwMultiCluster.SelectedNodes[0].Index;
            string value = node.Cells[0].Value.ToString();
            if (value != string.Empty)
            {
                _clusterModels.Data.Clusters[_Index].Data.ClusterName = value;
            }
            else
            {
                node.Cells[0].Value = _clusterModels.Data.Clusters[_Index].Data.ClusterName;
            }

            _celValue = null;
        }

        /// <summary>
        /// Swaps the right panel according to the selected node. A cluster node loads the battery
        /// control for its index, and the root refreshes the information box and shows the
        /// configuration control.
        /// </summary>
        private void tvwMultiCluster_AfterSelect(object sender, SelectEventArgs e)
        {
            if (tvwMultiCluster.SelectedNodes.Count == 0)
            {
                return;
            }

            UltraTreeNode currentNode = tvwMultiCluster.SelectedNodes[0];
            bool isCluster = currentNode.Level == 1;
            _Index = isCluster ? currentNode.Index : -1;

            splitContainer.Panel2.Controls.Clear();

            if (isCluster)
            {
                splitContainer.Panel2.Controls.Add(_ucBatterie);
                _ucBatterie.Dock = DockStyle.Fill;
                _ucBatterie.Load(_Index);
            }
            else
            {
                SetTextForControls();
                splitContainer.Panel2.Controls.Add(_ucClusterkonfiguration);
            }

            // The non-short-circuit & on booleans gives the same result as &&. Delete is enabled
            // only for a selected cluster when at least two exist: with one cluster it stays
            // disabled. Duplicate needs a selected cluster and a three-phase AC grid.
            tsiBatteryDel.Enabled = _clusterModels.Data.Clusters.Count > 1 & isCluster;
            tsiBatteryDupl.Enabled = QuareTix.PV.Main.ProjectController.ProjectModel.AcGridModel.IsDreiPhasig & isCluster;
        }

        /// <summary>
        /// The tree is rebuilt only while the root is selected, because DrawTreeView puts the
        /// configuration control back into the right panel. Doing that while a cluster is shown
        /// would replace the battery control the user is editing. The info texts and bars are
        /// refreshed in both cases.
        /// </summary>
        private void Elements_Changed(object sender, EventArgs e)
        {
            if (tvwMultiCluster.SelectedNodes[0].Level == 0)
            {
                DrawTreeView();
                InitRows();
                _ucClusterkonfiguration.UpdateMultiClusterBoxCombo();
            }           
            SetTextForControls();
        }

        /// <summary>
        /// Records the edited value for the exit-edit handler above.
        /// </summary>
        private void ultraTree1_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            _celValue = e.CurrentValue;
        }

        /// <summary>
        /// Wired to the surrounding panel's Resize, so the bar is repainted at the new size when
        /// the base page allows resizing.
        /// </summary>
        private void pbxGesamtLeistung_Resize(object sender, EventArgs e)
        {
            if (!CanResize)
            {
                return;
            }

            DrawGesamtleistungBalken();
        }

        /// <summary>
        /// Same as the power bar handler, but for the battery energy bar's panel.
        /// </summary>
        private void pbxGesamtBatterieenergie_Resize(object sender, EventArgs e)
        {
            if (!CanResize)
            {
                return;
            }

            DrawGesamtbatterieenegieBalken();
        }

        #endregion Tab: Cluster

        #region Dispose

        /// <summary>
        /// Bereinigen der verwendeten Ressourcen.
        /// </summary>
        /// <param name="disposing">true, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when called from Dispose, not from
            // a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Designer layout. The two column sets are added in the order SetCongigurationColors
        /// indexes them. The two nodes added here are placeholders that DrawTreeView clears. The
        /// battery duplicate and delete buttons are wired to the cluster duplicate and delete
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ucClusters));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraTreeColumnSet ultraTreeColumnSet1 = new UltraTreeColumnSet();
            UltraTreeNodeColumn ultraTreeNodeColumn1 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            UltraTreeNodeColumn ultraTreeNodeColumn2 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            UltraTreeNodeColumn ultraTreeNodeColumn3 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            UltraTreeColumnSet ultraTreeColumnSet2 = new UltraTreeColumnSet();
            UltraTreeNodeColumn ultraTreeNodeColumn4 = new UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            UltraTreeColumnSet ultraTreeColumnSet3 = new UltraTreeColumnSet();
            UltraTreeNodeColumn ultraTreeNodeColumn5 = new UltraTreeNodeColumn();
            UltraTreeNode ultraTreeNode1 = new UltraTreeNode();
            UltraTreeNode ultraTreeNode2 = new UltraTreeNode();
            Override override1 = new Override();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.toolStrip1 = new ToolStrip();
            this.tsiClusterNew = new ToolStripButton();
            this.tsiClusterDuplicate = new ToolStripButton();
            this.tsiClusterDelete = new ToolStripButton();
            this.tsCluster = new ToolStrip();
            this.tableLayoutPanel = new TableLayoutPanel();
            this.gbxInformation = new AlsavexGroupBox();
            this.tlpInformation = new TableLayoutPanel();
            this.lblGesamtLeistungText = new Label();
            this.pnlGesamtBatterieenergie = new Panel();
            this.picGesamtBatterieenergie = new PictureBox();
            this.lblGesamtLeistungValue = new Label();
            this.lblAutonomieZeitText = new Label();
            this.lblAutonomieZeitValue = new Label();
            this.pnlGesamtLeistung = new Panel();
            this.picGesamtLeistung = new PictureBox();
            this.gbxClusters = new AlsavexGroupBox();
            this.splitContainer = new SplitContainer();
            this.tvwMultiCluster = new UltraTree();
            this.tsMultiCluster = new ToolStrip();
            this.tsiBatteryDupl = new ToolStripButton();
            this.tsiBatteryDel = new ToolStripButton();
            this.tsCluster.SuspendLayout();
            this.tableLayoutPanel.SuspendLayout();
            this.gbxInformation.SuspendLayout();
            this.tlpInformation.SuspendLayout();
            this.pnlGesamtBatterieenergie.SuspendLayout();
            ((ISupportInitialize)(this.picGesamtBatterieenergie)).BeginInit();
            this.pnlGesamtLeistung.SuspendLayout();
            ((ISupportInitialize)(this.picGesamtLeistung)).BeginInit();
            this.gbxClusters.SuspendLayout();
            ((ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((ISupportInitialize)(this.tvwMultiCluster)).BeginInit();
            this.tsMultiCluster.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = Color.White;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.Dock = DockStyle.None;
            this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip1.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new Point(3, 6);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = ToolStripRenderMode.System;
            this.toolStrip1.Size = new Size(245, 212);
            this.toolStrip1.TabIndex = 2;
            // 
            // tsiClusterNew
            // 
            this.tsiClusterNew.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsiClusterNew.Image = (Image)resources.GetObject("tsiClusterNew.Image");
            this.tsiClusterNew.ImageTransparentColor = Color.Magenta;
            this.tsiClusterNew.Name = "tsiClusterNew";
            this.tsiClusterNew.Size = new Size(23, 20);
            // 
            // tsiClusterDuplicate
            // 
            this.tsiClusterDuplicate.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsiClusterDuplicate.Image = (Image)resources.GetObject("tsiClusterDuplicate.Image");
            this.tsiClusterDuplicate.ImageTransparentColor = Color.Magenta;
            this.tsiClusterDuplicate.Name = "tsiClusterDuplicate";
            this.tsiClusterDuplicate.Size = new Size(23, 20);
            // 
            // tsiClusterDelete
            // 
            this.tsiClusterDelete.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsiClusterDelete.Image = Images.loeschen;
            this.tsiClusterDelete.ImageTransparentColor = Color.Magenta;
            this.tsiClusterDelete.Name = "tsiClusterDelete";
            this.tsiClusterDelete.Size = new Size(23, 20);
            // 
            // tsCluster
            // 
            this.tsCluster.Anchor = AnchorStyles.Left | AnchorStyles.Right;
            this.tsCluster.AutoSize = false;
            this.tsCluster.BackColor = Color.White;
            this.tsCluster.Dock = DockStyle.None;
            this.tsCluster.Items.AddRange(new ToolStripItem[] {
                this.tsiClusterNew,
                this.tsiClusterDuplicate,
                this.tsiClusterDelete});
            this.tsCluster.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.tsCluster.Location = new Point(3, 6);
            this.tsCluster.Name = "tsCluster";
            this.tsCluster.RenderMode = ToolStripRenderMode.System;
            this.tsCluster.Size = new Size(245, 212);
            this.tsCluster.TabIndex = 2;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 3;
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel.Controls.Add(this.gbxInformation, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.gbxClusters, 1, 2);
            this.tableLayoutPanel.Dock = DockStyle.Fill;
            this.tableLayoutPanel.Location = new Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 140F));
            this.tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
            this.tableLayoutPanel.Size = new Size(757, 441);
            this.tableLayoutPanel.TabIndex = 1;
            // 
            // gbxInformation
            // 
            this.gbxInformation.Controls.Add(this.tlpInformation);
            this.gbxInformation.Dock = DockStyle.Fill;
            this.gbxInformation.Location = new Point(13, 294);
            this.gbxInformation.Name = "gbxInformation";
            this.gbxInformation.Size = new Size(731, 134);
            this.gbxInformation.TabIndex = 2;
            this.gbxInformation.TabStop = false;
            // 
            // tlpInformation
            // 
            this.tlpInformation.ColumnCount = 4;
            this.tlpInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 90F));
            this.tlpInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160F));
            this.tlpInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            this.tlpInformation.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
            this.tlpInformation.Controls.Add(this.lblGesamtLeistungText, 0, 0);
            this.tlpInformation.Controls.Add(this.pnlGesamtBatterieenergie, 2, 1);
            this.tlpInformation.Controls.Add(this.lblGesamtLeistungValue, 1, 0);
            this.tlpInformation.Controls.Add(this.lblAutonomieZeitText, 0, 1);
            this.tlpInformation.Controls.Add(this.lblAutonomieZeitValue, 1, 1);
            this.tlpInformation.Controls.Add(this.pnlGesamtLeistung, 2, 0);
            this.tlpInformation.Dock = DockStyle.Fill;
            this.tlpInformation.Location = new Point(3, 16);
            this.tlpInformation.Name = "tlpInformation";
            this.tlpInformation.RowCount = 2;
            this.tlpInformation.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpInformation.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tlpInformation.Size = new Size(725, 115);
            this.tlpInformation.TabIndex = 13;
            // 
            // lblGesamtLeistungText
            // 
            this.lblGesamtLeistungText.Anchor = AnchorStyles.Left;
            this.lblGesamtLeistungText.AutoSize = true;
            this.lblGesamtLeistungText.ImeMode = ImeMode.NoControl;
            this.lblGesamtLeistungText.Location = new Point(3, 22);
            this.lblGesamtLeistungText.Name = "lblGesamtLeistungText";
            this.lblGesamtLeistungText.Size = new Size(79, 13);
            this.lblGesamtLeistungText.TabIndex = 8;
            // 
            // pnlGesamtBatterieenergie
            // 
            this.pnlGesamtBatterieenergie.Controls.Add(this.picGesamtBatterieenergie);
            this.pnlGesamtBatterieenergie.Dock = DockStyle.Fill;
            this.pnlGesamtBatterieenergie.Location = new Point(253, 60);
            this.pnlGesamtBatterieenergie.Name = "pnlGesamtBatterieenergie";
            this.pnlGesamtBatterieenergie.Size = new Size(459, 52);
            this.pnlGesamtBatterieenergie.TabIndex = 0;
            this.pnlGesamtBatterieenergie.Resize += new EventHandler(this.pbxGesamtBatterieenergie_Resize);
            // 
            // picGesamtBatterieenergie
            // 
            this.picGesamtBatterieenergie.Dock = DockStyle.Fill;
            this.picGesamtBatterieenergie.ImeMode = ImeMode.NoControl;
            this.picGesamtBatterieenergie.Location = new Point(0, 0);
            this.picGesamtBatterieenergie.Name = "picGesamtBatterieenergie";
            this.picGesamtBatterieenergie.Size = new Size(459, 52);
            this.picGesamtBatterieenergie.TabIndex = 0;
            this.picGesamtBatterieenergie.TabStop = false;
            // 
            // lblGesamtLeistungValue
            // 
            this.lblGesamtLeistungValue.Anchor = AnchorStyles.Left;
            this.lblGesamtLeistungValue.AutoSize = true;
            this.lblGesamtLeistungValue.ForeColor = SystemColors.ControlDarkDark;
            this.lblGesamtLeistungValue.ImeMode = ImeMode.NoControl;
            this.lblGesamtLeistungValue.Location = new Point(93, 22);
            this.lblGesamtLeistungValue.Name = "lblGesamtLeistungValue";
            this.lblGesamtLeistungValue.Size = new Size(30, 13);
            this.lblGesamtLeistungValue.TabIndex = 9;
            // 
            // lblAutonomieZeitText
            // 
            this.lblAutonomieZeitText.Anchor = AnchorStyles.Left;
            this.lblAutonomieZeitText.AutoSize = true;
            this.lblAutonomieZeitText.ImeMode = ImeMode.NoControl;
            this.lblAutonomieZeitText.Location = new Point(3, 79);
            this.lblAutonomieZeitText.Name = "lblAutonomieZeitText";
            this.lblAutonomieZeitText.Size = new Size(73, 13);
            this.lblAutonomieZeitText.TabIndex = 11;
            // 
            // lblAutonomieZeitValue
            // 
            this.lblAutonomieZeitValue.Anchor = AnchorStyles.Left;
            this.lblAutonomieZeitValue.AutoSize = true;
            this.lblAutonomieZeitValue.ForeColor = SystemColors.ControlDarkDark;
            this.lblAutonomieZeitValue.ImeMode = ImeMode.NoControl;
            this.lblAutonomieZeitValue.Location = new Point(93, 79);
            this.lblAutonomieZeitValue.Name = "lblAutonomieZeitValue";
            this.lblAutonomieZeitValue.Size = new Size(30, 13);
            this.lblAutonomieZeitValue.TabIndex = 12;
            // 
            // pnlGesamtLeistung
            // 
            this.pnlGesamtLeistung.Controls.Add(this.picGesamtLeistung);
            this.pnlGesamtLeistung.Dock = DockStyle.Fill;
            this.pnlGesamtLeistung.Location = new Point(253, 3);
            this.pnlGesamtLeistung.Name = "pnlGesamtLeistung";
            this.pnlGesamtLeistung.Size = new Size(459, 51);
            this.pnlGesamtLeistung.TabIndex = 13;
            this.pnlGesamtLeistung.Resize += new EventHandler(this.pbxGesamtLeistung_Resize);
            // 
            // picGesamtLeistung
            // 
            this.picGesamtLeistung.Dock = DockStyle.Fill;
            this.picGesamtLeistung.ImeMode = ImeMode.NoControl;
            this.picGesamtLeistung.Location = new Point(0, 0);
            this.picGesamtLeistung.Name = "picGesamtLeistung";
            this.picGesamtLeistung.Size = new Size(459, 51);
            this.picGesamtLeistung.TabIndex = 0;
            this.picGesamtLeistung.TabStop = false;
            // 
            // gbxClusters
            // 
            this.gbxClusters.Controls.Add(this.splitContainer);
            this.gbxClusters.Dock = DockStyle.Fill;
            this.gbxClusters.Location = new Point(13, 47);
            this.gbxClusters.Name = "gbxClusters";
            this.gbxClusters.Size = new Size(731, 241);
            this.gbxClusters.TabIndex = 1;
            this.gbxClusters.TabStop = false;
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.splitContainer.Location = new Point(3, 14);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Panel1.Controls.Add(this.tvwMultiCluster);
            this.splitContainer.Panel1.Controls.Add(this.tsMultiCluster);
            this.splitContainer.Panel1.SizeChanged += new EventHandler(this.ultraTree1_UIElementRectChanged);
            this.splitContainer.Size = new Size(722, 217);
            this.splitContainer.SplitterDistance = 187;
            this.splitContainer.TabIndex = 1;
            // 
            // tvwMultiCluster
            // 
            appearance1.ForeColor = Color.Black;
            this.tvwMultiCluster.Appearance = appearance1;
            this.tvwMultiCluster.BorderStyle = UIElementBorderStyle.None;
            this.tvwMultiCluster.ColumnSettings.AllowColMoving = GridBagLayoutAllowMoving.None;
            this.tvwMultiCluster.ColumnSettings.AllowSorting = DefaultableBoolean.False;
            this.tvwMultiCluster.ColumnSettings.BorderStyleCell = UIElementBorderStyle.Rounded4;
            this.tvwMultiCluster.ColumnSettings.BorderStyleColumnHeader = UIElementBorderStyle.None;
            appearance2.BackColor = Color.White;
            appearance2.BackColor2 = Color.White;
            appearance2.BorderColor = Color.White;
            appearance2.BorderColor2 = Color.White;
            appearance2.BorderColor3DBase = Color.White;
            appearance2.ForeColor = Color.White;
            this.tvwMultiCluster.ColumnSettings.ColumnHeaderAppearance = appearance2;
            ultraTreeColumnSet1.AllowCellSizing = LayoutSizing.Free;
            ultraTreeColumnSet1.ColumnAutoSizeMode = ColumnAutoSizeMode.AllNodesWithDescendants;
            appearance3.BackColor = Color.Transparent;
            ultraTreeNodeColumn1.ActiveCellAppearance = appearance3;
            ultraTreeNodeColumn1.AllowCellEdit = AllowCellEdit.Full;
            ultraTreeNodeColumn1.AllowSorting = DefaultableBoolean.False;
            ultraTreeNodeColumn1.AutoSizeMode = ColumnAutoSizeMode.None;
            ultraTreeNodeColumn1.CanShowExpansionIndicator = DefaultableBoolean.False;
            appearance4.BorderColor = Color.DarkGray;
            appearance4.Cursor = Cursors.IBeam;
            ultraTreeNodeColumn1.CellAppearance = appearance4;
            ultraTreeNodeColumn1.Key = "Column1";
            ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new Size(30, 0);
            ultraTreeNodeColumn1.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn1.LayoutInfo.SpanY = 2;
            appearance5.BackColor = Color.Transparent;
            ultraTreeNodeColumn2.ActiveCellAppearance = appearance5;
            ultraTreeNodeColumn2.AllowCellEdit = AllowCellEdit.Disabled;
            ultraTreeNodeColumn2.AllowSorting = DefaultableBoolean.False;
            appearance6.BorderColor = Color.Transparent;
            ultraTreeNodeColumn2.CellAppearance = appearance6;
            ultraTreeNodeColumn2.Key = "Column2";
            ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new Size(20, 0);
            ultraTreeNodeColumn2.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn2.LayoutInfo.SpanY = 2;
            appearance7.BackColor = Color.Transparent;
            ultraTreeNodeColumn3.ActiveCellAppearance = appearance7;
            ultraTreeNodeColumn3.AllowCellEdit = AllowCellEdit.Disabled;
            ultraTreeNodeColumn3.AllowSorting = DefaultableBoolean.False;
            ultraTreeNodeColumn3.AutoSizeMode = ColumnAutoSizeMode.AllNodesWithDescendants;
            ultraTreeNodeColumn3.CanShowExpansionIndicator = DefaultableBoolean.True;
            appearance8.BorderColor = Color.Transparent;
            appearance8.Cursor = Cursors.Arrow;
            ultraTreeNodeColumn3.CellAppearance = appearance8;
            ultraTreeNodeColumn3.Key = "Column3";
            ultraTreeNodeColumn3.LayoutInfo.AllowCellSizing = LayoutSizing.Free;
            ultraTreeNodeColumn3.LayoutInfo.AllowLabelSizing = LayoutSizing.Free;
            ultraTreeNodeColumn3.LayoutInfo.PreferredCellSize = new Size(138, 22);
            ultraTreeNodeColumn3.LayoutInfo.PreferredLabelSize = new Size(138, 26);
            ultraTreeNodeColumn3.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn3.LayoutInfo.SpanY = 2;
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
            ultraTreeColumnSet1.Key = "ColumnSetCluster";
            ultraTreeColumnSet2.AllowCellEdit = AllowCellEdit.Full;
            ultraTreeColumnSet2.AllowCellSizing = LayoutSizing.Free;
            ultraTreeColumnSet2.BorderStyleCell = UIElementBorderStyle.Rounded1;
            ultraTreeColumnSet2.ColumnAutoSizeMode = ColumnAutoSizeMode.AllNodesWithDescendants;
            ultraTreeNodeColumn4.AllowCellEdit = AllowCellEdit.Full;
            ultraTreeNodeColumn4.AllowSorting = DefaultableBoolean.False;
            ultraTreeNodeColumn4.AutoSizeMode = ColumnAutoSizeMode.AllNodesWithDescendants;
            ultraTreeNodeColumn4.CanShowExpansionIndicator = DefaultableBoolean.True;
            appearance9.BorderColor = Color.DarkGray;
            appearance9.Cursor = Cursors.IBeam;
            ultraTreeNodeColumn4.CellAppearance = appearance9;
            ultraTreeNodeColumn4.Key = "ColumnNode";
            ultraTreeNodeColumn4.LayoutInfo.OriginX = 0;
            ultraTreeNodeColumn4.LayoutInfo.OriginY = 0;
            ultraTreeNodeColumn4.LayoutInfo.PreferredCellSize = new Size(172, 22);
            ultraTreeNodeColumn4.LayoutInfo.PreferredLabelSize = new Size(172, 26);
            ultraTreeNodeColumn4.LayoutInfo.SpanX = 3;
            ultraTreeNodeColumn4.LayoutInfo.SpanY = 2;
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn4);
            ultraTreeColumnSet2.Key = "ColumnSetNode";
            this.tvwMultiCluster.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            this.tvwMultiCluster.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet2);
            this.tvwMultiCluster.ColumnSettings.HeaderStyle = HeaderStyle.WindowsVista;
            this.tvwMultiCluster.ColumnSettings.LabelPosition = NodeLayoutLabelPosition.None;
            ultraTreeColumnSet3.BorderStyleCell = UIElementBorderStyle.None;
            ultraTreeColumnSet3.BorderStyleColumnHeader = UIElementBorderStyle.None;
            ultraTreeNodeColumn5.Key = "Column";
            ultraTreeNodeColumn5.LayoutInfo.PreferredCellSize = new Size(176, 22);
            ultraTreeNodeColumn5.LayoutInfo.PreferredLabelSize = new Size(176, 26);
            ultraTreeNodeColumn5.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn5.LayoutInfo.SpanY = 2;
            ultraTreeColumnSet3.Columns.Add(ultraTreeNodeColumn5);
            ultraTreeColumnSet3.HeaderStyle = HeaderStyle.WindowsVista;
            ultraTreeColumnSet3.ShowSortIndicators = DefaultableBoolean.False;
            this.tvwMultiCluster.ColumnSettings.RootColumnSet = ultraTreeColumnSet3;
            this.tvwMultiCluster.ColumnSettings.ShowBandNodes = ShowBandNodes.Never;
            this.tvwMultiCluster.ColumnSettings.ShowSortIndicators = DefaultableBoolean.False;
            this.tvwMultiCluster.Dock = DockStyle.Fill;
            this.tvwMultiCluster.FullRowSelect = true;
            this.tvwMultiCluster.HideExpansionIndicators = HideExpansionIndicators.Always;
            this.tvwMultiCluster.HideSelection = false;
            this.tvwMultiCluster.ImageTransparentColor = Color.Transparent;
            this.tvwMultiCluster.Location = new Point(0, 25);
            this.tvwMultiCluster.Margin = new Padding(3, 3, 0, 3);
            this.tvwMultiCluster.Name = "tvwMultiCluster";
            this.tvwMultiCluster.NodeConnectorColor = SystemColors.ControlDark;
            this.tvwMultiCluster.NodeConnectorStyle = NodeConnectorStyle.Dotted;
            ultraTreeNode1.AllowCellEdit = AllowCellEdit.Disabled;
            ultraTreeNode2.AllowCellEdit = AllowCellEdit.Full;
            ultraTreeNode2.Text = "";
            ultraTreeNode1.Nodes.AddRange(new UltraTreeNode[] {
                ultraTreeNode2});
            ultraTreeNode1.Text = "";
            this.tvwMultiCluster.Nodes.AddRange(new UltraTreeNode[] {
                ultraTreeNode1});
            appearance10.ForeColor = Color.Black;
            override1.ActiveNodeAppearance = appearance10;
            appearance11.ForeColor = Color.Black;
            override1.SelectedNodeAppearance = appearance11;
            this.tvwMultiCluster.Override = override1;
            this.tvwMultiCluster.SelectionBehavior = SelectionBehavior.SelectNodeOnly;
            this.tvwMultiCluster.Size = new Size(187, 192);
            this.tvwMultiCluster.TabIndex = 2;
            this.tvwMultiCluster.ViewStyle = ViewStyle.FreeForm;
            this.tvwMultiCluster.AfterSelect += new AfterNodeSelectEventHandler(this.tvwMultiCluster_AfterSelect);
            this.tvwMultiCluster.AfterCellExitEditMode += new AfterCellExitEditModeEventHandler(this.ultraTree1_AfterCellExitEditMode);
            this.tvwMultiCluster.CellValueChanged += new CellValueChangedEventHandler(this.ultraTree1_CellValueChanged);
            // 
            // tsMultiCluster
            // 
            this.tsMultiCluster.AutoSize = false;
            this.tsMultiCluster.BackColor = Color.White;
            this.tsMultiCluster.Items.AddRange(new ToolStripItem[] {
                this.tsiBatteryDupl,
                this.tsiBatteryDel});
            this.tsMultiCluster.LayoutStyle = ToolStripLayoutStyle.Flow;
            this.tsMultiCluster.Location = new Point(0, 0);
            this.tsMultiCluster.Name = "tsMultiCluster";
            this.tsMultiCluster.RenderMode = ToolStripRenderMode.System;
            this.tsMultiCluster.Size = new Size(187, 25);
            this.tsMultiCluster.TabIndex = 1;
            // 
            // tsiBatteryDupl
            // 
            this.tsiBatteryDupl.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsiBatteryDupl.Image = Images.kopieren;
            this.tsiBatteryDupl.ImageTransparentColor = Color.Magenta;
            this.tsiBatteryDupl.Name = "tsiBatteryDupl";
            this.tsiBatteryDupl.Size = new Size(23, 20);
            this.tsiBatteryDupl.Click += new EventHandler(this.tsiClusterDuplicate_Click);
            // 
            // tsiBatteryDel
            // 
            this.tsiBatteryDel.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.tsiBatteryDel.Image = Images.loeschen;
            this.tsiBatteryDel.ImageTransparentColor = Color.Magenta;
            this.tsiBatteryDel.Name = "tsiBatteryDel";
            this.tsiBatteryDel.Size = new Size(23, 20);
            this.tsiBatteryDel.Click += new EventHandler(this.tsiClusterDelete_Click);
            // 
            // ucClusters
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new Size(700, 430);
            this.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.BackColor = SystemColors.HighlightText;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ucClusters";
            this.Size = new Size(757, 441);
            this.tsCluster.ResumeLayout(false);
            this.tsCluster.PerformLayout();
            this.tableLayoutPanel.ResumeLayout(false);
            this.gbxInformation.ResumeLayout(false);
            this.tlpInformation.ResumeLayout(false);
            this.tlpInformation.PerformLayout();
            this.pnlGesamtBatterieenergie.ResumeLayout(false);
            ((ISupportInitialize)(this.picGesamtBatterieenergie)).EndInit();
            this.pnlGesamtLeistung.ResumeLayout(false);
            ((ISupportInitialize)(this.picGesamtLeistung)).EndInit();
            this.gbxClusters.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            ((ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((ISupportInitialize)(this.tvwMultiCluster)).EndInit();
            this.tsMultiCluster.ResumeLayout(false);
            this.tsMultiCluster.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
