namespace BravoMex.PV.Desktop.WinForms
{
    using Infragistics.Win;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.Misc;
	using BravoMex.Infrastructure.Resources.Properties;
	using System.Windows.Forms;
	using System;
	using QuareTix.Common.Forms;

	public partial class ucVerbrauch{
        private System.ComponentModel.IContainer components = null;
        private TableLayoutPanel tpOfflineSystem;
        private SplitContainer spcTV;
        private UltraTree tvVerbrauchsgruppen;
        private AlsavexGroupBox grbVerbrauchswerte;
        private AlsavexGroupBox grbVerbrauchswerteOnGrid;
        private TableLayoutPanel CtrlverbrauchsleistungsWerte;
        private RadioButton rdoLeistungBerechnen;
        private RadioButton rdoLeistungEingeben;
        private Label lblLeistungBerechnetMax;
        private Label lblLeistungEingegebenZeit;
        private AlsavexNumericEditor ueiLeistungMax;
        private Label lblLeistungBerechnetMaxWert;
        private TableLayoutPanel tpSpitzenverbrauch;
        private Label lblGesamtverbrauchOffGrid;
        private Label lblLeistungMax;
        private Label lblLeistungMaxValue;
        private Label lblGesamtverbrauchOff;
        private Panel pnlChartWrapper;
        private Panel pnlGesamtVNF;
        private ToolStrip tsAddRemove;
        private ToolStripButton tsbNew;
        private ToolStripButton tsbDuplicate;
        private ToolStripButton tsbDelete;
        private Label lblPowerMaxB;
		private Label lblPowerMax;
		private Label lblGesamtverbrauchOnGrid;
		private Label lblGesamtverbrauchOnGridB;
		private Panel panelOnGrid;
        private TableLayoutPanel bwGesamtVNF;
        private void InitializeComponent()
		{
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.tpOfflineSystem = new System.Windows.Forms.TableLayoutPanel();
            this.panelOnGrid = new System.Windows.Forms.Panel();
            this.pnlGesamtVNF = new System.Windows.Forms.Panel();
            this.bwGesamtVNF = new System.Windows.Forms.TableLayoutPanel();
            this.lblGesamtverbrauchOnGridB = new System.Windows.Forms.Label();
            this.lblPowerMaxB = new System.Windows.Forms.Label();
            this.lblPowerMax = new System.Windows.Forms.Label();
            this.lblGesamtverbrauchOnGrid = new System.Windows.Forms.Label();
            this.grbVerbrauchswerte = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.spcTV = new System.Windows.Forms.SplitContainer();
            this.tvVerbrauchsgruppen = new Infragistics.Win.UltraWinTree.UltraTree();
            this.tsAddRemove = new System.Windows.Forms.ToolStrip();
            this.tsbNew = new System.Windows.Forms.ToolStripButton();
            this.tsbDuplicate = new System.Windows.Forms.ToolStripButton();
            this.tsbDelete = new System.Windows.Forms.ToolStripButton();
            this.pnlChartWrapper = new System.Windows.Forms.Panel();
            this.grbVerbrauchswerteOnGrid = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.CtrlverbrauchsleistungsWerte = new System.Windows.Forms.TableLayoutPanel();
            this.lblGesamtverbrauchOffGrid = new System.Windows.Forms.Label();
            this.lblLeistungMax = new System.Windows.Forms.Label();
            this.lblGesamtverbrauchOff = new System.Windows.Forms.Label();
            this.lblLeistungMaxValue = new System.Windows.Forms.Label();
            this.tpSpitzenverbrauch = new System.Windows.Forms.TableLayoutPanel();
            this.rdoLeistungBerechnen = new System.Windows.Forms.RadioButton();
            this.rdoLeistungEingeben = new System.Windows.Forms.RadioButton();
            this.lblLeistungBerechnetMax = new System.Windows.Forms.Label();
            this.lblLeistungEingegebenZeit = new System.Windows.Forms.Label();
            this.ueiLeistungMax = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.lblLeistungBerechnetMaxWert = new System.Windows.Forms.Label();
            this.tpOfflineSystem.SuspendLayout();
            this.panelOnGrid.SuspendLayout();
            this.pnlGesamtVNF.SuspendLayout();
            this.bwGesamtVNF.SuspendLayout();
            this.grbVerbrauchswerte.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spcTV)).BeginInit();
            this.spcTV.Panel1.SuspendLayout();
            this.spcTV.Panel2.SuspendLayout();
            this.spcTV.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tvVerbrauchsgruppen)).BeginInit();
            this.tsAddRemove.SuspendLayout();
            this.grbVerbrauchswerteOnGrid.SuspendLayout();
            this.CtrlverbrauchsleistungsWerte.SuspendLayout();
            this.tpSpitzenverbrauch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueiLeistungMax)).BeginInit();
            this.SuspendLayout();
            // 
            // tpOfflineSystem
            // 
            this.tpOfflineSystem.ColumnCount = 3;
            this.tpOfflineSystem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tpOfflineSystem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpOfflineSystem.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tpOfflineSystem.Controls.Add(this.grbVerbrauchswerte, 1, 2);
            this.tpOfflineSystem.Controls.Add(this.panelOnGrid, 1, 3);
            this.tpOfflineSystem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tpOfflineSystem.Location = new System.Drawing.Point(0, 0);
            this.tpOfflineSystem.Name = "tpOfflineSystem";
            this.tpOfflineSystem.RowCount = 5;
            this.tpOfflineSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
            this.tpOfflineSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tpOfflineSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tpOfflineSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 87F));
            this.tpOfflineSystem.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tpOfflineSystem.Size = new System.Drawing.Size(977, 458);
            this.tpOfflineSystem.TabIndex = 1;
            // 
            // panelOnGrid
            // 
            this.panelOnGrid.Controls.Add(this.grbVerbrauchswerteOnGrid);
            this.panelOnGrid.Controls.Add(this.pnlGesamtVNF);
            this.panelOnGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelOnGrid.Location = new System.Drawing.Point(13, 364);
            this.panelOnGrid.Name = "panelOnGrid";
            this.panelOnGrid.Size = new System.Drawing.Size(951, 81);
            this.panelOnGrid.TabIndex = 7;
            // 
            // pnlGesamtVNF
            // 
            this.pnlGesamtVNF.Controls.Add(this.bwGesamtVNF);
            this.pnlGesamtVNF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGesamtVNF.Location = new System.Drawing.Point(0, 0);
            this.pnlGesamtVNF.Name = "pnlGesamtVNF";
            this.pnlGesamtVNF.Size = new System.Drawing.Size(951, 81);
            this.pnlGesamtVNF.TabIndex = 6;
            // 
            // bwGesamtVNF
            // 
            this.bwGesamtVNF.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.bwGesamtVNF.ColumnCount = 2;
            this.bwGesamtVNF.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.bwGesamtVNF.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 122F));
            this.bwGesamtVNF.Controls.Add(this.lblGesamtverbrauchOnGridB, 0, 0);
            this.bwGesamtVNF.Controls.Add(this.lblPowerMaxB, 1, 1);
            this.bwGesamtVNF.Controls.Add(this.lblPowerMax, 0, 1);
            this.bwGesamtVNF.Controls.Add(this.lblGesamtverbrauchOnGrid, 1, 0);
            this.bwGesamtVNF.Location = new System.Drawing.Point(679, 0);
            this.bwGesamtVNF.Name = "bwGesamtVNF";
            this.bwGesamtVNF.RowCount = 2;
            this.bwGesamtVNF.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.bwGesamtVNF.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.bwGesamtVNF.Size = new System.Drawing.Size(272, 40);
            this.bwGesamtVNF.TabIndex = 6;
            // 
            // lblGesamtverbrauchOnGridB
            // 
            this.lblGesamtverbrauchOnGridB.AutoSize = true;
            this.lblGesamtverbrauchOnGridB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGesamtverbrauchOnGridB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGesamtverbrauchOnGridB.Location = new System.Drawing.Point(3, 3);
            this.lblGesamtverbrauchOnGridB.Margin = new System.Windows.Forms.Padding(3);
            this.lblGesamtverbrauchOnGridB.Name = "lblGesamtverbrauchOnGridB";
            this.lblGesamtverbrauchOnGridB.Size = new System.Drawing.Size(144, 14);
            this.lblGesamtverbrauchOnGridB.TabIndex = 1;
            this.lblGesamtverbrauchOnGridB.Text = Resources.RS_JaehrlicherGesamtverbrauch;
            this.lblGesamtverbrauchOnGridB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPowerMaxB
            // 
            this.lblPowerMaxB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPowerMaxB.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPowerMaxB.Location = new System.Drawing.Point(153, 23);
            this.lblPowerMaxB.Margin = new System.Windows.Forms.Padding(3);
            this.lblPowerMaxB.Name = "lblPowerMaxB";
            this.lblPowerMaxB.Size = new System.Drawing.Size(116, 14);
            this.lblPowerMaxB.TabIndex = 5;
            this.lblPowerMaxB.Text = "--";
            this.lblPowerMaxB.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPowerMax
            // 
            this.lblPowerMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblPowerMax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblPowerMax.Location = new System.Drawing.Point(3, 23);
            this.lblPowerMax.Margin = new System.Windows.Forms.Padding(3);
            this.lblPowerMax.Name = "lblPowerMax";
            this.lblPowerMax.Size = new System.Drawing.Size(144, 14);
            this.lblPowerMax.TabIndex = 4;
            this.lblPowerMax.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Spitzenverbrauch;
            this.lblPowerMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblGesamtverbrauchOnGrid
            // 
            this.lblGesamtverbrauchOnGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblGesamtverbrauchOnGrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGesamtverbrauchOnGrid.Location = new System.Drawing.Point(153, 3);
            this.lblGesamtverbrauchOnGrid.Margin = new System.Windows.Forms.Padding(3);
            this.lblGesamtverbrauchOnGrid.Name = "lblGesamtverbrauchOnGrid";
            this.lblGesamtverbrauchOnGrid.Size = new System.Drawing.Size(116, 14);
            this.lblGesamtverbrauchOnGrid.TabIndex = 3;
            this.lblGesamtverbrauchOnGrid.Text = "--";
            this.lblGesamtverbrauchOnGrid.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // grbVerbrauchswerte
            // 
            this.grbVerbrauchswerte.Controls.Add(this.spcTV);
            this.grbVerbrauchswerte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbVerbrauchswerte.Font = new System.Drawing.Font("Microsoft Sans Serif", 2F);
            this.grbVerbrauchswerte.Location = new System.Drawing.Point(13, 47);
            this.grbVerbrauchswerte.Name = "grbVerbrauchswerte";
            this.grbVerbrauchswerte.Padding = new System.Windows.Forms.Padding(3, 0, 3, 3);
            this.grbVerbrauchswerte.Size = new System.Drawing.Size(951, 311);
            this.grbVerbrauchswerte.TabIndex = 4;
            this.grbVerbrauchswerte.TabStop = false;
            // 
            // spcTV
            // 
            this.spcTV.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.spcTV.Location = new System.Drawing.Point(3, 10);
            this.spcTV.Margin = new System.Windows.Forms.Padding(0);
            this.spcTV.Name = "spcTV";
            // 
            // spcTV.Panel1
            // 
            this.spcTV.Panel1.Controls.Add(this.tvVerbrauchsgruppen);
            this.spcTV.Panel1.Controls.Add(this.tsAddRemove);
            // 
            // spcTV.Panel2
            // 
            this.spcTV.Panel2.Controls.Add(this.pnlChartWrapper);
            this.spcTV.Size = new System.Drawing.Size(945, 298);
            this.spcTV.SplitterDistance = 244;
            this.spcTV.TabIndex = 1;
            this.spcTV.TabStop = false;
            // 
            // tvVerbrauchsgruppen
            // 
            this.tvVerbrauchsgruppen.ColumnSettings.AllowColMoving = Infragistics.Win.Layout.GridBagLayoutAllowMoving.None;
            this.tvVerbrauchsgruppen.ColumnSettings.AllowSorting = Infragistics.Win.DefaultableBoolean.False;
            this.tvVerbrauchsgruppen.ColumnSettings.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Rounded4;
            this.tvVerbrauchsgruppen.ColumnSettings.BorderStyleColumnHeader = Infragistics.Win.UIElementBorderStyle.None;
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.BackColor2 = System.Drawing.Color.White;
            appearance4.BorderColor = System.Drawing.Color.White;
            appearance4.BorderColor2 = System.Drawing.Color.White;
            appearance4.BorderColor3DBase = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.White;
            this.tvVerbrauchsgruppen.ColumnSettings.ColumnHeaderAppearance = appearance4;
            this.tvVerbrauchsgruppen.ColumnSettings.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsVista;
            this.tvVerbrauchsgruppen.ColumnSettings.LabelPosition = Infragistics.Win.UltraWinTree.NodeLayoutLabelPosition.None;
            this.tvVerbrauchsgruppen.ColumnSettings.ShowBandNodes = Infragistics.Win.UltraWinTree.ShowBandNodes.Always;
            this.tvVerbrauchsgruppen.ColumnSettings.ShowSortIndicators = Infragistics.Win.DefaultableBoolean.False;
            this.tvVerbrauchsgruppen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tvVerbrauchsgruppen.HideExpansionIndicators = Infragistics.Win.UltraWinTree.HideExpansionIndicators.Always;
            this.tvVerbrauchsgruppen.HideSelection = false;
            this.tvVerbrauchsgruppen.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.tvVerbrauchsgruppen.Location = new System.Drawing.Point(0, 23);
            this.tvVerbrauchsgruppen.Name = "tvVerbrauchsgruppen";
            this.tvVerbrauchsgruppen.NodeConnectorColor = System.Drawing.SystemColors.ControlDark;
            this.tvVerbrauchsgruppen.NodeConnectorStyle = Infragistics.Win.UltraWinTree.NodeConnectorStyle.Dotted;
            this.tvVerbrauchsgruppen.Size = new System.Drawing.Size(244, 275);
            this.tvVerbrauchsgruppen.TabIndex = 5;
            this.tvVerbrauchsgruppen.AfterSelect += new Infragistics.Win.UltraWinTree.AfterNodeSelectEventHandler(this.tvVerbrauchsgruppen_AfterNodeSelect);
            // 
            // tsAddRemove
            // 
            this.tsAddRemove.BackColor = System.Drawing.Color.White;
            this.tsAddRemove.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbNew,
            this.tsbDuplicate,
            this.tsbDelete});
            this.tsAddRemove.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.tsAddRemove.Location = new System.Drawing.Point(0, 0);
            this.tsAddRemove.Name = "tsAddRemove";
            this.tsAddRemove.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.tsAddRemove.Size = new System.Drawing.Size(244, 23);
            this.tsAddRemove.TabIndex = 1;
            this.tsAddRemove.TabStop = true;
            this.tsAddRemove.Text = "toolStrip1";
            // 
            // tsbNew
            // 
            this.tsbNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbNew.Image = global::BravoMex.PV.Desktop.WinForms.Images.neu;
            this.tsbNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbNew.Name = "tsbNew";
            this.tsbNew.Size = new System.Drawing.Size(23, 20);
            this.tsbNew.Text = "Neu";
            this.tsbNew.ToolTipText = "Neue Verbrauchsgruppe erstellen";
            this.tsbNew.Click += new System.EventHandler(this.tsbNew_Click);
            // 
            // tsbDuplicate
            // 
            this.tsbDuplicate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDuplicate.Image = global::BravoMex.PV.Desktop.WinForms.Images.kopieren;
            this.tsbDuplicate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDuplicate.Name = "tsbDuplicate";
            this.tsbDuplicate.Size = new System.Drawing.Size(23, 20);
            this.tsbDuplicate.Text = "toolStripButton1";
            this.tsbDuplicate.ToolTipText = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Duplizieren;
            this.tsbDuplicate.Click += new System.EventHandler(this.tsbDuplicate_Click);
            // 
            // tsbDelete
            // 
            this.tsbDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsbDelete.Image = global::BravoMex.PV.Desktop.WinForms.Images.loeschen;
            this.tsbDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbDelete.Name = "tsbDelete";
            this.tsbDelete.Size = new System.Drawing.Size(23, 20);
            this.tsbDelete.Text = "toolStripButton2";
            this.tsbDelete.ToolTipText = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Loeschen;
            this.tsbDelete.Click += new System.EventHandler(this.tsbDelete_Click);
            // 
            // pnlChartWrapper
            // 
            this.pnlChartWrapper.BackColor = System.Drawing.Color.White;
            this.pnlChartWrapper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlChartWrapper.Location = new System.Drawing.Point(0, 0);
            this.pnlChartWrapper.MaximumSize = new System.Drawing.Size(1000, 0);
            this.pnlChartWrapper.Name = "pnlChartWrapper";
            this.pnlChartWrapper.Size = new System.Drawing.Size(697, 0);
            this.pnlChartWrapper.TabIndex = 0;
            // 
            // grbVerbrauchswerteOnGrid
            // 
            this.grbVerbrauchswerteOnGrid.Controls.Add(this.CtrlverbrauchsleistungsWerte);
            this.grbVerbrauchswerteOnGrid.Controls.Add(this.tpSpitzenverbrauch);
            this.grbVerbrauchswerteOnGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grbVerbrauchswerteOnGrid.Location = new System.Drawing.Point(0, 0);
            this.grbVerbrauchswerteOnGrid.Name = "grbVerbrauchswerteOnGrid";
            this.grbVerbrauchswerteOnGrid.Size = new System.Drawing.Size(951, 81);
            this.grbVerbrauchswerteOnGrid.TabIndex = 5;
            this.grbVerbrauchswerteOnGrid.TabStop = false;
            this.grbVerbrauchswerteOnGrid.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Verbrauchswerte;
            // 
            // CtrlverbrauchsleistungsWerte
            // 
            this.CtrlverbrauchsleistungsWerte.ColumnCount = 2;
            this.CtrlverbrauchsleistungsWerte.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 56.67575F));
            this.CtrlverbrauchsleistungsWerte.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 43.32425F));
            this.CtrlverbrauchsleistungsWerte.Controls.Add(this.lblGesamtverbrauchOffGrid, 0, 0);
            this.CtrlverbrauchsleistungsWerte.Controls.Add(this.lblLeistungMax, 0, 1);
            this.CtrlverbrauchsleistungsWerte.Controls.Add(this.lblGesamtverbrauchOff, 1, 0);
            this.CtrlverbrauchsleistungsWerte.Controls.Add(this.lblLeistungMaxValue, 1, 1);
            this.CtrlverbrauchsleistungsWerte.Location = new System.Drawing.Point(6, 13);
            this.CtrlverbrauchsleistungsWerte.Name = "CtrlverbrauchsleistungsWerte";
            this.CtrlverbrauchsleistungsWerte.RowCount = 2;
            this.CtrlverbrauchsleistungsWerte.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.CtrlverbrauchsleistungsWerte.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.CtrlverbrauchsleistungsWerte.Size = new System.Drawing.Size(367, 56);
            this.CtrlverbrauchsleistungsWerte.TabIndex = 10;
            // 
            // lblGesamtverbrauchOffGrid
            // 
            this.lblGesamtverbrauchOffGrid.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGesamtverbrauchOffGrid.AutoSize = true;
            this.lblGesamtverbrauchOffGrid.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGesamtverbrauchOffGrid.Location = new System.Drawing.Point(3, 7);
            this.lblGesamtverbrauchOffGrid.Name = "lblGesamtverbrauchOffGrid";
            this.lblGesamtverbrauchOffGrid.Size = new System.Drawing.Size(139, 13);
            this.lblGesamtverbrauchOffGrid.TabIndex = 0;
            this.lblGesamtverbrauchOffGrid.Text = "label7";
            // 
            // lblLeistungMax
            // 
            this.lblLeistungMax.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLeistungMax.AutoSize = true;
            this.lblLeistungMax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLeistungMax.Location = new System.Drawing.Point(3, 35);
            this.lblLeistungMax.Name = "lblLeistungMax";
            this.lblLeistungMax.Size = new System.Drawing.Size(127, 13);
            this.lblLeistungMax.TabIndex = 1;
            this.lblLeistungMax.Text = "lblLeistungMax";
            // 
            // lblGesamtverbrauchOff
            // 
            this.lblGesamtverbrauchOff.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblGesamtverbrauchOff.AutoSize = true;
            this.lblGesamtverbrauchOff.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblGesamtverbrauchOff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblGesamtverbrauchOff.Location = new System.Drawing.Point(211, 7);
            this.lblGesamtverbrauchOff.Name = "lblGesamtverbrauchOff";
            this.lblGesamtverbrauchOff.Size = new System.Drawing.Size(22, 13);
            this.lblGesamtverbrauchOff.TabIndex = 2;
            this.lblGesamtverbrauchOff.Text = "----";
            // 
            // lblLeistungMaxValue
            // 
            this.lblLeistungMaxValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblLeistungMaxValue.AutoSize = true;
            this.lblLeistungMaxValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblLeistungMaxValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLeistungMaxValue.Location = new System.Drawing.Point(211, 35);
            this.lblLeistungMaxValue.Name = "lblLeistungMaxValue";
            this.lblLeistungMaxValue.Size = new System.Drawing.Size(22, 13);
            this.lblLeistungMaxValue.TabIndex = 3;
            this.lblLeistungMaxValue.Text = "----";
            // 
            // tpSpitzenverbrauch
            // 
            this.tpSpitzenverbrauch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tpSpitzenverbrauch.ColumnCount = 3;
            this.tpSpitzenverbrauch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 67.90417F));
            this.tpSpitzenverbrauch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.09583F));
            this.tpSpitzenverbrauch.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 216F));
            this.tpSpitzenverbrauch.Controls.Add(this.rdoLeistungBerechnen, 0, 0);
            this.tpSpitzenverbrauch.Controls.Add(this.rdoLeistungEingeben, 0, 1);
            this.tpSpitzenverbrauch.Controls.Add(this.lblLeistungBerechnetMax, 2, 0);
            this.tpSpitzenverbrauch.Controls.Add(this.lblLeistungEingegebenZeit, 2, 1);
            this.tpSpitzenverbrauch.Controls.Add(this.ueiLeistungMax, 1, 1);
            this.tpSpitzenverbrauch.Controls.Add(this.lblLeistungBerechnetMaxWert, 1, 0);
            this.tpSpitzenverbrauch.Location = new System.Drawing.Point(538, 13);
            this.tpSpitzenverbrauch.Name = "tpSpitzenverbrauch";
            this.tpSpitzenverbrauch.RowCount = 2;
            this.tpSpitzenverbrauch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpSpitzenverbrauch.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tpSpitzenverbrauch.Size = new System.Drawing.Size(406, 56);
            this.tpSpitzenverbrauch.TabIndex = 3;
            // 
            // rdoLeistungBerechnen
            // 
            this.rdoLeistungBerechnen.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoLeistungBerechnen.AutoSize = true;
            this.rdoLeistungBerechnen.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoLeistungBerechnen.Location = new System.Drawing.Point(3, 5);
            this.rdoLeistungBerechnen.Name = "rdoLeistungBerechnen";
            this.rdoLeistungBerechnen.Size = new System.Drawing.Size(123, 17);
            this.rdoLeistungBerechnen.TabIndex = 4;
            this.rdoLeistungBerechnen.TabStop = true;
            this.rdoLeistungBerechnen.Text = "RdoLBerechnen";
            this.rdoLeistungBerechnen.UseVisualStyleBackColor = true;
            // 
            // rdoLeistungEingeben
            // 
            this.rdoLeistungEingeben.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.rdoLeistungEingeben.AutoSize = true;
            this.rdoLeistungEingeben.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.rdoLeistungEingeben.Location = new System.Drawing.Point(3, 33);
            this.rdoLeistungEingeben.Name = "rdoLeistungEingeben";
            this.rdoLeistungEingeben.Size = new System.Drawing.Size(123, 17);
            this.rdoLeistungEingeben.TabIndex = 5;
            this.rdoLeistungEingeben.TabStop = true;
            this.rdoLeistungEingeben.Text = "rdoLEingeben";
            this.rdoLeistungEingeben.UseVisualStyleBackColor = true;
            this.rdoLeistungEingeben.CheckedChanged += new System.EventHandler(this.rdoLeistungEinAus_CheckedChanged);
            // 
            // lblLeistungBerechnetMax
            // 
            this.lblLeistungBerechnetMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLeistungBerechnetMax.AutoSize = true;
            this.lblLeistungBerechnetMax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLeistungBerechnetMax.Location = new System.Drawing.Point(192, 7);
            this.lblLeistungBerechnetMax.Name = "lblLeistungBerechnetMax";
            this.lblLeistungBerechnetMax.Size = new System.Drawing.Size(211, 13);
            this.lblLeistungBerechnetMax.TabIndex = 6;
            this.lblLeistungBerechnetMax.Text = "lblLeistungBerechnetMax";
            // 
            // lblLeistungEingegebenZeit
            // 
            this.lblLeistungEingegebenZeit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLeistungEingegebenZeit.AutoSize = true;
            this.lblLeistungEingegebenZeit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLeistungEingegebenZeit.Location = new System.Drawing.Point(192, 35);
            this.lblLeistungEingegebenZeit.Name = "lblLeistungEingegebenZeit";
            this.lblLeistungEingegebenZeit.Size = new System.Drawing.Size(211, 13);
            this.lblLeistungEingegebenZeit.TabIndex = 7;
            this.lblLeistungEingegebenZeit.Text = "lblLeistungEingegebenZeit";
            // 
            // ueiLeistungMax
            // 
            this.ueiLeistungMax.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ueiLeistungMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ueiLeistungMax.Location = new System.Drawing.Point(132, 31);
            this.ueiLeistungMax.Name = "ueiLeistungMax";
            this.ueiLeistungMax.Size = new System.Drawing.Size(54, 16);
            this.ueiLeistungMax.TabIndex = 8;
            this.ueiLeistungMax.Validated += new System.EventHandler(this.ToolStripButton_Click);
            // 
            // lblLeistungBerechnetMaxWert
            // 
            this.lblLeistungBerechnetMaxWert.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLeistungBerechnetMaxWert.AutoSize = true;
            this.lblLeistungBerechnetMaxWert.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblLeistungBerechnetMaxWert.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblLeistungBerechnetMaxWert.Location = new System.Drawing.Point(132, 7);
            this.lblLeistungBerechnetMaxWert.Name = "lblLeistungBerechnetMaxWert";
            this.lblLeistungBerechnetMaxWert.Size = new System.Drawing.Size(54, 13);
            this.lblLeistungBerechnetMaxWert.TabIndex = 9;
            this.lblLeistungBerechnetMaxWert.Text = "----";
            this.lblLeistungBerechnetMaxWert.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ucVerbrauch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tpOfflineSystem);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucVerbrauch";
            this.Size = new System.Drawing.Size(977, 458);
            this.Tag = "Verbrauch";
            this.tpOfflineSystem.ResumeLayout(false);
            this.panelOnGrid.ResumeLayout(false);
            this.pnlGesamtVNF.ResumeLayout(false);
            this.bwGesamtVNF.ResumeLayout(false);
            this.bwGesamtVNF.PerformLayout();
            this.grbVerbrauchswerte.ResumeLayout(false);
            this.spcTV.Panel1.ResumeLayout(false);
            this.spcTV.Panel1.PerformLayout();
            this.spcTV.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.spcTV)).EndInit();
            this.spcTV.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tvVerbrauchsgruppen)).EndInit();
            this.tsAddRemove.ResumeLayout(false);
            this.tsAddRemove.PerformLayout();
            this.grbVerbrauchswerteOnGrid.ResumeLayout(false);
            this.CtrlverbrauchsleistungsWerte.ResumeLayout(false);
            this.CtrlverbrauchsleistungsWerte.PerformLayout();
            this.tpSpitzenverbrauch.ResumeLayout(false);
            this.tpSpitzenverbrauch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ueiLeistungMax)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
