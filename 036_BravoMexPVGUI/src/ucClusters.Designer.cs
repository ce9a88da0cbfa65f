namespace BravoMex.PV.GUI
{
    partial class ucClusters
    {
        #region Vom Komponenten-Designer generierter Code

        private System.ComponentModel.IContainer components = null;

        [System.Diagnostics.DebuggerStepThrough]
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucClusters));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet treeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet treeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn4 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet treeColumnSet3 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn5 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override @override = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            this.toolStripClusterConfiguration = new System.Windows.Forms.ToolStrip();
            this.btnNewClusterConfiguration = new System.Windows.Forms.ToolStripButton();
            this.btnCopyClusterConfiguration = new System.Windows.Forms.ToolStripButton();
            this.btnDeleteClusterConfiguration = new System.Windows.Forms.ToolStripButton();
            this.click_toolStripClusterConfiguration = new System.Windows.Forms.ToolStrip();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.alsavexGroupBox1 = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.lblGesamtleistung = new System.Windows.Forms.Label();
            this.panelGewichtung = new System.Windows.Forms.Panel();
            this.balkenpainterkapaziteatPicture = new System.Windows.Forms.PictureBox();
            this.lblWert2 = new System.Windows.Forms.Label();
            this.lblAutonomieZeit = new System.Windows.Forms.Label();
            this.lblWert = new System.Windows.Forms.Label();
            this.Parentpanel1 = new System.Windows.Forms.Panel();
            this.balkenpainterPowerPicture = new System.Windows.Forms.PictureBox();
            this.alsavexGroupBox2 = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.clusterTree = new Infragistics.Win.UltraWinTree.UltraTree();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.click_btnCopyClusterConfiguration = new System.Windows.Forms.ToolStripButton();
            this.click_btnDeleteClusterConfiguration = new System.Windows.Forms.ToolStripButton();
            this.click_toolStripClusterConfiguration.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.alsavexGroupBox1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.panelGewichtung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.balkenpainterkapaziteatPicture)).BeginInit();
            this.Parentpanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.balkenpainterPowerPicture)).BeginInit();
            this.alsavexGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.clusterTree)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStripClusterConfiguration
            // 
            this.toolStripClusterConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.toolStripClusterConfiguration.AutoSize = false;
            this.toolStripClusterConfiguration.BackColor = System.Drawing.Color.White;
            this.toolStripClusterConfiguration.CanOverflow = false;
            this.toolStripClusterConfiguration.Dock = System.Windows.Forms.DockStyle.None;
            this.toolStripClusterConfiguration.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStripClusterConfiguration.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStripClusterConfiguration.Location = new System.Drawing.Point(3, 6);
            this.toolStripClusterConfiguration.Name = "toolStripClusterConfiguration";
            this.toolStripClusterConfiguration.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStripClusterConfiguration.Size = new System.Drawing.Size(245, 212);
            this.toolStripClusterConfiguration.TabIndex = 2;
            // 
            // btnNewClusterConfiguration
            // 
            this.btnNewClusterConfiguration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnNewClusterConfiguration.Image = ((System.Drawing.Image)(resources.GetObject("btnNewClusterConfiguration.Image")));
            this.btnNewClusterConfiguration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNewClusterConfiguration.Name = "btnNewClusterConfiguration";
            this.btnNewClusterConfiguration.Size = new System.Drawing.Size(23, 20);
            this.btnNewClusterConfiguration.Text = "toolStripButton22";
            this.btnNewClusterConfiguration.ToolTipText = "Neu";
            // 
            // btnCopyClusterConfiguration
            // 
            this.btnCopyClusterConfiguration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnCopyClusterConfiguration.Image = ((System.Drawing.Image)(resources.GetObject("btnCopyClusterConfiguration.Image")));
            this.btnCopyClusterConfiguration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnCopyClusterConfiguration.Name = "btnCopyClusterConfiguration";
            this.btnCopyClusterConfiguration.Size = new System.Drawing.Size(23, 20);
            this.btnCopyClusterConfiguration.Text = "toolStripButton222";
            this.btnCopyClusterConfiguration.ToolTipText = "Duplizieren";
            // 
            // btnDeleteClusterConfiguration
            // 
            this.btnDeleteClusterConfiguration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnDeleteClusterConfiguration.Image = ((System.Drawing.Image)(Images.loeschen));
            this.btnDeleteClusterConfiguration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDeleteClusterConfiguration.Name = "btnDeleteClusterConfiguration";
            this.btnDeleteClusterConfiguration.Size = new System.Drawing.Size(23, 20);
            this.btnDeleteClusterConfiguration.Text = "toolStripButton2222";
            this.btnDeleteClusterConfiguration.ToolTipText = "Löschen";
            // 
            // click_toolStripClusterConfiguration
            // 
            this.click_toolStripClusterConfiguration.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.click_toolStripClusterConfiguration.AutoSize = false;
            this.click_toolStripClusterConfiguration.BackColor = System.Drawing.Color.White;
            this.click_toolStripClusterConfiguration.Dock = System.Windows.Forms.DockStyle.None;
            this.click_toolStripClusterConfiguration.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnNewClusterConfiguration,
            this.btnCopyClusterConfiguration,
            this.btnDeleteClusterConfiguration});
            this.click_toolStripClusterConfiguration.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.click_toolStripClusterConfiguration.Location = new System.Drawing.Point(3, 6);
            this.click_toolStripClusterConfiguration.Name = "click_toolStripClusterConfiguration";
            this.click_toolStripClusterConfiguration.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.click_toolStripClusterConfiguration.Size = new System.Drawing.Size(245, 212);
            this.click_toolStripClusterConfiguration.TabIndex = 2;
            this.click_toolStripClusterConfiguration.Text = "ClickToolstripVerbrauch";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Controls.Add(this.alsavexGroupBox1, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.alsavexGroupBox2, 1, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(757, 441);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // alsavexGroupBox1
            // 
            this.alsavexGroupBox1.Controls.Add(this.tableLayoutPanel3);
            this.alsavexGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alsavexGroupBox1.Location = new System.Drawing.Point(13, 294);
            this.alsavexGroupBox1.Name = "alsavexGroupBox1";
            this.alsavexGroupBox1.Size = new System.Drawing.Size(731, 134);
            this.alsavexGroupBox1.TabIndex = 2;
            this.alsavexGroupBox1.TabStop = false;
            this.alsavexGroupBox1.Text = "Informationen";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 4;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel3.Controls.Add(this.lblGesamtleistung, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.panelGewichtung, 2, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblWert2, 1, 0);
            this.tableLayoutPanel3.Controls.Add(this.lblAutonomieZeit, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.lblWert, 1, 1);
            this.tableLayoutPanel3.Controls.Add(this.Parentpanel1, 2, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 2;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(725, 115);
            this.tableLayoutPanel3.TabIndex = 13;
            // 
            // lblGesamtleistung
            // 
            this.lblGesamtleistung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGesamtleistung.AutoSize = true;
            this.lblGesamtleistung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGesamtleistung.Location = new System.Drawing.Point(3, 22);
            this.lblGesamtleistung.Name = "lblGesamtleistung";
            this.lblGesamtleistung.Size = new System.Drawing.Size(79, 13);
            this.lblGesamtleistung.TabIndex = 8;
            this.lblGesamtleistung.Text = "Autonomiezeit:";
            // 
            // panelGewichtung
            // 
            this.panelGewichtung.Controls.Add(this.balkenpainterkapaziteatPicture);
            this.panelGewichtung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGewichtung.Location = new System.Drawing.Point(253, 60);
            this.panelGewichtung.Name = "panelGewichtung";
            this.panelGewichtung.Size = new System.Drawing.Size(459, 52);
            this.panelGewichtung.TabIndex = 0;
            this.panelGewichtung.Resize += new System.EventHandler(this.CheckIfResizeGraph);
            // 
            // balkenpainterkapaziteatPicture
            // 
            this.balkenpainterkapaziteatPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.balkenpainterkapaziteatPicture.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.balkenpainterkapaziteatPicture.Location = new System.Drawing.Point(0, 0);
            this.balkenpainterkapaziteatPicture.Name = "balkenpainterkapaziteatPicture";
            this.balkenpainterkapaziteatPicture.Size = new System.Drawing.Size(459, 52);
            this.balkenpainterkapaziteatPicture.TabIndex = 0;
            this.balkenpainterkapaziteatPicture.TabStop = false;
            // 
            // lblWert2
            // 
            this.lblWert2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWert2.AutoSize = true;
            this.lblWert2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblWert2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWert2.Location = new System.Drawing.Point(93, 22);
            this.lblWert2.Name = "lblWert2";
            this.lblWert2.Size = new System.Drawing.Size(30, 13);
            this.lblWert2.TabIndex = 9;
            this.lblWert2.Text = "[---]";
            // 
            // lblAutonomieZeit
            // 
            this.lblAutonomieZeit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblAutonomieZeit.AutoSize = true;
            this.lblAutonomieZeit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblAutonomieZeit.Location = new System.Drawing.Point(3, 79);
            this.lblAutonomieZeit.Name = "lblAutonomieZeit";
            this.lblAutonomieZeit.Size = new System.Drawing.Size(73, 13);
            this.lblAutonomieZeit.TabIndex = 11;
            this.lblAutonomieZeit.Text = "Batterieenergie:";
            // 
            // lblWert
            // 
            this.lblWert.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblWert.AutoSize = true;
            this.lblWert.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblWert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblWert.Location = new System.Drawing.Point(93, 79);
            this.lblWert.Name = "lblWert";
            this.lblWert.Size = new System.Drawing.Size(30, 13);
            this.lblWert.TabIndex = 12;
            this.lblWert.Text = "[---]";
            // 
            // Parentpanel1
            // 
            this.Parentpanel1.Controls.Add(this.balkenpainterPowerPicture);
            this.Parentpanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Parentpanel1.Location = new System.Drawing.Point(253, 3);
            this.Parentpanel1.Name = "Parentpanel1";
            this.Parentpanel1.Size = new System.Drawing.Size(459, 51);
            this.Parentpanel1.TabIndex = 13;
            this.Parentpanel1.Resize += new System.EventHandler(this.CheckIfResizeGraph2);
            // 
            // balkenpainterPowerPicture
            // 
            this.balkenpainterPowerPicture.Dock = System.Windows.Forms.DockStyle.Fill;
            this.balkenpainterPowerPicture.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.balkenpainterPowerPicture.Location = new System.Drawing.Point(0, 0);
            this.balkenpainterPowerPicture.Name = "balkenpainterPowerPicture";
            this.balkenpainterPowerPicture.Size = new System.Drawing.Size(459, 51);
            this.balkenpainterPowerPicture.TabIndex = 0;
            this.balkenpainterPowerPicture.TabStop = false;
            // 
            // alsavexGroupBox2
            // 
            this.alsavexGroupBox2.Controls.Add(this.splitContainer1);
            this.alsavexGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alsavexGroupBox2.Location = new System.Drawing.Point(13, 47);
            this.alsavexGroupBox2.Name = "alsavexGroupBox2";
            this.alsavexGroupBox2.Size = new System.Drawing.Size(731, 241);
            this.alsavexGroupBox2.TabIndex = 1;
            this.alsavexGroupBox2.TabStop = false;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(3, 14);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.clusterTree);
            this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
            this.splitContainer1.Panel1.SizeChanged += new System.EventHandler(this.GemeinsameGroupBoxV_SizeChanged);
            this.splitContainer1.Size = new System.Drawing.Size(722, 217);
            this.splitContainer1.SplitterDistance = 187;
            this.splitContainer1.TabIndex = 1;
            // 
            // clusterTree
            // 
            appearance3.ForeColor = System.Drawing.Color.Black;
            this.clusterTree.Appearance = appearance3;
            this.clusterTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.clusterTree.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.clusterTree.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this.clusterTree.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Etched;
            this.clusterTree.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColor2 = System.Drawing.Color.White;
            appearance4.BorderColor = System.Drawing.Color.White;
            appearance4.BorderColor2 = System.Drawing.Color.White;
            appearance4.BorderColor3DBase = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.White;
            this.clusterTree.ColumnSettings.ColumnHeaderAppearance = appearance4;
            treeColumnSet1.AllowCellSizing = Infragistics.Win.UltraWinTree.LayoutSizing.Columns;
            treeColumnSet1.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodesWithDescendants;
            appearance16.BackColor = System.Drawing.Color.Transparent;
            ultraTreeNodeColumn1.ActiveCellAppearance = appearance16;
            ultraTreeNodeColumn1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.NoEdit;
            ultraTreeNodeColumn1.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraTreeNodeColumn1.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.None;
            ultraTreeNodeColumn1.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            appearance17.BorderColor = System.Drawing.Color.DarkGray;
            appearance17.Cursor = System.Windows.Forms.Cursors.IBeam;
            ultraTreeNodeColumn1.CellAppearance = appearance17;
            ultraTreeNodeColumn1.Key = "cluster";
            ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
            ultraTreeNodeColumn1.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn1.LayoutInfo.SpanY = 2;
            appearance18.BackColor = System.Drawing.Color.Transparent;
            ultraTreeNodeColumn2.ActiveCellAppearance = appearance18;
            ultraTreeNodeColumn2.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.EditOptionOnly;
            ultraTreeNodeColumn2.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            appearance19.BorderColor = System.Drawing.Color.Transparent;
            ultraTreeNodeColumn2.CellAppearance = appearance19;
            ultraTreeNodeColumn2.Key = "Expansion";
            ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(20, 0);
            ultraTreeNodeColumn2.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn2.LayoutInfo.SpanY = 2;
            appearance20.BackColor = System.Drawing.Color.Transparent;
            ultraTreeNodeColumn3.ActiveCellAppearance = appearance20;
            ultraTreeNodeColumn3.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.EditOptionOnly;
            ultraTreeNodeColumn3.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraTreeNodeColumn3.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodesWithDescendants;
            ultraTreeNodeColumn3.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            appearance21.BorderColor = System.Drawing.Color.Transparent;
            appearance21.Cursor = System.Windows.Forms.Cursors.Arrow;
            ultraTreeNodeColumn3.CellAppearance = appearance21;
            ultraTreeNodeColumn3.Key = "cluster expanded";
            ultraTreeNodeColumn3.LayoutInfo.AllowCellSizing = Infragistics.Win.UltraWinTree.LayoutSizing.Columns;
            ultraTreeNodeColumn3.LayoutInfo.AllowLabelSizing = Infragistics.Win.UltraWinTree.LayoutSizing.Columns;
            ultraTreeNodeColumn3.LayoutInfo.PreferredCellSize = new System.Drawing.Size(138, 22);
            ultraTreeNodeColumn3.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(138, 26);
            ultraTreeNodeColumn3.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn3.LayoutInfo.SpanY = 2;
            treeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            treeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            treeColumnSet1.Columns.Add(ultraTreeNodeColumn3);
            treeColumnSet1.Key = "cluster";
            treeColumnSet2.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.NoEdit;
            treeColumnSet2.AllowCellSizing = Infragistics.Win.UltraWinTree.LayoutSizing.Columns;
            treeColumnSet2.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.SolidAlternate;
            treeColumnSet2.ColumnAutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodesWithDescendants;
            ultraTreeNodeColumn4.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.NoEdit;
            ultraTreeNodeColumn4.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraTreeNodeColumn4.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.AllNodesWithDescendants;
            ultraTreeNodeColumn4.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.True;
            appearance22.BorderColor = System.Drawing.Color.DarkGray;
            appearance22.Cursor = System.Windows.Forms.Cursors.IBeam;
            ultraTreeNodeColumn4.CellAppearance = appearance22;
            ultraTreeNodeColumn4.Key = "cluster not expanded";
            ultraTreeNodeColumn4.LayoutInfo.OriginX = 0;
            ultraTreeNodeColumn4.LayoutInfo.OriginY = 0;
            ultraTreeNodeColumn4.LayoutInfo.PreferredCellSize = new System.Drawing.Size(172, 22);
            ultraTreeNodeColumn4.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(172, 26);
            ultraTreeNodeColumn4.LayoutInfo.SpanX = 3;
            ultraTreeNodeColumn4.LayoutInfo.SpanY = 2;
            treeColumnSet2.Columns.Add(ultraTreeNodeColumn4);
            treeColumnSet2.Key = "cluster not expanded";
            this.clusterTree.ColumnSettings.ColumnSets.Add(treeColumnSet1);
            this.clusterTree.ColumnSettings.ColumnSets.Add(treeColumnSet2);
            this.clusterTree.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.clusterTree.ColumnSettings.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.Left;
            treeColumnSet3.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
            treeColumnSet3.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.Solid;
            ultraTreeNodeColumn5.Key = "Band 0 Column 0";
            ultraTreeNodeColumn5.LayoutInfo.PreferredCellSize = new System.Drawing.Size(176, 22);
            ultraTreeNodeColumn5.LayoutInfo.PreferredLabelSize = new System.Drawing.Size(176, 26);
            ultraTreeNodeColumn5.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn5.LayoutInfo.SpanY = 2;
            treeColumnSet3.Columns.Add(ultraTreeNodeColumn5);
            treeColumnSet3.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            treeColumnSet3.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            this.clusterTree.ColumnSettings.RootColumnSet = treeColumnSet3;
            this.clusterTree.ColumnSettings.ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.Yes;
            this.clusterTree.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            this.clusterTree.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clusterTree.FullRowSelect = true;
            this.clusterTree.HideExpansionIndicators = Infragistics.Win.UltraWinTree.HideExpansionIndicators.Yes;
            this.clusterTree.HideSelection = false;
            this.clusterTree.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.clusterTree.Location = new System.Drawing.Point(0, 25);
            this.clusterTree.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.clusterTree.Name = "clusterTree";
            this.clusterTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.clusterTree.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Solid;
            ultraTreeNode1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.EditOptionOnly;
            ultraTreeNode1.LeftImages.Add("BiogasPlant");
            ultraTreeNode2.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.NoEdit;
            ultraTreeNode2.Text = "";
            ultraTreeNode1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode2});
            ultraTreeNode1.Text = "";
            this.clusterTree.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1});
            appearance36.ForeColor = System.Drawing.Color.Black;
            @override.ActiveNodeAppearance = appearance36;
            appearance37.ForeColor = System.Drawing.Color.Black;
            @override.SelectedNodeAppearance = appearance37;
            this.clusterTree.Override = @override;
            this.clusterTree.SelectionBehavior = Infragistics.Win.UltraWinTree.SelectionBehavior.Standard;
            this.clusterTree.Size = new System.Drawing.Size(187, 192);
            this.clusterTree.TabIndex = 2;
            this.clusterTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.OutlookExpress;
            this.clusterTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.clusterTree_AfterNodeSelect);
            this.clusterTree.AfterCellExitEditMode += new Infragistics.Win.UltraWinTree.AfterCellExitEditModeEventHandler(this.clusterTree_AfterCellExitEditMode);
            this.clusterTree.CellValueChanged += new Infragistics.Win.UltraWinTree.CellValueChangedEventHandler(this.clusterTree_CellValueChanged);
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.BackColor = System.Drawing.Color.White;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.click_btnCopyClusterConfiguration,
            this.click_btnDeleteClusterConfiguration});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.toolStrip1.Size = new System.Drawing.Size(187, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // click_btnCopyClusterConfiguration
            // 
            this.click_btnCopyClusterConfiguration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.click_btnCopyClusterConfiguration.Image = ((System.Drawing.Image)(Images.kopieren));
            this.click_btnCopyClusterConfiguration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.click_btnCopyClusterConfiguration.Name = "click_btnCopyClusterConfiguration";
            this.click_btnCopyClusterConfiguration.Size = new System.Drawing.Size(23, 20);
            this.click_btnCopyClusterConfiguration.Text = "toolStripButton1";
            this.click_btnCopyClusterConfiguration.ToolTipText = "Duplizieren";
            this.click_btnCopyClusterConfiguration.Click += new System.EventHandler(this.click_btnCopyClusterConfiguration_Click);
            // 
            // click_btnDeleteClusterConfiguration
            // 
            this.click_btnDeleteClusterConfiguration.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.click_btnDeleteClusterConfiguration.Image = ((System.Drawing.Image)(Images.loeschen));
            this.click_btnDeleteClusterConfiguration.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.click_btnDeleteClusterConfiguration.Name = "click_btnDeleteClusterConfiguration";
            this.click_btnDeleteClusterConfiguration.Size = new System.Drawing.Size(23, 20);
            this.click_btnDeleteClusterConfiguration.Text = "toolStripButton2";
            this.click_btnDeleteClusterConfiguration.ToolTipText = "Löschen";
            this.click_btnDeleteClusterConfiguration.Click += new System.EventHandler(this.click_btnDeleteClusterConfiguration_Click);
            // 
            // ucClusters
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(700, 430);
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.BackColor = System.Drawing.SystemColors.HighlightText;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "ucClusters";
            this.Size = new System.Drawing.Size(757, 441);
            this.Tag = "pctMain";
            this.click_toolStripClusterConfiguration.ResumeLayout(false);
            this.click_toolStripClusterConfiguration.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.alsavexGroupBox1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel3.PerformLayout();
            this.panelGewichtung.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.balkenpainterkapaziteatPicture)).EndInit();
            this.Parentpanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.balkenpainterPowerPicture)).EndInit();
            this.alsavexGroupBox2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.clusterTree)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ToolStrip toolStripClusterConfiguration;
        private System.Windows.Forms.ToolStripButton btnNewClusterConfiguration;
        private System.Windows.Forms.ToolStripButton btnCopyClusterConfiguration;
        private System.Windows.Forms.ToolStripButton btnDeleteClusterConfiguration;
        private System.Windows.Forms.ToolStrip click_toolStripClusterConfiguration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        private System.Windows.Forms.Panel panelGewichtung;
        private Infragistics.Win.UltraWinTree.UltraTree clusterTree;
        private System.Windows.Forms.ToolStrip toolStrip1;

        private System.Windows.Forms.ToolStripButton click_btnCopyClusterConfiguration;
        private System.Windows.Forms.ToolStripButton click_btnDeleteClusterConfiguration;
        private QuareTix.Common.Forms.AlsavexGroupBox alsavexGroupBox2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private QuareTix.Common.Forms.AlsavexGroupBox alsavexGroupBox1;
        private System.Windows.Forms.Label lblGesamtleistung;
        private System.Windows.Forms.Label lblWert;
        private System.Windows.Forms.Label lblWert2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.Label lblAutonomieZeit;
        private System.Windows.Forms.PictureBox balkenpainterPowerPicture;
        private System.Windows.Forms.Panel Parentpanel1;
        private System.Windows.Forms.PictureBox balkenpainterkapaziteatPicture;
        #endregion



    }
}
