/*
 * Shows the cluster list of the project's cluster configuration in a tree, with a root for the
 * whole system and one child per cluster, and swaps the right-hand panel between a system-wide
 * configuration control and a per-cluster battery control depending on the selection. LoadPage is
 * the entry point: it colours the controls, reads the cluster and consumption models from the
 * current project, builds the presenter and both child controls, then fills the tree and selects
 * the root. Copy, delete and rename actions change the model's cluster list directly and then
 * rebuild the tree, so a level-1 node's Index always matches its position in that list. Change
 * events from the child controls, resize events and root selection all route through
 * UpdateClusterValues, which refreshes the two value labels and redraws both bar images from the
 * model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml.Serialization;
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using QuareTix.PV.Main.Cluster;
using QuareTix.PV.Main.ErrorHandling;
using QuareTix.PV.Main.Inverter;
using QuareTix.PV.Main.WorkflowManager;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;

namespace BravoMex.PV.GUI
{
    public partial class ucClusters : Page
    {
        private ClusterConfigurationModel m_modelCluster;
        private ucBatterie m_ucBatteryConfiguration;
        private ucClusterkonfiguration m_ucClusterconfiguration;
        /// <summary>
        /// Set by CellValueChanged and cleared after a rename is applied, so AfterCellExitEditMode
        /// only writes back when the user actually changed the cell text.
        /// </summary>
        private object m_editedValue;
        /// <summary>
        /// Model index of the selected cluster, or -1 while the root node is selected.
        /// </summary>
        private int m_intcluster;
        private ConsumptionModel m_modelVerbrauch;
        private IClustersPresenter m_presenterClusters;

        public ucClusters(string caption)
            : base(caption)
        {
            InitializeComponent();
            GetLocalizedStrings();
        }


        private void GetLocalizedStrings()
        {


            alsavexGroupBox1.Text = Resources.RS_Information;
            lblAutonomieZeit.Text = Resources.RS_Autonomiezeit;
            lblWert.Text = Resources.RS_Wert;
            lblGesamtleistung.Text = Resources.RS_Gesamtleistung;
            lblWert2.Text = Resources.RS_Wert;
            btnCopyClusterConfiguration.ToolTipText = Resources.RS_Duplizieren;
            
            btnDeleteClusterConfiguration.ToolTipText = Resources.RS_Loeschen;
            
            btnNewClusterConfiguration.ToolTipText = Resources.RS_Neu;
            

            click_btnCopyClusterConfiguration.ToolTipText = Resources.RS_Duplizieren;
            
            click_btnDeleteClusterConfiguration.ToolTipText = Resources.RS_Loeschen;
            
        }

        /// <summary>
        /// ColumnSets[0] is the "cluster" set and ColumnSets[1] the "cluster not expanded" set, in
        /// the order the designer adds them.
        /// </summary>
        private void ColoringTheControl()
        {
            splitContainer1.BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
            splitContainer1.Panel1.BackColor = ProgramManagement.Gui.Colors.BackGround;
            splitContainer1.Panel2.BackColor = ProgramManagement.Gui.Colors.BackGround;
            toolStrip1.BackColor = ProgramManagement.Gui.Colors.BottomPanelsBordersToolBars;
            clusterTree.ColumnSettings.ColumnSets[0].Columns[0].CellAppearance.BorderColor =
                ProgramManagement.Gui.Colors.BorderColor;

            clusterTree.ColumnSettings.ColumnSets[1].Columns[0].CellAppearance.BorderColor =
                ProgramManagement.Gui.Colors.BorderColor;
        }

        public override void LoadPage()
        {
            base.LoadPage();
            ColoringTheControl();
            Initialization();
        }

        /// <summary>
        /// Order matters: FillClustertree puts m_ucClusterconfiguration into the right panel, so
        /// both child controls must exist before the tree is filled.
        /// </summary>
        private void Initialization()
        {
            
            
            m_modelCluster = ProjectController.ProjectModel.ClusterConfigurationModel;
            m_modelVerbrauch = ProjectController.ProjectModel.ConsumptionModel;

            m_presenterClusters = new ClustersPresenter(m_modelCluster);
            m_ucBatteryConfiguration = new ucBatterie(m_modelCluster) { Dock = DockStyle.Fill };
            m_ucClusterconfiguration = new ucClusterkonfiguration(m_presenterClusters);


            // Both child controls report changes through the same handler, so edits in either one
            // refresh the labels and bars.
            m_ucBatteryConfiguration.Elements_changed += Anything_applyingChanges;
            m_ucClusterconfiguration.AutomaticWiringFired += Anything_applyingChanges;

            FillClustertree();
            InitializeClustertree();


            m_intcluster = 0;
        }

        /// <summary>
        /// Assumes FillClustertree has already run, because Nodes[0] is the root it creates.
        /// </summary>
        private void InitializeClustertree()
        {
            clusterTree.ActiveNode = clusterTree.Nodes[0];
            clusterTree.Nodes[0].Selected = true;
        }

        private void ResizeNodes(UltraTreeNode c)
        {
            if (c.Level < 2)
            {
                foreach (var n in c.Nodes)
                {
                    ResizeNodes(n);
                    return;
                }
            }
            else
            {
                c.Override.ColumnSet.Columns[c.Override.ColumnSet.Columns.Count - 1]
                    .PerformAutoResize(ColumnAutoSizeMode.AllNodes);
            }
        }

        

        /// <summary>
        /// The autonomy label shows "-" when the value is within 0.01 of zero; for example 0.005
        /// gives "-", while 2.5 gives "2.5" followed by the localized days word.
        /// </summary>
        private void UpdateClusterValues()
        {
            lblWert2.Text = m_modelCluster.GesamtLeistungEineNachkommastelle + " kW";

            lblWert.Text = Math.Abs(m_presenterClusters.IstAutonomieZeit - 0.0) < 0.01
                ? "-"
                : m_presenterClusters.IstAutonomieZeit + " " + Resources.RS_Tage;

            DrawDiagram();
            base.UpdateStatusPanel();
        }

        private void DrawDiagram()
        {
            drawBar_Total_Power();
            drawBar_Total_Battery_Capacity();
        }

        /// <summary>
        /// The scale runs from 0 to 1.2 times the total cluster power, so the marker always sits at
        /// five sixths of the width; for example 10 kW gives a scale maximum of 12 with the marker
        /// at 10. The design start value is the maximum consumption power.
        /// </summary>
        private void drawBar_Total_Power()
        {
            double startwert = m_modelVerbrauch.VerbrauchsleistungMaxkW;
            // The painter is sized from the picture box's current size, which is why the resize
            // handlers call this method again.
            var painter = new BalkenPainter(
                balkenpainterPowerPicture.Width, balkenpainterPowerPicture.Height)
            {
                WithHeader = true,
                TitelGrafik = Resources.RS_Gesamtleistung +" [kW]",
                MinimaleZeichengroesse = 0,
                MaximaleZeichengroesse = m_modelCluster.GesamtLeistung * 1.2,
                MinimalerWert = 0,
                StartwertAuslegung = startwert,
                SpanneDesAuslegungsbereiches = (double)m_modelCluster.GesamtLeistung * 1.2,
                SpanneDerWerte = (double)m_modelCluster.GesamtLeistung * 1.2,
                StartwertToleranz = 0,
                SpanneDesToleranzbereiches = m_modelCluster.GesamtLeistung * 1.2
            };



            var nWert = new WertMitLinie
            {
                AbstandAufSkala = m_modelCluster.GesamtLeistung,
                Text = m_modelCluster.GesamtLeistung.ToString()
            };

            painter.WerteListe.Add(nWert);
            balkenpainterPowerPicture.Image = painter.PaintBar();
        }

        /// <summary>
        /// Builds the same kind of bar as the power chart but for battery energy: the scale ends at
        /// 1.2 times the total kWh, and the design start value is 4.8 times the PV generator power,
        /// so a generator value of 5 gives 24.
        /// </summary>
        private void drawBar_Total_Battery_Capacity()
        {
            var startwert = ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList.Generatorleistung;

            var soll = 4.8 * startwert;


            // The Ah total and the literal "/ 180 Ah" text are appended to the kWh marker label.
            string strlithiumLFP180 = "(" + m_modelCluster.GesamtBatterieenergieAh + " / 180 Ah)";

            var painter = new BalkenPainter(
                balkenpainterkapaziteatPicture.Width, balkenpainterkapaziteatPicture.Height)
            {
                WithHeader = true,
                TitelGrafik = Resources.RS_Gesamtbatterieenergie+ " [kWh]",
                MinimaleZeichengroesse = 0,
                MaximaleZeichengroesse =
                    m_modelCluster.GesamtBatterieenergieKwh * 1.2,
                MinimalerWert = 0,
                StartwertAuslegung = soll,
                SpanneDesAuslegungsbereiches =
                    (double)m_modelCluster.GesamtBatterieenergieKwh * 1.2,
                SpanneDerWerte = (double)m_modelCluster.GesamtBatterieenergieKwh * 1.2,
                StartwertToleranz = 0,
                SpanneDesToleranzbereiches = m_modelCluster.GesamtBatterieenergieKwh * 1.2
            };


            var nWert = new WertMitLinie
            {
                AbstandAufSkala = m_modelCluster.GesamtBatterieenergieKwh,
                Text = m_modelCluster.GesamtBatterieenergieKwh + " " +
                       strlithiumLFP180
            };

            painter.WerteListe.Add(nWert);
            balkenpainterkapaziteatPicture.Image = painter.PaintBar();
        }


        /// <summary>
        /// Rebuilds the tree from the model on every call. The root gets key "0", and each cluster
        /// k gets key k+1 with the text "Cluster k+1". Nodes are added in list order, which is what
        /// lets the other handlers use a node's Index as a model index.
        /// </summary>
        private void FillClustertree()
        {
            clusterTree.BeginUpdate();

            clusterTree.Nodes.Clear();
            // Selection is switched off while the nodes are rebuilt and switched back on at the
            // end. InitializeClustertree then selects the root.
            var selectionType = clusterTree.Override.SelectionType;
            clusterTree.Override.SelectionType = SelectType.None;
            int i = 0;
            var root = clusterTree.Nodes.Add(i.ToString(), Resources.RS_Systemkonfiguration);
            root.Override.ColumnSet = clusterTree.ColumnSettings.RootColumnSet;
            root.Cells[0].Value = Resources.RS_Systemkonfiguration;
            root.Tag = Resources.RS_Systemkonfiguration;

            i++;

            for (var k = 0; k < m_modelCluster.Data.Clusters.Count; k++)
            {
                int tmp = k + 1;
                var node = root.Nodes.Add(i.ToString(), Resources.RS_Cluster + " " + tmp);
                node.Tag = Resources.RS_Cluster;
                node.Override.ColumnSet = clusterTree.ColumnSettings.ColumnSets["cluster"];

                node.Override.CellClickAction = CellClickAction.SelectNode;
                // The cell shows the stored cluster name, falling back to the numbered default
                // when the name is null or empty.
                node.Cells[0].Value = m_modelCluster.Data.Clusters[k].Data.ClusterName;
                if (string.IsNullOrEmpty(m_modelCluster.Data.Clusters[k].Data.ClusterName))
                {
                    node.Cells[0].Value = Resources.RS_Cluster + " " + tmp;
                }

                i++;

                
            }

            GuiConfig.SizeUltraTree(clusterTree);

            clusterTree.ExpandAll();
            clusterTree.Override.SelectionType = selectionType;
            clusterTree.EndUpdate();

            // After any rebuild the right panel shows the system configuration control, matching
            // the root selection that callers make next.
            splitContainer1.Panel2.Controls.Clear();
            splitContainer1.Panel2.Controls.Add(m_ucClusterconfiguration);
        }


        private void GemeinsameGroupBoxV_SizeChanged(object sender, EventArgs e)
        {
            if (!CanResize)
            {
                return;
            }
            ResizeNodes(clusterTree.Nodes[0]);
        }

        /// <summary>
        /// Only a cluster node (level 1) can be copied. The copy is appended at the end of the
        /// model list, so it becomes the last child after the rebuild.
        /// </summary>
        private void click_btnCopyClusterConfiguration_Click(object sender, EventArgs e)
        {
            if (clusterTree.SelectedNodes[0].Level != 1)
            {
                return;
            }

            m_intcluster = clusterTree.SelectedNodes[0].Index;
            m_modelCluster.Data.Clusters.Add(
                m_presenterClusters.CopyCluster(m_modelCluster.Data.Clusters[m_intcluster]));
            FillClustertree();
            UpdateClusterValues();
            InitializeClustertree();
            // The presenter control's multi-cluster combo is refreshed because the number of
            // clusters has changed.
            m_ucClusterconfiguration.UpdateMultiClusterBoxCombo();


            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Deletion works by model index. The button is enabled only when more than one cluster
        /// exists, so the list cannot be emptied from here.
        /// </summary>
        private void click_btnDeleteClusterConfiguration_Click(object sender, EventArgs e)
        {
            if (clusterTree.SelectedNodes[0].Level != 1)
            {
                return;
            }

            m_intcluster = clusterTree.SelectedNodes[0].Index;
            m_modelCluster.Data.Clusters.RemoveAt(m_intcluster);
            FillClustertree();
            UpdateClusterValues();
            InitializeClustertree();
            m_ucClusterconfiguration.UpdateMultiClusterBoxCombo();


            ErrorController.Instance.CollectErrorsAndSend();
        }

        /// <summary>
        /// Applies a rename from the cluster cell. An empty entry is rejected by restoring the
        /// model's current name into the cell, so a cluster never gets an empty name through this
        /// path.
        /// </summary>
        private void clusterTree_AfterCellExitEditMode(object sender, AfterCellExitEditModeEventArgs e)
        {
            if (m_editedValue == null)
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

            // The index comes from the selected node rather than e.Node. With full-row selection
            // and cell clicks selecting the node, these are expected to be the same cluster.
            m_intcluster = clusterTree.SelectedNodes[0].Index;
            string value = node.Cells[0].Value.ToString();
            if (value != string.Empty)
            {
                m_modelCluster.Data.Clusters[m_intcluster].Data.ClusterName = value;
            }
            else
            {
                node.Cells[0].Value = m_modelCluster.Data.Clusters[m_intcluster].Data.ClusterName;
            }

            m_editedValue = null;
        }

        /// <summary>
        /// Selecting a cluster loads that cluster's index into the battery control. Selecting the
        /// root refreshes the summary and shows the system configuration control.
        /// </summary>
        private void clusterTree_AfterNodeSelect(object sender, SelectEventArgs e)
        {
            if (clusterTree.SelectedNodes.Count == 0)
            {
                return;
            }

            UltraTreeNode nodeAct = clusterTree.SelectedNodes[0];
            bool isCluster = nodeAct.Level == 1;

            m_intcluster = isCluster ? nodeAct.Index : -1;

            splitContainer1.Panel2.Controls.Clear();
            if (isCluster)
            {
                splitContainer1.Panel2.Controls.Add(m_ucBatteryConfiguration);
                m_ucBatteryConfiguration.Dock = DockStyle.Fill;
                m_ucBatteryConfiguration.Load(m_intcluster);
            }
            else
            {
                UpdateClusterValues();
                splitContainer1.Panel2.Controls.Add(m_ucClusterconfiguration);
            }

            // The non-short-circuit & evaluates both operands, but on bools the result is the same
            // as &&. Copy also requires the AC grid to be three-phase.
            click_btnDeleteClusterConfiguration.Enabled = m_modelCluster.Data.Clusters.Count > 1 & isCluster;
            click_btnCopyClusterConfiguration.Enabled =
                ProjectController.ProjectModel.AcGridModel.IsDreiPhasig & isCluster;
        }

        /// <summary>
        /// When the root is selected, the tree is rebuilt and re-selected so node names and count
        /// follow the model after system-level changes. The labels and bars are refreshed in every
        /// case.
        /// </summary>
        private void Anything_applyingChanges(object sender, EventArgs e)
        {
            if (clusterTree.SelectedNodes[0].Level == 0)
            {
                FillClustertree();
                InitializeClustertree();
            }

            UpdateClusterValues();
        }

        /// <summary>
        /// Only records the value; the model is written once editing ends.
        /// </summary>
        private void clusterTree_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            m_editedValue = e.CurrentValue;
        }

        /// <summary>
        /// Redraws the power bar when its parent panel resizes, because the image is rendered at a
        /// fixed pixel size.
        /// </summary>
        private void CheckIfResizeGraph2(object sender, EventArgs e)
        {
            if (!CanResize)
            {
                return;
            }

            drawBar_Total_Power();
        }

        /// <summary>
        /// Same pattern as CheckIfResizeGraph2, but for the battery energy bar.
        /// </summary>
        private void CheckIfResizeGraph(object sender, EventArgs e)
        {
            if (!CanResize)
            {
                return;
            }

            drawBar_Total_Battery_Capacity();
        }

        /// <summary>
        /// Disposes the designer's component container before the base class disposes the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
