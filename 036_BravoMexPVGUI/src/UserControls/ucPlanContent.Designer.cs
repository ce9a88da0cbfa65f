namespace BravoMex.PV.GUI.UserControls
{
    partial class ucPlanContent
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucPlanContent));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet1 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn1 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn2 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet2 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeNodeColumn ultraTreeNodeColumn3 = new Infragistics.Win.UltraWinTree.UltraTreeNodeColumn();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTree.UltraTreeColumnSet ultraTreeColumnSet3 = new Infragistics.Win.UltraWinTree.UltraTreeColumnSet();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode1 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode2 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode3 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.UltraTreeNode ultraTreeNode4 = new Infragistics.Win.UltraWinTree.UltraTreeNode();
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.contextMenuPlan = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiKopieren = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.groupBoxPlan = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.treePlans = new Infragistics.Win.UltraWinTree.UltraTree();
            this.panelStueckliste = new System.Windows.Forms.Panel();
            this.panelNeuerArtikel = new System.Windows.Forms.Panel();
            this.labelNeuerArtikel = new System.Windows.Forms.Label();
            this.pictureBoxNeuerArtikel = new System.Windows.Forms.PictureBox();
            this.dataGridStueckliste = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colPosition = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colTyp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colArtikelnummer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colHersteller = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMenge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEinheit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSichtbar = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colAnheften = new System.Windows.Forms.DataGridViewImageColumn();
            this.colLoeschen = new System.Windows.Forms.DataGridViewImageColumn();
            this.contextMenuStueckliste = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiStuecklisteKopierenContext = new System.Windows.Forms.ToolStripMenuItem();
            this.menuStripStueckliste = new System.Windows.Forms.MenuStrip();
            this.tsmiStuecklisteExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiCsv = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiStuecklisteKopieren = new System.Windows.Forms.ToolStripMenuItem();
            this.panelPlanView = new System.Windows.Forms.Panel();
            this.tableLayoutPanelPlan = new System.Windows.Forms.TableLayoutPanel();
            this.menuStripPlan = new System.Windows.Forms.MenuStrip();
            this.tsmiOptionen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLegende = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLegendeOben = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLegendeUnten = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLegendeLinks = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLegendeRechts = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLegendeKeine = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiZeichnungsrahmen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBemassungen = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiBeschriftung = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSchwarzWeissStrPl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSchwarzWeissMassPl = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPlanEigenschaften = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiExport = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiDxf = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPdf = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiPng = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSvg = new System.Windows.Forms.ToolStripMenuItem();
            this.panelPlan = new System.Windows.Forms.Panel();
            this.pictureBoxPlan = new System.Windows.Forms.PictureBox();
            this.panelZoom = new System.Windows.Forms.Panel();
            this.labelZoom = new System.Windows.Forms.Label();
            this.trackBarZoom = new System.Windows.Forms.TrackBar();
            this.panelSpacer = new System.Windows.Forms.Panel();
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.contextMenuPlan.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.groupBoxPlan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.treePlans)).BeginInit();
            this.panelStueckliste.SuspendLayout();
            this.panelNeuerArtikel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNeuerArtikel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridStueckliste)).BeginInit();
            this.contextMenuStueckliste.SuspendLayout();
            this.menuStripStueckliste.SuspendLayout();
            this.panelPlanView.SuspendLayout();
            this.tableLayoutPanelPlan.SuspendLayout();
            this.menuStripPlan.SuspendLayout();
            this.panelPlan.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlan)).BeginInit();
            this.panelZoom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoom)).BeginInit();
            this.SuspendLayout();
            // 
            // contextMenuPlan
            // 
            this.contextMenuPlan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiKopieren});
            this.contextMenuPlan.Name = "contextMenuPlan";
            this.contextMenuPlan.Size = new System.Drawing.Size(166, 26);
            this.contextMenuPlan.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.tsmiToolStripMenleiste_ItemClicked);
            // 
            // tsmiKopieren
            // 
            this.tsmiKopieren.Image = ((System.Drawing.Image)(resources.GetObject("tsmiKopieren.Image")));
            this.tsmiKopieren.Name = "tsmiKopieren";
            this.tsmiKopieren.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsmiKopieren.Size = new System.Drawing.Size(165, 22);
            this.tsmiKopieren.Text = "Kopieren";
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 3;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxPlan, 1, 1);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 3;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(826, 529);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // groupBoxPlan
            // 
            this.groupBoxPlan.Controls.Add(this.splitContainer);
            this.groupBoxPlan.Controls.Add(this.panelSpacer);
            this.groupBoxPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBoxPlan.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            this.groupBoxPlan.Location = new System.Drawing.Point(10, 10);
            this.groupBoxPlan.Margin = new System.Windows.Forms.Padding(0);
            this.groupBoxPlan.Name = "groupBoxPlan";
            this.groupBoxPlan.Size = new System.Drawing.Size(806, 509);
            this.groupBoxPlan.TabIndex = 4;
            this.groupBoxPlan.TabStop = false;
            // 
            // splitContainer
            // 
            this.splitContainer.BackColor = System.Drawing.SystemColors.Control;
            this.splitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer.Location = new System.Drawing.Point(3, 18);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer.Name = "splitContainer";
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel1.Controls.Add(this.treePlans);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.AutoScroll = true;
            this.splitContainer.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer.Panel2.Controls.Add(this.panelStueckliste);
            this.splitContainer.Panel2.Controls.Add(this.panelPlanView);
            this.splitContainer.Size = new System.Drawing.Size(800, 488);
            this.splitContainer.SplitterDistance = 181;
            this.splitContainer.TabIndex = 13;
            // 
            // treePlans
            // 
            appearance1.ForeColor = System.Drawing.Color.Black;
            this.treePlans.Appearance = appearance1;
            this.treePlans.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.treePlans.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this.treePlans.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.BackColor2 = System.Drawing.Color.White;
            appearance2.BorderColor = System.Drawing.Color.White;
            appearance2.BorderColor2 = System.Drawing.Color.White;
            appearance2.BorderColor3DBase = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.White;
            this.treePlans.ColumnSettings.ColumnHeaderAppearance = appearance2;
            appearance3.BackColor = System.Drawing.Color.Transparent;
            ultraTreeNodeColumn1.ActiveCellAppearance = appearance3;
            ultraTreeNodeColumn1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
            ultraTreeNodeColumn1.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            appearance4.BorderColor = System.Drawing.Color.Transparent;
            ultraTreeNodeColumn1.CellAppearance = appearance4;
            ultraTreeNodeColumn1.Key = "Image";
            ultraTreeNodeColumn1.LayoutInfo.PreferredCellSize = new System.Drawing.Size(30, 0);
            ultraTreeNodeColumn1.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn1.LayoutInfo.SpanY = 2;
            appearance5.BackColor = System.Drawing.Color.Transparent;
            ultraTreeNodeColumn2.ActiveCellAppearance = appearance5;
            ultraTreeNodeColumn2.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            ultraTreeNodeColumn2.CanShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BorderColor = System.Drawing.Color.DarkGray;
            ultraTreeNodeColumn2.CellAppearance = appearance6;
            ultraTreeNodeColumn2.Key = "Text";
            ultraTreeNodeColumn2.LayoutInfo.PreferredCellSize = new System.Drawing.Size(100, 0);
            ultraTreeNodeColumn2.LayoutInfo.SpanX = 2;
            ultraTreeNodeColumn2.LayoutInfo.SpanY = 2;
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn1);
            ultraTreeColumnSet1.Columns.Add(ultraTreeNodeColumn2);
            ultraTreeColumnSet1.Key = "ColumnSetPlans";
            appearance7.BorderColor = System.Drawing.Color.Transparent;
            ultraTreeColumnSet2.ActiveCellAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Transparent;
            ultraTreeNodeColumn3.CellAppearance = appearance8;
            ultraTreeNodeColumn3.Key = "Text";
            ultraTreeColumnSet2.Columns.Add(ultraTreeNodeColumn3);
            ultraTreeColumnSet2.Key = "ColumnSetText";
            this.treePlans.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet1);
            this.treePlans.ColumnSettings.ColumnSets.Add(ultraTreeColumnSet2);
            this.treePlans.ColumnSettings.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            ultraTreeColumnSet3.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.None;
            ultraTreeColumnSet3.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            ultraTreeColumnSet3.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            this.treePlans.ColumnSettings.RootColumnSet = ultraTreeColumnSet3;
            this.treePlans.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            this.treePlans.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treePlans.FullRowSelect = true;
            this.treePlans.HideSelection = false;
            this.treePlans.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.treePlans.IncludeCollapsedDescendantsOnRangeSelection = Infragistics.Win.DefaultableBoolean.False;
            this.treePlans.Location = new System.Drawing.Point(0, 0);
            this.treePlans.Name = "treePlans";
            this.treePlans.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            ultraTreeNode1.AllowCellEdit = Infragistics.Win.UltraWinTree.AllowCellEdit.Disabled;
            ultraTreeNode1.Tag = ((short)(0));
            ultraTreeNode1.Text = "Schaltplan";
            ultraTreeNode2.Tag = ((short)(1));
            ultraTreeNode2.Text = "Bemaßungsplan";
            ultraTreeNode3.Tag = "Strangplan";
            ultraTreeNode3.Text = "Strangplan";
            ultraTreeNode4.Text = "Stückliste";
            this.treePlans.Nodes.AddRange(new Infragistics.Win.UltraWinTree.UltraTreeNode[] {
            ultraTreeNode1,
            ultraTreeNode2,
            ultraTreeNode3,
            ultraTreeNode4});
            appearance9.ForeColor = System.Drawing.Color.Black;
            _override1.ActiveNodeAppearance = appearance9;
            appearance10.ForeColor = System.Drawing.Color.Black;
            _override1.SelectedNodeAppearance = appearance10;
            this.treePlans.Override = _override1;
            this.treePlans.Size = new System.Drawing.Size(181, 488);
            this.treePlans.TabIndex = 1;
            this.treePlans.ViewStyle = Infragistics.Win.UltraWinTree.ViewStyle.FreeForm;
            this.treePlans.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.after_Select);
            // 
            // panelStueckliste
            // 
            this.panelStueckliste.Controls.Add(this.panelNeuerArtikel);
            this.panelStueckliste.Controls.Add(this.dataGridStueckliste);
            this.panelStueckliste.Controls.Add(this.menuStripStueckliste);
            this.panelStueckliste.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelStueckliste.Location = new System.Drawing.Point(0, 0);
            this.panelStueckliste.Name = "panelStueckliste";
            this.panelStueckliste.Size = new System.Drawing.Size(615, 488);
            this.panelStueckliste.TabIndex = 1;
            // 
            // panelNeuerArtikel
            // 
            this.panelNeuerArtikel.AutoSize = true;
            this.panelNeuerArtikel.BackColor = System.Drawing.SystemColors.ButtonHighlight;
            this.panelNeuerArtikel.Controls.Add(this.labelNeuerArtikel);
            this.panelNeuerArtikel.Controls.Add(this.pictureBoxNeuerArtikel);
            this.panelNeuerArtikel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelNeuerArtikel.Location = new System.Drawing.Point(0, 165);
            this.panelNeuerArtikel.Margin = new System.Windows.Forms.Padding(0);
            this.panelNeuerArtikel.MaximumSize = new System.Drawing.Size(0, 23);
            this.panelNeuerArtikel.Name = "panelNeuerArtikel";
            this.panelNeuerArtikel.Size = new System.Drawing.Size(615, 23);
            this.panelNeuerArtikel.TabIndex = 1;
            // 
            // labelNeuerArtikel
            // 
            this.labelNeuerArtikel.AutoSize = true;
            this.labelNeuerArtikel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelNeuerArtikel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelNeuerArtikel.Location = new System.Drawing.Point(165, 5);
            this.labelNeuerArtikel.Name = "labelNeuerArtikel";
            this.labelNeuerArtikel.Size = new System.Drawing.Size(69, 13);
            this.labelNeuerArtikel.TabIndex = 1;
            this.labelNeuerArtikel.Text = "Neuer Artikel";
            this.labelNeuerArtikel.Click += new System.EventHandler(this.Hinzufuegen_Click);
            // 
            // pictureBoxNeuerArtikel
            // 
            this.pictureBoxNeuerArtikel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxNeuerArtikel.Image = Images.Plus;
            this.pictureBoxNeuerArtikel.Location = new System.Drawing.Point(145, 3);
            this.pictureBoxNeuerArtikel.Name = "pictureBoxNeuerArtikel";
            this.pictureBoxNeuerArtikel.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxNeuerArtikel.TabIndex = 0;
            this.pictureBoxNeuerArtikel.TabStop = false;
            this.pictureBoxNeuerArtikel.Click += new System.EventHandler(this.Hinzufuegen_Click);
            // 
            // dataGridStueckliste
            // 
            this.dataGridStueckliste.AllowUserToAddRows = false;
            this.dataGridStueckliste.AllowUserToDeleteRows = false;
            this.dataGridStueckliste.AllowUserToResizeColumns = false;
            this.dataGridStueckliste.AllowUserToResizeRows = false;
            this.dataGridStueckliste.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridStueckliste.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableAlwaysIncludeHeaderText;
            this.dataGridStueckliste.ColumnHeadersHeight = 22;
            this.dataGridStueckliste.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridStueckliste.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colPosition,
            this.colTyp,
            this.colArtikelnummer,
            this.colHersteller,
            this.colName,
            this.colMenge,
            this.colEinheit,
            this.colSichtbar,
            this.colAnheften,
            this.colLoeschen});
            this.dataGridStueckliste.ContextMenuStrip = this.contextMenuStueckliste;
            this.dataGridStueckliste.Dock = System.Windows.Forms.DockStyle.Top;
            this.dataGridStueckliste.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.dataGridStueckliste.Location = new System.Drawing.Point(0, 24);
            this.dataGridStueckliste.Name = "dataGridStueckliste";
            this.dataGridStueckliste.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.dataGridStueckliste.Size = new System.Drawing.Size(615, 141);
            this.dataGridStueckliste.TabIndex = 0;
            this.dataGridStueckliste.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridStueckliste_CellClick);
            this.dataGridStueckliste.CellMouseMove += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridStueckliste_CellMouseMove);
            this.dataGridStueckliste.CellPainting += new System.Windows.Forms.DataGridViewCellPaintingEventHandler(this.datatable_CellPainting);
            this.dataGridStueckliste.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.cell_ValueChanged);
            // 
            // colId
            // 
            this.colId.HeaderText = "ID";
            this.colId.Name = "ID";
            this.colId.Visible = false;
            this.colId.Width = 43;
            // 
            // colPosition
            // 
            this.colPosition.HeaderText = "Positionsnummer";
            this.colPosition.Name = "colPosition";
            this.colPosition.Width = 112;
            // 
            // colTyp
            // 
            this.colTyp.HeaderText = "Typ";
            this.colTyp.Name = "Typ";
            this.colTyp.Width = 134;
            // 
            // colArtikelnummer
            // 
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Black;
            this.colArtikelnummer.DefaultCellStyle = dataGridViewCellStyle1;
            this.colArtikelnummer.HeaderText = "Artikelnummer";
            this.colArtikelnummer.Name = "colArtikelnummer";
            // 
            // colHersteller
            // 
            this.colHersteller.HeaderText = "Hersteller";
            this.colHersteller.Name = "Hersteller";
            this.colHersteller.Width = 78;
            // 
            // colName
            // 
            this.colName.HeaderText = "Name";
            this.colName.Name = "Name";
            this.colName.Width = 92;
            // 
            // colMenge
            // 
            this.colMenge.HeaderText = "Menge";
            this.colMenge.Name = "Menge";
            this.colMenge.Width = 64;
            // 
            // colEinheit
            // 
            this.colEinheit.HeaderText = "Einheit";
            this.colEinheit.Name = "Einheit";
            this.colEinheit.Width = 64;
            // 
            // colSichtbar
            // 
            this.colSichtbar.HeaderText = "Sichtbar";
            this.colSichtbar.Name = "colSichtbar";
            this.colSichtbar.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.colSichtbar.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.colSichtbar.Width = 71;
            // 
            // colAnheften
            // 
            this.colAnheften.HeaderText = "Anheften";
            this.colAnheften.Name = "colAnheften";
            this.colAnheften.Width = 51;
            // 
            // colLoeschen
            // 
            this.colLoeschen.HeaderText = "Löschen";
            this.colLoeschen.Name = "colLoeschen";
            this.colLoeschen.ReadOnly = true;
            this.colLoeschen.Width = 52;
            // 
            // contextMenuStueckliste
            // 
            this.contextMenuStueckliste.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStuecklisteKopierenContext});
            this.contextMenuStueckliste.Name = "contextMenuStueckliste";
            this.contextMenuStueckliste.Size = new System.Drawing.Size(166, 26);
            this.contextMenuStueckliste.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.toolStripMenuItemCopySelectedCells);
            // 
            // tsmiStuecklisteKopierenContext
            // 
            this.tsmiStuecklisteKopierenContext.Image = Images.kopieren;
            this.tsmiStuecklisteKopierenContext.Name = "tsmiStuecklisteKopierenContext";
            this.tsmiStuecklisteKopierenContext.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.tsmiStuecklisteKopierenContext.Size = new System.Drawing.Size(165, 22);
            this.tsmiStuecklisteKopierenContext.Text = "Kopieren";
            this.tsmiStuecklisteKopierenContext.Click += new System.EventHandler(this.toolStripMenuItemKopieren_Click);
            // 
            // menuStripStueckliste
            // 
            this.menuStripStueckliste.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiStuecklisteExport,
            this.tsmiStuecklisteKopieren});
            this.menuStripStueckliste.Location = new System.Drawing.Point(0, 0);
            this.menuStripStueckliste.Name = "menuStripStueckliste";
            this.menuStripStueckliste.Size = new System.Drawing.Size(615, 24);
            this.menuStripStueckliste.TabIndex = 2;
            this.menuStripStueckliste.Text = "menuStripStueckliste";
            // 
            // tsmiStuecklisteExport
            // 
            this.tsmiStuecklisteExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiCsv});
            this.tsmiStuecklisteExport.Name = "tsmiStuecklisteExport";
            this.tsmiStuecklisteExport.Size = new System.Drawing.Size(53, 20);
            this.tsmiStuecklisteExport.Text = "Export";
            // 
            // tsmiCsv
            // 
            this.tsmiCsv.Name = "tsmiCsv";
            this.tsmiCsv.Size = new System.Drawing.Size(237, 22);
            this.tsmiCsv.Text = "CSV";
            this.tsmiCsv.Click += new System.EventHandler(this.itemCSV_Click);
            // 
            // tsmiStuecklisteKopieren
            // 
            this.tsmiStuecklisteKopieren.Name = "tsmiStuecklisteKopieren";
            this.tsmiStuecklisteKopieren.Size = new System.Drawing.Size(66, 20);
            this.tsmiStuecklisteKopieren.Text = "Kopieren";
            this.tsmiStuecklisteKopieren.Click += new System.EventHandler(this.toolStripMenuItemKopieren_Click);
            // 
            // panelPlanView
            // 
            this.panelPlanView.Controls.Add(this.tableLayoutPanelPlan);
            this.panelPlanView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPlanView.Location = new System.Drawing.Point(0, 0);
            this.panelPlanView.Name = "panelPlanView";
            this.panelPlanView.Size = new System.Drawing.Size(615, 488);
            this.panelPlanView.TabIndex = 1;
            // 
            // tableLayoutPanelPlan
            // 
            this.tableLayoutPanelPlan.ColumnCount = 1;
            this.tableLayoutPanelPlan.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPlan.Controls.Add(this.menuStripPlan, 0, 0);
            this.tableLayoutPanelPlan.Controls.Add(this.panelPlan, 0, 1);
            this.tableLayoutPanelPlan.Controls.Add(this.panelZoom, 0, 2);
            this.tableLayoutPanelPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelPlan.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelPlan.Name = "tableLayoutPanelPlan";
            this.tableLayoutPanelPlan.RowCount = 3;
            this.tableLayoutPanelPlan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelPlan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelPlan.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelPlan.Size = new System.Drawing.Size(615, 488);
            this.tableLayoutPanelPlan.TabIndex = 3;
            // 
            // menuStripPlan
            // 
            this.menuStripPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.menuStripPlan.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiOptionen,
            this.tsmiExport});
            this.menuStripPlan.Location = new System.Drawing.Point(0, 0);
            this.menuStripPlan.Name = "menuStripPlan";
            this.menuStripPlan.Size = new System.Drawing.Size(615, 30);
            this.menuStripPlan.TabIndex = 2;
            this.menuStripPlan.Text = "Optionen";
            // 
            // tsmiOptionen
            // 
            this.tsmiOptionen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiOptionen.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLegende,
            this.tsmiZeichnungsrahmen,
            this.tsmiBemassungen,
            this.tsmiBeschriftung,
            this.tsmiSchwarzWeissStrPl,
            this.tsmiSchwarzWeissMassPl,
            this.tsmiPlanEigenschaften});
            this.tsmiOptionen.Name = "tsmiOptionen";
            this.tsmiOptionen.Size = new System.Drawing.Size(69, 26);
            this.tsmiOptionen.Text = "Optionen";
            // 
            // tsmiLegende
            // 
            this.tsmiLegende.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLegendeOben,
            this.tsmiLegendeUnten,
            this.tsmiLegendeLinks,
            this.tsmiLegendeRechts,
            this.tsmiLegendeKeine});
            this.tsmiLegende.Name = "tsmiLegende";
            this.tsmiLegende.Size = new System.Drawing.Size(186, 22);
            this.tsmiLegende.Text = "Legende";
            // 
            // tsmiLegendeOben
            // 
            this.tsmiLegendeOben.Name = "tsmiLegendeOben";
            this.tsmiLegendeOben.Size = new System.Drawing.Size(130, 22);
            this.tsmiLegendeOben.Text = "Oben";
            this.tsmiLegendeOben.Click += new System.EventHandler(this.Oben_Click);
            // 
            // tsmiLegendeUnten
            // 
            this.tsmiLegendeUnten.Name = "tsmiLegendeUnten";
            this.tsmiLegendeUnten.Size = new System.Drawing.Size(130, 22);
            this.tsmiLegendeUnten.Text = "Unten";
            this.tsmiLegendeUnten.Click += new System.EventHandler(this.Unten_Click);
            // 
            // tsmiLegendeLinks
            // 
            this.tsmiLegendeLinks.Name = "tsmiLegendeLinks";
            this.tsmiLegendeLinks.Size = new System.Drawing.Size(130, 22);
            this.tsmiLegendeLinks.Text = "Links";
            this.tsmiLegendeLinks.Click += new System.EventHandler(this.Links_Click);
            // 
            // tsmiLegendeRechts
            // 
            this.tsmiLegendeRechts.Name = "tsmiLegendeRechts";
            this.tsmiLegendeRechts.Size = new System.Drawing.Size(130, 22);
            this.tsmiLegendeRechts.Text = "Rechts";
            this.tsmiLegendeRechts.Click += new System.EventHandler(this.Rechts_Click);
            // 
            // tsmiLegendeKeine
            // 
            this.tsmiLegendeKeine.Name = "tsmiLegendeKeine";
            this.tsmiLegendeKeine.Size = new System.Drawing.Size(130, 22);
            this.tsmiLegendeKeine.Text = "Keine";
            this.tsmiLegendeKeine.Click += new System.EventHandler(this.KeineLegende_Click);
            // 
            // tsmiZeichnungsrahmen
            // 
            this.tsmiZeichnungsrahmen.Checked = true;
            this.tsmiZeichnungsrahmen.CheckOnClick = true;
            this.tsmiZeichnungsrahmen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiZeichnungsrahmen.Name = "tsmiZeichnungsrahmen";
            this.tsmiZeichnungsrahmen.Size = new System.Drawing.Size(186, 22);
            this.tsmiZeichnungsrahmen.Text = "Zeichnungsrahmen";
            this.tsmiZeichnungsrahmen.Click += new System.EventHandler(this.tsmiSR1_Click);
            // 
            // tsmiBemassungen
            // 
            this.tsmiBemassungen.Checked = true;
            this.tsmiBemassungen.CheckOnClick = true;
            this.tsmiBemassungen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiBemassungen.Name = "tsmiBemassungen";
            this.tsmiBemassungen.Size = new System.Drawing.Size(186, 22);
            this.tsmiBemassungen.Text = "Bemaßungen";
            this.tsmiBemassungen.Click += new System.EventHandler(this.tsmiMA_Click);
            // 
            // tsmiBeschriftung
            // 
            this.tsmiBeschriftung.Checked = true;
            this.tsmiBeschriftung.CheckOnClick = true;
            this.tsmiBeschriftung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiBeschriftung.Name = "tsmiBeschriftung";
            this.tsmiBeschriftung.Size = new System.Drawing.Size(186, 22);
            this.tsmiBeschriftung.Text = "Beschriftung";
            this.tsmiBeschriftung.Click += new System.EventHandler(this.tsmiVSText_Click);
            // 
            // tsmiSchwarzWeissStrPl
            // 
            this.tsmiSchwarzWeissStrPl.CheckOnClick = true;
            this.tsmiSchwarzWeissStrPl.Name = "tsmiSchwarzWeissStrPl";
            this.tsmiSchwarzWeissStrPl.Size = new System.Drawing.Size(186, 22);
            this.tsmiSchwarzWeissStrPl.Text = "Schwarz-Weiß";
            this.tsmiSchwarzWeissStrPl.Click += new System.EventHandler(this.tsmiSchwarzWeis_Click);
            // 
            // tsmiSchwarzWeissMassPl
            // 
            this.tsmiSchwarzWeissMassPl.CheckOnClick = true;
            this.tsmiSchwarzWeissMassPl.Name = "tsmiSchwarzWeissMassPl";
            this.tsmiSchwarzWeissMassPl.Size = new System.Drawing.Size(186, 22);
            this.tsmiSchwarzWeissMassPl.Text = "Schwarz-Weiß";
            this.tsmiSchwarzWeissMassPl.Click += new System.EventHandler(this.tmDimensioning_Click);
            // 
            // tsmiPlanEigenschaften
            // 
            this.tsmiPlanEigenschaften.Name = "tsmiPlanEigenschaften";
            this.tsmiPlanEigenschaften.Size = new System.Drawing.Size(186, 22);
            this.tsmiPlanEigenschaften.Text = "Planeigenschaften";
            this.tsmiPlanEigenschaften.Click += new System.EventHandler(this.tsmiPlanEigenschaften_Click);
            // 
            // tsmiExport
            // 
            this.tsmiExport.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsmiExport.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiDxf,
            this.tsmiPdf,
            this.tsmiPng,
            this.tsmiSvg});
            this.tsmiExport.Name = "tsmiExport";
            this.tsmiExport.Size = new System.Drawing.Size(53, 26);
            this.tsmiExport.Text = "Export";
            // 
            // tsmiDxf
            // 
            this.tsmiDxf.Name = "tsmiDxf";
            this.tsmiDxf.Size = new System.Drawing.Size(98, 22);
            this.tsmiDxf.Text = "DXF";
            this.tsmiDxf.Click += new System.EventHandler(this.DXFToolStripMenuItem_Click);
            // 
            // tsmiPdf
            // 
            this.tsmiPdf.Name = "tsmiPdf";
            this.tsmiPdf.Size = new System.Drawing.Size(98, 22);
            this.tsmiPdf.Text = "PDF";
            this.tsmiPdf.Click += new System.EventHandler(this.PDFToolStripMenuItem_Click);
            // 
            // tsmiPng
            // 
            this.tsmiPng.Name = "tsmiPng";
            this.tsmiPng.Size = new System.Drawing.Size(98, 22);
            this.tsmiPng.Tag = "PNG";
            this.tsmiPng.Text = "PNG";
            this.tsmiPng.Click += new System.EventHandler(this.PNGToolStripMenuItem_Click);
            // 
            // tsmiSvg
            // 
            this.tsmiSvg.Name = "tsmiSvg";
            this.tsmiSvg.Size = new System.Drawing.Size(98, 22);
            this.tsmiSvg.Tag = "SVG";
            this.tsmiSvg.Text = "SVG";
            this.tsmiSvg.Click += new System.EventHandler(this.In_Svg_in_die_Zwischenablage_kopieren_Click);
            // 
            // panelPlan
            // 
            this.panelPlan.Controls.Add(this.pictureBoxPlan);
            this.panelPlan.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPlan.Location = new System.Drawing.Point(3, 33);
            this.panelPlan.Name = "panelPlan";
            this.panelPlan.Size = new System.Drawing.Size(609, 422);
            this.panelPlan.TabIndex = 0;
            this.panelPlan.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panelPlan_MouseMove);
            this.panelPlan.Resize += new System.EventHandler(this.panelPlan_Resize);
            // 
            // pictureBoxPlan
            // 
            this.pictureBoxPlan.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBoxPlan.Location = new System.Drawing.Point(0, 186);
            this.pictureBoxPlan.Name = "pictureBoxPlan";
            this.pictureBoxPlan.Size = new System.Drawing.Size(100, 50);
            this.pictureBoxPlan.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBoxPlan.TabIndex = 0;
            this.pictureBoxPlan.TabStop = false;
            this.pictureBoxPlan.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxPlan_MouseMove);
            // 
            // panelZoom
            // 
            this.panelZoom.Controls.Add(this.labelZoom);
            this.panelZoom.Controls.Add(this.trackBarZoom);
            this.panelZoom.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelZoom.Location = new System.Drawing.Point(3, 461);
            this.panelZoom.Name = "panelZoom";
            this.panelZoom.Size = new System.Drawing.Size(609, 24);
            this.panelZoom.TabIndex = 3;
            // 
            // labelZoom
            // 
            this.labelZoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelZoom.AutoSize = true;
            this.labelZoom.Location = new System.Drawing.Point(314, 5);
            this.labelZoom.Name = "labelZoom";
            this.labelZoom.Size = new System.Drawing.Size(33, 13);
            this.labelZoom.TabIndex = 1;
            this.labelZoom.Text = "Zoom";
            // 
            // trackBarZoom
            // 
            this.trackBarZoom.Dock = System.Windows.Forms.DockStyle.Right;
            this.trackBarZoom.LargeChange = 100;
            this.trackBarZoom.Location = new System.Drawing.Point(363, 0);
            this.trackBarZoom.Maximum = 1500;
            this.trackBarZoom.Name = "trackBarZoom";
            this.trackBarZoom.Size = new System.Drawing.Size(246, 24);
            this.trackBarZoom.SmallChange = 10;
            this.trackBarZoom.TabIndex = 0;
            this.trackBarZoom.TickFrequency = 100;
            this.trackBarZoom.Scroll += new System.EventHandler(this.tbZoom_Scroll);
            // 
            // panelSpacer
            // 
            this.panelSpacer.BackColor = System.Drawing.Color.Transparent;
            this.panelSpacer.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSpacer.Location = new System.Drawing.Point(3, 16);
            this.panelSpacer.Name = "panelSpacer";
            this.panelSpacer.Size = new System.Drawing.Size(800, 2);
            this.panelSpacer.TabIndex = 14;
            // 
            // ucPlanContent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "ucPlanContent";
            this.Size = new System.Drawing.Size(826, 529);
            this.Resize += new System.EventHandler(this.ucPlanContent_Resize);
            this.contextMenuPlan.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.groupBoxPlan.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.treePlans)).EndInit();
            this.panelStueckliste.ResumeLayout(false);
            this.panelStueckliste.PerformLayout();
            this.panelNeuerArtikel.ResumeLayout(false);
            this.panelNeuerArtikel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNeuerArtikel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridStueckliste)).EndInit();
            this.contextMenuStueckliste.ResumeLayout(false);
            this.menuStripStueckliste.ResumeLayout(false);
            this.menuStripStueckliste.PerformLayout();
            this.panelPlanView.ResumeLayout(false);
            this.tableLayoutPanelPlan.ResumeLayout(false);
            this.tableLayoutPanelPlan.PerformLayout();
            this.menuStripPlan.ResumeLayout(false);
            this.menuStripPlan.PerformLayout();
            this.panelPlan.ResumeLayout(false);
            this.panelPlan.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxPlan)).EndInit();
            this.panelZoom.ResumeLayout(false);
            this.panelZoom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarZoom)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private QuareTix.Common.Forms.AlsavexGroupBox groupBoxPlan;
        private System.Windows.Forms.SplitContainer splitContainer;
        private Infragistics.Win.UltraWinTree.UltraTree treePlans;
        private System.Windows.Forms.MenuStrip menuStripPlan;
        private System.Windows.Forms.ToolStripMenuItem tsmiOptionen;
        private System.Windows.Forms.ToolStripMenuItem tsmiLegende;
        private System.Windows.Forms.ToolStripMenuItem tsmiZeichnungsrahmen;
        private System.Windows.Forms.ToolStripMenuItem tsmiExport;
        private System.Windows.Forms.ToolStripMenuItem tsmiSvg;
        private System.Windows.Forms.ToolStripMenuItem tsmiPng;
        private System.Windows.Forms.ToolStripMenuItem tsmiPdf;
        private System.Windows.Forms.ContextMenuStrip contextMenuPlan;
        private System.Windows.Forms.ToolStripMenuItem tsmiKopieren;
        private System.Windows.Forms.ToolStripMenuItem tsmiBemassungen;
        private System.Windows.Forms.Panel panelSpacer;
        private System.Windows.Forms.Panel panelPlan;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelPlan;
        private System.Windows.Forms.Panel panelZoom;
        private System.Windows.Forms.Label labelZoom;
        private System.Windows.Forms.TrackBar trackBarZoom;
        private System.Windows.Forms.ToolStripMenuItem tsmiBeschriftung;
        private System.Windows.Forms.ToolStripMenuItem tsmiSchwarzWeissStrPl;
        private System.Windows.Forms.ToolStripMenuItem tsmiSchwarzWeissMassPl;
        private System.Windows.Forms.PictureBox pictureBoxPlan;
        private System.Windows.Forms.ToolStripMenuItem tsmiPlanEigenschaften;
        private System.Windows.Forms.ToolStripMenuItem tsmiDxf;
        private System.Windows.Forms.ToolStripMenuItem tsmiLegendeOben;
        private System.Windows.Forms.ToolStripMenuItem tsmiLegendeUnten;
        private System.Windows.Forms.ToolStripMenuItem tsmiLegendeLinks;
        private System.Windows.Forms.ToolStripMenuItem tsmiLegendeRechts;
        private System.Windows.Forms.ToolStripMenuItem tsmiLegendeKeine;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
        private System.Windows.Forms.Panel panelStueckliste;
        private System.Windows.Forms.Panel panelPlanView;
        private System.Windows.Forms.DataGridView dataGridStueckliste;
        private System.Windows.Forms.Panel panelNeuerArtikel;
        private System.Windows.Forms.Label labelNeuerArtikel;
        private System.Windows.Forms.PictureBox pictureBoxNeuerArtikel;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewTextBoxColumn colPosition;
        private System.Windows.Forms.DataGridViewTextBoxColumn colTyp;
        private System.Windows.Forms.DataGridViewTextBoxColumn colArtikelnummer;
        private System.Windows.Forms.DataGridViewTextBoxColumn colHersteller;
        private System.Windows.Forms.DataGridViewTextBoxColumn colName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMenge;
        private System.Windows.Forms.DataGridViewTextBoxColumn colEinheit;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colSichtbar;
        private System.Windows.Forms.DataGridViewImageColumn colAnheften;
        private System.Windows.Forms.DataGridViewImageColumn colLoeschen;
        private System.Windows.Forms.ContextMenuStrip contextMenuStueckliste;
        private System.Windows.Forms.ToolStripMenuItem tsmiStuecklisteKopierenContext;
        private System.Windows.Forms.MenuStrip menuStripStueckliste;
        private System.Windows.Forms.ToolStripMenuItem tsmiStuecklisteExport;
        private System.Windows.Forms.ToolStripMenuItem tsmiCsv;
        private System.Windows.Forms.ToolStripMenuItem tsmiStuecklisteKopieren;
    }
}
