namespace BravoMex.PV.Desktop.WinForms
{
	partial class FormVSUeberpruefung
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Button hilfeBtn;
		private System.Windows.Forms.Panel wrGrid;
		private System.Windows.Forms.TableLayoutPanel tableWr;
		private System.Windows.Forms.Label imLabel;
		private System.Windows.Forms.Label maxGenLabel;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.PictureBox WrImagePV;
		private System.Windows.Forms.Label imLabelWert;
		private System.Windows.Forms.Label maxGenLabelWert;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.PictureBox WrImageInverterStrom;
		private System.Windows.Forms.PictureBox WrImageDimFaktor;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Panel legende;
		private System.Windows.Forms.Panel abregelpanel;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Panel tolbereichpanel;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Panel auslegungspanel;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label acLabel;
		private System.Windows.Forms.Label maxleistungslabel;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private Infragistics.Win.UltraWinTree.UltraTree uWrTree;
		private System.Windows.Forms.Panel wrPanel;
		private System.Windows.Forms.Panel mppTrackerPanel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Panel verbotspanel;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.PictureBox WrImageACStrom;
		private System.Windows.Forms.PictureBox WrImageInverterPowerMpp;
		private System.Windows.Forms.PictureBox WrImageDCLeistung;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.PictureBox WrImageInverterPower;

		#region Vom Windows Form-Designer generierter Code

		private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet3 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
			Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
			Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			this.splitContainer1 = new System.Windows.Forms.SplitContainer();
			this.uWrTree = new Infragistics.Win.UltraWinTree.UltraTree();
			this.wrGrid = new System.Windows.Forms.Panel();
			this.tableWr = new System.Windows.Forms.TableLayoutPanel();
			this.WrImageACStrom = new System.Windows.Forms.PictureBox();
			this.WrImageDimFaktor = new System.Windows.Forms.PictureBox();
			this.WrImageInverterStrom = new System.Windows.Forms.PictureBox();
			this.imLabel = new System.Windows.Forms.Label();
			this.maxGenLabel = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.legende = new System.Windows.Forms.Panel();
			this.verbotspanel = new System.Windows.Forms.Panel();
			this.abregelpanel = new System.Windows.Forms.Panel();
			this.label17 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.tolbereichpanel = new System.Windows.Forms.Panel();
			this.label12 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.auslegungspanel = new System.Windows.Forms.Panel();
			this.acLabel = new System.Windows.Forms.Label();
			this.maxleistungslabel = new System.Windows.Forms.Label();
			this.WrImageInverterPowerMpp = new System.Windows.Forms.PictureBox();
			this.WrImageDCLeistung = new System.Windows.Forms.PictureBox();
			this.label20 = new System.Windows.Forms.Label();
			this.WrImageInverterPower = new System.Windows.Forms.PictureBox();
			this.mppTrackerPanel = new System.Windows.Forms.Panel();
			this.wrPanel = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.button1 = new System.Windows.Forms.Button();
			this.hilfeBtn = new System.Windows.Forms.Button();
			this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
			this.label16 = new System.Windows.Forms.Label();
			this.WrImagePV = new System.Windows.Forms.PictureBox();
			this.imLabelWert = new System.Windows.Forms.Label();
			this.maxGenLabelWert = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uWrTree)).BeginInit();
			this.wrGrid.SuspendLayout();
			this.tableWr.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.WrImageACStrom)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.WrImageDimFaktor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.WrImageInverterStrom)).BeginInit();
			this.legende.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.WrImageInverterPowerMpp)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.WrImageDCLeistung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.WrImageInverterPower)).BeginInit();
			this.wrPanel.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.panelBottom.SuspendLayout();
			this.tableLayoutPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.WrImagePV)).BeginInit();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.splitContainer1.BackColor = System.Drawing.SystemColors.Control;
			this.splitContainer1.Location = new System.Drawing.Point(3, 3);
			this.splitContainer1.Name = "splitContainer1";
			// 
			// splitContainer1.Panel1
			// 
			this.splitContainer1.Panel1.Controls.Add(this.uWrTree);
			// 
			// splitContainer1.Panel2
			// 
			this.splitContainer1.Panel2.Controls.Add(this.wrGrid);
			this.splitContainer1.Panel2.Controls.Add(this.mppTrackerPanel);
			this.splitContainer1.Panel2.Controls.Add(this.wrPanel);
			this.splitContainer1.Size = new System.Drawing.Size(890, 603);
			this.splitContainer1.SplitterDistance = 192;
			this.splitContainer1.TabIndex = 2;
			// 
			// uWrTree
			// 
			appearance1.ForeColor = System.Drawing.Color.Black;
			this.uWrTree.Appearance = appearance1;
			this.uWrTree.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
			this.uWrTree.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
			this.uWrTree.ColumnSettings.AllowLabelSizing = Infragistics.Win.UltraWinTree.LayoutSizing.None;
			this.uWrTree.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
			this.uWrTree.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Rounded4Thick;
			this.uWrTree.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
			appearance2.BackColor = System.Drawing.Color.White;
			appearance2.BackColor2 = System.Drawing.Color.White;
			appearance2.BorderColor = System.Drawing.Color.White;
			appearance2.BorderColor2 = System.Drawing.Color.White;
			appearance2.BorderColor3DBase = System.Drawing.Color.White;
			appearance2.ForeColor = System.Drawing.Color.White;
			this.uWrTree.ColumnSettings.ColumnHeaderAppearance = appearance2;
			ultraTreeColumnSet3.AllowLabelSizing = Infragistics.Win.UltraWinTree.LayoutSizing.None;
			ultraTreeColumnSet3.AllowLabelSpanSizing = Infragistics.Win.Layout.GridBagLayoutAllowSpanSizing.None;
			appearance3.BorderColor = System.Drawing.Color.Transparent;
			appearance3.ForeColor = System.Drawing.Color.Black;
			ultraTreeColumnSet3.CellAppearance = appearance3;
			ultraTreeColumnSet3.ColumnHeaderImageSize = new System.Drawing.Size(10, 10);
			appearance4.BackColor = System.Drawing.Color.Transparent;
			ultraTreeNodeColumn2.ActiveCellAppearance = appearance4;
			ultraTreeNodeColumn2.AutoSizeMode = Infragistics.Win.UltraWinTree.ColumnAutoSizeMode.None;
			ultraTreeNodeColumn2.Key = "treeCol";
			ultraTreeNodeColumn2.LayoutInfo.AllowLabelSizing = Infragistics.Win.UltraWinTree.LayoutSizing.None;
			ultraTreeNodeColumn2.LayoutInfo.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
			ultraTreeNodeColumn2.LayoutInfo.LabelSpan = 0;
			ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(150, 14);
			ultraTreeNodeColumn2.LayoutInfo.SpanX = 0;
			ultraTreeNodeColumn2.LayoutInfo.SpanY = 0;
			ultraTreeColumnSet3.Columns.Add(ultraTreeNodeColumn2);
			ultraTreeColumnSet3.Key = "STD";
			ultraTreeColumnSet3.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
			this.uWrTree.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet3);
			this.uWrTree.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
			this.uWrTree.ColumnSettings.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
			ultraTreeColumnSet1.AllowLabelSizing = Infragistics.Win.UltraWinTree.LayoutSizing.None;
			ultraTreeColumnSet1.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
			ultraTreeColumnSet1.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
			ultraTreeColumnSet1.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
			ultraTreeColumnSet1.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
			this.uWrTree.ColumnSettings.RootColumnSet = ultraTreeColumnSet1;
			this.uWrTree.ColumnSettings.ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.Always;
			this.uWrTree.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
			this.uWrTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uWrTree.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.uWrTree.FullRowSelect = true;
			this.uWrTree.HideExpansionIndicators = Infragistics.Win.UltraWinTree.HideExpansionIndicators.Always;
			this.uWrTree.HideSelection = false;
			this.uWrTree.ImagePadding = 0;
			this.uWrTree.ImageTransparentColor = System.Drawing.Color.Transparent;
			this.uWrTree.LeftImagesSize = new System.Drawing.Size(10, 10);
			this.uWrTree.Location = new System.Drawing.Point(0, 0);
			this.uWrTree.Name = "uWrTree";
			this.uWrTree.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
			this.uWrTree.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Dotted;
			ultraTreeNode1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
			ultraTreeNode1.LeftImages.Add("");
			ultraTreeNode2.Text = "MPPTracker WRB";
			ultraTreeNode1.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
			ultraTreeNode2});
			ultraTreeNode1.Text = "WR";
			this.uWrTree.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
			ultraTreeNode1});
			appearance5.ForeColor = System.Drawing.Color.Black;
			_override1.ActiveNodeAppearance = appearance5;
			_override1.BorderStyleNode = Infragistics.Win.UIElementBorderStyle.None;
			_override1.ItemHeight = 14;
			_override1.LabelEdit = Infragistics.Win.DefaultableBoolean.False;
			_override1.NodeSpacingAfter = 0;
			_override1.NodeSpacingBefore = 0;
			_override1.ReserveCheckBoxSpace = Infragistics.Win.DefaultableBoolean.False;
			_override1.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
			appearance6.ForeColor = System.Drawing.Color.Black;
			_override1.SelectedNodeAppearance = appearance6;
			this.uWrTree.Override = _override1;
			this.uWrTree.Scrollable = Infragistics.Win.UltraWinTree.Scrollbar.ShowIfNeeded;
			this.uWrTree.Size = new System.Drawing.Size(192, 603);
			this.uWrTree.TabIndex = 3;
			this.uWrTree.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.FreeForm;
			this.uWrTree.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.UWrTreeAfterNodeSelect);
			// 
			// wrGrid
			// 
			this.wrGrid.AutoScroll = true;
			this.wrGrid.AutoScrollMinSize = new System.Drawing.Size(650, 400);
			this.wrGrid.Controls.Add(this.tableWr);
			this.wrGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wrGrid.Location = new System.Drawing.Point(0, 0);
			this.wrGrid.Name = "wrGrid";
			this.wrGrid.Size = new System.Drawing.Size(694, 603);
			this.wrGrid.TabIndex = 0;
			// 
			// tableWr
			// 
			this.tableWr.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.tableWr.ColumnCount = 4;
			this.tableWr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.tableWr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableWr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
			this.tableWr.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
			this.tableWr.Controls.Add(this.WrImageACStrom, 1, 0);
			this.tableWr.Controls.Add(this.WrImageDimFaktor, 3, 2);
			this.tableWr.Controls.Add(this.WrImageInverterStrom, 3, 0);
			this.tableWr.Controls.Add(this.imLabel, 2, 0);
			this.tableWr.Controls.Add(this.maxGenLabel, 2, 2);
			this.tableWr.Controls.Add(this.label10, 2, 5);
			this.tableWr.Controls.Add(this.label11, 2, 6);
			this.tableWr.Controls.Add(this.label13, 3, 5);
			this.tableWr.Controls.Add(this.label15, 3, 6);
			this.tableWr.Controls.Add(this.legende, 3, 8);
			this.tableWr.Controls.Add(this.acLabel, 2, 7);
			this.tableWr.Controls.Add(this.maxleistungslabel, 3, 7);
			this.tableWr.Controls.Add(this.WrImageInverterPowerMpp, 1, 2);
			this.tableWr.Controls.Add(this.WrImageDCLeistung, 1, 4);
			this.tableWr.Controls.Add(this.label20, 2, 4);
			this.tableWr.Controls.Add(this.WrImageInverterPower, 3, 4);
			this.tableWr.Location = new System.Drawing.Point(0, 0);
			this.tableWr.Name = "tableWr";
			this.tableWr.RowCount = 9;
			this.tableWr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableWr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableWr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableWr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableWr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableWr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableWr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableWr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableWr.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableWr.Size = new System.Drawing.Size(694, 524);
			this.tableWr.TabIndex = 0;
			// 
			// WrImageACStrom
			// 
			this.WrImageACStrom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.WrImageACStrom.Location = new System.Drawing.Point(13, 25);
			this.WrImageACStrom.Name = "WrImageACStrom";
			this.WrImageACStrom.Size = new System.Drawing.Size(24, 20);
			this.WrImageACStrom.TabIndex = 40;
			this.WrImageACStrom.TabStop = false;
			// 
			// WrImageDimFaktor
			// 
			this.WrImageDimFaktor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WrImageDimFaktor.Location = new System.Drawing.Point(288, 93);
			this.WrImageDimFaktor.Name = "WrImageDimFaktor";
			this.WrImageDimFaktor.Size = new System.Drawing.Size(403, 64);
			this.WrImageDimFaktor.TabIndex = 17;
			this.WrImageDimFaktor.TabStop = false;
			// 
			// WrImageInverterStrom
			// 
			this.WrImageInverterStrom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WrImageInverterStrom.Location = new System.Drawing.Point(288, 3);
			this.WrImageInverterStrom.Name = "WrImageInverterStrom";
			this.WrImageInverterStrom.Size = new System.Drawing.Size(403, 64);
			this.WrImageInverterStrom.TabIndex = 15;
			this.WrImageInverterStrom.TabStop = false;
			// 
			// imLabel
			// 
			this.imLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.imLabel.AutoSize = true;
			this.imLabel.Location = new System.Drawing.Point(43, 28);
			this.imLabel.Name = "imLabel";
			this.imLabel.Size = new System.Drawing.Size(50, 13);
			this.imLabel.TabIndex = 4;
			this.imLabel.Text = "PV Power";
			// 
			// maxGenLabel
			// 
			this.maxGenLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maxGenLabel.AutoSize = true;
			this.maxGenLabel.Location = new System.Drawing.Point(43, 118);
			this.maxGenLabel.Name = "maxGenLabel";
			this.maxGenLabel.Size = new System.Drawing.Size(134, 13);
			this.maxGenLabel.TabIndex = 5;
			this.maxGenLabel.Text = "Sizing Factor / Oversizing";
			// 
			// label10
			// 
			this.label10.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label10.AutoSize = true;
			this.label10.Location = new System.Drawing.Point(43, 258);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(139, 13);
			this.label10.TabIndex = 13;
			this.label10.Text = "Max. DC Input Power [kW]";
			// 
			// label11
			// 
			this.label11.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(43, 288);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(147, 13);
			this.label11.TabIndex = 14;
			this.label11.Text = "Max. AC Power [kVA]";
			// 
			// label13
			// 
			this.label13.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label13.AutoSize = true;
			this.label13.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label13.Location = new System.Drawing.Point(288, 258);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(53, 13);
			this.label13.TabIndex = 18;
			this.label13.Text = "XXXXXkW";
			// 
			// label15
			// 
			this.label15.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label15.AutoSize = true;
			this.label15.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label15.Location = new System.Drawing.Point(288, 288);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(53, 13);
			this.label15.TabIndex = 19;
			this.label15.Text = "XXXXXkW";
			// 
			// legende
			// 
			this.legende.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.legende.BackColor = System.Drawing.Color.Transparent;
			this.legende.Controls.Add(this.verbotspanel);
			this.legende.Controls.Add(this.abregelpanel);
			this.legende.Controls.Add(this.label17);
			this.legende.Controls.Add(this.label19);
			this.legende.Controls.Add(this.label18);
			this.legende.Controls.Add(this.tolbereichpanel);
			this.legende.Controls.Add(this.label12);
			this.legende.Controls.Add(this.label14);
			this.legende.Controls.Add(this.auslegungspanel);
			this.legende.Location = new System.Drawing.Point(502, 343);
			this.legende.Name = "legende";
			this.legende.Size = new System.Drawing.Size(189, 55);
			this.legende.TabIndex = 37;
			// 
			// verbotspanel
			// 
			this.verbotspanel.Location = new System.Drawing.Point(57, 41);
			this.verbotspanel.Name = "verbotspanel";
			this.verbotspanel.Size = new System.Drawing.Size(12, 13);
			this.verbotspanel.TabIndex = 4;
			// 
			// abregelpanel
			// 
			this.abregelpanel.Location = new System.Drawing.Point(57, 28);
			this.abregelpanel.Name = "abregelpanel";
			this.abregelpanel.Size = new System.Drawing.Size(12, 13);
			this.abregelpanel.TabIndex = 4;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label17.Location = new System.Drawing.Point(3, 2);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(52, 13);
			this.label17.TabIndex = 6;
			this.label17.Text = "Legende";
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label19.Location = new System.Drawing.Point(75, 41);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(78, 13);
			this.label19.TabIndex = 5;
			this.label19.Text = "Verbotsbereich";
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label18.Location = new System.Drawing.Point(75, 28);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(67, 13);
			this.label18.TabIndex = 5;
			this.label18.Text = "Abregelbereich";
			// 
			// tolbereichpanel
			// 
			this.tolbereichpanel.Location = new System.Drawing.Point(57, 15);
			this.tolbereichpanel.Name = "tolbereichpanel";
			this.tolbereichpanel.Size = new System.Drawing.Size(12, 13);
			this.tolbereichpanel.TabIndex = 2;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label12.Location = new System.Drawing.Point(75, 15);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(83, 13);
			this.label12.TabIndex = 3;
			this.label12.Text = "Toleranzbereich";
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label14.Location = new System.Drawing.Point(75, 2);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(97, 13);
			this.label14.TabIndex = 1;
			this.label14.Text = "Auslegungsbereich";
			// 
			// auslegungspanel
			// 
			this.auslegungspanel.Location = new System.Drawing.Point(57, 2);
			this.auslegungspanel.Name = "auslegungspanel";
			this.auslegungspanel.Size = new System.Drawing.Size(12, 13);
			this.auslegungspanel.TabIndex = 0;
			// 
			// acLabel
			// 
			this.acLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.acLabel.AutoSize = true;
			this.acLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.acLabel.Location = new System.Drawing.Point(43, 318);
			this.acLabel.Name = "acLabel";
			this.acLabel.Size = new System.Drawing.Size(163, 13);
			this.acLabel.TabIndex = 38;
			this.acLabel.Text = "Max. AC Power [kW / Cos φ]";
			// 
			// maxleistungslabel
			// 
			this.maxleistungslabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maxleistungslabel.AutoSize = true;
			this.maxleistungslabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.maxleistungslabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.maxleistungslabel.Location = new System.Drawing.Point(288, 318);
			this.maxleistungslabel.Name = "maxleistungslabel";
			this.maxleistungslabel.Size = new System.Drawing.Size(53, 13);
			this.maxleistungslabel.TabIndex = 39;
			this.maxleistungslabel.Text = "XXXXXkW";
			// 
			// WrImageInverterPowerMpp
			// 
			this.WrImageInverterPowerMpp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.WrImageInverterPowerMpp.Location = new System.Drawing.Point(13, 115);
			this.WrImageInverterPowerMpp.Name = "WrImageInverterPowerMpp";
			this.WrImageInverterPowerMpp.Size = new System.Drawing.Size(24, 20);
			this.WrImageInverterPowerMpp.TabIndex = 40;
			this.WrImageInverterPowerMpp.TabStop = false;
			// 
			// WrImageDCLeistung
			// 
			this.WrImageDCLeistung.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.WrImageDCLeistung.Location = new System.Drawing.Point(13, 205);
			this.WrImageDCLeistung.Name = "WrImageDCLeistung";
			this.WrImageDCLeistung.Size = new System.Drawing.Size(24, 20);
			this.WrImageDCLeistung.TabIndex = 40;
			this.WrImageDCLeistung.TabStop = false;
			// 
			// label20
			// 
			this.label20.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label20.AutoSize = true;
			this.label20.Location = new System.Drawing.Point(43, 208);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(91, 13);
			this.label20.TabIndex = 5;
			this.label20.Text = "Max. DC Power in [kW]";
			// 
			// WrImageInverterPower
			// 
			this.WrImageInverterPower.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WrImageInverterPower.Location = new System.Drawing.Point(288, 183);
			this.WrImageInverterPower.Name = "WrImageInverterPower";
			this.WrImageInverterPower.Size = new System.Drawing.Size(403, 64);
			this.WrImageInverterPower.TabIndex = 17;
			this.WrImageInverterPower.TabStop = false;
			// 
			// mppTrackerPanel
			// 
			this.mppTrackerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mppTrackerPanel.Location = new System.Drawing.Point(0, 0);
			this.mppTrackerPanel.Name = "mppTrackerPanel";
			this.mppTrackerPanel.Size = new System.Drawing.Size(694, 603);
			this.mppTrackerPanel.TabIndex = 2;
			// 
			// wrPanel
			// 
			this.wrPanel.Controls.Add(this.label2);
			this.wrPanel.Controls.Add(this.label4);
			this.wrPanel.Controls.Add(this.label3);
			this.wrPanel.Controls.Add(this.label1);
			this.wrPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.wrPanel.Location = new System.Drawing.Point(0, 0);
			this.wrPanel.Name = "wrPanel";
			this.wrPanel.Size = new System.Drawing.Size(694, 603);
			this.wrPanel.TabIndex = 3;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.label2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label2.Location = new System.Drawing.Point(13, 15);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(119, 13);
			this.label2.TabIndex = 9;
			this.label2.Text = "MPPTracker der Fläche";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.label4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label4.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label4.Location = new System.Drawing.Point(203, 15);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(96, 13);
			this.label4.TabIndex = 8;
			this.label4.Text = "XXXXXkW / xxx%";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.label3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label3.Location = new System.Drawing.Point(202, 41);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(91, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "X_Module/ XX,2kW";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
			this.label1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.label1.Location = new System.Drawing.Point(13, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(150, 13);
			this.label1.TabIndex = 6;
			this.label1.Text = "Modulanzahl der Verschaltung";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.BackColor = System.Drawing.Color.Transparent;
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.splitContainer1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.panelBottom, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(896, 645);
			this.tableLayoutPanel1.TabIndex = 2;
			// 
			// panelBottom
			// 
			this.panelBottom.Controls.Add(this.button1);
			this.panelBottom.Controls.Add(this.hilfeBtn);
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBottom.Location = new System.Drawing.Point(3, 612);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(890, 30);
			this.panelBottom.TabIndex = 1;
			// 
			// button1
			// 
			this.button1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.button1.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.button1.Image = Images.help;
			this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.button1.Location = new System.Drawing.Point(764, 3);
			this.button1.Margin = new System.Windows.Forms.Padding(4);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(30, 25);
			this.button1.TabIndex = 1;
			this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.HilfeBtnClick);
			// 
			// hilfeBtn
			// 
			this.hilfeBtn.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.hilfeBtn.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.hilfeBtn.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.hilfeBtn.Location = new System.Drawing.Point(801, 3);
			this.hilfeBtn.Name = "hilfeBtn";
			this.hilfeBtn.Size = new System.Drawing.Size(80, 25);
			this.hilfeBtn.TabIndex = 0;
			this.hilfeBtn.Text = "Schließen";
			this.hilfeBtn.UseVisualStyleBackColor = true;
			this.hilfeBtn.Click += new System.EventHandler(this.SchliessenBtnClick);
			// 
			// tableLayoutPanel2
			// 
			this.tableLayoutPanel2.ColumnCount = 3;
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 37.5F));
			this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 62.5F));
			this.tableLayoutPanel2.Controls.Add(this.label16, 1, 0);
			this.tableLayoutPanel2.Controls.Add(this.WrImagePV, 2, 0);
			this.tableLayoutPanel2.Controls.Add(this.imLabelWert, 1, 1);
			this.tableLayoutPanel2.Controls.Add(this.maxGenLabelWert, 1, 2);
			this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel2.Name = "tableLayoutPanel2";
			this.tableLayoutPanel2.RowCount = 7;
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.tableLayoutPanel2.Size = new System.Drawing.Size(559, 276);
			this.tableLayoutPanel2.TabIndex = 1;
			// 
			// label16
			// 
			this.label16.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.label16.AutoSize = true;
			this.label16.Location = new System.Drawing.Point(23, 18);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(138, 13);
			this.label16.TabIndex = 0;
			this.label16.Text = "MPP Voltage [V]";
			// 
			// WrImagePV
			// 
			this.WrImagePV.Dock = System.Windows.Forms.DockStyle.Fill;
			this.WrImagePV.Location = new System.Drawing.Point(225, 3);
			this.WrImagePV.Name = "WrImagePV";
			this.WrImagePV.Size = new System.Drawing.Size(331, 44);
			this.WrImagePV.TabIndex = 8;
			this.WrImagePV.TabStop = false;
			// 
			// imLabelWert
			// 
			this.imLabelWert.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.imLabelWert.AutoSize = true;
			this.imLabelWert.Location = new System.Drawing.Point(23, 68);
			this.imLabelWert.Name = "imLabelWert";
			this.imLabelWert.Size = new System.Drawing.Size(100, 13);
			this.imLabelWert.TabIndex = 9;
			this.imLabelWert.Text = "MPP Current [A]";
			// 
			// maxGenLabelWert
			// 
			this.maxGenLabelWert.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.maxGenLabelWert.AutoSize = true;
			this.maxGenLabelWert.Location = new System.Drawing.Point(23, 108);
			this.maxGenLabelWert.Name = "maxGenLabelWert";
			this.maxGenLabelWert.Size = new System.Drawing.Size(138, 13);
			this.maxGenLabelWert.TabIndex = 10;
			this.maxGenLabelWert.Text = "MPP Power [kW]";
			// 
			// FormVSUeberpruefung
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(896, 645);
			this.Controls.Add(this.tableLayoutPanel1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FormVSUeberpruefung";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "string.Empty";
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormVSUeberpruefungHelpRequested);
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
			this.splitContainer1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uWrTree)).EndInit();
			this.wrGrid.ResumeLayout(false);
			this.tableWr.ResumeLayout(false);
			this.tableWr.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.WrImageACStrom)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WrImageDimFaktor)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WrImageInverterStrom)).EndInit();
			this.legende.ResumeLayout(false);
			this.legende.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.WrImageInverterPowerMpp)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WrImageDCLeistung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.WrImageInverterPower)).EndInit();
			this.wrPanel.ResumeLayout(false);
			this.wrPanel.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.panelBottom.ResumeLayout(false);
			this.tableLayoutPanel2.ResumeLayout(false);
			this.tableLayoutPanel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.WrImagePV)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
