namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucBatterie
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelInverterName = new System.Windows.Forms.Label();
            this.labelBattery = new System.Windows.Forms.Label();
            this.labelBatteryInverter = new System.Windows.Forms.Label();
            this.pictureBoxBatteryInfo = new System.Windows.Forms.PictureBox();
            this.pictureBoxInverterInfo = new System.Windows.Forms.PictureBox();
            this.labelStringCountValue = new System.Windows.Forms.Label();
            this.labelStringCount = new System.Windows.Forms.Label();
            this.labelBatteriesInSeriesValue = new System.Windows.Forms.Label();
            this.linkLabelBatteryProtection = new System.Windows.Forms.LinkLabel();
            this.buttonSelectInverter = new System.Windows.Forms.Button();
            this.linkLabelChargingStrategy = new System.Windows.Forms.LinkLabel();
            this.buttonSelectBattery = new System.Windows.Forms.Button();
            this.labelBatteryName = new System.Windows.Forms.Label();
            this.labelBatteriesInSeries = new System.Windows.Forms.Label();
            this.pictureBoxBatteryVoltage = new System.Windows.Forms.PictureBox();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.panelBatteryVoltage = new System.Windows.Forms.Panel();
            this.panelBatteryEnergy = new System.Windows.Forms.Panel();
            this.pictureBoxBatteryEnergy = new System.Windows.Forms.PictureBox();
            this.panelInverterCount = new System.Windows.Forms.Panel();
            this.labelInverterCount = new System.Windows.Forms.Label();
            this.numericInverterCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.panelBatteryCount = new System.Windows.Forms.Panel();
            this.numericBatteryCount = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            this.labelBatteryCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBatteryInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInverterInfo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBatteryVoltage)).BeginInit();
            this.tableLayoutPanel.SuspendLayout();
            this.panelBatteryVoltage.SuspendLayout();
            this.panelBatteryEnergy.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBatteryEnergy)).BeginInit();
            this.panelInverterCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericInverterCount)).BeginInit();
            this.panelBatteryCount.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericBatteryCount)).BeginInit();
            this.SuspendLayout();
            // 
            // labelInverterName
            // 
            this.labelInverterName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInverterName.AutoSize = true;
            this.labelInverterName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelInverterName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelInverterName.Location = new System.Drawing.Point(290, 9);
            this.labelInverterName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelInverterName.MaximumSize = new System.Drawing.Size(300, 0);
            this.labelInverterName.Name = "labelInverterName";
            this.labelInverterName.Size = new System.Drawing.Size(67, 13);
            this.labelInverterName.TabIndex = 50;
            this.labelInverterName.Text = "Batterie name";
            // 
            // labelBattery
            // 
            this.labelBattery.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBattery.AutoSize = true;
            this.labelBattery.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelBattery.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBattery.Location = new System.Drawing.Point(13, 51);
            this.labelBattery.Margin = new System.Windows.Forms.Padding(3, 12, 3, 0);
            this.labelBattery.Name = "labelBattery";
            this.labelBattery.Size = new System.Drawing.Size(45, 13);
            this.labelBattery.TabIndex = 49;
            this.labelBattery.Text = "Battrie:";
            this.labelBattery.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBatteryInverter
            // 
            this.labelBatteryInverter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBatteryInverter.AutoSize = true;
            this.labelBatteryInverter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelBatteryInverter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBatteryInverter.Location = new System.Drawing.Point(13, 15);
            this.labelBatteryInverter.Margin = new System.Windows.Forms.Padding(3, 12, 3, 0);
            this.labelBatteryInverter.Name = "labelBatteryInverter";
            this.labelBatteryInverter.Size = new System.Drawing.Size(114, 13);
            this.labelBatteryInverter.TabIndex = 48;
            this.labelBatteryInverter.Text = "Batteriewechselrichter:";
            this.labelBatteryInverter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBoxBatteryInfo
            // 
            this.pictureBoxBatteryInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBoxBatteryInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxBatteryInfo.Image = Images.meldungen_info;
            this.pictureBoxBatteryInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxBatteryInfo.Location = new System.Drawing.Point(73, 8);
            this.pictureBoxBatteryInfo.Name = "pictureBoxBatteryInfo";
            this.pictureBoxBatteryInfo.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxBatteryInfo.TabIndex = 47;
            this.pictureBoxBatteryInfo.TabStop = false;
            this.pictureBoxBatteryInfo.Click += new System.EventHandler(this.pictureBoxBatteryInfo_Click);
            // 
            // pictureBoxInverterInfo
            // 
            this.pictureBoxInverterInfo.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBoxInverterInfo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxInverterInfo.Image = Images.meldungen_info;
            this.pictureBoxInverterInfo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxInverterInfo.Location = new System.Drawing.Point(73, 5);
            this.pictureBoxInverterInfo.Name = "pictureBoxInverterInfo";
            this.pictureBoxInverterInfo.Size = new System.Drawing.Size(16, 16);
            this.pictureBoxInverterInfo.TabIndex = 46;
            this.pictureBoxInverterInfo.TabStop = false;
            this.pictureBoxInverterInfo.Click += new System.EventHandler(this.pictureBoxInverterInfo_Click);
            // 
            // labelStringCountValue
            // 
            this.labelStringCountValue.AutoSize = true;
            this.labelStringCountValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelStringCountValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelStringCountValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelStringCountValue.Location = new System.Drawing.Point(193, 118);
            this.labelStringCountValue.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelStringCountValue.Name = "labelStringCountValue";
            this.labelStringCountValue.Size = new System.Drawing.Size(13, 13);
            this.labelStringCountValue.TabIndex = 45;
            this.labelStringCountValue.Text = "1";
            // 
            // labelStringCount
            // 
            this.labelStringCount.AutoSize = true;
            this.labelStringCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelStringCount.Location = new System.Drawing.Point(13, 118);
            this.labelStringCount.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelStringCount.Name = "labelStringCount";
            this.labelStringCount.Size = new System.Drawing.Size(79, 13);
            this.labelStringCount.TabIndex = 44;
            this.labelStringCount.Text = "Anzahl Stränge:";
            // 
            // labelBatteriesInSeriesValue
            // 
            this.labelBatteriesInSeriesValue.AutoSize = true;
            this.labelBatteriesInSeriesValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelBatteriesInSeriesValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelBatteriesInSeriesValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBatteriesInSeriesValue.Location = new System.Drawing.Point(193, 78);
            this.labelBatteriesInSeriesValue.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelBatteriesInSeriesValue.Name = "labelBatteriesInSeriesValue";
            this.labelBatteriesInSeriesValue.Size = new System.Drawing.Size(13, 13);
            this.labelBatteriesInSeriesValue.TabIndex = 43;
            this.labelBatteriesInSeriesValue.Text = "1";
            // 
            // linkLabelBatteryProtection
            // 
            this.linkLabelBatteryProtection.AutoSize = true;
            this.linkLabelBatteryProtection.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkLabelBatteryProtection.Location = new System.Drawing.Point(13, 268);
            this.linkLabelBatteryProtection.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkLabelBatteryProtection.Name = "linkLabelBatteryProtection";
            this.linkLabelBatteryProtection.Size = new System.Drawing.Size(104, 13);
            this.linkLabelBatteryProtection.TabIndex = 3;
            this.linkLabelBatteryProtection.TabStop = true;
            this.linkLabelBatteryProtection.Text = "Batterieschonbetrieb:";
            this.linkLabelBatteryProtection.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBatteryProtection_LinkClicked);
            // 
            // buttonSelectInverter
            // 
            this.buttonSelectInverter.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonSelectInverter.BackColor = System.Drawing.Color.White;
            this.buttonSelectInverter.Image = Images.batterieWechselrichter;
            this.buttonSelectInverter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSelectInverter.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSelectInverter.Location = new System.Drawing.Point(493, 3);
            this.buttonSelectInverter.Name = "buttonSelectInverter";
            this.buttonSelectInverter.Size = new System.Drawing.Size(100, 25);
            this.buttonSelectInverter.TabIndex = 1;
            this.buttonSelectInverter.Text = "Auswählen";
            this.buttonSelectInverter.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSelectInverter.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSelectInverter.UseVisualStyleBackColor = true;
            this.buttonSelectInverter.Click += new System.EventHandler(this.buttonSelectInverter_Click);
            // 
            // linkLabelChargingStrategy
            // 
            this.linkLabelChargingStrategy.AutoSize = true;
            this.linkLabelChargingStrategy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.linkLabelChargingStrategy.Location = new System.Drawing.Point(13, 288);
            this.linkLabelChargingStrategy.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.linkLabelChargingStrategy.Name = "linkLabelChargingStrategy";
            this.linkLabelChargingStrategy.Size = new System.Drawing.Size(71, 13);
            this.linkLabelChargingStrategy.TabIndex = 4;
            this.linkLabelChargingStrategy.TabStop = true;
            this.linkLabelChargingStrategy.Text = "Ladestrategie:";
            this.linkLabelChargingStrategy.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelChargingStrategy_LinkClicked);
            // 
            // buttonSelectBattery
            // 
            this.buttonSelectBattery.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.buttonSelectBattery.BackColor = System.Drawing.Color.White;
            this.buttonSelectBattery.Image = Images.batterie;
            this.buttonSelectBattery.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSelectBattery.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonSelectBattery.Location = new System.Drawing.Point(493, 39);
            this.buttonSelectBattery.Name = "buttonSelectBattery";
            this.buttonSelectBattery.Size = new System.Drawing.Size(100, 25);
            this.buttonSelectBattery.TabIndex = 2;
            this.buttonSelectBattery.Text = "Auswählen";
            this.buttonSelectBattery.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.buttonSelectBattery.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSelectBattery.UseVisualStyleBackColor = true;
            this.buttonSelectBattery.Click += new System.EventHandler(this.buttonSelectBattery_Click);
            // 
            // labelBatteryName
            // 
            this.labelBatteryName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBatteryName.AutoSize = true;
            this.labelBatteryName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelBatteryName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBatteryName.Location = new System.Drawing.Point(290, 45);
            this.labelBatteryName.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.labelBatteryName.MaximumSize = new System.Drawing.Size(300, 0);
            this.labelBatteryName.Name = "labelBatteryName";
            this.labelBatteryName.Size = new System.Drawing.Size(67, 13);
            this.labelBatteryName.TabIndex = 9;
            this.labelBatteryName.Text = "Batterie name";
            // 
            // labelBatteriesInSeries
            // 
            this.labelBatteriesInSeries.AutoSize = true;
            this.labelBatteriesInSeries.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBatteriesInSeries.Location = new System.Drawing.Point(13, 78);
            this.labelBatteriesInSeries.Margin = new System.Windows.Forms.Padding(3, 6, 3, 0);
            this.labelBatteriesInSeries.Name = "labelBatteriesInSeries";
            this.labelBatteriesInSeries.Size = new System.Drawing.Size(126, 13);
            this.labelBatteriesInSeries.TabIndex = 13;
            this.labelBatteriesInSeries.Text = "Anzahl Batterien in Reihe:";
            // 
            // pictureBoxBatteryVoltage
            // 
            this.pictureBoxBatteryVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxBatteryVoltage.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxBatteryVoltage.Name = "pictureBoxBatteryVoltage";
            this.pictureBoxBatteryVoltage.Size = new System.Drawing.Size(537, 49);
            this.pictureBoxBatteryVoltage.TabIndex = 56;
            this.pictureBoxBatteryVoltage.TabStop = false;
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.AutoScroll = true;
            this.tableLayoutPanel.AutoScrollMinSize = new System.Drawing.Size(0, 340);
            this.tableLayoutPanel.AutoSize = true;
            this.tableLayoutPanel.ColumnCount = 7;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 180F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanel.Controls.Add(this.panelBatteryVoltage, 2, 5);
            this.tableLayoutPanel.Controls.Add(this.panelBatteryEnergy, 2, 4);
            this.tableLayoutPanel.Controls.Add(this.labelBatteryInverter, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.labelBatteryName, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.labelBattery, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.buttonSelectInverter, 5, 0);
            this.tableLayoutPanel.Controls.Add(this.buttonSelectBattery, 5, 1);
            this.tableLayoutPanel.Controls.Add(this.panelInverterCount, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.panelBatteryCount, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.labelBatteriesInSeries, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.labelStringCount, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.labelBatteriesInSeriesValue, 2, 2);
            this.tableLayoutPanel.Controls.Add(this.labelStringCountValue, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.linkLabelBatteryProtection, 1, 6);
            this.tableLayoutPanel.Controls.Add(this.linkLabelChargingStrategy, 1, 7);
            this.tableLayoutPanel.Controls.Add(this.labelInverterName, 3, 0);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 9;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 55F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(743, 393);
            this.tableLayoutPanel.TabIndex = 51;
            // 
            // panelBatteryVoltage
            // 
            this.panelBatteryVoltage.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.panelBatteryVoltage, 4);
            this.panelBatteryVoltage.Controls.Add(this.pictureBoxBatteryVoltage);
            this.panelBatteryVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBatteryVoltage.Location = new System.Drawing.Point(193, 210);
            this.panelBatteryVoltage.Name = "panelBatteryVoltage";
            this.panelBatteryVoltage.Size = new System.Drawing.Size(537, 49);
            this.panelBatteryVoltage.TabIndex = 57;
            // 
            // panelBatteryEnergy
            // 
            this.panelBatteryEnergy.AutoSize = true;
            this.tableLayoutPanel.SetColumnSpan(this.panelBatteryEnergy, 4);
            this.panelBatteryEnergy.Controls.Add(this.pictureBoxBatteryEnergy);
            this.panelBatteryEnergy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBatteryEnergy.Location = new System.Drawing.Point(193, 155);
            this.panelBatteryEnergy.Name = "panelBatteryEnergy";
            this.panelBatteryEnergy.Size = new System.Drawing.Size(537, 49);
            this.panelBatteryEnergy.TabIndex = 55;
            // 
            // pictureBoxBatteryEnergy
            // 
            this.pictureBoxBatteryEnergy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxBatteryEnergy.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxBatteryEnergy.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxBatteryEnergy.Name = "pictureBoxBatteryEnergy";
            this.pictureBoxBatteryEnergy.Size = new System.Drawing.Size(537, 49);
            this.pictureBoxBatteryEnergy.TabIndex = 0;
            this.pictureBoxBatteryEnergy.TabStop = false;
            // 
            // panelInverterCount
            // 
            this.panelInverterCount.AutoSize = true;
            this.panelInverterCount.Controls.Add(this.labelInverterCount);
            this.panelInverterCount.Controls.Add(this.numericInverterCount);
            this.panelInverterCount.Controls.Add(this.pictureBoxInverterInfo);
            this.panelInverterCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelInverterCount.Location = new System.Drawing.Point(193, 3);
            this.panelInverterCount.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.panelInverterCount.Name = "panelInverterCount";
            this.panelInverterCount.Size = new System.Drawing.Size(97, 26);
            this.panelInverterCount.TabIndex = 50;
            // 
            // labelInverterCount
            // 
            this.labelInverterCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelInverterCount.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelInverterCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelInverterCount.Location = new System.Drawing.Point(49, 5);
            this.labelInverterCount.MaximumSize = new System.Drawing.Size(200, 15);
            this.labelInverterCount.Name = "labelInverterCount";
            this.labelInverterCount.Size = new System.Drawing.Size(17, 15);
            this.labelInverterCount.TabIndex = 52;
            this.labelInverterCount.Text = "1";
            // 
            // numericInverterCount
            // 
            this.numericInverterCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericInverterCount.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.numericInverterCount.Location = new System.Drawing.Point(0, 2);
            this.numericInverterCount.MaskInput = "nnn";
            this.numericInverterCount.Name = "numericInverterCount";
            this.numericInverterCount.PromptChar = ' ';
            this.numericInverterCount.Size = new System.Drawing.Size(45, 21);
            this.numericInverterCount.TabIndex = 51;
            this.numericInverterCount.ValueChanged += new System.EventHandler(this.AnzahlWR_ValueChanged);
            // 
            // panelBatteryCount
            // 
            this.panelBatteryCount.Controls.Add(this.numericBatteryCount);
            this.panelBatteryCount.Controls.Add(this.labelBatteryCount);
            this.panelBatteryCount.Controls.Add(this.pictureBoxBatteryInfo);
            this.panelBatteryCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBatteryCount.Location = new System.Drawing.Point(193, 35);
            this.panelBatteryCount.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.panelBatteryCount.Name = "panelBatteryCount";
            this.panelBatteryCount.Size = new System.Drawing.Size(97, 34);
            this.panelBatteryCount.TabIndex = 51;
            // 
            // numericBatteryCount
            // 
            this.numericBatteryCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericBatteryCount.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
            this.numericBatteryCount.Location = new System.Drawing.Point(0, 6);
            this.numericBatteryCount.MaskInput = "nnn";
            this.numericBatteryCount.Name = "numericBatteryCount";
            this.numericBatteryCount.PromptChar = ' ';
            this.numericBatteryCount.Size = new System.Drawing.Size(45, 21);
            this.numericBatteryCount.TabIndex = 53;
            this.numericBatteryCount.ValueChanged += new System.EventHandler(this.Komponentenanzahl_Op_ValueChanged);
            // 
            // labelBatteryCount
            // 
            this.labelBatteryCount.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBatteryCount.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelBatteryCount.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBatteryCount.Location = new System.Drawing.Point(49, 10);
            this.labelBatteryCount.MaximumSize = new System.Drawing.Size(200, 15);
            this.labelBatteryCount.Name = "labelBatteryCount";
            this.labelBatteryCount.Size = new System.Drawing.Size(17, 15);
            this.labelBatteryCount.TabIndex = 53;
            this.labelBatteryCount.Text = "1";
            // 
            // ucBatterie
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this.tableLayoutPanel);
            this.Name = "ucBatterie";
            this.Size = new System.Drawing.Size(743, 393);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBatteryInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxInverterInfo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBatteryVoltage)).EndInit();
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panelBatteryVoltage.ResumeLayout(false);
            this.panelBatteryEnergy.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBatteryEnergy)).EndInit();
            this.panelInverterCount.ResumeLayout(false);
            this.panelInverterCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericInverterCount)).EndInit();
            this.panelBatteryCount.ResumeLayout(false);
            this.panelBatteryCount.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericBatteryCount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        private System.Windows.Forms.Label labelBatteriesInSeries;
        private System.Windows.Forms.Label labelBatteryName;
        private System.Windows.Forms.Button buttonSelectBattery;
        private System.Windows.Forms.LinkLabel linkLabelChargingStrategy;
        private System.Windows.Forms.LinkLabel linkLabelBatteryProtection;
        private System.Windows.Forms.Button buttonSelectInverter;
        private System.Windows.Forms.Label labelBatteriesInSeriesValue;
        private System.Windows.Forms.Label labelStringCountValue;
        private System.Windows.Forms.Label labelStringCount;
        private System.Windows.Forms.PictureBox pictureBoxBatteryInfo;
        private System.Windows.Forms.PictureBox pictureBoxInverterInfo;
        private System.Windows.Forms.Label labelBattery;
        private System.Windows.Forms.Label labelBatteryInverter;
        private System.Windows.Forms.Label labelInverterName;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelInverterCount;
        private System.Windows.Forms.Panel panelBatteryCount;
        private System.Windows.Forms.PictureBox pictureBoxBatteryVoltage;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericInverterCount;
        private System.Windows.Forms.Label labelInverterCount;
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor numericBatteryCount;
        private System.Windows.Forms.Label labelBatteryCount;
        private System.Windows.Forms.Panel panelBatteryEnergy;
        private System.Windows.Forms.PictureBox pictureBoxBatteryEnergy;
        private System.Windows.Forms.Panel panelBatteryVoltage;
    }
}
