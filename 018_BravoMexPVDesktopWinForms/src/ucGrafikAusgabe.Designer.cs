namespace BravoMex.PV.Desktop.WinForms
{
    partial class ucGrafikAusgabe
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.Panel panelChart;
        private System.Windows.Forms.Panel panelDiagrammtyp;
        private System.Windows.Forms.Label lblDiagrammtyp;
        private System.Windows.Forms.ComboBox cmbSeriesArt;
        private System.Windows.Forms.Panel panelDatenreihe;
        private System.Windows.Forms.Label lblDiagrammAnzeige;
        private System.Windows.Forms.ContextMenuStrip contextMenuCarpetPlot;
        private System.Windows.Forms.ToolStripMenuItem exportToClipboardToolStripMenuItem;
        private System.Windows.Forms.DateTimePicker NTP_Datum;
        private System.Windows.Forms.Label lblSelectedValue;
        private System.Windows.Forms.Label lblHinweis;
        private System.Windows.Forms.Button btnSimulationsergebnisse;
        private System.Windows.Forms.TableLayoutPanel tableLayoutDiagrammtyp;
        private System.Windows.Forms.TableLayoutPanel panelControlsArt;
        private System.Windows.Forms.TableLayoutPanel panelControlsErtraege;
        private System.Windows.Forms.Label lblZeit;
        private System.Windows.Forms.Label lblIntervall;
        private System.Windows.Forms.Label lblVon;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numTagesanzahl;
        private System.Windows.Forms.ComboBox cmbZeitAusgebenIn;
        private System.Windows.Forms.Label lblOtherAxis;
        private System.Windows.Forms.ComboBox cmbSeries;
        private System.Windows.Forms.TableLayoutPanel panelCtrlDiagrammAnzeige;
        private System.Windows.Forms.Label lblZeitreihe;
        private System.Windows.Forms.Panel panelSimulation;
        private System.Windows.Forms.Panel panelZeitsteuerung;
        private System.Windows.Forms.TableLayoutPanel panelControlsKennlinie;
        private System.Windows.Forms.Label lblMonat;
        private System.Windows.Forms.Label lblZeitpunkt;
        private System.Windows.Forms.Label lblKennlinien;
        private System.Windows.Forms.Panel panelKennlinienAuswahl;
        private System.Windows.Forms.CheckBox chkKennlinieIU;
        private System.Windows.Forms.CheckBox chkKennlinieIV;
        private System.Windows.Forms.TreeView trevIVZusatzInfo;
        private System.Windows.Forms.Label lblModulinfo;
        private System.Windows.Forms.ComboBox cmbSeriesCarpet;
        private System.Windows.Forms.TableLayoutPanel panelDiagrammArt;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel linkMehrParameter;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel linkErrorMessage;
        private System.Windows.Forms.Label lblZurPraesentation;
        public System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label lblDiagrammeInPraesentation;
        public System.Windows.Forms.Button button2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Node1");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Node2");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Node3");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Node4", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Node5");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Node6");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("Node7");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("Node8", new System.Windows.Forms.TreeNode[] {
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7});
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("Node9");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Node10");
            System.Windows.Forms.TreeNode treeNode11 = new System.Windows.Forms.TreeNode("Node11");
            System.Windows.Forms.TreeNode treeNode12 = new System.Windows.Forms.TreeNode("Node12");
            System.Windows.Forms.TreeNode treeNode13 = new System.Windows.Forms.TreeNode("Node13", new System.Windows.Forms.TreeNode[] {
            treeNode9,
            treeNode10,
            treeNode11,
            treeNode12});
            System.Windows.Forms.TreeNode treeNode14 = new System.Windows.Forms.TreeNode("Node14", new System.Windows.Forms.TreeNode[] {
            treeNode8,
            treeNode13});
            System.Windows.Forms.TreeNode treeNode15 = new System.Windows.Forms.TreeNode("Node15");
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.panelChart = new System.Windows.Forms.Panel();
            this.linkMehrParameter = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.panelSimulation = new System.Windows.Forms.Panel();
            this.linkErrorMessage = new Infragistics.Win.FormattedLinkLabel.UltraFormattedLinkLabel();
            this.btnSimulationsergebnisse = new System.Windows.Forms.Button();
            this.panelDiagrammtyp = new System.Windows.Forms.Panel();
            this.tableLayoutDiagrammtyp = new System.Windows.Forms.TableLayoutPanel();
            this.cmbSeriesArt = new System.Windows.Forms.ComboBox();
            this.lblDiagrammtyp = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.lblZurPraesentation = new System.Windows.Forms.Label();
            this.lblDiagrammeInPraesentation = new System.Windows.Forms.Label();
            this.panelDatenreihe = new System.Windows.Forms.Panel();
            this.panelControlsArt = new System.Windows.Forms.TableLayoutPanel();
            this.cmbSeries = new System.Windows.Forms.ComboBox();
            this.lblDiagrammAnzeige = new System.Windows.Forms.Label();
            this.panelCtrlDiagrammAnzeige = new System.Windows.Forms.TableLayoutPanel();
            this.lblZeitreihe = new System.Windows.Forms.Label();
            this.buttonExtendedSelection = new System.Windows.Forms.Button();
            this.lblSelectedValue = new System.Windows.Forms.Label();
            this.lblHinweis = new System.Windows.Forms.Label();
            this.panelZeitsteuerung = new System.Windows.Forms.Panel();
            this.panelControlsErtraege = new System.Windows.Forms.TableLayoutPanel();
            this.cmbZeitAusgebenIn = new System.Windows.Forms.ComboBox();
            this.lblZeit = new System.Windows.Forms.Label();
            this.lblIntervall = new System.Windows.Forms.Label();
            this.lblVon = new System.Windows.Forms.Label();
            this.numTagesanzahl = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.NTP_Datum = new System.Windows.Forms.DateTimePicker();
            this.panelControlsKennlinie = new System.Windows.Forms.TableLayoutPanel();
            this.lblMonat = new System.Windows.Forms.Label();
            this.lblZeitpunkt = new System.Windows.Forms.Label();
            this.lblKennlinien = new System.Windows.Forms.Label();
            this.panelKennlinienAuswahl = new System.Windows.Forms.Panel();
            this.chkKennlinieIU = new System.Windows.Forms.CheckBox();
            this.chkKennlinieIV = new System.Windows.Forms.CheckBox();
            this.cmbSeriesCarpet = new System.Windows.Forms.ComboBox();
            this.lblOtherAxis = new System.Windows.Forms.Label();
            this.panelDiagrammArt = new System.Windows.Forms.TableLayoutPanel();
            this.lblModulinfo = new System.Windows.Forms.Label();
            this.trevIVZusatzInfo = new System.Windows.Forms.TreeView();
            this.contextMenuCarpetPlot = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToClipboardToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tableLayoutPanelMain.SuspendLayout();
            this.panelChart.SuspendLayout();
            this.panelSimulation.SuspendLayout();
            this.panelDiagrammtyp.SuspendLayout();
            this.tableLayoutDiagrammtyp.SuspendLayout();
            this.panelDatenreihe.SuspendLayout();
            this.panelControlsArt.SuspendLayout();
            this.panelCtrlDiagrammAnzeige.SuspendLayout();
            this.panelZeitsteuerung.SuspendLayout();
            this.panelControlsErtraege.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTagesanzahl)).BeginInit();
            this.panelControlsKennlinie.SuspendLayout();
            this.panelKennlinienAuswahl.SuspendLayout();
            this.panelDiagrammArt.SuspendLayout();
            this.contextMenuCarpetPlot.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.ColumnCount = 6;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.tableLayoutPanelMain.Controls.Add(this.panelChart, 1, 2);
            this.tableLayoutPanelMain.Controls.Add(this.panelDiagrammtyp, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.panelDatenreihe, 2, 1);
            this.tableLayoutPanelMain.Controls.Add(this.lblSelectedValue, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.lblHinweis, 3, 3);
            this.tableLayoutPanelMain.Controls.Add(this.panelZeitsteuerung, 4, 1);
            this.tableLayoutPanelMain.Controls.Add(this.lblOtherAxis, 4, 3);
            this.tableLayoutPanelMain.Controls.Add(this.panelDiagrammArt, 4, 2);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 6;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 124F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(865, 545);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // panelChart
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.panelChart, 3);
            this.panelChart.Controls.Add(this.linkMehrParameter);
            this.panelChart.Controls.Add(this.panelSimulation);
            this.panelChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChart.Location = new System.Drawing.Point(13, 137);
            this.panelChart.Name = "panelChart";
            this.panelChart.Size = new System.Drawing.Size(582, 355);
            this.panelChart.TabIndex = 0;
            this.panelChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.chartPV_MouseDown);
            // 
            // linkMehrParameter
            // 
            appearance1.FontData.BoldAsString = "False";
            appearance1.FontData.ItalicAsString = "False";
            appearance1.FontData.Name = "Microsoft Sans Serif";
            appearance1.FontData.SizeInPoints = 8.25F;
            appearance1.FontData.StrikeoutAsString = "False";
            appearance1.FontData.UnderlineAsString = "False";
            this.linkMehrParameter.Appearance = appearance1;
            this.linkMehrParameter.AutoSize = true;
            appearance2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkMehrParameter.HotTrackLinkAppearance = appearance2;
            this.linkMehrParameter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkMehrParameter.Location = new System.Drawing.Point(11, 38);
            this.linkMehrParameter.Name = "linkMehrParameter";
            this.linkMehrParameter.Size = new System.Drawing.Size(545, 13);
            this.linkMehrParameter.TabIndex = 27;
            this.linkMehrParameter.TabStop = true;
            this.linkMehrParameter.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.WhenHovered;
            this.linkMehrParameter.Value = "Parameter";
            this.linkMehrParameter.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.labelOnlineReport_LinkClicked);
            // 
            // panelSimulation
            // 
            this.panelSimulation.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panelSimulation.Controls.Add(this.linkErrorMessage);
            this.panelSimulation.Controls.Add(this.btnSimulationsergebnisse);
            this.panelSimulation.Location = new System.Drawing.Point(132, 126);
            this.panelSimulation.Name = "panelSimulation";
            this.panelSimulation.Size = new System.Drawing.Size(318, 103);
            this.panelSimulation.TabIndex = 17;
            // 
            // linkErrorMessage
            // 
            this.linkErrorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            appearance3.FontData.BoldAsString = "False";
            appearance3.FontData.ItalicAsString = "False";
            appearance3.FontData.Name = "Microsoft Sans Serif";
            appearance3.FontData.SizeInPoints = 8.25F;
            appearance3.FontData.StrikeoutAsString = "False";
            appearance3.FontData.UnderlineAsString = "False";
            appearance3.TextHAlignAsString = "Center";
            appearance3.TextVAlignAsString = "Middle";
            this.linkErrorMessage.Appearance = appearance3;
            appearance4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.linkErrorMessage.HotTrackLinkAppearance = appearance4;
            this.linkErrorMessage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkErrorMessage.Location = new System.Drawing.Point(0, 0);
            this.linkErrorMessage.Name = "linkErrorMessage";
            this.linkErrorMessage.Size = new System.Drawing.Size(318, 65);
            this.linkErrorMessage.TabIndex = 28;
            this.linkErrorMessage.TabStop = true;
            this.linkErrorMessage.UnderlineLinks = Infragistics.Win.FormattedLinkLabel.UnderlineLink.WhenHovered;
            this.linkErrorMessage.Value = "Simulationsergebnisse";
            this.linkErrorMessage.LinkClicked += new Infragistics.Win.FormattedLinkLabel.LinkClickedEventHandler(this.labelXMLReport_LinkClicked);
            // 
            // btnSimulationsergebnisse
            // 
            this.btnSimulationsergebnisse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSimulationsergebnisse.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnSimulationsergebnisse.Location = new System.Drawing.Point(27, 71);
            this.btnSimulationsergebnisse.MinimumSize = new System.Drawing.Size(150, 0);
            this.btnSimulationsergebnisse.Name = "btnSimulationsergebnisse";
            this.btnSimulationsergebnisse.Size = new System.Drawing.Size(270, 26);
            this.btnSimulationsergebnisse.TabIndex = 15;
            this.btnSimulationsergebnisse.Text = "Simulation";
            this.btnSimulationsergebnisse.UseVisualStyleBackColor = true;
            this.btnSimulationsergebnisse.Click += new System.EventHandler(this.BtnNewCalculation_Click);
            // 
            // panelDiagrammtyp
            // 
            this.panelDiagrammtyp.Controls.Add(this.tableLayoutDiagrammtyp);
            this.panelDiagrammtyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDiagrammtyp.Location = new System.Drawing.Point(13, 13);
            this.panelDiagrammtyp.Name = "panelDiagrammtyp";
            this.panelDiagrammtyp.Size = new System.Drawing.Size(204, 118);
            this.panelDiagrammtyp.TabIndex = 1;
            // 
            // tableLayoutDiagrammtyp
            // 
            this.tableLayoutDiagrammtyp.ColumnCount = 2;
            this.tableLayoutDiagrammtyp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutDiagrammtyp.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutDiagrammtyp.Controls.Add(this.cmbSeriesArt, 0, 1);
            this.tableLayoutDiagrammtyp.Controls.Add(this.lblDiagrammtyp, 0, 0);
            this.tableLayoutDiagrammtyp.Controls.Add(this.button2, 0, 3);
            this.tableLayoutDiagrammtyp.Controls.Add(this.button1, 0, 2);
            this.tableLayoutDiagrammtyp.Controls.Add(this.lblZurPraesentation, 1, 2);
            this.tableLayoutDiagrammtyp.Controls.Add(this.lblDiagrammeInPraesentation, 1, 3);
            this.tableLayoutDiagrammtyp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutDiagrammtyp.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutDiagrammtyp.Name = "tableLayoutDiagrammtyp";
            this.tableLayoutDiagrammtyp.RowCount = 4;
            this.tableLayoutDiagrammtyp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutDiagrammtyp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutDiagrammtyp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutDiagrammtyp.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutDiagrammtyp.Size = new System.Drawing.Size(204, 118);
            this.tableLayoutDiagrammtyp.TabIndex = 2;
            // 
            // cmbSeriesArt
            // 
            this.cmbSeriesArt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutDiagrammtyp.SetColumnSpan(this.cmbSeriesArt, 2);
            this.cmbSeriesArt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeriesArt.FormattingEnabled = true;
            this.cmbSeriesArt.Location = new System.Drawing.Point(3, 34);
            this.cmbSeriesArt.Name = "cmbSeriesArt";
            this.cmbSeriesArt.Size = new System.Drawing.Size(198, 21);
            this.cmbSeriesArt.TabIndex = 0;
            this.cmbSeriesArt.SelectedIndexChanged += new System.EventHandler(this.cmbSeriesArt_SelectedIndexChanged);
            // 
            // lblDiagrammtyp
            // 
            this.lblDiagrammtyp.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDiagrammtyp.AutoSize = true;
            this.tableLayoutDiagrammtyp.SetColumnSpan(this.lblDiagrammtyp, 2);
            this.lblDiagrammtyp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDiagrammtyp.Location = new System.Drawing.Point(3, 8);
            this.lblDiagrammtyp.Name = "lblDiagrammtyp";
            this.lblDiagrammtyp.Size = new System.Drawing.Size(68, 13);
            this.lblDiagrammtyp.TabIndex = 1;
            this.lblDiagrammtyp.Text = "Diagrammtyp";
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button2.Image = Images.grafik;
            this.button2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button2.Location = new System.Drawing.Point(3, 94);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(24, 22);
            this.button2.TabIndex = 25;
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.btnProjektreport_Click);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.button1.Image = Images.projektbericht;
            this.button1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.button1.Location = new System.Drawing.Point(3, 64);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(24, 22);
            this.button1.TabIndex = 23;
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btnAddDiagramm_Click);
            // 
            // lblZurPraesentation
            // 
            this.lblZurPraesentation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblZurPraesentation.AutoSize = true;
            this.lblZurPraesentation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblZurPraesentation.Location = new System.Drawing.Point(30, 68);
            this.lblZurPraesentation.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblZurPraesentation.Name = "lblZurPraesentation";
            this.lblZurPraesentation.Size = new System.Drawing.Size(121, 13);
            this.lblZurPraesentation.TabIndex = 19;
            this.lblZurPraesentation.Text = "Zur Präsentation hinzufügen";
            // 
            // lblDiagrammeInPraesentation
            // 
            this.lblDiagrammeInPraesentation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDiagrammeInPraesentation.AutoSize = true;
            this.lblDiagrammeInPraesentation.ForeColor = System.Drawing.Color.Black;
            this.lblDiagrammeInPraesentation.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDiagrammeInPraesentation.Location = new System.Drawing.Point(30, 98);
            this.lblDiagrammeInPraesentation.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.lblDiagrammeInPraesentation.Name = "lblDiagrammeInPraesentation";
            this.lblDiagrammeInPraesentation.Size = new System.Drawing.Size(151, 13);
            this.lblDiagrammeInPraesentation.TabIndex = 24;
            this.lblDiagrammeInPraesentation.Text = "Diagramme in Präsentation";
            // 
            // panelDatenreihe
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.panelDatenreihe, 2);
            this.panelDatenreihe.Controls.Add(this.panelControlsArt);
            this.panelDatenreihe.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDatenreihe.Location = new System.Drawing.Point(223, 13);
            this.panelDatenreihe.Name = "panelDatenreihe";
            this.panelDatenreihe.Size = new System.Drawing.Size(372, 118);
            this.panelDatenreihe.TabIndex = 2;
            // 
            // panelControlsArt
            // 
            this.panelControlsArt.ColumnCount = 4;
            this.panelControlsArt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelControlsArt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82.02247F));
            this.panelControlsArt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.97753F));
            this.panelControlsArt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 154F));
            this.panelControlsArt.Controls.Add(this.cmbSeries, 1, 1);
            this.panelControlsArt.Controls.Add(this.lblDiagrammAnzeige, 1, 0);
            this.panelControlsArt.Controls.Add(this.panelCtrlDiagrammAnzeige, 1, 2);
            this.panelControlsArt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlsArt.Location = new System.Drawing.Point(0, 0);
            this.panelControlsArt.Name = "panelControlsArt";
            this.panelControlsArt.RowCount = 3;
            this.panelControlsArt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelControlsArt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelControlsArt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelControlsArt.Size = new System.Drawing.Size(372, 118);
            this.panelControlsArt.TabIndex = 2;
            // 
            // cmbSeries
            // 
            this.cmbSeries.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlsArt.SetColumnSpan(this.cmbSeries, 2);
            this.cmbSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeries.DropDownWidth = 600;
            this.cmbSeries.FormattingEnabled = true;
            this.cmbSeries.Location = new System.Drawing.Point(13, 34);
            this.cmbSeries.Name = "cmbSeries";
            this.cmbSeries.Size = new System.Drawing.Size(201, 21);
            this.cmbSeries.TabIndex = 0;
            this.cmbSeries.SelectedIndexChanged += new System.EventHandler(this.AutoSwitch_CheckChanged);
            // 
            // lblDiagrammAnzeige
            // 
            this.lblDiagrammAnzeige.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblDiagrammAnzeige.AutoSize = true;
            this.lblDiagrammAnzeige.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblDiagrammAnzeige.Location = new System.Drawing.Point(13, 8);
            this.lblDiagrammAnzeige.Name = "lblDiagrammAnzeige";
            this.lblDiagrammAnzeige.Size = new System.Drawing.Size(59, 13);
            this.lblDiagrammAnzeige.TabIndex = 1;
            this.lblDiagrammAnzeige.Text = "Datenreihe";
            // 
            // panelCtrlDiagrammAnzeige
            // 
            this.panelCtrlDiagrammAnzeige.ColumnCount = 2;
            this.panelControlsArt.SetColumnSpan(this.panelCtrlDiagrammAnzeige, 2);
            this.panelCtrlDiagrammAnzeige.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelCtrlDiagrammAnzeige.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelCtrlDiagrammAnzeige.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelCtrlDiagrammAnzeige.Controls.Add(this.lblZeitreihe, 1, 0);
            this.panelCtrlDiagrammAnzeige.Controls.Add(this.buttonExtendedSelection, 0, 0);
            this.panelCtrlDiagrammAnzeige.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelCtrlDiagrammAnzeige.Location = new System.Drawing.Point(10, 60);
            this.panelCtrlDiagrammAnzeige.Margin = new System.Windows.Forms.Padding(0);
            this.panelCtrlDiagrammAnzeige.Name = "panelCtrlDiagrammAnzeige";
            this.panelCtrlDiagrammAnzeige.RowCount = 2;
            this.panelCtrlDiagrammAnzeige.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelCtrlDiagrammAnzeige.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.panelCtrlDiagrammAnzeige.Size = new System.Drawing.Size(207, 58);
            this.panelCtrlDiagrammAnzeige.TabIndex = 2;
            // 
            // lblZeitreihe
            // 
            this.lblZeitreihe.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblZeitreihe.AutoSize = true;
            this.lblZeitreihe.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblZeitreihe.Location = new System.Drawing.Point(33, 8);
            this.lblZeitreihe.Name = "lblZeitreihe";
            this.lblZeitreihe.Size = new System.Drawing.Size(119, 13);
            this.lblZeitreihe.TabIndex = 25;
            this.lblZeitreihe.Text = "Datenreihen auswählen";
            // 
            // buttonExtendedSelection
            // 
            this.buttonExtendedSelection.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonExtendedSelection.Image = Images.tabelle;
            this.buttonExtendedSelection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonExtendedSelection.Location = new System.Drawing.Point(3, 4);
            this.buttonExtendedSelection.Name = "buttonExtendedSelection";
            this.buttonExtendedSelection.Size = new System.Drawing.Size(24, 22);
            this.buttonExtendedSelection.TabIndex = 22;
            this.buttonExtendedSelection.UseVisualStyleBackColor = true;
            this.buttonExtendedSelection.Click += new System.EventHandler(this.BtnModifySeries_Click);
            // 
            // lblSelectedValue
            // 
            this.lblSelectedValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSelectedValue.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.lblSelectedValue, 2);
            this.lblSelectedValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblSelectedValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblSelectedValue.Location = new System.Drawing.Point(13, 498);
            this.lblSelectedValue.Name = "lblSelectedValue";
            this.lblSelectedValue.Size = new System.Drawing.Size(414, 13);
            this.lblSelectedValue.TabIndex = 3;
            this.lblSelectedValue.Text = "-";
            this.lblSelectedValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblHinweis
            // 
            this.lblHinweis.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblHinweis.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.lblHinweis, 4);
            this.lblHinweis.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblHinweis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblHinweis.Location = new System.Drawing.Point(3, 518);
            this.lblHinweis.Name = "lblHinweis";
            this.lblHinweis.Size = new System.Drawing.Size(437, 13);
            this.lblHinweis.TabIndex = 4;
            this.lblHinweis.Text = "Hinweis";
            // 
            // panelZeitsteuerung
            // 
            this.panelZeitsteuerung.Controls.Add(this.panelControlsErtraege);
            this.panelZeitsteuerung.Controls.Add(this.panelControlsKennlinie);
            this.panelZeitsteuerung.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelZeitsteuerung.Location = new System.Drawing.Point(601, 13);
            this.panelZeitsteuerung.Name = "panelZeitsteuerung";
            this.panelZeitsteuerung.Size = new System.Drawing.Size(246, 118);
            this.panelZeitsteuerung.TabIndex = 7;
            // 
            // panelControlsErtraege
            // 
            this.panelControlsErtraege.ColumnCount = 4;
            this.panelControlsErtraege.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 57F));
            this.panelControlsErtraege.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.panelControlsErtraege.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelControlsErtraege.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.panelControlsErtraege.Controls.Add(this.cmbZeitAusgebenIn, 2, 1);
            this.panelControlsErtraege.Controls.Add(this.lblZeit, 0, 0);
            this.panelControlsErtraege.Controls.Add(this.lblIntervall, 0, 1);
            this.panelControlsErtraege.Controls.Add(this.lblVon, 0, 2);
            this.panelControlsErtraege.Controls.Add(this.numTagesanzahl, 1, 1);
            this.panelControlsErtraege.Controls.Add(this.NTP_Datum, 1, 2);
            this.panelControlsErtraege.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlsErtraege.Location = new System.Drawing.Point(0, 0);
            this.panelControlsErtraege.Name = "panelControlsErtraege";
            this.panelControlsErtraege.RowCount = 3;
            this.panelControlsErtraege.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.panelControlsErtraege.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.panelControlsErtraege.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.panelControlsErtraege.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.panelControlsErtraege.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelControlsErtraege.Size = new System.Drawing.Size(246, 118);
            this.panelControlsErtraege.TabIndex = 5;
            // 
            // cmbZeitAusgebenIn
            // 
            this.cmbZeitAusgebenIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbZeitAusgebenIn.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbZeitAusgebenIn.FormattingEnabled = true;
            this.cmbZeitAusgebenIn.Location = new System.Drawing.Point(99, 42);
            this.cmbZeitAusgebenIn.Name = "cmbZeitAusgebenIn";
            this.cmbZeitAusgebenIn.Size = new System.Drawing.Size(130, 21);
            this.cmbZeitAusgebenIn.TabIndex = 3;
            this.cmbZeitAusgebenIn.SelectedIndexChanged += new System.EventHandler(this.cmbZeitAusgebenIn_SelectedIndexChanged);
            // 
            // lblZeit
            // 
            this.lblZeit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblZeit.AutoSize = true;
            this.lblZeit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblZeit.Location = new System.Drawing.Point(3, 13);
            this.lblZeit.Name = "lblZeit";
            this.lblZeit.Size = new System.Drawing.Size(25, 13);
            this.lblZeit.TabIndex = 4;
            this.lblZeit.Text = "Zeit";
            // 
            // lblIntervall
            // 
            this.lblIntervall.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblIntervall.AutoSize = true;
            this.lblIntervall.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblIntervall.Location = new System.Drawing.Point(3, 52);
            this.lblIntervall.Name = "lblIntervall";
            this.lblIntervall.Size = new System.Drawing.Size(44, 13);
            this.lblIntervall.TabIndex = 5;
            this.lblIntervall.Text = "Intervall";
            // 
            // lblVon
            // 
            this.lblVon.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblVon.AutoSize = true;
            this.lblVon.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblVon.Location = new System.Drawing.Point(3, 91);
            this.lblVon.Name = "lblVon";
            this.lblVon.Size = new System.Drawing.Size(26, 13);
            this.lblVon.TabIndex = 5;
            this.lblVon.Text = "Von";
            // 
            // numTagesanzahl
            // 
            this.numTagesanzahl.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button3DOldStyle;
            this.numTagesanzahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.numTagesanzahl.Location = new System.Drawing.Point(60, 42);
            this.numTagesanzahl.MaskInput = "nnn";
            this.numTagesanzahl.MaxValue = 365;
            this.numTagesanzahl.MinValue = 1;
            this.numTagesanzahl.Name = "numTagesanzahl";
            this.numTagesanzahl.PromptChar = ' ';
            this.numTagesanzahl.Size = new System.Drawing.Size(33, 21);
            this.numTagesanzahl.TabIndex = 6;
            this.numTagesanzahl.ValueChanged += new System.EventHandler(this.NtpBis_ValueChanged);
            // 
            // NTP_Datum
            // 
            this.NTP_Datum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControlsErtraege.SetColumnSpan(this.NTP_Datum, 2);
            this.NTP_Datum.CustomFormat = "dd.MM.yyyy";
            this.NTP_Datum.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.NTP_Datum.Location = new System.Drawing.Point(60, 88);
            this.NTP_Datum.Name = "NTP_Datum";
            this.NTP_Datum.ShowUpDown = true;
            this.NTP_Datum.Size = new System.Drawing.Size(169, 20);
            this.NTP_Datum.TabIndex = 2;
            this.NTP_Datum.CloseUp += new System.EventHandler(this.NTP_Datum_CloseUp);
            this.NTP_Datum.ValueChanged += new System.EventHandler(this.NTP_Datum_ValueChanged);
            this.NTP_Datum.Leave += new System.EventHandler(this.NTP_Datum_Leave);
            // 
            // panelControlsKennlinie
            // 
            this.panelControlsKennlinie.ColumnCount = 4;
            this.panelControlsKennlinie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
            this.panelControlsKennlinie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.panelControlsKennlinie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelControlsKennlinie.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
            this.panelControlsKennlinie.Controls.Add(this.lblMonat, 0, 0);
            this.panelControlsKennlinie.Controls.Add(this.lblZeitpunkt, 0, 1);
            this.panelControlsKennlinie.Controls.Add(this.lblKennlinien, 0, 2);
            this.panelControlsKennlinie.Controls.Add(this.panelKennlinienAuswahl, 1, 2);
            this.panelControlsKennlinie.Controls.Add(this.cmbSeriesCarpet, 1, 0);
            this.panelControlsKennlinie.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControlsKennlinie.Location = new System.Drawing.Point(0, 0);
            this.panelControlsKennlinie.Name = "panelControlsKennlinie";
            this.panelControlsKennlinie.RowCount = 3;
            this.panelControlsKennlinie.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.panelControlsKennlinie.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.panelControlsKennlinie.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.panelControlsKennlinie.Size = new System.Drawing.Size(246, 118);
            this.panelControlsKennlinie.TabIndex = 18;
            // 
            // lblMonat
            // 
            this.lblMonat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblMonat.AutoSize = true;
            this.lblMonat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblMonat.Location = new System.Drawing.Point(3, 13);
            this.lblMonat.Name = "lblMonat";
            this.lblMonat.Size = new System.Drawing.Size(37, 13);
            this.lblMonat.TabIndex = 4;
            this.lblMonat.Text = "Monat";
            // 
            // lblZeitpunkt
            // 
            this.lblZeitpunkt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblZeitpunkt.AutoSize = true;
            this.lblZeitpunkt.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblZeitpunkt.Location = new System.Drawing.Point(3, 52);
            this.lblZeitpunkt.Name = "lblZeitpunkt";
            this.lblZeitpunkt.Size = new System.Drawing.Size(52, 13);
            this.lblZeitpunkt.TabIndex = 5;
            this.lblZeitpunkt.Text = "Zeitpunkt";
            // 
            // lblKennlinien
            // 
            this.lblKennlinien.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblKennlinien.AutoSize = true;
            this.lblKennlinien.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblKennlinien.Location = new System.Drawing.Point(3, 91);
            this.lblKennlinien.Name = "lblKennlinien";
            this.lblKennlinien.Size = new System.Drawing.Size(56, 13);
            this.lblKennlinien.TabIndex = 5;
            this.lblKennlinien.Text = "Kennlinien";
            // 
            // panelKennlinienAuswahl
            // 
            this.panelControlsKennlinie.SetColumnSpan(this.panelKennlinienAuswahl, 2);
            this.panelKennlinienAuswahl.Controls.Add(this.chkKennlinieIU);
            this.panelKennlinienAuswahl.Controls.Add(this.chkKennlinieIV);
            this.panelKennlinienAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelKennlinienAuswahl.Location = new System.Drawing.Point(83, 81);
            this.panelKennlinienAuswahl.Name = "panelKennlinienAuswahl";
            this.panelKennlinienAuswahl.Size = new System.Drawing.Size(146, 34);
            this.panelKennlinienAuswahl.TabIndex = 6;
            // 
            // chkKennlinieIU
            // 
            this.chkKennlinieIU.AutoSize = true;
            this.chkKennlinieIU.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.chkKennlinieIU.Location = new System.Drawing.Point(58, 3);
            this.chkKennlinieIU.Name = "chkKennlinieIU";
            this.chkKennlinieIU.Size = new System.Drawing.Size(43, 17);
            this.chkKennlinieIU.TabIndex = 0;
            this.chkKennlinieIU.Text = "PV";
            this.chkKennlinieIU.UseVisualStyleBackColor = true;
            this.chkKennlinieIU.CheckedChanged += new System.EventHandler(this.chkKennlinie_CheckedChanged);
            // 
            // chkKennlinieIV
            // 
            this.chkKennlinieIV.AutoSize = true;
            this.chkKennlinieIV.Checked = true;
            this.chkKennlinieIV.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkKennlinieIV.Location = new System.Drawing.Point(4, 4);
            this.chkKennlinieIV.Name = "chkKennlinieIV";
            this.chkKennlinieIV.Size = new System.Drawing.Size(39, 17);
            this.chkKennlinieIV.TabIndex = 0;
            this.chkKennlinieIV.Text = "IV";
            this.chkKennlinieIV.UseVisualStyleBackColor = true;
            this.chkKennlinieIV.CheckedChanged += new System.EventHandler(this.chkKennlinien_CheckedChanged);
            // 
            // cmbSeriesCarpet
            // 
            this.panelControlsKennlinie.SetColumnSpan(this.cmbSeriesCarpet, 2);
            this.cmbSeriesCarpet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cmbSeriesCarpet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSeriesCarpet.FormattingEnabled = true;
            this.cmbSeriesCarpet.Items.AddRange(new object[] {
            "Januar",
            "Februar",
            "März",
            "April",
            "Mai",
            "Juni",
            "Juli",
            "August",
            "September",
            "Oktober",
            "November",
            "Dezember"});
            this.cmbSeriesCarpet.Location = new System.Drawing.Point(83, 3);
            this.cmbSeriesCarpet.Name = "cmbSeriesCarpet";
            this.cmbSeriesCarpet.Size = new System.Drawing.Size(146, 21);
            this.cmbSeriesCarpet.TabIndex = 7;
            this.cmbSeriesCarpet.SelectedIndexChanged += new System.EventHandler(this.dateFormatting);
            // 
            // lblOtherAxis
            // 
            this.lblOtherAxis.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.lblOtherAxis.AutoSize = true;
            this.lblOtherAxis.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblOtherAxis.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.lblOtherAxis.Location = new System.Drawing.Point(807, 518);
            this.lblOtherAxis.Name = "lblOtherAxis";
            this.lblOtherAxis.Size = new System.Drawing.Size(40, 13);
            this.lblOtherAxis.TabIndex = 6;
            this.lblOtherAxis.Text = "-";
            this.lblOtherAxis.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panelDiagrammArt
            // 
            this.panelDiagrammArt.ColumnCount = 1;
            this.panelDiagrammArt.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelDiagrammArt.Controls.Add(this.lblModulinfo, 0, 1);
            this.panelDiagrammArt.Controls.Add(this.trevIVZusatzInfo, 0, 2);
            this.panelDiagrammArt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelDiagrammArt.Location = new System.Drawing.Point(601, 137);
            this.panelDiagrammArt.Name = "panelDiagrammArt";
            this.panelDiagrammArt.RowCount = 3;
            this.tableLayoutPanelMain.SetRowSpan(this.panelDiagrammArt, 2);
            this.panelDiagrammArt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 15F));
            this.panelDiagrammArt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.panelDiagrammArt.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.panelDiagrammArt.Size = new System.Drawing.Size(246, 375);
            this.panelDiagrammArt.TabIndex = 8;
            // 
            // lblModulinfo
            // 
            this.lblModulinfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lblModulinfo.AutoSize = true;
            this.lblModulinfo.Location = new System.Drawing.Point(3, 18);
            this.lblModulinfo.Name = "lblModulinfo";
            this.lblModulinfo.Size = new System.Drawing.Size(56, 13);
            this.lblModulinfo.TabIndex = 3;
            this.lblModulinfo.Text = "Modulinfo";
            // 
            // trevIVZusatzInfo
            // 
            this.trevIVZusatzInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.trevIVZusatzInfo.Location = new System.Drawing.Point(3, 38);
            this.trevIVZusatzInfo.Name = "trevIVZusatzInfo";
            treeNode1.Name = "Node1";
            treeNode1.Text = "Node1";
            treeNode2.Name = "Node2";
            treeNode2.Text = "Node2";
            treeNode3.Name = "Node3";
            treeNode3.Text = "Node3";
            treeNode4.Name = "Node4";
            treeNode4.Text = "Node4";
            treeNode5.Name = "Node5";
            treeNode5.Text = "Node5";
            treeNode6.Name = "Node6";
            treeNode6.Text = "Node6";
            treeNode7.Name = "Node7";
            treeNode7.Text = "Node7";
            treeNode8.Name = "Node8";
            treeNode8.Text = "Node8";
            treeNode9.Name = "Node9";
            treeNode9.Text = "Node9";
            treeNode10.Name = "Node10";
            treeNode10.Text = "Node10";
            treeNode11.Name = "Node11";
            treeNode11.Text = "Node11";
            treeNode12.Name = "Node12";
            treeNode12.Text = "Node12";
            treeNode13.Name = "Node13";
            treeNode13.Text = "Node13";
            treeNode14.Name = "Node14";
            treeNode14.Text = "Node14";
            treeNode15.Name = "Node15";
            treeNode15.Text = "Node15";
            this.trevIVZusatzInfo.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode14,
            treeNode15});
            this.trevIVZusatzInfo.Size = new System.Drawing.Size(240, 334);
            this.trevIVZusatzInfo.TabIndex = 2;
            // 
            // contextMenuCarpetPlot
            // 
            this.contextMenuCarpetPlot.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToClipboardToolStripMenuItem});
            this.contextMenuCarpetPlot.Name = "contextMenuCarpetPlot";
            this.contextMenuCarpetPlot.Size = new System.Drawing.Size(166, 26);
            // 
            // exportToClipboardToolStripMenuItem
            // 
            this.exportToClipboardToolStripMenuItem.Name = "exportToClipboardToolStripMenuItem";
            this.exportToClipboardToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.exportToClipboardToolStripMenuItem.Size = new System.Drawing.Size(165, 22);
            this.exportToClipboardToolStripMenuItem.Text = "Kopieren";
            this.exportToClipboardToolStripMenuItem.Click += new System.EventHandler(this.exportToClipboardToolStripMenuItem_Click);
            // 
            // ucGrafikAusgabe
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.Name = "ucGrafikAusgabe";
            this.Size = new System.Drawing.Size(865, 545);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.panelChart.ResumeLayout(false);
            this.panelChart.PerformLayout();
            this.panelSimulation.ResumeLayout(false);
            this.panelDiagrammtyp.ResumeLayout(false);
            this.tableLayoutDiagrammtyp.ResumeLayout(false);
            this.tableLayoutDiagrammtyp.PerformLayout();
            this.panelDatenreihe.ResumeLayout(false);
            this.panelControlsArt.ResumeLayout(false);
            this.panelControlsArt.PerformLayout();
            this.panelCtrlDiagrammAnzeige.ResumeLayout(false);
            this.panelCtrlDiagrammAnzeige.PerformLayout();
            this.panelZeitsteuerung.ResumeLayout(false);
            this.panelControlsErtraege.ResumeLayout(false);
            this.panelControlsErtraege.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTagesanzahl)).EndInit();
            this.panelControlsKennlinie.ResumeLayout(false);
            this.panelControlsKennlinie.PerformLayout();
            this.panelKennlinienAuswahl.ResumeLayout(false);
            this.panelKennlinienAuswahl.PerformLayout();
            this.panelDiagrammArt.ResumeLayout(false);
            this.panelDiagrammArt.PerformLayout();
            this.contextMenuCarpetPlot.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
