namespace BravoMex.PV.Desktop.WinForms
{
	partial class ucEconomy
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucEconomy));
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
			this.economicParametersGroupBox = new QuareTix.Common.Forms.AlsavexGroupBox();
			this.economicParametersTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.feedInConceptComboBox = new System.Windows.Forms.ComboBox();
			this.labelEconomyParameters = new System.Windows.Forms.Label();
			this.labelFeedInConcept = new System.Windows.Forms.Label();
			this.labelDirectMarketingPrice = new System.Windows.Forms.Label();
			this.panelDirectMarketingPrice = new System.Windows.Forms.Panel();
			this.labelDirectMarketingPriceUnit = new System.Windows.Forms.Label();
			this.directMarketingPriceEditor = new QuareTix.Common.Forms.AlsavexNumericEditor();
			this.p90LinkLabel = new System.Windows.Forms.LinkLabel();
			this.panelEconomySettings = new System.Windows.Forms.Panel();
			this.labelEconomySettings = new System.Windows.Forms.Label();
			this.changeEconomySettingsButton = new System.Windows.Forms.Button();
			this.feedInTariffGroupBox = new QuareTix.Common.Forms.AlsavexGroupBox();
			this.feedInTariffTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.tariffValidityCheckBox = new System.Windows.Forms.CheckBox();
			this.labelAppliedFeedInTariffs = new System.Windows.Forms.Label();
			this.productionTariffGridView = new System.Windows.Forms.DataGridView();
			this.tariffNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.inUseFromColumn = new Infragistics.Win.UltraDataGridView.UltraDateTimeEditorColumn(this.components);
			this.inUseUntilColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			this.panelFeedInPriceChange = new System.Windows.Forms.Panel();
			this.labelFeedInPriceChangeUnit = new System.Windows.Forms.Label();
			this.feedInPriceChangeEditor = new QuareTix.Common.Forms.AlsavexNumericEditor();
			this.panelSelfConsumptionPriceChange = new System.Windows.Forms.Panel();
			this.labelSelfConsumptionPriceChangeUnit = new System.Windows.Forms.Label();
			this.selfConsumptionPriceChangeEditor = new QuareTix.Common.Forms.AlsavexNumericEditor();
			this.labelSelfConsumptionPriceChange = new System.Windows.Forms.Label();
			this.labelFeedInPriceChange = new System.Windows.Forms.Label();
			this.labelBasicRemunerationPriceChange = new System.Windows.Forms.Label();
			this.panelBasicRemunerationPriceChange = new System.Windows.Forms.Panel();
			this.labelBasicRemunerationPriceChangeUnit = new System.Windows.Forms.Label();
			this.basicRemunerationPriceChangeEditor = new QuareTix.Common.Forms.AlsavexNumericEditor();
			this.addProductionTariffButton = new System.Windows.Forms.Button();
			this.demandTariffGroupBox = new QuareTix.Common.Forms.AlsavexGroupBox();
			this.demandTariffTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.demandTariffButton = new System.Windows.Forms.Button();
			this.labelDemandTariffName = new System.Windows.Forms.Label();
			this.panelDemandTariff = new System.Windows.Forms.Panel();
			this.demandTariffInfoPictureBox = new System.Windows.Forms.PictureBox();
			this.labelSelectedDemandTariff = new System.Windows.Forms.Label();
			this.panelDemandPriceChange = new System.Windows.Forms.Panel();
			this.labelDemandPriceChangeUnit = new System.Windows.Forms.Label();
			this.demandPriceChangeEditor = new QuareTix.Common.Forms.AlsavexNumericEditor();
			this.labelDemandPriceChange = new System.Windows.Forms.Label();
			this.netMeteringTariffGroupBox = new QuareTix.Common.Forms.AlsavexGroupBox();
			this.netMeteringTariffTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.netMeteringTariffButton = new System.Windows.Forms.Button();
			this.labelNetMeteringTariffName = new System.Windows.Forms.Label();
			this.labelNetMeteringPriceChange = new System.Windows.Forms.Label();
			this.panelNetMeteringTariff = new System.Windows.Forms.Panel();
			this.labelSelectedNetMeteringTariff = new System.Windows.Forms.Label();
			this.netMeteringTariffInfoPictureBox = new System.Windows.Forms.PictureBox();
			this.panelNetMeteringPriceChange = new System.Windows.Forms.Panel();
			this.labelNetMeteringPriceChangeUnit = new System.Windows.Forms.Label();
			this.netMeteringPriceChangeEditor = new QuareTix.Common.Forms.AlsavexNumericEditor();
			this.heatingGroupBox = new QuareTix.Common.Forms.AlsavexGroupBox();
			this.heatingTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.labelHeatingPrice = new System.Windows.Forms.Label();
			this.panelHeatingPrice = new System.Windows.Forms.Panel();
			this.labelHeatingPriceUnit = new System.Windows.Forms.Label();
			this.heatingPriceEditor = new QuareTix.Common.Forms.AlsavexNumericEditor();
			this.labelHeatingPriceChange = new System.Windows.Forms.Label();
			this.panelHeatingPriceChange = new System.Windows.Forms.Panel();
			this.labelHeatingPriceChangeUnit = new System.Windows.Forms.Label();
			this.heatingPriceChangeEditor = new QuareTix.Common.Forms.AlsavexNumericEditor();
			this.heatPumpGroupBox = new QuareTix.Common.Forms.AlsavexGroupBox();
			this.heatPumpTableLayout = new System.Windows.Forms.TableLayoutPanel();
			this.panelHeatPumpOwnTariff = new System.Windows.Forms.Panel();
			this.heatPumpOwnTariffNoRadioButton = new System.Windows.Forms.RadioButton();
			this.heatPumpOwnTariffYesRadioButton = new System.Windows.Forms.RadioButton();
			this.panelHeatPumpPrice = new System.Windows.Forms.Panel();
			this.labelHeatPumpPriceUnit = new System.Windows.Forms.Label();
			this.heatPumpPriceEditor = new QuareTix.Common.Forms.AlsavexNumericEditor();
			this.panelHeatPumpPriceChange = new System.Windows.Forms.Panel();
			this.labelHeatPumpPriceChangeUnit = new System.Windows.Forms.Label();
			this.heatPumpPriceChangeEditor = new QuareTix.Common.Forms.AlsavexNumericEditor();
			this.labelHeatPumpPriceChange = new System.Windows.Forms.Label();
			this.labelHeatPumpPrice = new System.Windows.Forms.Label();
			this.labelHeatPumpOwnTariff = new System.Windows.Forms.Label();
			this.flowLayoutPanel1.SuspendLayout();
			this.economicParametersGroupBox.SuspendLayout();
			this.economicParametersTableLayout.SuspendLayout();
			this.panelDirectMarketingPrice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.directMarketingPriceEditor)).BeginInit();
			this.panelEconomySettings.SuspendLayout();
			this.feedInTariffGroupBox.SuspendLayout();
			this.feedInTariffTableLayout.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.productionTariffGridView)).BeginInit();
			this.panelFeedInPriceChange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.feedInPriceChangeEditor)).BeginInit();
			this.panelSelfConsumptionPriceChange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.selfConsumptionPriceChangeEditor)).BeginInit();
			this.panelBasicRemunerationPriceChange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.basicRemunerationPriceChangeEditor)).BeginInit();
			this.demandTariffGroupBox.SuspendLayout();
			this.demandTariffTableLayout.SuspendLayout();
			this.panelDemandTariff.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.demandTariffInfoPictureBox)).BeginInit();
			this.panelDemandPriceChange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.demandPriceChangeEditor)).BeginInit();
			this.netMeteringTariffGroupBox.SuspendLayout();
			this.netMeteringTariffTableLayout.SuspendLayout();
			this.panelNetMeteringTariff.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.netMeteringTariffInfoPictureBox)).BeginInit();
			this.panelNetMeteringPriceChange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.netMeteringPriceChangeEditor)).BeginInit();
			this.heatingGroupBox.SuspendLayout();
			this.heatingTableLayout.SuspendLayout();
			this.panelHeatingPrice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.heatingPriceEditor)).BeginInit();
			this.panelHeatingPriceChange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.heatingPriceChangeEditor)).BeginInit();
			this.heatPumpGroupBox.SuspendLayout();
			this.heatPumpTableLayout.SuspendLayout();
			this.panelHeatPumpOwnTariff.SuspendLayout();
			this.panelHeatPumpPrice.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.heatPumpPriceEditor)).BeginInit();
			this.panelHeatPumpPriceChange.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.heatPumpPriceChangeEditor)).BeginInit();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			// 
			// flowLayoutPanel1
			// 
			this.flowLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.flowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.flowLayoutPanel1.BackColor = System.Drawing.Color.White;
			this.flowLayoutPanel1.Controls.Add(this.economicParametersGroupBox);
			this.flowLayoutPanel1.Controls.Add(this.feedInTariffGroupBox);
			this.flowLayoutPanel1.Controls.Add(this.demandTariffGroupBox);
			this.flowLayoutPanel1.Controls.Add(this.netMeteringTariffGroupBox);
			this.flowLayoutPanel1.Controls.Add(this.heatingGroupBox);
			this.flowLayoutPanel1.Controls.Add(this.heatPumpGroupBox);
			this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(3, 44, 3, 3);
			this.flowLayoutPanel1.Name = "flowLayoutPanel1";
			this.flowLayoutPanel1.Size = new System.Drawing.Size(767, 909);
			this.flowLayoutPanel1.TabIndex = 1;
			this.flowLayoutPanel1.SizeChanged += new System.EventHandler(this.flowLayoutPanel1_SizeChanged);
			// 
			// economicParametersGroupBox
			// 
			this.economicParametersGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.economicParametersGroupBox.Controls.Add(this.economicParametersTableLayout);
			this.economicParametersGroupBox.Location = new System.Drawing.Point(10, 47);
			this.economicParametersGroupBox.Margin = new System.Windows.Forms.Padding(10, 47, 10, 10);
			this.economicParametersGroupBox.Name = "economicParametersGroupBox";
			this.economicParametersGroupBox.Size = new System.Drawing.Size(883, 189);
			this.economicParametersGroupBox.TabIndex = 0;
			this.economicParametersGroupBox.TabStop = false;
			// 
			// economicParametersTableLayout
			// 
			this.economicParametersTableLayout.ColumnCount = 3;
			this.economicParametersTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
			this.economicParametersTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.economicParametersTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.economicParametersTableLayout.Controls.Add(this.feedInConceptComboBox, 1, 1);
			this.economicParametersTableLayout.Controls.Add(this.labelEconomyParameters, 0, 0);
			this.economicParametersTableLayout.Controls.Add(this.labelFeedInConcept, 0, 1);
			this.economicParametersTableLayout.Controls.Add(this.labelDirectMarketingPrice, 0, 2);
			this.economicParametersTableLayout.Controls.Add(this.panelDirectMarketingPrice, 1, 2);
			this.economicParametersTableLayout.Controls.Add(this.p90LinkLabel, 1, 3);
			this.economicParametersTableLayout.Controls.Add(this.panelEconomySettings, 1, 0);
			this.economicParametersTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.economicParametersTableLayout.Location = new System.Drawing.Point(3, 16);
			this.economicParametersTableLayout.Name = "economicParametersTableLayout";
			this.economicParametersTableLayout.RowCount = 4;
			this.economicParametersTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 75F));
			this.economicParametersTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.economicParametersTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.economicParametersTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.economicParametersTableLayout.Size = new System.Drawing.Size(877, 170);
			this.economicParametersTableLayout.TabIndex = 0;
			// 
			// feedInConceptComboBox
			// 
			this.feedInConceptComboBox.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.feedInConceptComboBox.FormattingEnabled = true;
			this.feedInConceptComboBox.Location = new System.Drawing.Point(263, 79);
			this.feedInConceptComboBox.Name = "feedInConceptComboBox";
			this.feedInConceptComboBox.Size = new System.Drawing.Size(226, 21);
			this.feedInConceptComboBox.TabIndex = 1;
			this.feedInConceptComboBox.SelectedIndexChanged += new System.EventHandler(this.feedInConceptComboBox_SelectedIndexChanged);
			// 
			// labelEconomyParameters
			// 
			this.labelEconomyParameters.AutoSize = true;
			this.labelEconomyParameters.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelEconomyParameters.Location = new System.Drawing.Point(2, 6);
			this.labelEconomyParameters.Margin = new System.Windows.Forms.Padding(2, 6, 0, 0);
			this.labelEconomyParameters.Name = "labelEconomyParameters";
			this.labelEconomyParameters.Size = new System.Drawing.Size(160, 13);
			this.labelEconomyParameters.TabIndex = 0;
			// 
			// labelFeedInConcept
			// 
			this.labelFeedInConcept.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelFeedInConcept.AutoSize = true;
			this.labelFeedInConcept.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelFeedInConcept.Location = new System.Drawing.Point(3, 83);
			this.labelFeedInConcept.Name = "labelFeedInConcept";
			this.labelFeedInConcept.Size = new System.Drawing.Size(158, 13);
			this.labelFeedInConcept.TabIndex = 24;
			// 
			// labelDirectMarketingPrice
			// 
			this.labelDirectMarketingPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelDirectMarketingPrice.AutoSize = true;
			this.labelDirectMarketingPrice.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDirectMarketingPrice.Location = new System.Drawing.Point(2, 113);
			this.labelDirectMarketingPrice.Margin = new System.Windows.Forms.Padding(2, 0, 3, 0);
			this.labelDirectMarketingPrice.Name = "labelDirectMarketingPrice";
			this.labelDirectMarketingPrice.Size = new System.Drawing.Size(166, 13);
			this.labelDirectMarketingPrice.TabIndex = 2;
			// 
			// panelDirectMarketingPrice
			// 
			this.panelDirectMarketingPrice.Controls.Add(this.labelDirectMarketingPriceUnit);
			this.panelDirectMarketingPrice.Controls.Add(this.directMarketingPriceEditor);
			this.panelDirectMarketingPrice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDirectMarketingPrice.Location = new System.Drawing.Point(260, 105);
			this.panelDirectMarketingPrice.Margin = new System.Windows.Forms.Padding(0);
			this.panelDirectMarketingPrice.Name = "panelDirectMarketingPrice";
			this.panelDirectMarketingPrice.Size = new System.Drawing.Size(497, 30);
			this.panelDirectMarketingPrice.TabIndex = 3;
			// 
			// labelDirectMarketingPriceUnit
			// 
			this.labelDirectMarketingPriceUnit.AutoSize = true;
			this.labelDirectMarketingPriceUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDirectMarketingPriceUnit.Location = new System.Drawing.Point(77, 8);
			this.labelDirectMarketingPriceUnit.Name = "labelDirectMarketingPriceUnit";
			this.labelDirectMarketingPriceUnit.Size = new System.Drawing.Size(47, 13);
			this.labelDirectMarketingPriceUnit.TabIndex = 1;
			// 
			// directMarketingPriceEditor
			// 
			this.directMarketingPriceEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.directMarketingPriceEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.directMarketingPriceEditor.DecimalPlaces = 4;
			this.directMarketingPriceEditor.Location = new System.Drawing.Point(1, 6);
			this.directMarketingPriceEditor.Maximum = new decimal(new int[] {
			10000,
			0,
			0,
			0});
			this.directMarketingPriceEditor.Name = "directMarketingPriceEditor";
			this.directMarketingPriceEditor.Size = new System.Drawing.Size(70, 16);
			this.directMarketingPriceEditor.TabIndex = 3;
			this.directMarketingPriceEditor.ValueChanged += new System.EventHandler(this.directMarketingPriceEditor_ValueChanged);
			// 
			// p90LinkLabel
			// 
			this.p90LinkLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.p90LinkLabel.AutoSize = true;
			this.p90LinkLabel.Location = new System.Drawing.Point(263, 146);
			this.p90LinkLabel.Margin = new System.Windows.Forms.Padding(3);
			this.p90LinkLabel.Name = "p90LinkLabel";
			this.p90LinkLabel.Size = new System.Drawing.Size(47, 13);
			this.p90LinkLabel.TabIndex = 4;
			this.p90LinkLabel.TabStop = true;
			this.p90LinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.p90LinkLabel_LinkClicked);
			// 
			// panelEconomySettings
			// 
			this.panelEconomySettings.Controls.Add(this.labelEconomySettings);
			this.panelEconomySettings.Controls.Add(this.changeEconomySettingsButton);
			this.panelEconomySettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelEconomySettings.Location = new System.Drawing.Point(263, 3);
			this.panelEconomySettings.Name = "panelEconomySettings";
			this.panelEconomySettings.Size = new System.Drawing.Size(491, 69);
			this.panelEconomySettings.TabIndex = 25;
			// 
			// labelEconomySettings
			// 
			this.labelEconomySettings.AutoSize = true;
			this.labelEconomySettings.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelEconomySettings.Location = new System.Drawing.Point(-3, 35);
			this.labelEconomySettings.Name = "labelEconomySettings";
			this.labelEconomySettings.Size = new System.Drawing.Size(91, 13);
			this.labelEconomySettings.TabIndex = 2;
			// 
			// changeEconomySettingsButton
			// 
			this.changeEconomySettingsButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.changeEconomySettingsButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.changeEconomySettingsButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.changeEconomySettingsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.changeEconomySettingsButton.Location = new System.Drawing.Point(0, 3);
			this.changeEconomySettingsButton.Name = "changeEconomySettingsButton";
			this.changeEconomySettingsButton.Size = new System.Drawing.Size(100, 23);
			this.changeEconomySettingsButton.TabIndex = 0;
			this.changeEconomySettingsButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.changeEconomySettingsButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.changeEconomySettingsButton.UseVisualStyleBackColor = true;
			this.changeEconomySettingsButton.Click += new System.EventHandler(this.changeEconomySettingsButton_Click);
			// 
			// feedInTariffGroupBox
			// 
			this.feedInTariffGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.feedInTariffGroupBox.Controls.Add(this.feedInTariffTableLayout);
			this.feedInTariffGroupBox.Location = new System.Drawing.Point(10, 249);
			this.feedInTariffGroupBox.Margin = new System.Windows.Forms.Padding(10, 3, 10, 10);
			this.feedInTariffGroupBox.Name = "feedInTariffGroupBox";
			this.feedInTariffGroupBox.Size = new System.Drawing.Size(883, 198);
			this.feedInTariffGroupBox.TabIndex = 1;
			this.feedInTariffGroupBox.TabStop = false;
			// 
			// feedInTariffTableLayout
			// 
			this.feedInTariffTableLayout.ColumnCount = 3;
			this.feedInTariffTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
			this.feedInTariffTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.feedInTariffTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.feedInTariffTableLayout.Controls.Add(this.tariffValidityCheckBox, 1, 0);
			this.feedInTariffTableLayout.Controls.Add(this.labelAppliedFeedInTariffs, 0, 0);
			this.feedInTariffTableLayout.Controls.Add(this.productionTariffGridView, 1, 1);
			this.feedInTariffTableLayout.Controls.Add(this.panelFeedInPriceChange, 1, 3);
			this.feedInTariffTableLayout.Controls.Add(this.panelSelfConsumptionPriceChange, 1, 4);
			this.feedInTariffTableLayout.Controls.Add(this.labelSelfConsumptionPriceChange, 0, 4);
			this.feedInTariffTableLayout.Controls.Add(this.labelFeedInPriceChange, 0, 3);
			this.feedInTariffTableLayout.Controls.Add(this.labelBasicRemunerationPriceChange, 0, 5);
			this.feedInTariffTableLayout.Controls.Add(this.panelBasicRemunerationPriceChange, 1, 5);
			this.feedInTariffTableLayout.Controls.Add(this.addProductionTariffButton, 2, 1);
			this.feedInTariffTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.feedInTariffTableLayout.Location = new System.Drawing.Point(3, 16);
			this.feedInTariffTableLayout.Name = "feedInTariffTableLayout";
			this.feedInTariffTableLayout.RowCount = 7;
			this.feedInTariffTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.feedInTariffTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.feedInTariffTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10F));
			this.feedInTariffTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.feedInTariffTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.feedInTariffTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.feedInTariffTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.feedInTariffTableLayout.Size = new System.Drawing.Size(877, 179);
			this.feedInTariffTableLayout.TabIndex = 1;
			// 
			// tariffValidityCheckBox
			// 
			this.tariffValidityCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tariffValidityCheckBox.AutoSize = true;
			this.tariffValidityCheckBox.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tariffValidityCheckBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tariffValidityCheckBox.Location = new System.Drawing.Point(480, 3);
			this.tariffValidityCheckBox.Name = "tariffValidityCheckBox";
			this.tariffValidityCheckBox.Size = new System.Drawing.Size(274, 17);
			this.tariffValidityCheckBox.TabIndex = 0;
			this.tariffValidityCheckBox.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.tariffValidityCheckBox.UseVisualStyleBackColor = true;
			this.tariffValidityCheckBox.CheckedChanged += new System.EventHandler(this.tariffValidityCheckBox_CheckedChanged);
			// 
			// labelAppliedFeedInTariffs
			// 
			this.labelAppliedFeedInTariffs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelAppliedFeedInTariffs.AutoSize = true;
			this.labelAppliedFeedInTariffs.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelAppliedFeedInTariffs.Location = new System.Drawing.Point(3, 8);
			this.labelAppliedFeedInTariffs.Name = "labelAppliedFeedInTariffs";
			this.labelAppliedFeedInTariffs.Size = new System.Drawing.Size(254, 13);
			this.labelAppliedFeedInTariffs.TabIndex = 4;
			// 
			// productionTariffGridView
			// 
			this.productionTariffGridView.AllowUserToAddRows = false;
			this.productionTariffGridView.AllowUserToDeleteRows = false;
			this.productionTariffGridView.AllowUserToResizeColumns = false;
			this.productionTariffGridView.AllowUserToResizeRows = false;
			dataGridViewCellStyle1.BackColor = System.Drawing.Color.WhiteSmoke;
			dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			this.productionTariffGridView.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
			this.productionTariffGridView.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.productionTariffGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.productionTariffGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
			this.productionTariffGridView.ColumnHeadersHeight = 28;
			this.productionTariffGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			this.productionTariffGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.tariffNameColumn,
			this.inUseFromColumn,
			this.inUseUntilColumn});
			dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
			dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
			dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
			this.productionTariffGridView.DefaultCellStyle = dataGridViewCellStyle3;
			this.productionTariffGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.productionTariffGridView.Location = new System.Drawing.Point(263, 33);
			this.productionTariffGridView.MinimumSize = new System.Drawing.Size(0, 40);
			this.productionTariffGridView.Name = "productionTariffGridView";
			dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
			dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
			dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
			dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
			dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
			dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.productionTariffGridView.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
			this.productionTariffGridView.RowHeadersVisible = false;
			this.productionTariffGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.productionTariffGridView.RowTemplate.Height = 20;
			this.productionTariffGridView.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.productionTariffGridView.Size = new System.Drawing.Size(491, 40);
			this.productionTariffGridView.TabIndex = 1;
			this.productionTariffGridView.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.productionTariffGridView_CellClick);
			this.productionTariffGridView.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.productionTariffGridView_CellMouseEnter);
			this.productionTariffGridView.SelectionChanged += new System.EventHandler(this.productionTariffGridView_SelectionChanged);
			this.productionTariffGridView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.productionTariffGridView_KeyUp);
			// 
			// tariffNameColumn
			// 
			this.tariffNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.White;
			this.tariffNameColumn.DefaultCellStyle = dataGridViewCellStyle5;
			this.tariffNameColumn.MaxInputLength = 10;
			this.tariffNameColumn.Name = "tariffNameColumn";
			this.tariffNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			// 
			// inUseFromColumn
			// 
			this.inUseFromColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle6.SelectionBackColor = System.Drawing.Color.White;
			this.inUseFromColumn.DefaultCellStyle = dataGridViewCellStyle6;
			this.inUseFromColumn.DefaultNewRowValue = resources.GetObject("inUseFromColumn.DefaultNewRowValue");
			this.inUseFromColumn.DisplayStyle = Infragistics.Win.EmbeddableElementDisplayStyle.Default;
			this.inUseFromColumn.DropDownCalendarAlignment = Infragistics.Win.DropDownListAlignment.Left;
			this.inUseFromColumn.MaskInput = null;
			this.inUseFromColumn.Name = "inUseFromColumn";
			this.inUseFromColumn.Resizable = System.Windows.Forms.DataGridViewTriState.False;
			this.inUseFromColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.inUseFromColumn.SpinButtonAlignment = Infragistics.Win.SpinButtonDisplayStyle.None;
			this.inUseFromColumn.AfterCloseUp += new System.EventHandler(this.inUseFromColumn_AfterCloseUp);
			// 
			// inUseUntilColumn
			// 
			this.inUseUntilColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
			dataGridViewCellStyle7.SelectionBackColor = System.Drawing.Color.White;
			dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
			this.inUseUntilColumn.DefaultCellStyle = dataGridViewCellStyle7;
			this.inUseUntilColumn.Name = "inUseUntilColumn";
			this.inUseUntilColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			// 
			// panelFeedInPriceChange
			// 
			this.panelFeedInPriceChange.Controls.Add(this.labelFeedInPriceChangeUnit);
			this.panelFeedInPriceChange.Controls.Add(this.feedInPriceChangeEditor);
			this.panelFeedInPriceChange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelFeedInPriceChange.Location = new System.Drawing.Point(260, 86);
			this.panelFeedInPriceChange.Margin = new System.Windows.Forms.Padding(0);
			this.panelFeedInPriceChange.Name = "panelFeedInPriceChange";
			this.panelFeedInPriceChange.Size = new System.Drawing.Size(497, 30);
			this.panelFeedInPriceChange.TabIndex = 8;
			// 
			// labelFeedInPriceChangeUnit
			// 
			this.labelFeedInPriceChangeUnit.AutoSize = true;
			this.labelFeedInPriceChangeUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelFeedInPriceChangeUnit.Location = new System.Drawing.Point(77, 9);
			this.labelFeedInPriceChangeUnit.Name = "labelFeedInPriceChangeUnit";
			this.labelFeedInPriceChangeUnit.Size = new System.Drawing.Size(15, 13);
			this.labelFeedInPriceChangeUnit.TabIndex = 39;
			// 
			// feedInPriceChangeEditor
			// 
			this.feedInPriceChangeEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.feedInPriceChangeEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.feedInPriceChangeEditor.DecimalPlaces = 1;
			this.feedInPriceChangeEditor.Location = new System.Drawing.Point(1, 6);
			this.feedInPriceChangeEditor.Name = "feedInPriceChangeEditor";
			this.feedInPriceChangeEditor.Size = new System.Drawing.Size(70, 16);
			this.feedInPriceChangeEditor.TabIndex = 4;
			this.feedInPriceChangeEditor.ValueChanged += new System.EventHandler(this.feedInPriceChangeEditor_ValueChanged);
			// 
			// panelSelfConsumptionPriceChange
			// 
			this.panelSelfConsumptionPriceChange.Controls.Add(this.labelSelfConsumptionPriceChangeUnit);
			this.panelSelfConsumptionPriceChange.Controls.Add(this.selfConsumptionPriceChangeEditor);
			this.panelSelfConsumptionPriceChange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelSelfConsumptionPriceChange.Location = new System.Drawing.Point(260, 116);
			this.panelSelfConsumptionPriceChange.Margin = new System.Windows.Forms.Padding(0);
			this.panelSelfConsumptionPriceChange.Name = "panelSelfConsumptionPriceChange";
			this.panelSelfConsumptionPriceChange.Size = new System.Drawing.Size(497, 30);
			this.panelSelfConsumptionPriceChange.TabIndex = 10;
			// 
			// labelSelfConsumptionPriceChangeUnit
			// 
			this.labelSelfConsumptionPriceChangeUnit.AutoSize = true;
			this.labelSelfConsumptionPriceChangeUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelSelfConsumptionPriceChangeUnit.Location = new System.Drawing.Point(77, 9);
			this.labelSelfConsumptionPriceChangeUnit.Name = "labelSelfConsumptionPriceChangeUnit";
			this.labelSelfConsumptionPriceChangeUnit.Size = new System.Drawing.Size(15, 13);
			this.labelSelfConsumptionPriceChangeUnit.TabIndex = 39;
			// 
			// selfConsumptionPriceChangeEditor
			// 
			this.selfConsumptionPriceChangeEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.selfConsumptionPriceChangeEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.selfConsumptionPriceChangeEditor.DecimalPlaces = 1;
			this.selfConsumptionPriceChangeEditor.Location = new System.Drawing.Point(1, 6);
			this.selfConsumptionPriceChangeEditor.Name = "selfConsumptionPriceChangeEditor";
			this.selfConsumptionPriceChangeEditor.Size = new System.Drawing.Size(70, 16);
			this.selfConsumptionPriceChangeEditor.TabIndex = 5;
			this.selfConsumptionPriceChangeEditor.ValueChanged += new System.EventHandler(this.selfConsumptionPriceChangeEditor_ValueChanged);
			// 
			// labelSelfConsumptionPriceChange
			// 
			this.labelSelfConsumptionPriceChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelSelfConsumptionPriceChange.AutoSize = true;
			this.labelSelfConsumptionPriceChange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelSelfConsumptionPriceChange.Location = new System.Drawing.Point(3, 124);
			this.labelSelfConsumptionPriceChange.Name = "labelSelfConsumptionPriceChange";
			this.labelSelfConsumptionPriceChange.Size = new System.Drawing.Size(254, 13);
			this.labelSelfConsumptionPriceChange.TabIndex = 9;
			// 
			// labelFeedInPriceChange
			// 
			this.labelFeedInPriceChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelFeedInPriceChange.AutoSize = true;
			this.labelFeedInPriceChange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelFeedInPriceChange.Location = new System.Drawing.Point(3, 94);
			this.labelFeedInPriceChange.Name = "labelFeedInPriceChange";
			this.labelFeedInPriceChange.Size = new System.Drawing.Size(254, 13);
			this.labelFeedInPriceChange.TabIndex = 7;
			// 
			// labelBasicRemunerationPriceChange
			// 
			this.labelBasicRemunerationPriceChange.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelBasicRemunerationPriceChange.AutoSize = true;
			this.labelBasicRemunerationPriceChange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBasicRemunerationPriceChange.Location = new System.Drawing.Point(3, 154);
			this.labelBasicRemunerationPriceChange.Name = "labelBasicRemunerationPriceChange";
			this.labelBasicRemunerationPriceChange.Size = new System.Drawing.Size(254, 13);
			this.labelBasicRemunerationPriceChange.TabIndex = 11;
			// 
			// panelBasicRemunerationPriceChange
			// 
			this.panelBasicRemunerationPriceChange.Controls.Add(this.labelBasicRemunerationPriceChangeUnit);
			this.panelBasicRemunerationPriceChange.Controls.Add(this.basicRemunerationPriceChangeEditor);
			this.panelBasicRemunerationPriceChange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelBasicRemunerationPriceChange.Location = new System.Drawing.Point(260, 146);
			this.panelBasicRemunerationPriceChange.Margin = new System.Windows.Forms.Padding(0);
			this.panelBasicRemunerationPriceChange.Name = "panelBasicRemunerationPriceChange";
			this.panelBasicRemunerationPriceChange.Size = new System.Drawing.Size(497, 30);
			this.panelBasicRemunerationPriceChange.TabIndex = 12;
			// 
			// labelBasicRemunerationPriceChangeUnit
			// 
			this.labelBasicRemunerationPriceChangeUnit.AutoSize = true;
			this.labelBasicRemunerationPriceChangeUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelBasicRemunerationPriceChangeUnit.Location = new System.Drawing.Point(77, 9);
			this.labelBasicRemunerationPriceChangeUnit.Name = "labelBasicRemunerationPriceChangeUnit";
			this.labelBasicRemunerationPriceChangeUnit.Size = new System.Drawing.Size(15, 13);
			this.labelBasicRemunerationPriceChangeUnit.TabIndex = 39;
			// 
			// basicRemunerationPriceChangeEditor
			// 
			this.basicRemunerationPriceChangeEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.basicRemunerationPriceChangeEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.basicRemunerationPriceChangeEditor.DecimalPlaces = 1;
			this.basicRemunerationPriceChangeEditor.Location = new System.Drawing.Point(1, 6);
			this.basicRemunerationPriceChangeEditor.Name = "basicRemunerationPriceChangeEditor";
			this.basicRemunerationPriceChangeEditor.Size = new System.Drawing.Size(70, 16);
			this.basicRemunerationPriceChangeEditor.TabIndex = 6;
			this.basicRemunerationPriceChangeEditor.ValueChanged += new System.EventHandler(this.basicRemunerationPriceChangeEditor_ValueChanged);
			// 
			// addProductionTariffButton
			// 
			this.addProductionTariffButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addProductionTariffButton.Image = ((System.Drawing.Image)(resources.GetObject("addProductionTariffButton.Image")));
			this.addProductionTariffButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.addProductionTariffButton.Location = new System.Drawing.Point(760, 33);
			this.addProductionTariffButton.Name = "addProductionTariffButton";
			this.addProductionTariffButton.Size = new System.Drawing.Size(100, 25);
			this.addProductionTariffButton.TabIndex = 2;
			this.addProductionTariffButton.TabStop = false;
			this.addProductionTariffButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.addProductionTariffButton.UseVisualStyleBackColor = true;
			this.addProductionTariffButton.Click += new System.EventHandler(this.addProductionTariffButton_Click);
			// 
			// demandTariffGroupBox
			// 
			this.demandTariffGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.demandTariffGroupBox.Controls.Add(this.demandTariffTableLayout);
			this.demandTariffGroupBox.Location = new System.Drawing.Point(10, 460);
			this.demandTariffGroupBox.Margin = new System.Windows.Forms.Padding(10, 3, 10, 10);
			this.demandTariffGroupBox.Name = "demandTariffGroupBox";
			this.demandTariffGroupBox.Size = new System.Drawing.Size(883, 90);
			this.demandTariffGroupBox.TabIndex = 2;
			this.demandTariffGroupBox.TabStop = false;
			// 
			// demandTariffTableLayout
			// 
			this.demandTariffTableLayout.ColumnCount = 3;
			this.demandTariffTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
			this.demandTariffTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.demandTariffTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.demandTariffTableLayout.Controls.Add(this.demandTariffButton, 2, 0);
			this.demandTariffTableLayout.Controls.Add(this.labelDemandTariffName, 0, 0);
			this.demandTariffTableLayout.Controls.Add(this.panelDemandTariff, 1, 0);
			this.demandTariffTableLayout.Controls.Add(this.panelDemandPriceChange, 1, 1);
			this.demandTariffTableLayout.Controls.Add(this.labelDemandPriceChange, 0, 1);
			this.demandTariffTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.demandTariffTableLayout.Location = new System.Drawing.Point(3, 16);
			this.demandTariffTableLayout.Name = "demandTariffTableLayout";
			this.demandTariffTableLayout.RowCount = 3;
			this.demandTariffTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.demandTariffTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.demandTariffTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.demandTariffTableLayout.Size = new System.Drawing.Size(877, 71);
			this.demandTariffTableLayout.TabIndex = 1;
			// 
			// demandTariffButton
			// 
			this.demandTariffButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.demandTariffButton.Image = ((System.Drawing.Image)(resources.GetObject("demandTariffButton.Image")));
			this.demandTariffButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.demandTariffButton.Location = new System.Drawing.Point(760, 3);
			this.demandTariffButton.Name = "demandTariffButton";
			this.demandTariffButton.Size = new System.Drawing.Size(100, 24);
			this.demandTariffButton.TabIndex = 1;
			this.demandTariffButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.demandTariffButton.UseVisualStyleBackColor = true;
			this.demandTariffButton.Click += new System.EventHandler(this.demandTariffButton_Click);
			// 
			// labelDemandTariffName
			// 
			this.labelDemandTariffName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelDemandTariffName.AutoSize = true;
			this.labelDemandTariffName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDemandTariffName.Location = new System.Drawing.Point(2, 8);
			this.labelDemandTariffName.Margin = new System.Windows.Forms.Padding(2, 0, 3, 0);
			this.labelDemandTariffName.Name = "labelDemandTariffName";
			this.labelDemandTariffName.Size = new System.Drawing.Size(255, 13);
			this.labelDemandTariffName.TabIndex = 13;
			// 
			// panelDemandTariff
			// 
			this.panelDemandTariff.Controls.Add(this.demandTariffInfoPictureBox);
			this.panelDemandTariff.Controls.Add(this.labelSelectedDemandTariff);
			this.panelDemandTariff.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDemandTariff.Location = new System.Drawing.Point(260, 0);
			this.panelDemandTariff.Margin = new System.Windows.Forms.Padding(0);
			this.panelDemandTariff.Name = "panelDemandTariff";
			this.panelDemandTariff.Size = new System.Drawing.Size(497, 30);
			this.panelDemandTariff.TabIndex = 14;
			// 
			// demandTariffInfoPictureBox
			// 
			this.demandTariffInfoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.demandTariffInfoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.demandTariffInfoPictureBox.Image = Images.meldungen_info;
			this.demandTariffInfoPictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.demandTariffInfoPictureBox.Location = new System.Drawing.Point(0, 2);
			this.demandTariffInfoPictureBox.Name = "demandTariffInfoPictureBox";
			this.demandTariffInfoPictureBox.Size = new System.Drawing.Size(29, 26);
			this.demandTariffInfoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.demandTariffInfoPictureBox.TabIndex = 29;
			this.demandTariffInfoPictureBox.TabStop = false;
			this.demandTariffInfoPictureBox.Click += new System.EventHandler(this.demandTariffInfoPictureBox_Click);
			// 
			// labelSelectedDemandTariff
			// 
			this.labelSelectedDemandTariff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelSelectedDemandTariff.AutoSize = true;
			this.labelSelectedDemandTariff.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelSelectedDemandTariff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelSelectedDemandTariff.Location = new System.Drawing.Point(31, 8);
			this.labelSelectedDemandTariff.Name = "labelSelectedDemandTariff";
			this.labelSelectedDemandTariff.Size = new System.Drawing.Size(34, 13);
			this.labelSelectedDemandTariff.TabIndex = 20;
			// 
			// panelDemandPriceChange
			// 
			this.panelDemandPriceChange.Controls.Add(this.labelDemandPriceChangeUnit);
			this.panelDemandPriceChange.Controls.Add(this.demandPriceChangeEditor);
			this.panelDemandPriceChange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelDemandPriceChange.Location = new System.Drawing.Point(260, 30);
			this.panelDemandPriceChange.Margin = new System.Windows.Forms.Padding(0);
			this.panelDemandPriceChange.Name = "panelDemandPriceChange";
			this.panelDemandPriceChange.Size = new System.Drawing.Size(497, 30);
			this.panelDemandPriceChange.TabIndex = 17;
			// 
			// labelDemandPriceChangeUnit
			// 
			this.labelDemandPriceChangeUnit.AutoSize = true;
			this.labelDemandPriceChangeUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDemandPriceChangeUnit.Location = new System.Drawing.Point(77, 9);
			this.labelDemandPriceChangeUnit.Name = "labelDemandPriceChangeUnit";
			this.labelDemandPriceChangeUnit.Size = new System.Drawing.Size(15, 13);
			this.labelDemandPriceChangeUnit.TabIndex = 37;
			// 
			// demandPriceChangeEditor
			// 
			this.demandPriceChangeEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.demandPriceChangeEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.demandPriceChangeEditor.DecimalPlaces = 1;
			this.demandPriceChangeEditor.Location = new System.Drawing.Point(1, 6);
			this.demandPriceChangeEditor.Name = "demandPriceChangeEditor";
			this.demandPriceChangeEditor.Size = new System.Drawing.Size(70, 16);
			this.demandPriceChangeEditor.TabIndex = 2;
			this.demandPriceChangeEditor.ValueChanged += new System.EventHandler(this.demandPriceChangeEditor_ValueChanged);
			// 
			// labelDemandPriceChange
			// 
			this.labelDemandPriceChange.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelDemandPriceChange.AutoSize = true;
			this.labelDemandPriceChange.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelDemandPriceChange.Location = new System.Drawing.Point(2, 38);
			this.labelDemandPriceChange.Margin = new System.Windows.Forms.Padding(2, 0, 3, 0);
			this.labelDemandPriceChange.Name = "labelDemandPriceChange";
			this.labelDemandPriceChange.Size = new System.Drawing.Size(164, 13);
			this.labelDemandPriceChange.TabIndex = 16;
			// 
			// netMeteringTariffGroupBox
			// 
			this.netMeteringTariffGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.netMeteringTariffGroupBox.Controls.Add(this.netMeteringTariffTableLayout);
			this.netMeteringTariffGroupBox.Location = new System.Drawing.Point(10, 563);
			this.netMeteringTariffGroupBox.Margin = new System.Windows.Forms.Padding(10, 3, 10, 10);
			this.netMeteringTariffGroupBox.Name = "netMeteringTariffGroupBox";
			this.netMeteringTariffGroupBox.Size = new System.Drawing.Size(883, 85);
			this.netMeteringTariffGroupBox.TabIndex = 3;
			this.netMeteringTariffGroupBox.TabStop = false;
			// 
			// netMeteringTariffTableLayout
			// 
			this.netMeteringTariffTableLayout.ColumnCount = 3;
			this.netMeteringTariffTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
			this.netMeteringTariffTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.netMeteringTariffTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.netMeteringTariffTableLayout.Controls.Add(this.netMeteringTariffButton, 2, 0);
			this.netMeteringTariffTableLayout.Controls.Add(this.labelNetMeteringTariffName, 0, 0);
			this.netMeteringTariffTableLayout.Controls.Add(this.labelNetMeteringPriceChange, 0, 1);
			this.netMeteringTariffTableLayout.Controls.Add(this.panelNetMeteringTariff, 1, 0);
			this.netMeteringTariffTableLayout.Controls.Add(this.panelNetMeteringPriceChange, 1, 1);
			this.netMeteringTariffTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.netMeteringTariffTableLayout.Location = new System.Drawing.Point(3, 16);
			this.netMeteringTariffTableLayout.Name = "netMeteringTariffTableLayout";
			this.netMeteringTariffTableLayout.RowCount = 3;
			this.netMeteringTariffTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.netMeteringTariffTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.netMeteringTariffTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.netMeteringTariffTableLayout.Size = new System.Drawing.Size(877, 66);
			this.netMeteringTariffTableLayout.TabIndex = 1;
			// 
			// netMeteringTariffButton
			// 
			this.netMeteringTariffButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.netMeteringTariffButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.netMeteringTariffButton.Location = new System.Drawing.Point(760, 3);
			this.netMeteringTariffButton.Name = "netMeteringTariffButton";
			this.netMeteringTariffButton.Size = new System.Drawing.Size(100, 21);
			this.netMeteringTariffButton.TabIndex = 1;
			this.netMeteringTariffButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.netMeteringTariffButton.UseVisualStyleBackColor = true;
			this.netMeteringTariffButton.Click += new System.EventHandler(this.netMeteringTariffButton_Click);
			// 
			// labelNetMeteringTariffName
			// 
			this.labelNetMeteringTariffName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelNetMeteringTariffName.AutoSize = true;
			this.labelNetMeteringTariffName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelNetMeteringTariffName.Location = new System.Drawing.Point(2, 8);
			this.labelNetMeteringTariffName.Margin = new System.Windows.Forms.Padding(2, 0, 3, 0);
			this.labelNetMeteringTariffName.Name = "labelNetMeteringTariffName";
			this.labelNetMeteringTariffName.Size = new System.Drawing.Size(255, 13);
			this.labelNetMeteringTariffName.TabIndex = 13;
			// 
			// labelNetMeteringPriceChange
			// 
			this.labelNetMeteringPriceChange.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelNetMeteringPriceChange.AutoSize = true;
			this.labelNetMeteringPriceChange.Location = new System.Drawing.Point(3, 38);
			this.labelNetMeteringPriceChange.Name = "labelNetMeteringPriceChange";
			this.labelNetMeteringPriceChange.Size = new System.Drawing.Size(164, 13);
			this.labelNetMeteringPriceChange.TabIndex = 27;
			// 
			// panelNetMeteringTariff
			// 
			this.panelNetMeteringTariff.Controls.Add(this.labelSelectedNetMeteringTariff);
			this.panelNetMeteringTariff.Controls.Add(this.netMeteringTariffInfoPictureBox);
			this.panelNetMeteringTariff.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelNetMeteringTariff.Location = new System.Drawing.Point(260, 0);
			this.panelNetMeteringTariff.Margin = new System.Windows.Forms.Padding(0);
			this.panelNetMeteringTariff.Name = "panelNetMeteringTariff";
			this.panelNetMeteringTariff.Size = new System.Drawing.Size(497, 30);
			this.panelNetMeteringTariff.TabIndex = 23;
			// 
			// labelSelectedNetMeteringTariff
			// 
			this.labelSelectedNetMeteringTariff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.labelSelectedNetMeteringTariff.AutoSize = true;
			this.labelSelectedNetMeteringTariff.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.labelSelectedNetMeteringTariff.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelSelectedNetMeteringTariff.Location = new System.Drawing.Point(31, 14);
			this.labelSelectedNetMeteringTariff.Name = "labelSelectedNetMeteringTariff";
			this.labelSelectedNetMeteringTariff.Size = new System.Drawing.Size(34, 13);
			this.labelSelectedNetMeteringTariff.TabIndex = 31;
			// 
			// netMeteringTariffInfoPictureBox
			// 
			this.netMeteringTariffInfoPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
			this.netMeteringTariffInfoPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.netMeteringTariffInfoPictureBox.Image = Images.meldungen_info;
			this.netMeteringTariffInfoPictureBox.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.netMeteringTariffInfoPictureBox.Location = new System.Drawing.Point(0, 7);
			this.netMeteringTariffInfoPictureBox.Name = "netMeteringTariffInfoPictureBox";
			this.netMeteringTariffInfoPictureBox.Size = new System.Drawing.Size(29, 20);
			this.netMeteringTariffInfoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.netMeteringTariffInfoPictureBox.TabIndex = 30;
			this.netMeteringTariffInfoPictureBox.TabStop = false;
			this.netMeteringTariffInfoPictureBox.Click += new System.EventHandler(this.netMeteringTariffInfoPictureBox_Click);
			// 
			// panelNetMeteringPriceChange
			// 
			this.panelNetMeteringPriceChange.Controls.Add(this.labelNetMeteringPriceChangeUnit);
			this.panelNetMeteringPriceChange.Controls.Add(this.netMeteringPriceChangeEditor);
			this.panelNetMeteringPriceChange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelNetMeteringPriceChange.Location = new System.Drawing.Point(260, 30);
			this.panelNetMeteringPriceChange.Margin = new System.Windows.Forms.Padding(0);
			this.panelNetMeteringPriceChange.Name = "panelNetMeteringPriceChange";
			this.panelNetMeteringPriceChange.Size = new System.Drawing.Size(497, 30);
			this.panelNetMeteringPriceChange.TabIndex = 28;
			// 
			// labelNetMeteringPriceChangeUnit
			// 
			this.labelNetMeteringPriceChangeUnit.AutoSize = true;
			this.labelNetMeteringPriceChangeUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelNetMeteringPriceChangeUnit.Location = new System.Drawing.Point(77, 9);
			this.labelNetMeteringPriceChangeUnit.Name = "labelNetMeteringPriceChangeUnit";
			this.labelNetMeteringPriceChangeUnit.Size = new System.Drawing.Size(15, 13);
			this.labelNetMeteringPriceChangeUnit.TabIndex = 38;
			// 
			// netMeteringPriceChangeEditor
			// 
			this.netMeteringPriceChangeEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.netMeteringPriceChangeEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.netMeteringPriceChangeEditor.DecimalPlaces = 1;
			this.netMeteringPriceChangeEditor.Location = new System.Drawing.Point(1, 6);
			this.netMeteringPriceChangeEditor.Name = "netMeteringPriceChangeEditor";
			this.netMeteringPriceChangeEditor.Size = new System.Drawing.Size(70, 16);
			this.netMeteringPriceChangeEditor.TabIndex = 2;
			this.netMeteringPriceChangeEditor.ValueChanged += new System.EventHandler(this.netMeteringPriceChangeEditor_ValueChanged);
			// 
			// heatingGroupBox
			// 
			this.heatingGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.heatingGroupBox.Controls.Add(this.heatingTableLayout);
			this.heatingGroupBox.Location = new System.Drawing.Point(10, 661);
			this.heatingGroupBox.Margin = new System.Windows.Forms.Padding(10, 3, 10, 10);
			this.heatingGroupBox.Name = "heatingGroupBox";
			this.heatingGroupBox.Size = new System.Drawing.Size(883, 88);
			this.heatingGroupBox.TabIndex = 4;
			this.heatingGroupBox.TabStop = false;
			// 
			// heatingTableLayout
			// 
			this.heatingTableLayout.ColumnCount = 3;
			this.heatingTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
			this.heatingTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.heatingTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.heatingTableLayout.Controls.Add(this.labelHeatingPrice, 0, 0);
			this.heatingTableLayout.Controls.Add(this.panelHeatingPrice, 1, 0);
			this.heatingTableLayout.Controls.Add(this.labelHeatingPriceChange, 0, 1);
			this.heatingTableLayout.Controls.Add(this.panelHeatingPriceChange, 1, 1);
			this.heatingTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.heatingTableLayout.Location = new System.Drawing.Point(3, 16);
			this.heatingTableLayout.Name = "heatingTableLayout";
			this.heatingTableLayout.RowCount = 3;
			this.heatingTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.heatingTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.heatingTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.heatingTableLayout.Size = new System.Drawing.Size(877, 69);
			this.heatingTableLayout.TabIndex = 1;
			// 
			// labelHeatingPrice
			// 
			this.labelHeatingPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelHeatingPrice.AutoSize = true;
			this.labelHeatingPrice.Location = new System.Drawing.Point(3, 8);
			this.labelHeatingPrice.Name = "labelHeatingPrice";
			this.labelHeatingPrice.Size = new System.Drawing.Size(161, 13);
			this.labelHeatingPrice.TabIndex = 27;
			// 
			// panelHeatingPrice
			// 
			this.panelHeatingPrice.Controls.Add(this.labelHeatingPriceUnit);
			this.panelHeatingPrice.Controls.Add(this.heatingPriceEditor);
			this.panelHeatingPrice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelHeatingPrice.Location = new System.Drawing.Point(260, 0);
			this.panelHeatingPrice.Margin = new System.Windows.Forms.Padding(0);
			this.panelHeatingPrice.Name = "panelHeatingPrice";
			this.panelHeatingPrice.Size = new System.Drawing.Size(497, 30);
			this.panelHeatingPrice.TabIndex = 30;
			// 
			// labelHeatingPriceUnit
			// 
			this.labelHeatingPriceUnit.AutoSize = true;
			this.labelHeatingPriceUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelHeatingPriceUnit.Location = new System.Drawing.Point(77, 9);
			this.labelHeatingPriceUnit.Name = "labelHeatingPriceUnit";
			this.labelHeatingPriceUnit.Size = new System.Drawing.Size(47, 13);
			this.labelHeatingPriceUnit.TabIndex = 1;
			// 
			// heatingPriceEditor
			// 
			this.heatingPriceEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.heatingPriceEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.heatingPriceEditor.DecimalPlaces = 4;
			this.heatingPriceEditor.Location = new System.Drawing.Point(1, 6);
			this.heatingPriceEditor.Name = "heatingPriceEditor";
			this.heatingPriceEditor.Size = new System.Drawing.Size(70, 16);
			this.heatingPriceEditor.TabIndex = 0;
			this.heatingPriceEditor.ValueChanged += new System.EventHandler(this.heatingPriceEditor_ValueChanged);
			// 
			// labelHeatingPriceChange
			// 
			this.labelHeatingPriceChange.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelHeatingPriceChange.AutoSize = true;
			this.labelHeatingPriceChange.Location = new System.Drawing.Point(3, 38);
			this.labelHeatingPriceChange.Name = "labelHeatingPriceChange";
			this.labelHeatingPriceChange.Size = new System.Drawing.Size(164, 13);
			this.labelHeatingPriceChange.TabIndex = 27;
			// 
			// panelHeatingPriceChange
			// 
			this.panelHeatingPriceChange.Controls.Add(this.labelHeatingPriceChangeUnit);
			this.panelHeatingPriceChange.Controls.Add(this.heatingPriceChangeEditor);
			this.panelHeatingPriceChange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelHeatingPriceChange.Location = new System.Drawing.Point(260, 30);
			this.panelHeatingPriceChange.Margin = new System.Windows.Forms.Padding(0);
			this.panelHeatingPriceChange.Name = "panelHeatingPriceChange";
			this.panelHeatingPriceChange.Size = new System.Drawing.Size(497, 30);
			this.panelHeatingPriceChange.TabIndex = 31;
			// 
			// labelHeatingPriceChangeUnit
			// 
			this.labelHeatingPriceChangeUnit.AutoSize = true;
			this.labelHeatingPriceChangeUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelHeatingPriceChangeUnit.Location = new System.Drawing.Point(77, 9);
			this.labelHeatingPriceChangeUnit.Name = "labelHeatingPriceChangeUnit";
			this.labelHeatingPriceChangeUnit.Size = new System.Drawing.Size(15, 13);
			this.labelHeatingPriceChangeUnit.TabIndex = 38;
			// 
			// heatingPriceChangeEditor
			// 
			this.heatingPriceChangeEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.heatingPriceChangeEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.heatingPriceChangeEditor.DecimalPlaces = 1;
			this.heatingPriceChangeEditor.Location = new System.Drawing.Point(1, 6);
			this.heatingPriceChangeEditor.Name = "heatingPriceChangeEditor";
			this.heatingPriceChangeEditor.Size = new System.Drawing.Size(70, 16);
			this.heatingPriceChangeEditor.TabIndex = 1;
			this.heatingPriceChangeEditor.ValueChanged += new System.EventHandler(this.heatingPriceChangeEditor_ValueChanged);
			// 
			// heatPumpGroupBox
			// 
			this.heatPumpGroupBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.heatPumpGroupBox.Controls.Add(this.heatPumpTableLayout);
			this.heatPumpGroupBox.Location = new System.Drawing.Point(10, 762);
			this.heatPumpGroupBox.Margin = new System.Windows.Forms.Padding(10, 3, 10, 10);
			this.heatPumpGroupBox.Name = "heatPumpGroupBox";
			this.heatPumpGroupBox.Size = new System.Drawing.Size(883, 121);
			this.heatPumpGroupBox.TabIndex = 5;
			this.heatPumpGroupBox.TabStop = false;
			// 
			// heatPumpTableLayout
			// 
			this.heatPumpTableLayout.ColumnCount = 3;
			this.heatPumpTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 260F));
			this.heatPumpTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.heatPumpTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 120F));
			this.heatPumpTableLayout.Controls.Add(this.panelHeatPumpOwnTariff, 1, 0);
			this.heatPumpTableLayout.Controls.Add(this.panelHeatPumpPrice, 1, 1);
			this.heatPumpTableLayout.Controls.Add(this.panelHeatPumpPriceChange, 1, 2);
			this.heatPumpTableLayout.Controls.Add(this.labelHeatPumpPriceChange, 0, 2);
			this.heatPumpTableLayout.Controls.Add(this.labelHeatPumpPrice, 0, 1);
			this.heatPumpTableLayout.Controls.Add(this.labelHeatPumpOwnTariff, 0, 0);
			this.heatPumpTableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
			this.heatPumpTableLayout.Location = new System.Drawing.Point(3, 16);
			this.heatPumpTableLayout.Name = "heatPumpTableLayout";
			this.heatPumpTableLayout.RowCount = 4;
			this.heatPumpTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.heatPumpTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.heatPumpTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
			this.heatPumpTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
			this.heatPumpTableLayout.Size = new System.Drawing.Size(877, 102);
			this.heatPumpTableLayout.TabIndex = 1;
			// 
			// panelHeatPumpOwnTariff
			// 
			this.panelHeatPumpOwnTariff.Controls.Add(this.heatPumpOwnTariffNoRadioButton);
			this.panelHeatPumpOwnTariff.Controls.Add(this.heatPumpOwnTariffYesRadioButton);
			this.panelHeatPumpOwnTariff.Location = new System.Drawing.Point(260, 0);
			this.panelHeatPumpOwnTariff.Margin = new System.Windows.Forms.Padding(0);
			this.panelHeatPumpOwnTariff.Name = "panelHeatPumpOwnTariff";
			this.panelHeatPumpOwnTariff.Size = new System.Drawing.Size(407, 30);
			this.panelHeatPumpOwnTariff.TabIndex = 0;
			// 
			// heatPumpOwnTariffNoRadioButton
			// 
			this.heatPumpOwnTariffNoRadioButton.AutoSize = true;
			this.heatPumpOwnTariffNoRadioButton.Location = new System.Drawing.Point(140, 6);
			this.heatPumpOwnTariffNoRadioButton.Name = "heatPumpOwnTariffNoRadioButton";
			this.heatPumpOwnTariffNoRadioButton.Size = new System.Drawing.Size(62, 17);
			this.heatPumpOwnTariffNoRadioButton.TabIndex = 1;
			this.heatPumpOwnTariffNoRadioButton.TabStop = true;
			this.heatPumpOwnTariffNoRadioButton.UseVisualStyleBackColor = true;
			// 
			// heatPumpOwnTariffYesRadioButton
			// 
			this.heatPumpOwnTariffYesRadioButton.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.heatPumpOwnTariffYesRadioButton.AutoSize = true;
			this.heatPumpOwnTariffYesRadioButton.Location = new System.Drawing.Point(3, 6);
			this.heatPumpOwnTariffYesRadioButton.Name = "heatPumpOwnTariffYesRadioButton";
			this.heatPumpOwnTariffYesRadioButton.Size = new System.Drawing.Size(51, 17);
			this.heatPumpOwnTariffYesRadioButton.TabIndex = 0;
			this.heatPumpOwnTariffYesRadioButton.TabStop = true;
			this.heatPumpOwnTariffYesRadioButton.UseVisualStyleBackColor = true;
			this.heatPumpOwnTariffYesRadioButton.CheckedChanged += new System.EventHandler(this.heatPumpOwnTariffYesRadioButton_CheckedChanged);
			// 
			// panelHeatPumpPrice
			// 
			this.panelHeatPumpPrice.Controls.Add(this.labelHeatPumpPriceUnit);
			this.panelHeatPumpPrice.Controls.Add(this.heatPumpPriceEditor);
			this.panelHeatPumpPrice.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelHeatPumpPrice.Location = new System.Drawing.Point(260, 30);
			this.panelHeatPumpPrice.Margin = new System.Windows.Forms.Padding(0);
			this.panelHeatPumpPrice.Name = "panelHeatPumpPrice";
			this.panelHeatPumpPrice.Size = new System.Drawing.Size(497, 30);
			this.panelHeatPumpPrice.TabIndex = 30;
			// 
			// labelHeatPumpPriceUnit
			// 
			this.labelHeatPumpPriceUnit.AutoSize = true;
			this.labelHeatPumpPriceUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelHeatPumpPriceUnit.Location = new System.Drawing.Point(77, 9);
			this.labelHeatPumpPriceUnit.Name = "labelHeatPumpPriceUnit";
			this.labelHeatPumpPriceUnit.Size = new System.Drawing.Size(47, 13);
			this.labelHeatPumpPriceUnit.TabIndex = 1;
			// 
			// heatPumpPriceEditor
			// 
			this.heatPumpPriceEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.heatPumpPriceEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.heatPumpPriceEditor.DecimalPlaces = 4;
			this.heatPumpPriceEditor.Location = new System.Drawing.Point(1, 6);
			this.heatPumpPriceEditor.Name = "heatPumpPriceEditor";
			this.heatPumpPriceEditor.Size = new System.Drawing.Size(70, 16);
			this.heatPumpPriceEditor.TabIndex = 1;
			this.heatPumpPriceEditor.ValueChanged += new System.EventHandler(this.heatPumpPriceEditor_ValueChanged);
			// 
			// panelHeatPumpPriceChange
			// 
			this.panelHeatPumpPriceChange.Controls.Add(this.labelHeatPumpPriceChangeUnit);
			this.panelHeatPumpPriceChange.Controls.Add(this.heatPumpPriceChangeEditor);
			this.panelHeatPumpPriceChange.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelHeatPumpPriceChange.Location = new System.Drawing.Point(260, 60);
			this.panelHeatPumpPriceChange.Margin = new System.Windows.Forms.Padding(0);
			this.panelHeatPumpPriceChange.Name = "panelHeatPumpPriceChange";
			this.panelHeatPumpPriceChange.Size = new System.Drawing.Size(497, 30);
			this.panelHeatPumpPriceChange.TabIndex = 31;
			// 
			// labelHeatPumpPriceChangeUnit
			// 
			this.labelHeatPumpPriceChangeUnit.AutoSize = true;
			this.labelHeatPumpPriceChangeUnit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.labelHeatPumpPriceChangeUnit.Location = new System.Drawing.Point(77, 9);
			this.labelHeatPumpPriceChangeUnit.Name = "labelHeatPumpPriceChangeUnit";
			this.labelHeatPumpPriceChangeUnit.Size = new System.Drawing.Size(15, 13);
			this.labelHeatPumpPriceChangeUnit.TabIndex = 38;
			// 
			// heatPumpPriceChangeEditor
			// 
			this.heatPumpPriceChangeEditor.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.heatPumpPriceChangeEditor.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.heatPumpPriceChangeEditor.DecimalPlaces = 1;
			this.heatPumpPriceChangeEditor.Location = new System.Drawing.Point(1, 6);
			this.heatPumpPriceChangeEditor.Name = "heatPumpPriceChangeEditor";
			this.heatPumpPriceChangeEditor.Size = new System.Drawing.Size(70, 16);
			this.heatPumpPriceChangeEditor.TabIndex = 2;
			this.heatPumpPriceChangeEditor.ValueChanged += new System.EventHandler(this.heatPumpPriceChangeEditor_ValueChanged);
			// 
			// labelHeatPumpPriceChange
			// 
			this.labelHeatPumpPriceChange.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelHeatPumpPriceChange.AutoSize = true;
			this.labelHeatPumpPriceChange.Location = new System.Drawing.Point(3, 68);
			this.labelHeatPumpPriceChange.Name = "labelHeatPumpPriceChange";
			this.labelHeatPumpPriceChange.Size = new System.Drawing.Size(164, 13);
			this.labelHeatPumpPriceChange.TabIndex = 27;
			// 
			// labelHeatPumpPrice
			// 
			this.labelHeatPumpPrice.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelHeatPumpPrice.AutoSize = true;
			this.labelHeatPumpPrice.Location = new System.Drawing.Point(3, 38);
			this.labelHeatPumpPrice.Name = "labelHeatPumpPrice";
			this.labelHeatPumpPrice.Size = new System.Drawing.Size(191, 13);
			this.labelHeatPumpPrice.TabIndex = 27;
			// 
			// labelHeatPumpOwnTariff
			// 
			this.labelHeatPumpOwnTariff.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.labelHeatPumpOwnTariff.AutoSize = true;
			this.labelHeatPumpOwnTariff.Location = new System.Drawing.Point(3, 8);
			this.labelHeatPumpOwnTariff.Name = "labelHeatPumpOwnTariff";
			this.labelHeatPumpOwnTariff.Size = new System.Drawing.Size(148, 13);
			this.labelHeatPumpOwnTariff.TabIndex = 27;
			// 
			// ucEconomy
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.AutoScrollMinSize = new System.Drawing.Size(700, 0);
			this.Controls.Add(this.flowLayoutPanel1);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "ucEconomy";
			this.Size = new System.Drawing.Size(767, 775);
			this.VisibleChanged += new System.EventHandler(this.ucEconomy_VisibleChanged);
			this.flowLayoutPanel1.ResumeLayout(false);
			this.economicParametersGroupBox.ResumeLayout(false);
			this.economicParametersTableLayout.ResumeLayout(false);
			this.economicParametersTableLayout.PerformLayout();
			this.panelDirectMarketingPrice.ResumeLayout(false);
			this.panelDirectMarketingPrice.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.directMarketingPriceEditor)).EndInit();
			this.panelEconomySettings.ResumeLayout(false);
			this.panelEconomySettings.PerformLayout();
			this.feedInTariffGroupBox.ResumeLayout(false);
			this.feedInTariffTableLayout.ResumeLayout(false);
			this.feedInTariffTableLayout.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.productionTariffGridView)).EndInit();
			this.panelFeedInPriceChange.ResumeLayout(false);
			this.panelFeedInPriceChange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.feedInPriceChangeEditor)).EndInit();
			this.panelSelfConsumptionPriceChange.ResumeLayout(false);
			this.panelSelfConsumptionPriceChange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.selfConsumptionPriceChangeEditor)).EndInit();
			this.panelBasicRemunerationPriceChange.ResumeLayout(false);
			this.panelBasicRemunerationPriceChange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.basicRemunerationPriceChangeEditor)).EndInit();
			this.demandTariffGroupBox.ResumeLayout(false);
			this.demandTariffTableLayout.ResumeLayout(false);
			this.demandTariffTableLayout.PerformLayout();
			this.panelDemandTariff.ResumeLayout(false);
			this.panelDemandTariff.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.demandTariffInfoPictureBox)).EndInit();
			this.panelDemandPriceChange.ResumeLayout(false);
			this.panelDemandPriceChange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.demandPriceChangeEditor)).EndInit();
			this.netMeteringTariffGroupBox.ResumeLayout(false);
			this.netMeteringTariffTableLayout.ResumeLayout(false);
			this.netMeteringTariffTableLayout.PerformLayout();
			this.panelNetMeteringTariff.ResumeLayout(false);
			this.panelNetMeteringTariff.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.netMeteringTariffInfoPictureBox)).EndInit();
			this.panelNetMeteringPriceChange.ResumeLayout(false);
			this.panelNetMeteringPriceChange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.netMeteringPriceChangeEditor)).EndInit();
			this.heatingGroupBox.ResumeLayout(false);
			this.heatingTableLayout.ResumeLayout(false);
			this.heatingTableLayout.PerformLayout();
			this.panelHeatingPrice.ResumeLayout(false);
			this.panelHeatingPrice.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.heatingPriceEditor)).EndInit();
			this.panelHeatingPriceChange.ResumeLayout(false);
			this.panelHeatingPriceChange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.heatingPriceChangeEditor)).EndInit();
			this.heatPumpGroupBox.ResumeLayout(false);
			this.heatPumpTableLayout.ResumeLayout(false);
			this.heatPumpTableLayout.PerformLayout();
			this.panelHeatPumpOwnTariff.ResumeLayout(false);
			this.panelHeatPumpOwnTariff.PerformLayout();
			this.panelHeatPumpPrice.ResumeLayout(false);
			this.panelHeatPumpPrice.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.heatPumpPriceEditor)).EndInit();
			this.panelHeatPumpPriceChange.ResumeLayout(false);
			this.panelHeatPumpPriceChange.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.heatPumpPriceChangeEditor)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button changeEconomySettingsButton;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.Label labelEconomyParameters;
		private System.Windows.Forms.Button demandTariffButton;
		private System.Windows.Forms.Label labelAppliedFeedInTariffs;
		private System.Windows.Forms.PictureBox demandTariffInfoPictureBox;
		private System.Windows.Forms.Label labelDemandTariffName;
		private System.Windows.Forms.Label labelSelectedDemandTariff;
		private System.Windows.Forms.Label labelDirectMarketingPrice;
		private System.Windows.Forms.Label labelDirectMarketingPriceUnit;
		private QuareTix.Common.Forms.AlsavexNumericEditor directMarketingPriceEditor;
		private System.Windows.Forms.Panel panelDirectMarketingPrice;
		private System.Windows.Forms.Label labelDemandPriceChangeUnit;
		private QuareTix.Common.Forms.AlsavexNumericEditor demandPriceChangeEditor;
		private System.Windows.Forms.Label labelDemandPriceChange;
		private System.Windows.Forms.Panel panelDemandTariff;
		private System.Windows.Forms.Panel panelDemandPriceChange;
		private System.Windows.Forms.Label labelFeedInPriceChange;
		private System.Windows.Forms.Label labelSelfConsumptionPriceChange;
		private System.Windows.Forms.Label labelBasicRemunerationPriceChange;
		private System.Windows.Forms.Panel panelSelfConsumptionPriceChange;
		private System.Windows.Forms.Panel panelBasicRemunerationPriceChange;
		private System.Windows.Forms.Panel panelFeedInPriceChange;
		private System.Windows.Forms.Label labelFeedInPriceChangeUnit;
		private QuareTix.Common.Forms.AlsavexNumericEditor feedInPriceChangeEditor;
		private System.Windows.Forms.Label labelSelfConsumptionPriceChangeUnit;
		private QuareTix.Common.Forms.AlsavexNumericEditor selfConsumptionPriceChangeEditor;
		private System.Windows.Forms.Label labelBasicRemunerationPriceChangeUnit;
		private QuareTix.Common.Forms.AlsavexNumericEditor basicRemunerationPriceChangeEditor;
		private System.Windows.Forms.DataGridView productionTariffGridView;
		private System.Windows.Forms.Button addProductionTariffButton;
		private System.Windows.Forms.DataGridViewTextBoxColumn tariffNameColumn;
		private Infragistics.Win.UltraDataGridView.UltraDateTimeEditorColumn inUseFromColumn;
		private System.Windows.Forms.DataGridViewTextBoxColumn inUseUntilColumn;
		private System.Windows.Forms.CheckBox tariffValidityCheckBox;
		private System.Windows.Forms.Panel panelNetMeteringTariff;
		private System.Windows.Forms.ComboBox feedInConceptComboBox;
		private System.Windows.Forms.Label labelFeedInConcept;
		private System.Windows.Forms.Label labelSelectedNetMeteringTariff;
		private System.Windows.Forms.PictureBox netMeteringTariffInfoPictureBox;
		private System.Windows.Forms.Button netMeteringTariffButton;
		private System.Windows.Forms.Label labelNetMeteringPriceChange;
		private System.Windows.Forms.Panel panelNetMeteringPriceChange;
		private System.Windows.Forms.Label labelNetMeteringPriceChangeUnit;
		private QuareTix.Common.Forms.AlsavexNumericEditor netMeteringPriceChangeEditor;
		private System.Windows.Forms.LinkLabel p90LinkLabel;
		private System.Windows.Forms.Panel panelHeatingPrice;
		private System.Windows.Forms.Label labelHeatingPriceUnit;
		private QuareTix.Common.Forms.AlsavexNumericEditor heatingPriceEditor;
		private System.Windows.Forms.Label labelHeatingPrice;
		private QuareTix.Common.Forms.AlsavexGroupBox economicParametersGroupBox;
		private System.Windows.Forms.TableLayoutPanel economicParametersTableLayout;
		private QuareTix.Common.Forms.AlsavexGroupBox feedInTariffGroupBox;
		private System.Windows.Forms.TableLayoutPanel feedInTariffTableLayout;
		private QuareTix.Common.Forms.AlsavexGroupBox demandTariffGroupBox;
		private System.Windows.Forms.TableLayoutPanel demandTariffTableLayout;
		private QuareTix.Common.Forms.AlsavexGroupBox netMeteringTariffGroupBox;
		private System.Windows.Forms.TableLayoutPanel netMeteringTariffTableLayout;
		private System.Windows.Forms.Label labelNetMeteringTariffName;
		private QuareTix.Common.Forms.AlsavexGroupBox heatingGroupBox;
		private System.Windows.Forms.TableLayoutPanel heatingTableLayout;
		private System.Windows.Forms.Label labelHeatingPriceChange;
		private System.Windows.Forms.Panel panelHeatingPriceChange;
		private System.Windows.Forms.Label labelHeatingPriceChangeUnit;
		private QuareTix.Common.Forms.AlsavexNumericEditor heatingPriceChangeEditor;
		private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
		private System.Windows.Forms.Panel panelEconomySettings;
		private System.Windows.Forms.Label labelEconomySettings;
		private QuareTix.Common.Forms.AlsavexGroupBox heatPumpGroupBox;
		private System.Windows.Forms.TableLayoutPanel heatPumpTableLayout;
		private System.Windows.Forms.Panel panelHeatPumpPrice;
		private System.Windows.Forms.Label labelHeatPumpPriceUnit;
		private QuareTix.Common.Forms.AlsavexNumericEditor heatPumpPriceEditor;
		private System.Windows.Forms.Panel panelHeatPumpPriceChange;
		private System.Windows.Forms.Label labelHeatPumpPriceChangeUnit;
		private QuareTix.Common.Forms.AlsavexNumericEditor heatPumpPriceChangeEditor;
		private System.Windows.Forms.Label labelHeatPumpPriceChange;
		private System.Windows.Forms.Label labelHeatPumpPrice;
		private System.Windows.Forms.Label labelHeatPumpOwnTariff;
		private System.Windows.Forms.Panel panelHeatPumpOwnTariff;
		private System.Windows.Forms.RadioButton heatPumpOwnTariffNoRadioButton;
		private System.Windows.Forms.RadioButton heatPumpOwnTariffYesRadioButton;
	}
}
