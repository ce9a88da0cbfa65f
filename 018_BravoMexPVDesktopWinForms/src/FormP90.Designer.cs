namespace BravoMex.PV.Desktop.WinForms
{
    partial class FormP90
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.contextMenuStripChart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.labelApplyForEconomicCalculation = new System.Windows.Forms.Label();
            this.labelRadiationP50Value = new System.Windows.Forms.Label();
            this.labelRadiationP90Value = new System.Windows.Forms.Label();
            this.labelRadiationOwnValue = new System.Windows.Forms.Label();
            this.tableLayoutPanelRadioButtons = new System.Windows.Forms.TableLayoutPanel();
            this.radioButtonRadiationP50 = new System.Windows.Forms.RadioButton();
            this.radioButtonRadiationP90 = new System.Windows.Forms.RadioButton();
            this.radioButtonRadiationOwn = new System.Windows.Forms.RadioButton();
            this.panelOwnValue = new System.Windows.Forms.Panel();
            this.labelP90ValueAlert = new System.Windows.Forms.Label();
            this.numericUpDownOwnValueForPx = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.panelButtons = new System.Windows.Forms.Panel();
            this.buttonHelp = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonOk = new System.Windows.Forms.Button();
            this.labelSystemProductionIsProbable = new System.Windows.Forms.Label();
            this.panelVariability = new System.Windows.Forms.Panel();
            this.tableLayoutPanelMeteoNorm = new System.Windows.Forms.TableLayoutPanel();
            this.labelP90P10MetNormened = new System.Windows.Forms.Label();
            this.labelMeteoNormP90 = new System.Windows.Forms.Label();
            this.labelMeteoNormP10 = new System.Windows.Forms.Label();
            this.labelMeteoNormP10Value = new System.Windows.Forms.Label();
            this.labelMeteoNormP90Value = new System.Windows.Forms.Label();
            this.tableLayoutPanelCompute = new System.Windows.Forms.TableLayoutPanel();
            this.labelCalculatedParametersForDefaultVariability = new System.Windows.Forms.Label();
            this.labelSummarizedVariabilityValue = new System.Windows.Forms.Label();
            this.labelMainProperties = new System.Windows.Forms.Label();
            this.labelUncertaintyOfSimulation = new System.Windows.Forms.Label();
            this.labelDefinedVariabilityOfGlobalRadiationRelationFromCalculations = new System.Windows.Forms.Label();
            this.panelVariabilityGlobalRadiation = new System.Windows.Forms.Panel();
            this.labelPercentGlobalRadiation = new System.Windows.Forms.Label();
            this.numericUpDownOptionVariabilityGlobalRadiation = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.panelVariabilitySimulation = new System.Windows.Forms.Panel();
            this.labelPercentSimulation = new System.Windows.Forms.Label();
            this.numericUpDownOptionVariabilitySimulation = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.tableLayoutPanelMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.contextMenuStripChart.SuspendLayout();
            this.tableLayoutPanelRadioButtons.SuspendLayout();
            this.panelOwnValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOwnValueForPx)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panelVariability.SuspendLayout();
            this.tableLayoutPanelMeteoNorm.SuspendLayout();
            this.tableLayoutPanelCompute.SuspendLayout();
            this.panelVariabilityGlobalRadiation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOptionVariabilityGlobalRadiation)).BeginInit();
            this.panelVariabilitySimulation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOptionVariabilitySimulation)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanelMain
            // 
            this.tableLayoutPanelMain.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.tableLayoutPanelMain.ColumnCount = 5;
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanelMain.Controls.Add(this.chart1, 1, 1);
            this.tableLayoutPanelMain.Controls.Add(this.labelApplyForEconomicCalculation, 1, 10);
            this.tableLayoutPanelMain.Controls.Add(this.labelRadiationP50Value, 3, 11);
            this.tableLayoutPanelMain.Controls.Add(this.labelRadiationP90Value, 3, 12);
            this.tableLayoutPanelMain.Controls.Add(this.labelRadiationOwnValue, 3, 13);
            this.tableLayoutPanelMain.Controls.Add(this.tableLayoutPanelRadioButtons, 1, 11);
            this.tableLayoutPanelMain.Controls.Add(this.panelButtons, 0, 15);
            this.tableLayoutPanelMain.Controls.Add(this.labelSystemProductionIsProbable, 1, 3);
            this.tableLayoutPanelMain.Controls.Add(this.panelVariability, 1, 5);
            this.tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            this.tableLayoutPanelMain.RowCount = 16;
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanelMain.Size = new System.Drawing.Size(533, 676);
            this.tableLayoutPanelMain.TabIndex = 0;
            // 
            // chart1
            // 
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.tableLayoutPanelMain.SetColumnSpan(this.chart1, 3);
            this.chart1.ContextMenuStrip = this.contextMenuStripChart;
            this.chart1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chart1.Location = new System.Drawing.Point(13, 13);
            this.chart1.Name = "chart1";
            this.tableLayoutPanelMain.SetRowSpan(this.chart1, 2);
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Name = "Series1";
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(506, 294);
            this.chart1.TabIndex = 0;
            this.chart1.Text = "";
            // 
            // contextMenuStripChart
            // 
            this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyToolStripMenuItem});
            this.contextMenuStripChart.Name = "contextMenuStripChart";
            this.contextMenuStripChart.Size = new System.Drawing.Size(164, 48);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Image = Images.kopieren;
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.copyToolStripMenuItem.Text = "";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this._menuItemCopyChart_Click);
            // 
            // labelApplyForEconomicCalculation
            // 
            this.labelApplyForEconomicCalculation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelApplyForEconomicCalculation.AutoSize = true;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelApplyForEconomicCalculation, 3);
            this.labelApplyForEconomicCalculation.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Bold);
            this.labelApplyForEconomicCalculation.Location = new System.Drawing.Point(13, 518);
            this.labelApplyForEconomicCalculation.Name = "labelApplyForEconomicCalculation";
            this.labelApplyForEconomicCalculation.Size = new System.Drawing.Size(278, 13);
            this.labelApplyForEconomicCalculation.TabIndex = 1;
            this.labelApplyForEconomicCalculation.Text = "";
            // 
            // labelRadiationP50Value
            // 
            this.labelRadiationP50Value.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRadiationP50Value.AutoSize = true;
            this.labelRadiationP50Value.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelRadiationP50Value.Location = new System.Drawing.Point(279, 548);
            this.labelRadiationP50Value.Name = "labelRadiationP50Value";
            this.labelRadiationP50Value.Size = new System.Drawing.Size(57, 13);
            this.labelRadiationP50Value.TabIndex = 1;
            this.labelRadiationP50Value.Text = "";
            // 
            // labelRadiationP90Value
            // 
            this.labelRadiationP90Value.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRadiationP90Value.AutoSize = true;
            this.labelRadiationP90Value.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelRadiationP90Value.Location = new System.Drawing.Point(279, 578);
            this.labelRadiationP90Value.Name = "labelRadiationP90Value";
            this.labelRadiationP90Value.Size = new System.Drawing.Size(57, 13);
            this.labelRadiationP90Value.TabIndex = 1;
            this.labelRadiationP90Value.Text = "";
            // 
            // labelRadiationOwnValue
            // 
            this.labelRadiationOwnValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelRadiationOwnValue.AutoSize = true;
            this.labelRadiationOwnValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelRadiationOwnValue.Location = new System.Drawing.Point(279, 608);
            this.labelRadiationOwnValue.Name = "labelRadiationOwnValue";
            this.labelRadiationOwnValue.Size = new System.Drawing.Size(57, 13);
            this.labelRadiationOwnValue.TabIndex = 1;
            this.labelRadiationOwnValue.Text = "";
            // 
            // tableLayoutPanelRadioButtons
            // 
            this.tableLayoutPanelRadioButtons.ColumnCount = 2;
            this.tableLayoutPanelRadioButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanelRadioButtons.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelRadioButtons.Controls.Add(this.radioButtonRadiationP50, 0, 0);
            this.tableLayoutPanelRadioButtons.Controls.Add(this.radioButtonRadiationP90, 0, 1);
            this.tableLayoutPanelRadioButtons.Controls.Add(this.radioButtonRadiationOwn, 0, 2);
            this.tableLayoutPanelRadioButtons.Controls.Add(this.panelOwnValue, 1, 2);
            this.tableLayoutPanelRadioButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelRadioButtons.Location = new System.Drawing.Point(15, 540);
            this.tableLayoutPanelRadioButtons.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.tableLayoutPanelRadioButtons.Name = "tableLayoutPanelRadioButtons";
            this.tableLayoutPanelRadioButtons.RowCount = 3;
            this.tableLayoutPanelMain.SetRowSpan(this.tableLayoutPanelRadioButtons, 3);
            this.tableLayoutPanelRadioButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRadioButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRadioButtons.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelRadioButtons.Size = new System.Drawing.Size(241, 90);
            this.tableLayoutPanelRadioButtons.TabIndex = 6;
            // 
            // radioButtonRadiationP50
            // 
            this.radioButtonRadiationP50.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonRadiationP50.AutoSize = true;
            this.radioButtonRadiationP50.Checked = true;
            this.tableLayoutPanelRadioButtons.SetColumnSpan(this.radioButtonRadiationP50, 2);
            this.radioButtonRadiationP50.Location = new System.Drawing.Point(3, 6);
            this.radioButtonRadiationP50.Name = "radioButtonRadiationP50";
            this.radioButtonRadiationP50.Size = new System.Drawing.Size(47, 17);
            this.radioButtonRadiationP50.TabIndex = 4;
            this.radioButtonRadiationP50.TabStop = true;
            this.radioButtonRadiationP50.Text = "";
            this.radioButtonRadiationP50.UseVisualStyleBackColor = true;
            this.radioButtonRadiationP50.CheckedChanged += new System.EventHandler(this.radioButtonRadiationP50_CheckedChanged);
            // 
            // radioButtonRadiationP90
            // 
            this.radioButtonRadiationP90.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonRadiationP90.AutoSize = true;
            this.tableLayoutPanelRadioButtons.SetColumnSpan(this.radioButtonRadiationP90, 2);
            this.radioButtonRadiationP90.Location = new System.Drawing.Point(3, 36);
            this.radioButtonRadiationP90.Name = "radioButtonRadiationP90";
            this.radioButtonRadiationP90.Size = new System.Drawing.Size(47, 17);
            this.radioButtonRadiationP90.TabIndex = 4;
            this.radioButtonRadiationP90.Text = "";
            this.radioButtonRadiationP90.UseVisualStyleBackColor = true;
            this.radioButtonRadiationP90.CheckedChanged += new System.EventHandler(this.radioButtonRadiationP90_CheckedChanged);
            // 
            // radioButtonRadiationOwn
            // 
            this.radioButtonRadiationOwn.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.radioButtonRadiationOwn.AutoSize = true;
            this.radioButtonRadiationOwn.Location = new System.Drawing.Point(3, 66);
            this.radioButtonRadiationOwn.Name = "radioButtonRadiationOwn";
            this.radioButtonRadiationOwn.Size = new System.Drawing.Size(29, 17);
            this.radioButtonRadiationOwn.TabIndex = 4;
            this.radioButtonRadiationOwn.TabStop = true;
            this.radioButtonRadiationOwn.Text = "";
            this.radioButtonRadiationOwn.UseVisualStyleBackColor = true;
            this.radioButtonRadiationOwn.CheckedChanged += new System.EventHandler(this.radioButtonRadiationOwn_CheckedChanged);
            // 
            // panelOwnValue
            // 
            this.panelOwnValue.Controls.Add(this.labelP90ValueAlert);
            this.panelOwnValue.Controls.Add(this.numericUpDownOwnValueForPx);
            this.panelOwnValue.Location = new System.Drawing.Point(38, 63);
            this.panelOwnValue.Name = "panelOwnValue";
            this.panelOwnValue.Size = new System.Drawing.Size(200, 24);
            this.panelOwnValue.TabIndex = 9;
            // 
            // labelP90ValueAlert
            // 
            this.labelP90ValueAlert.AutoSize = true;
            this.labelP90ValueAlert.Location = new System.Drawing.Point(48, 5);
            this.labelP90ValueAlert.Name = "labelP90ValueAlert";
            this.labelP90ValueAlert.Size = new System.Drawing.Size(53, 13);
            this.labelP90ValueAlert.TabIndex = 6;
            this.labelP90ValueAlert.Text = "";
            this.labelP90ValueAlert.Visible = false;
            // 
            // numericUpDownOwnValueForPx
            // 
            this.numericUpDownOwnValueForPx.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownOwnValueForPx.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDownOwnValueForPx.Location = new System.Drawing.Point(0, 3);
            this.numericUpDownOwnValueForPx.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.numericUpDownOwnValueForPx.Name = "numericUpDownOwnValueForPx";
            this.numericUpDownOwnValueForPx.Size = new System.Drawing.Size(42, 16);
            this.numericUpDownOwnValueForPx.TabIndex = 5;
            this.numericUpDownOwnValueForPx.Value = new decimal(new int[] {
            95,
            0,
            0,
            0});
            this.numericUpDownOwnValueForPx.ValueChanged += new System.EventHandler(this.numericUpDownOwnValueForPx_ValueChanged);
            // 
            // panelButtons
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.panelButtons, 5);
            this.panelButtons.Controls.Add(this.buttonHelp);
            this.panelButtons.Controls.Add(this.buttonCancel);
            this.panelButtons.Controls.Add(this.buttonOk);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelButtons.Location = new System.Drawing.Point(0, 636);
            this.panelButtons.Margin = new System.Windows.Forms.Padding(0);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(533, 40);
            this.panelButtons.TabIndex = 9;
            // 
            // buttonHelp
            // 
            this.buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonHelp.Image = Images.help;
            this.buttonHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonHelp.Location = new System.Drawing.Point(327, 9);
            this.buttonHelp.Margin = new System.Windows.Forms.Padding(4);
            this.buttonHelp.Name = "buttonHelp";
            this.buttonHelp.Size = new System.Drawing.Size(30, 25);
            this.buttonHelp.TabIndex = 2;
            this.buttonHelp.TabStop = false;
            this.buttonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            this.buttonHelp.UseVisualStyleBackColor = true;
            this.buttonHelp.Click += new System.EventHandler(this.buttonHelp_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonCancel.Location = new System.Drawing.Point(450, 9);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(80, 25);
            this.buttonCancel.TabIndex = 4;
            this.buttonCancel.Text = "";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonOk
            // 
            this.buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.buttonOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.buttonOk.Location = new System.Drawing.Point(364, 9);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(80, 25);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // labelSystemProductionIsProbable
            // 
            this.labelSystemProductionIsProbable.AutoSize = true;
            this.labelSystemProductionIsProbable.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.tableLayoutPanelMain.SetColumnSpan(this.labelSystemProductionIsProbable, 3);
            this.labelSystemProductionIsProbable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSystemProductionIsProbable.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelSystemProductionIsProbable.Location = new System.Drawing.Point(13, 313);
            this.labelSystemProductionIsProbable.Margin = new System.Windows.Forms.Padding(3);
            this.labelSystemProductionIsProbable.Name = "labelSystemProductionIsProbable";
            this.labelSystemProductionIsProbable.Size = new System.Drawing.Size(506, 34);
            this.labelSystemProductionIsProbable.TabIndex = 8;
            this.labelSystemProductionIsProbable.Text = "";
            this.labelSystemProductionIsProbable.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelVariability
            // 
            this.tableLayoutPanelMain.SetColumnSpan(this.panelVariability, 3);
            this.panelVariability.Controls.Add(this.tableLayoutPanelMeteoNorm);
            this.panelVariability.Controls.Add(this.tableLayoutPanelCompute);
            this.panelVariability.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelVariability.Location = new System.Drawing.Point(10, 370);
            this.panelVariability.Margin = new System.Windows.Forms.Padding(0);
            this.panelVariability.Name = "panelVariability";
            this.tableLayoutPanelMain.SetRowSpan(this.panelVariability, 4);
            this.panelVariability.Size = new System.Drawing.Size(512, 120);
            this.panelVariability.TabIndex = 10;
            // 
            // tableLayoutPanelMeteoNorm
            // 
            this.tableLayoutPanelMeteoNorm.ColumnCount = 3;
            this.tableLayoutPanelMeteoNorm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMeteoNorm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelMeteoNorm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelMeteoNorm.Controls.Add(this.labelP90P10MetNormened, 0, 0);
            this.tableLayoutPanelMeteoNorm.Controls.Add(this.labelMeteoNormP90, 0, 2);
            this.tableLayoutPanelMeteoNorm.Controls.Add(this.labelMeteoNormP10, 0, 1);
            this.tableLayoutPanelMeteoNorm.Controls.Add(this.labelMeteoNormP10Value, 2, 1);
            this.tableLayoutPanelMeteoNorm.Controls.Add(this.labelMeteoNormP90Value, 2, 2);
            this.tableLayoutPanelMeteoNorm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelMeteoNorm.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelMeteoNorm.Name = "tableLayoutPanelMeteoNorm";
            this.tableLayoutPanelMeteoNorm.RowCount = 4;
            this.tableLayoutPanelMeteoNorm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMeteoNorm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMeteoNorm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMeteoNorm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelMeteoNorm.Size = new System.Drawing.Size(512, 120);
            this.tableLayoutPanelMeteoNorm.TabIndex = 1;
            // 
            // labelP90P10MetNormened
            // 
            this.labelP90P10MetNormened.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelP90P10MetNormened.AutoSize = true;
            this.labelP90P10MetNormened.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Bold);
            this.labelP90P10MetNormened.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelP90P10MetNormened.Location = new System.Drawing.Point(3, 8);
            this.labelP90P10MetNormened.Name = "labelP90P10MetNormened";
            this.labelP90P10MetNormened.Size = new System.Drawing.Size(189, 13);
            this.labelP90P10MetNormened.TabIndex = 1;
            this.labelP90P10MetNormened.Text = "";
            // 
            // labelMeteoNormP90
            // 
            this.labelMeteoNormP90.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMeteoNormP90.AutoSize = true;
            this.labelMeteoNormP90.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMeteoNormP90.Location = new System.Drawing.Point(3, 68);
            this.labelMeteoNormP90.Name = "labelMeteoNormP90";
            this.labelMeteoNormP90.Size = new System.Drawing.Size(26, 13);
            this.labelMeteoNormP90.TabIndex = 3;
            this.labelMeteoNormP90.Text = "";
            // 
            // labelMeteoNormP10
            // 
            this.labelMeteoNormP10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMeteoNormP10.AutoSize = true;
            this.labelMeteoNormP10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMeteoNormP10.Location = new System.Drawing.Point(3, 38);
            this.labelMeteoNormP10.Name = "labelMeteoNormP10";
            this.labelMeteoNormP10.Size = new System.Drawing.Size(26, 13);
            this.labelMeteoNormP10.TabIndex = 1;
            this.labelMeteoNormP10.Text = "";
            // 
            // labelMeteoNormP10Value
            // 
            this.labelMeteoNormP10Value.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMeteoNormP10Value.AutoSize = true;
            this.labelMeteoNormP10Value.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelMeteoNormP10Value.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMeteoNormP10Value.Location = new System.Drawing.Point(269, 38);
            this.labelMeteoNormP10Value.Name = "labelMeteoNormP10Value";
            this.labelMeteoNormP10Value.Size = new System.Drawing.Size(39, 13);
            this.labelMeteoNormP10Value.TabIndex = 1;
            this.labelMeteoNormP10Value.Text = "";
            // 
            // labelMeteoNormP90Value
            // 
            this.labelMeteoNormP90Value.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMeteoNormP90Value.AutoSize = true;
            this.labelMeteoNormP90Value.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelMeteoNormP90Value.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelMeteoNormP90Value.Location = new System.Drawing.Point(269, 68);
            this.labelMeteoNormP90Value.Name = "labelMeteoNormP90Value";
            this.labelMeteoNormP90Value.Size = new System.Drawing.Size(39, 13);
            this.labelMeteoNormP90Value.TabIndex = 1;
            this.labelMeteoNormP90Value.Text = "";
            // 
            // tableLayoutPanelCompute
            // 
            this.tableLayoutPanelCompute.ColumnCount = 3;
            this.tableLayoutPanelCompute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCompute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCompute.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCompute.Controls.Add(this.labelCalculatedParametersForDefaultVariability, 0, 0);
            this.tableLayoutPanelCompute.Controls.Add(this.labelSummarizedVariabilityValue, 2, 3);
            this.tableLayoutPanelCompute.Controls.Add(this.labelMainProperties, 0, 3);
            this.tableLayoutPanelCompute.Controls.Add(this.labelUncertaintyOfSimulation, 0, 2);
            this.tableLayoutPanelCompute.Controls.Add(this.labelDefinedVariabilityOfGlobalRadiationRelationFromCalculations, 0, 1);
            this.tableLayoutPanelCompute.Controls.Add(this.panelVariabilityGlobalRadiation, 2, 1);
            this.tableLayoutPanelCompute.Controls.Add(this.panelVariabilitySimulation, 2, 2);
            this.tableLayoutPanelCompute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCompute.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelCompute.Name = "tableLayoutPanelCompute";
            this.tableLayoutPanelCompute.RowCount = 4;
            this.tableLayoutPanelCompute.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCompute.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCompute.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCompute.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelCompute.Size = new System.Drawing.Size(512, 120);
            this.tableLayoutPanelCompute.TabIndex = 0;
            // 
            // labelCalculatedParametersForDefaultVariability
            // 
            this.labelCalculatedParametersForDefaultVariability.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelCalculatedParametersForDefaultVariability.AutoSize = true;
            this.labelCalculatedParametersForDefaultVariability.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 8.25F, System.Drawing.FontStyle.Bold);
            this.labelCalculatedParametersForDefaultVariability.Location = new System.Drawing.Point(3, 8);
            this.labelCalculatedParametersForDefaultVariability.Name = "labelCalculatedParametersForDefaultVariability";
            this.labelCalculatedParametersForDefaultVariability.Size = new System.Drawing.Size(225, 13);
            this.labelCalculatedParametersForDefaultVariability.TabIndex = 1;
            this.labelCalculatedParametersForDefaultVariability.Text = "";
            // 
            // labelSummarizedVariabilityValue
            // 
            this.labelSummarizedVariabilityValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelSummarizedVariabilityValue.AutoSize = true;
            this.labelSummarizedVariabilityValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelSummarizedVariabilityValue.Location = new System.Drawing.Point(269, 98);
            this.labelSummarizedVariabilityValue.Name = "labelSummarizedVariabilityValue";
            this.labelSummarizedVariabilityValue.Size = new System.Drawing.Size(39, 13);
            this.labelSummarizedVariabilityValue.TabIndex = 1;
            this.labelSummarizedVariabilityValue.Text = "";
            // 
            // labelMainProperties
            // 
            this.labelMainProperties.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelMainProperties.AutoSize = true;
            this.labelMainProperties.Location = new System.Drawing.Point(3, 98);
            this.labelMainProperties.Name = "labelMainProperties";
            this.labelMainProperties.Size = new System.Drawing.Size(93, 13);
            this.labelMainProperties.TabIndex = 1;
            this.labelMainProperties.Text = "";
            // 
            // labelUncertaintyOfSimulation
            // 
            this.labelUncertaintyOfSimulation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelUncertaintyOfSimulation.AutoSize = true;
            this.labelUncertaintyOfSimulation.Location = new System.Drawing.Point(3, 68);
            this.labelUncertaintyOfSimulation.Name = "labelUncertaintyOfSimulation";
            this.labelUncertaintyOfSimulation.Size = new System.Drawing.Size(135, 13);
            this.labelUncertaintyOfSimulation.TabIndex = 3;
            this.labelUncertaintyOfSimulation.Text = "";
            // 
            // labelDefinedVariabilityOfGlobalRadiationRelationFromCalculations
            // 
            this.labelDefinedVariabilityOfGlobalRadiationRelationFromCalculations.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelDefinedVariabilityOfGlobalRadiationRelationFromCalculations.AutoSize = true;
            this.labelDefinedVariabilityOfGlobalRadiationRelationFromCalculations.Location = new System.Drawing.Point(3, 38);
            this.labelDefinedVariabilityOfGlobalRadiationRelationFromCalculations.Name = "labelDefinedVariabilityOfGlobalRadiationRelationFromCalculations";
            this.labelDefinedVariabilityOfGlobalRadiationRelationFromCalculations.Size = new System.Drawing.Size(152, 13);
            this.labelDefinedVariabilityOfGlobalRadiationRelationFromCalculations.TabIndex = 1;
            this.labelDefinedVariabilityOfGlobalRadiationRelationFromCalculations.Text = "";
            // 
            // panelVariabilityGlobalRadiation
            // 
            this.panelVariabilityGlobalRadiation.Controls.Add(this.labelPercentGlobalRadiation);
            this.panelVariabilityGlobalRadiation.Controls.Add(this.numericUpDownOptionVariabilityGlobalRadiation);
            this.panelVariabilityGlobalRadiation.Location = new System.Drawing.Point(266, 30);
            this.panelVariabilityGlobalRadiation.Margin = new System.Windows.Forms.Padding(0);
            this.panelVariabilityGlobalRadiation.Name = "panelVariabilityGlobalRadiation";
            this.panelVariabilityGlobalRadiation.Size = new System.Drawing.Size(200, 30);
            this.panelVariabilityGlobalRadiation.TabIndex = 7;
            // 
            // labelPercentGlobalRadiation
            // 
            this.labelPercentGlobalRadiation.AutoSize = true;
            this.labelPercentGlobalRadiation.Location = new System.Drawing.Point(64, 8);
            this.labelPercentGlobalRadiation.Name = "labelPercentGlobalRadiation";
            this.labelPercentGlobalRadiation.Size = new System.Drawing.Size(15, 13);
            this.labelPercentGlobalRadiation.TabIndex = 3;
            this.labelPercentGlobalRadiation.Text = "";
            // 
            // numericUpDownOptionVariabilityGlobalRadiation
            // 
            this.numericUpDownOptionVariabilityGlobalRadiation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownOptionVariabilityGlobalRadiation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDownOptionVariabilityGlobalRadiation.DecimalPlaces = 2;
            this.numericUpDownOptionVariabilityGlobalRadiation.Location = new System.Drawing.Point(0, 6);
            this.numericUpDownOptionVariabilityGlobalRadiation.Name = "numericUpDownOptionVariabilityGlobalRadiation";
            this.numericUpDownOptionVariabilityGlobalRadiation.Size = new System.Drawing.Size(58, 16);
            this.numericUpDownOptionVariabilityGlobalRadiation.TabIndex = 2;
            this.numericUpDownOptionVariabilityGlobalRadiation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownOptionVariabilityGlobalRadiation.Value = new decimal(new int[] {
            459,
            0,
            0,
            131072});
            this.numericUpDownOptionVariabilityGlobalRadiation.ValueChanged += new System.EventHandler(this.numericUpDownVariabilityGlobalRadiation_ValueChanged);
            // 
            // panelVariabilitySimulation
            // 
            this.panelVariabilitySimulation.Controls.Add(this.labelPercentSimulation);
            this.panelVariabilitySimulation.Controls.Add(this.numericUpDownOptionVariabilitySimulation);
            this.panelVariabilitySimulation.Location = new System.Drawing.Point(266, 60);
            this.panelVariabilitySimulation.Margin = new System.Windows.Forms.Padding(0);
            this.panelVariabilitySimulation.Name = "panelVariabilitySimulation";
            this.panelVariabilitySimulation.Size = new System.Drawing.Size(200, 30);
            this.panelVariabilitySimulation.TabIndex = 7;
            // 
            // labelPercentSimulation
            // 
            this.labelPercentSimulation.AutoSize = true;
            this.labelPercentSimulation.Location = new System.Drawing.Point(64, 8);
            this.labelPercentSimulation.Name = "labelPercentSimulation";
            this.labelPercentSimulation.Size = new System.Drawing.Size(15, 13);
            this.labelPercentSimulation.TabIndex = 3;
            this.labelPercentSimulation.Text = "";
            // 
            // numericUpDownOptionVariabilitySimulation
            // 
            this.numericUpDownOptionVariabilitySimulation.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownOptionVariabilitySimulation.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDownOptionVariabilitySimulation.DecimalPlaces = 2;
            this.numericUpDownOptionVariabilitySimulation.Location = new System.Drawing.Point(0, 6);
            this.numericUpDownOptionVariabilitySimulation.Name = "numericUpDownOptionVariabilitySimulation";
            this.numericUpDownOptionVariabilitySimulation.Size = new System.Drawing.Size(58, 16);
            this.numericUpDownOptionVariabilitySimulation.TabIndex = 2;
            this.numericUpDownOptionVariabilitySimulation.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownOptionVariabilitySimulation.Value = new decimal(new int[] {
            200,
            0,
            0,
            131072});
            this.numericUpDownOptionVariabilitySimulation.ValueChanged += new System.EventHandler(this.numericUpDownVariabilitySimulation_ValueChanged);
            // 
            // FormP90
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(533, 676);
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormP90";
            this.ShowIcon = false;
            this.Text = "";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FormP90_HelpRequested);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.contextMenuStripChart.ResumeLayout(false);
            this.tableLayoutPanelRadioButtons.ResumeLayout(false);
            this.tableLayoutPanelRadioButtons.PerformLayout();
            this.panelOwnValue.ResumeLayout(false);
            this.panelOwnValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOwnValueForPx)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.panelVariability.ResumeLayout(false);
            this.tableLayoutPanelMeteoNorm.ResumeLayout(false);
            this.tableLayoutPanelMeteoNorm.PerformLayout();
            this.tableLayoutPanelCompute.ResumeLayout(false);
            this.tableLayoutPanelCompute.PerformLayout();
            this.panelVariabilityGlobalRadiation.ResumeLayout(false);
            this.panelVariabilityGlobalRadiation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOptionVariabilityGlobalRadiation)).EndInit();
            this.panelVariabilitySimulation.ResumeLayout(false);
            this.panelVariabilitySimulation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownOptionVariabilitySimulation)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Label labelDefinedVariabilityOfGlobalRadiationRelationFromCalculations;
        private QuareTix.Common.Forms.AlsavexNumericEditor numericUpDownOptionVariabilityGlobalRadiation;
        private System.Windows.Forms.Label labelUncertaintyOfSimulation;
        private QuareTix.Common.Forms.AlsavexNumericEditor numericUpDownOptionVariabilitySimulation;
        private System.Windows.Forms.Label labelMainProperties;
        private System.Windows.Forms.Label labelSummarizedVariabilityValue;
        private System.Windows.Forms.Label labelApplyForEconomicCalculation;
        private System.Windows.Forms.RadioButton radioButtonRadiationP50;
        private System.Windows.Forms.RadioButton radioButtonRadiationP90;
        private System.Windows.Forms.Label labelRadiationP50Value;
        private System.Windows.Forms.Label labelRadiationP90Value;
        private System.Windows.Forms.Label labelRadiationOwnValue;
        private QuareTix.Common.Forms.AlsavexNumericEditor numericUpDownOwnValueForPx;
        private System.Windows.Forms.RadioButton radioButtonRadiationOwn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelRadioButtons;
        private System.Windows.Forms.Panel panelVariabilityGlobalRadiation;
        private System.Windows.Forms.Label labelPercentGlobalRadiation;
        private System.Windows.Forms.Panel panelVariabilitySimulation;
        private System.Windows.Forms.Label labelPercentSimulation;
        private System.Windows.Forms.Label labelCalculatedParametersForDefaultVariability;
        private System.Windows.Forms.Label labelSystemProductionIsProbable;
        private System.Windows.Forms.Panel panelOwnValue;
        private System.Windows.Forms.Label labelP90ValueAlert;
        private System.Windows.Forms.Panel panelButtons;
        private System.Windows.Forms.Button buttonHelp;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.ContextMenuStrip contextMenuStripChart;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.Panel panelVariability;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMeteoNorm;
        private System.Windows.Forms.Label labelP90P10MetNormened;
        private System.Windows.Forms.Label labelMeteoNormP90;
        private System.Windows.Forms.Label labelMeteoNormP10;
        private System.Windows.Forms.Label labelMeteoNormP10Value;
        private System.Windows.Forms.Label labelMeteoNormP90Value;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCompute;
    }
}
