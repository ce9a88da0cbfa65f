using QuareTix.Common.Forms;
using System.Windows.Forms;
using BravoMex.Infrastructure.Resources;

namespace BravoMex.PV.GUI
{
    partial class ucBatterySystem
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code
        private System.Windows.Forms.ToolStripButton toolStripButtonNew;
        private System.Windows.Forms.ToolStripButton toolStripButtonCopy;
        private System.Windows.Forms.ToolStripButton toolStripButtonDelete;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonCheckValues;
        private TableLayoutPanel TlpMasterLayout;
        private TableLayoutPanel tableLayoutPanelBatteryElectricity;
        private Label labelE_Out;
        private Label labelE_In;
        private Label labelNetPowerValue;
        private Label labelE_InValue;
        private Label labelE_OutValue;
        private Label labelNetPower;
        private AlsavexGroupBox alsavexGroupBoxBatteryInverter;
        private Label labelSocMin;
        private Label labelSocMax;
        private Label labelSocMinValue;
        private Label labelSocMaxValue;
        private Panel panelFastSelectionGrid;
        private AlsavexGroupBox alsavexGroupBoxBattery;
        private TableLayoutPanel tableLayoutPanelBatteryValues;
        private Panel panelChargingPower;
        private Label labelVoltageValue;
        private Label labelBatterieName;
        private PictureBox pictureBoxBat;
        private Label labelBatteryCapacityWertValue;
        private Label labelBatteryCapacityC10;
        private Label labelBatteryVoltage;
        private Label labelNumberOfBatteryCells;
        private AlsavexGroupBox alsavexGroupBoxBatterieSystemMitBatterieWR;
        private TableLayoutPanel TlpBatterySystemOuter;
        private Label labelTypeValue;
        private Label labelVoltageValue2;
        private Label labelNumberOfBatteryCellsValue;
        private Label labelName;
        private Label labelNominalVoltage;
        private Label labelType;
        private Label labelArtDerKopplung;
        private Label labelBatteryWRCoupling;
        private AlsavexGroupBox alsavexGroupBoxInformation;
        private TableLayoutPanel tableLayoutPanelBatteryPowerDataValue;
        private Label labelConnectionPower;
        private Panel panelConsumptionDataValue;
        private PictureBox pictureBoxVerbrauch;
        private Label labelConnectionPowerValues;
        private Label labelBatteryCapacity;
        private Label labelNumberBatteryCapacity;
        private Panel panelBatteryPowerDataValue;
        private PictureBox pictureBoxLeistungsSumme;
        private Panel panelBatteryElectricity;
        private Panel panelBattery;
        private Label labelNumberOfBatterySystems;
        private AlsavexNumericEditor numericUpDownNumberOfBatterySystem;
        private Label labelAngeschlossenAnWR;
        private ComboBox comboBoxNumberOfMPP;

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucBatterySystem));
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonNew = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCopy = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonCheckValues = new System.Windows.Forms.ToolStripButton();
            this.TlpMasterLayout = new System.Windows.Forms.TableLayoutPanel();
            this.alsavexGroupBoxInformation = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.tableLayoutPanelBatteryPowerDataValue = new System.Windows.Forms.TableLayoutPanel();
            this.labelConnectionPower = new System.Windows.Forms.Label();
            this.panelConsumptionDataValue = new System.Windows.Forms.Panel();
            this.pictureBoxVerbrauch = new System.Windows.Forms.PictureBox();
            this.labelConnectionPowerValues = new System.Windows.Forms.Label();
            this.labelBatteryCapacity = new System.Windows.Forms.Label();
            this.labelNumberBatteryCapacity = new System.Windows.Forms.Label();
            this.panelBatteryPowerDataValue = new System.Windows.Forms.Panel();
            this.pictureBoxLeistungsSumme = new System.Windows.Forms.PictureBox();
            this.alsavexGroupBoxBatterieSystemMitBatterieWR = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.TlpBatterySystemOuter = new System.Windows.Forms.TableLayoutPanel();
            this.panelFastSelectionGrid = new System.Windows.Forms.Panel();
            this.labelNumberOfBatterySystems = new System.Windows.Forms.Label();
            this.numericUpDownNumberOfBatterySystem = new QuareTix.Common.Forms.AlsavexNumericEditor();
            this.alsavexGroupBoxBatteryInverter = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.panelBatteryElectricity = new System.Windows.Forms.Panel();
            this.tableLayoutPanelBatteryElectricity = new System.Windows.Forms.TableLayoutPanel();
            this.labelNetPower = new System.Windows.Forms.Label();
            this.labelE_In = new System.Windows.Forms.Label();
            this.labelE_Out = new System.Windows.Forms.Label();
            this.labelSocMin = new System.Windows.Forms.Label();
            this.labelSocMax = new System.Windows.Forms.Label();
            this.labelSocMinValue = new System.Windows.Forms.Label();
            this.labelSocMaxValue = new System.Windows.Forms.Label();
            this.labelNetPowerValue = new System.Windows.Forms.Label();
            this.labelE_InValue = new System.Windows.Forms.Label();
            this.labelE_OutValue = new System.Windows.Forms.Label();
            this.labelArtDerKopplung = new System.Windows.Forms.Label();
            this.labelBatteryWRCoupling = new System.Windows.Forms.Label();
            this.labelAngeschlossenAnWR = new System.Windows.Forms.Label();
            this.comboBoxNumberOfMPP = new System.Windows.Forms.ComboBox();
            this.alsavexGroupBoxBattery = new QuareTix.Common.Forms.AlsavexGroupBox();
            this.panelBattery = new System.Windows.Forms.Panel();
            this.tableLayoutPanelBatteryValues = new System.Windows.Forms.TableLayoutPanel();
            this.labelTypeValue = new System.Windows.Forms.Label();
            this.panelChargingPower = new System.Windows.Forms.Panel();
            this.labelBatterieName = new System.Windows.Forms.Label();
            this.pictureBoxBat = new System.Windows.Forms.PictureBox();
            this.labelVoltageValue = new System.Windows.Forms.Label();
            this.labelNumberOfBatteryCells = new System.Windows.Forms.Label();
            this.labelNumberOfBatteryCellsValue = new System.Windows.Forms.Label();
            this.labelBatteryVoltage = new System.Windows.Forms.Label();
            this.labelVoltageValue2 = new System.Windows.Forms.Label();
            this.labelBatteryCapacityC10 = new System.Windows.Forms.Label();
            this.labelBatteryCapacityWertValue = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.labelNominalVoltage = new System.Windows.Forms.Label();
            this.labelType = new System.Windows.Forms.Label();
            this.TlpMasterLayout.SuspendLayout();
            this.alsavexGroupBoxInformation.SuspendLayout();
            this.tableLayoutPanelBatteryPowerDataValue.SuspendLayout();
            this.panelConsumptionDataValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerbrauch)).BeginInit();
            this.panelBatteryPowerDataValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeistungsSumme)).BeginInit();
            this.alsavexGroupBoxBatterieSystemMitBatterieWR.SuspendLayout();
            this.TlpBatterySystemOuter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfBatterySystem)).BeginInit();
            this.alsavexGroupBoxBatteryInverter.SuspendLayout();
            this.panelBatteryElectricity.SuspendLayout();
            this.tableLayoutPanelBatteryElectricity.SuspendLayout();
            this.alsavexGroupBoxBattery.SuspendLayout();
            this.panelBattery.SuspendLayout();
            this.tableLayoutPanelBatteryValues.SuspendLayout();
            this.panelChargingPower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBat)).BeginInit();
            this.SuspendLayout();
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 23);
            // 
            // toolStripButtonNew
            // 
            this.toolStripButtonNew.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonNew.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonNew.Image")));
            this.toolStripButtonNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNew.Name = "toolStripButtonNew";
            this.toolStripButtonNew.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonNew.Text = "toolStripButtonNew";
            this.toolStripButtonNew.ToolTipText = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Neu;
            // 
            // toolStripButtonCopy
            // 
            this.toolStripButtonCopy.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCopy.Image")));
            this.toolStripButtonCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCopy.Name = "toolStripButtonCopy";
            this.toolStripButtonCopy.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonCopy.Text = "toolStripButtonCopy";
            this.toolStripButtonCopy.ToolTipText = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Kopie;
            // 
            // toolStripButtonDelete
            // 
            this.toolStripButtonDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonDelete.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonDelete.Image")));
            this.toolStripButtonDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDelete.Name = "toolStripButtonDelete";
            this.toolStripButtonDelete.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonDelete.Text = "toolStripButtonDelete";
            this.toolStripButtonDelete.ToolTipText = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Loeschen;
            // 
            // toolStripButtonCheckValues
            // 
            this.toolStripButtonCheckValues.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButtonCheckValues.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButtonCheckValues.Image")));
            this.toolStripButtonCheckValues.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonCheckValues.Name = "toolStripButtonCheckValues";
            this.toolStripButtonCheckValues.Size = new System.Drawing.Size(23, 20);
            this.toolStripButtonCheckValues.Text = "toolStripButtonCheckValues";
            this.toolStripButtonCheckValues.ToolTipText = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_WertePruefen;
            // 
            // TlpMasterLayout
            // 
            this.TlpMasterLayout.ColumnCount = 5;
            this.TlpMasterLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpMasterLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpMasterLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpMasterLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpMasterLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpMasterLayout.Controls.Add(this.alsavexGroupBoxInformation, 1, 4);
            this.TlpMasterLayout.Controls.Add(this.alsavexGroupBoxBatterieSystemMitBatterieWR, 1, 2);
            this.TlpMasterLayout.Controls.Add(this.alsavexGroupBoxBatteryInverter, 1, 3);
            this.TlpMasterLayout.Controls.Add(this.alsavexGroupBoxBattery, 3, 3);
            this.TlpMasterLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpMasterLayout.Location = new System.Drawing.Point(0, 0);
            this.TlpMasterLayout.Name = "TlpMasterLayout";
            this.TlpMasterLayout.RowCount = 6;
            this.TlpMasterLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.TlpMasterLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.TlpMasterLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 150F));
            this.TlpMasterLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.TlpMasterLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 230F));
            this.TlpMasterLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpMasterLayout.Size = new System.Drawing.Size(900, 700);
            this.TlpMasterLayout.TabIndex = 0;
            // 
            // alsavexGroupBoxInformation
            // 
            this.TlpMasterLayout.SetColumnSpan(this.alsavexGroupBoxInformation, 3);
            this.alsavexGroupBoxInformation.Controls.Add(this.tableLayoutPanelBatteryPowerDataValue);
            this.alsavexGroupBoxInformation.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alsavexGroupBoxInformation.Location = new System.Drawing.Point(13, 433);
            this.alsavexGroupBoxInformation.Name = "alsavexGroupBoxInformation";
            this.alsavexGroupBoxInformation.Size = new System.Drawing.Size(874, 224);
            this.alsavexGroupBoxInformation.TabIndex = 28;
            this.alsavexGroupBoxInformation.TabStop = false;
            this.alsavexGroupBoxInformation.Text = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Information;
            this.alsavexGroupBoxInformation.Resize += new System.EventHandler(this.UpdateDisplay);
            // 
            // tableLayoutPanelBatteryPowerDataValue
            // 
            this.tableLayoutPanelBatteryPowerDataValue.ColumnCount = 6;
            this.tableLayoutPanelBatteryPowerDataValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelBatteryPowerDataValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.tableLayoutPanelBatteryPowerDataValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelBatteryPowerDataValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.tableLayoutPanelBatteryPowerDataValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelBatteryPowerDataValue.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 65F));
            this.tableLayoutPanelBatteryPowerDataValue.Controls.Add(this.labelConnectionPower, 1, 0);
            this.tableLayoutPanelBatteryPowerDataValue.Controls.Add(this.panelConsumptionDataValue, 3, 1);
            this.tableLayoutPanelBatteryPowerDataValue.Controls.Add(this.labelConnectionPowerValues, 2, 0);
            this.tableLayoutPanelBatteryPowerDataValue.Controls.Add(this.labelBatteryCapacity, 1, 1);
            this.tableLayoutPanelBatteryPowerDataValue.Controls.Add(this.labelNumberBatteryCapacity, 2, 1);
            this.tableLayoutPanelBatteryPowerDataValue.Controls.Add(this.panelBatteryPowerDataValue, 3, 0);
            this.tableLayoutPanelBatteryPowerDataValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBatteryPowerDataValue.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanelBatteryPowerDataValue.Name = "tableLayoutPanelBatteryPowerDataValue";
            this.tableLayoutPanelBatteryPowerDataValue.RowCount = 2;
            this.tableLayoutPanelBatteryPowerDataValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBatteryPowerDataValue.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBatteryPowerDataValue.Size = new System.Drawing.Size(868, 205);
            this.tableLayoutPanelBatteryPowerDataValue.TabIndex = 13;
            // 
            // labelConnectionPower
            // 
            this.labelConnectionPower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConnectionPower.AutoSize = true;
            this.labelConnectionPower.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelConnectionPower.Location = new System.Drawing.Point(13, 44);
            this.labelConnectionPower.Name = "labelConnectionPower";
            this.labelConnectionPower.Size = new System.Drawing.Size(91, 13);
            this.labelConnectionPower.TabIndex = 8;
            this.labelConnectionPower.Text = "Anschlussleistung:";
            // 
            // panelConsumptionDataValue
            // 
            this.tableLayoutPanelBatteryPowerDataValue.SetColumnSpan(this.panelConsumptionDataValue, 3);
            this.panelConsumptionDataValue.Controls.Add(this.pictureBoxVerbrauch);
            this.panelConsumptionDataValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelConsumptionDataValue.Location = new System.Drawing.Point(221, 105);
            this.panelConsumptionDataValue.Name = "panelConsumptionDataValue";
            this.panelConsumptionDataValue.Size = new System.Drawing.Size(644, 97);
            this.panelConsumptionDataValue.TabIndex = 0;
            // 
            // pictureBoxVerbrauch
            // 
            this.pictureBoxVerbrauch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxVerbrauch.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxVerbrauch.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxVerbrauch.Name = "pictureBoxVerbrauch";
            this.pictureBoxVerbrauch.Size = new System.Drawing.Size(644, 97);
            this.pictureBoxVerbrauch.TabIndex = 0;
            this.pictureBoxVerbrauch.TabStop = false;
            // 
            // labelConnectionPowerValues
            // 
            this.labelConnectionPowerValues.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelConnectionPowerValues.AutoSize = true;
            this.labelConnectionPowerValues.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelConnectionPowerValues.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelConnectionPowerValues.Location = new System.Drawing.Point(138, 44);
            this.labelConnectionPowerValues.Name = "labelConnectionPowerValues";
            this.labelConnectionPowerValues.Size = new System.Drawing.Size(30, 13);
            this.labelConnectionPowerValues.TabIndex = 9;
            this.labelConnectionPowerValues.Text = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Wert;
            // 
            // labelBatteryCapacity
            // 
            this.labelBatteryCapacity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBatteryCapacity.AutoSize = true;
            this.labelBatteryCapacity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBatteryCapacity.Location = new System.Drawing.Point(13, 140);
            this.labelBatteryCapacity.Name = "labelBatteryCapacity";
            this.labelBatteryCapacity.Size = new System.Drawing.Size(108, 26);
            this.labelBatteryCapacity.TabIndex = 11;
            this.labelBatteryCapacity.Text = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_NutzbareBatteriekapazitaetC10;
            // 
            // labelNumberBatteryCapacity
            // 
            this.labelNumberBatteryCapacity.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNumberBatteryCapacity.AutoSize = true;
            this.labelNumberBatteryCapacity.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelNumberBatteryCapacity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNumberBatteryCapacity.Location = new System.Drawing.Point(138, 147);
            this.labelNumberBatteryCapacity.Name = "labelNumberBatteryCapacity";
            this.labelNumberBatteryCapacity.Size = new System.Drawing.Size(30, 13);
            this.labelNumberBatteryCapacity.TabIndex = 12;
            this.labelNumberBatteryCapacity.Text = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Wert;
            // 
            // panelBatteryPowerDataValue
            // 
            this.tableLayoutPanelBatteryPowerDataValue.SetColumnSpan(this.panelBatteryPowerDataValue, 3);
            this.panelBatteryPowerDataValue.Controls.Add(this.pictureBoxLeistungsSumme);
            this.panelBatteryPowerDataValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBatteryPowerDataValue.Location = new System.Drawing.Point(221, 3);
            this.panelBatteryPowerDataValue.Name = "panelBatteryPowerDataValue";
            this.panelBatteryPowerDataValue.Size = new System.Drawing.Size(644, 96);
            this.panelBatteryPowerDataValue.TabIndex = 13;
            // 
            // pictureBoxLeistungsSumme
            // 
            this.pictureBoxLeistungsSumme.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxLeistungsSumme.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxLeistungsSumme.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxLeistungsSumme.Name = "pictureBoxLeistungsSumme";
            this.pictureBoxLeistungsSumme.Size = new System.Drawing.Size(644, 96);
            this.pictureBoxLeistungsSumme.TabIndex = 0;
            this.pictureBoxLeistungsSumme.TabStop = false;
            // 
            // alsavexGroupBoxBatterieSystemMitBatterieWR
            // 
            this.TlpMasterLayout.SetColumnSpan(this.alsavexGroupBoxBatterieSystemMitBatterieWR, 3);
            this.alsavexGroupBoxBatterieSystemMitBatterieWR.Controls.Add(this.TlpBatterySystemOuter);
            this.alsavexGroupBoxBatterieSystemMitBatterieWR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alsavexGroupBoxBatterieSystemMitBatterieWR.Location = new System.Drawing.Point(13, 53);
            this.alsavexGroupBoxBatterieSystemMitBatterieWR.Name = "alsavexGroupBoxBatterieSystemMitBatterieWR";
            this.alsavexGroupBoxBatterieSystemMitBatterieWR.Size = new System.Drawing.Size(874, 144);
            this.alsavexGroupBoxBatterieSystemMitBatterieWR.TabIndex = 27;
            this.alsavexGroupBoxBatterieSystemMitBatterieWR.TabStop = false;
            this.alsavexGroupBoxBatterieSystemMitBatterieWR.Text = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_BattSpSystemMitBattWR;
            // 
            // TlpBatterySystemOuter
            // 
            this.TlpBatterySystemOuter.ColumnCount = 7;
            this.TlpBatterySystemOuter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpBatterySystemOuter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TlpBatterySystemOuter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpBatterySystemOuter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.TlpBatterySystemOuter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.TlpBatterySystemOuter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 15F));
            this.TlpBatterySystemOuter.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 10F));
            this.TlpBatterySystemOuter.Controls.Add(this.panelFastSelectionGrid, 1, 0);
            this.TlpBatterySystemOuter.Controls.Add(this.labelNumberOfBatterySystems, 4, 1);
            this.TlpBatterySystemOuter.Controls.Add(this.numericUpDownNumberOfBatterySystem, 5, 1);
            this.TlpBatterySystemOuter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TlpBatterySystemOuter.Location = new System.Drawing.Point(3, 16);
            this.TlpBatterySystemOuter.Name = "TlpBatterySystemOuter";
            this.TlpBatterySystemOuter.RowCount = 3;
            this.TlpBatterySystemOuter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.TlpBatterySystemOuter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.TlpBatterySystemOuter.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TlpBatterySystemOuter.Size = new System.Drawing.Size(868, 125);
            this.TlpBatterySystemOuter.TabIndex = 0;
            // 
            // panelFastSelectionGrid
            // 
            this.panelFastSelectionGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFastSelectionGrid.Location = new System.Drawing.Point(10, 0);
            this.panelFastSelectionGrid.Margin = new System.Windows.Forms.Padding(0);
            this.panelFastSelectionGrid.Name = "panelFastSelectionGrid";
            this.TlpBatterySystemOuter.SetRowSpan(this.panelFastSelectionGrid, 3);
            this.panelFastSelectionGrid.Size = new System.Drawing.Size(419, 125);
            this.panelFastSelectionGrid.TabIndex = 0;
            // 
            // labelNumberOfBatterySystems
            // 
            this.labelNumberOfBatterySystems.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNumberOfBatterySystems.AutoSize = true;
            this.labelNumberOfBatterySystems.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNumberOfBatterySystems.Location = new System.Drawing.Point(452, 32);
            this.labelNumberOfBatterySystems.Name = "labelNumberOfBatterySystems";
            this.labelNumberOfBatterySystems.Size = new System.Drawing.Size(116, 13);
            this.labelNumberOfBatterySystems.TabIndex = 5;
            this.labelNumberOfBatterySystems.Text = "Capacity";
            // 
            // numericUpDownNumberOfBatterySystem
            // 
            this.numericUpDownNumberOfBatterySystem.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.numericUpDownNumberOfBatterySystem.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.numericUpDownNumberOfBatterySystem.Location = new System.Drawing.Point(661, 31);
            this.numericUpDownNumberOfBatterySystem.Maximum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numericUpDownNumberOfBatterySystem.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumberOfBatterySystem.Name = "numericUpDownNumberOfBatterySystem";
            this.numericUpDownNumberOfBatterySystem.Size = new System.Drawing.Size(110, 16);
            this.numericUpDownNumberOfBatterySystem.TabIndex = 6;
            this.numericUpDownNumberOfBatterySystem.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numericUpDownNumberOfBatterySystem.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDownNumberOfBatterySystem.ValueChanged += new System.EventHandler(this.numericUpDownNumberOfBatterySystem_ValueChanged);
            // 
            // alsavexGroupBoxBatteryInverter
            // 
            this.alsavexGroupBoxBatteryInverter.Controls.Add(this.panelBatteryElectricity);
            this.alsavexGroupBoxBatteryInverter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alsavexGroupBoxBatteryInverter.Location = new System.Drawing.Point(13, 203);
            this.alsavexGroupBoxBatteryInverter.Name = "alsavexGroupBoxBatteryInverter";
            this.alsavexGroupBoxBatteryInverter.Size = new System.Drawing.Size(429, 224);
            this.alsavexGroupBoxBatteryInverter.TabIndex = 1;
            this.alsavexGroupBoxBatteryInverter.TabStop = false;
            this.alsavexGroupBoxBatteryInverter.Text = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Batteriewechselrichter;
            // 
            // panelBatteryElectricity
            // 
            this.panelBatteryElectricity.AutoScroll = true;
            this.panelBatteryElectricity.Controls.Add(this.tableLayoutPanelBatteryElectricity);
            this.panelBatteryElectricity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBatteryElectricity.Location = new System.Drawing.Point(3, 16);
            this.panelBatteryElectricity.Name = "panelBatteryElectricity";
            this.panelBatteryElectricity.Size = new System.Drawing.Size(423, 205);
            this.panelBatteryElectricity.TabIndex = 1;
            // 
            // tableLayoutPanelBatteryElectricity
            // 
            this.tableLayoutPanelBatteryElectricity.ColumnCount = 4;
            this.tableLayoutPanelBatteryElectricity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelBatteryElectricity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBatteryElectricity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelBatteryElectricity.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelBatteryElectricity.Controls.Add(this.labelNetPower, 1, 2);
            this.tableLayoutPanelBatteryElectricity.Controls.Add(this.labelE_In, 1, 3);
            this.tableLayoutPanelBatteryElectricity.Controls.Add(this.labelE_Out, 1, 4);
            this.tableLayoutPanelBatteryElectricity.Controls.Add(this.labelSocMin, 1, 5);
            this.tableLayoutPanelBatteryElectricity.Controls.Add(this.labelSocMax, 1, 6);
            this.tableLayoutPanelBatteryElectricity.Controls.Add(this.labelSocMinValue, 2, 5);
            this.tableLayoutPanelBatteryElectricity.Controls.Add(this.labelSocMaxValue, 2, 6);
            this.tableLayoutPanelBatteryElectricity.Controls.Add(this.labelNetPowerValue, 2, 2);
            this.tableLayoutPanelBatteryElectricity.Controls.Add(this.labelE_InValue, 2, 3);
            this.tableLayoutPanelBatteryElectricity.Controls.Add(this.labelE_OutValue, 2, 4);
            this.tableLayoutPanelBatteryElectricity.Controls.Add(this.labelArtDerKopplung, 1, 0);
            this.tableLayoutPanelBatteryElectricity.Controls.Add(this.labelBatteryWRCoupling, 2, 0);
            this.tableLayoutPanelBatteryElectricity.Controls.Add(this.labelAngeschlossenAnWR, 1, 1);
            this.tableLayoutPanelBatteryElectricity.Controls.Add(this.comboBoxNumberOfMPP, 2, 1);
            this.tableLayoutPanelBatteryElectricity.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBatteryElectricity.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelBatteryElectricity.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.tableLayoutPanelBatteryElectricity.MinimumSize = new System.Drawing.Size(0, 180);
            this.tableLayoutPanelBatteryElectricity.Name = "tableLayoutPanelBatteryElectricity";
            this.tableLayoutPanelBatteryElectricity.RowCount = 8;
            this.tableLayoutPanelBatteryElectricity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryElectricity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryElectricity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryElectricity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryElectricity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryElectricity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryElectricity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryElectricity.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryElectricity.Size = new System.Drawing.Size(423, 205);
            this.tableLayoutPanelBatteryElectricity.TabIndex = 0;
            // 
            // labelNetPower
            // 
            this.labelNetPower.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNetPower.AutoSize = true;
            this.labelNetPower.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNetPower.Location = new System.Drawing.Point(13, 68);
            this.labelNetPower.Name = "labelNetPower";
            this.labelNetPower.Size = new System.Drawing.Size(69, 13);
            this.labelNetPower.TabIndex = 0;
            this.labelNetPower.Text = "Nennleistung";
            // 
            // labelE_In
            // 
            this.labelE_In.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelE_In.AutoSize = true;
            this.labelE_In.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelE_In.Location = new System.Drawing.Point(13, 98);
            this.labelE_In.Name = "labelE_In";
            this.labelE_In.Size = new System.Drawing.Size(67, 13);
            this.labelE_In.TabIndex = 3;
            this.labelE_In.Text = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Ladeleistung;
            // 
            // labelE_Out
            // 
            this.labelE_Out.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelE_Out.AutoSize = true;
            this.labelE_Out.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelE_Out.Location = new System.Drawing.Point(13, 128);
            this.labelE_Out.Name = "labelE_Out";
            this.labelE_Out.Size = new System.Drawing.Size(79, 13);
            this.labelE_Out.TabIndex = 6;
            this.labelE_Out.Text = "Entladeleistung";
            // 
            // labelSocMin
            // 
            this.labelSocMin.AutoSize = true;
            this.labelSocMin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSocMin.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSocMin.Location = new System.Drawing.Point(13, 153);
            this.labelSocMin.Margin = new System.Windows.Forms.Padding(3);
            this.labelSocMin.Name = "labelSocMin";
            this.labelSocMin.Size = new System.Drawing.Size(200, 24);
            this.labelSocMin.TabIndex = 10;
            this.labelSocMin.Text = "SoCmin:";
            this.labelSocMin.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSocMax
            // 
            this.labelSocMax.AutoSize = true;
            this.labelSocMax.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSocMax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSocMax.Location = new System.Drawing.Point(13, 183);
            this.labelSocMax.Margin = new System.Windows.Forms.Padding(3);
            this.labelSocMax.Name = "labelSocMax";
            this.labelSocMax.Size = new System.Drawing.Size(200, 24);
            this.labelSocMax.TabIndex = 12;
            this.labelSocMax.Text = "SoCmax:";
            this.labelSocMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSocMinValue
            // 
            this.labelSocMinValue.AutoSize = true;
            this.labelSocMinValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSocMinValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelSocMinValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSocMinValue.Location = new System.Drawing.Point(219, 153);
            this.labelSocMinValue.Margin = new System.Windows.Forms.Padding(3);
            this.labelSocMinValue.Name = "labelSocMinValue";
            this.labelSocMinValue.Size = new System.Drawing.Size(117, 24);
            this.labelSocMinValue.TabIndex = 11;
            this.labelSocMinValue.Text = "0%";
            this.labelSocMinValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelSocMaxValue
            // 
            this.labelSocMaxValue.AutoSize = true;
            this.labelSocMaxValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelSocMaxValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelSocMaxValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelSocMaxValue.Location = new System.Drawing.Point(219, 183);
            this.labelSocMaxValue.Margin = new System.Windows.Forms.Padding(3);
            this.labelSocMaxValue.Name = "labelSocMaxValue";
            this.labelSocMaxValue.Size = new System.Drawing.Size(117, 24);
            this.labelSocMaxValue.TabIndex = 13;
            this.labelSocMaxValue.Text = "0%";
            this.labelSocMaxValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelNetPowerValue
            // 
            this.labelNetPowerValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNetPowerValue.AutoSize = true;
            this.labelNetPowerValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelNetPowerValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNetPowerValue.Location = new System.Drawing.Point(219, 68);
            this.labelNetPowerValue.Name = "labelNetPowerValue";
            this.labelNetPowerValue.Size = new System.Drawing.Size(24, 13);
            this.labelNetPowerValue.TabIndex = 2;
            this.labelNetPowerValue.Text = "100";
            // 
            // labelE_InValue
            // 
            this.labelE_InValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelE_InValue.AutoSize = true;
            this.labelE_InValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelE_InValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelE_InValue.Location = new System.Drawing.Point(219, 98);
            this.labelE_InValue.Name = "labelE_InValue";
            this.labelE_InValue.Size = new System.Drawing.Size(24, 13);
            this.labelE_InValue.TabIndex = 5;
            this.labelE_InValue.Text = "100";
            // 
            // labelE_OutValue
            // 
            this.labelE_OutValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelE_OutValue.AutoSize = true;
            this.labelE_OutValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelE_OutValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelE_OutValue.Location = new System.Drawing.Point(219, 128);
            this.labelE_OutValue.Name = "labelE_OutValue";
            this.labelE_OutValue.Size = new System.Drawing.Size(24, 13);
            this.labelE_OutValue.TabIndex = 8;
            this.labelE_OutValue.Text = "100";
            // 
            // labelArtDerKopplung
            // 
            this.labelArtDerKopplung.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelArtDerKopplung.AutoSize = true;
            this.labelArtDerKopplung.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelArtDerKopplung.Location = new System.Drawing.Point(13, 8);
            this.labelArtDerKopplung.Name = "labelArtDerKopplung";
            this.labelArtDerKopplung.Size = new System.Drawing.Size(104, 13);
            this.labelArtDerKopplung.TabIndex = 0;
            this.labelArtDerKopplung.Text = "labelArtDerKopplung";
            // 
            // labelBatteryWRCoupling
            // 
            this.labelBatteryWRCoupling.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBatteryWRCoupling.AutoSize = true;
            this.labelBatteryWRCoupling.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelBatteryWRCoupling.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBatteryWRCoupling.Location = new System.Drawing.Point(219, 8);
            this.labelBatteryWRCoupling.Name = "labelBatteryWRCoupling";
            this.labelBatteryWRCoupling.Size = new System.Drawing.Size(91, 13);
            this.labelBatteryWRCoupling.TabIndex = 2;
            this.labelBatteryWRCoupling.Text = "";
            // 
            // labelAngeschlossenAnWR
            // 
            this.labelAngeschlossenAnWR.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAngeschlossenAnWR.AutoSize = true;
            this.labelAngeschlossenAnWR.Location = new System.Drawing.Point(13, 38);
            this.labelAngeschlossenAnWR.Name = "labelAngeschlossenAnWR";
            this.labelAngeschlossenAnWR.Size = new System.Drawing.Size(134, 13);
            this.labelAngeschlossenAnWR.TabIndex = 14;
            this.labelAngeschlossenAnWR.Text = "labelAngeschlossenAnWR";
            // 
            // comboBoxNumberOfMPP
            // 
            this.comboBoxNumberOfMPP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboBoxNumberOfMPP.FormattingEnabled = true;
            this.comboBoxNumberOfMPP.Location = new System.Drawing.Point(219, 34);
            this.comboBoxNumberOfMPP.Name = "comboBoxNumberOfMPP";
            this.comboBoxNumberOfMPP.Size = new System.Drawing.Size(117, 21);
            this.comboBoxNumberOfMPP.TabIndex = 15;
            this.comboBoxNumberOfMPP.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // alsavexGroupBoxBattery
            // 
            this.alsavexGroupBoxBattery.Controls.Add(this.panelBattery);
            this.alsavexGroupBoxBattery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.alsavexGroupBoxBattery.Location = new System.Drawing.Point(458, 203);
            this.alsavexGroupBoxBattery.Name = "alsavexGroupBoxBattery";
            this.alsavexGroupBoxBattery.Size = new System.Drawing.Size(429, 224);
            this.alsavexGroupBoxBattery.TabIndex = 12;
            this.alsavexGroupBoxBattery.TabStop = false;
            this.alsavexGroupBoxBattery.Text = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Batterie;
            // 
            // panelBattery
            // 
            this.panelBattery.Controls.Add(this.tableLayoutPanelBatteryValues);
            this.panelBattery.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelBattery.Location = new System.Drawing.Point(3, 16);
            this.panelBattery.Name = "panelBattery";
            this.panelBattery.Size = new System.Drawing.Size(423, 205);
            this.panelBattery.TabIndex = 2;
            // 
            // tableLayoutPanelBatteryValues
            // 
            this.tableLayoutPanelBatteryValues.ColumnCount = 4;
            this.tableLayoutPanelBatteryValues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10F));
            this.tableLayoutPanelBatteryValues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelBatteryValues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanelBatteryValues.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanelBatteryValues.Controls.Add(this.labelTypeValue, 2, 2);
            this.tableLayoutPanelBatteryValues.Controls.Add(this.panelChargingPower, 2, 0);
            this.tableLayoutPanelBatteryValues.Controls.Add(this.labelVoltageValue, 2, 1);
            this.tableLayoutPanelBatteryValues.Controls.Add(this.labelNumberOfBatteryCells, 1, 3);
            this.tableLayoutPanelBatteryValues.Controls.Add(this.labelNumberOfBatteryCellsValue, 2, 3);
            this.tableLayoutPanelBatteryValues.Controls.Add(this.labelBatteryVoltage, 1, 4);
            this.tableLayoutPanelBatteryValues.Controls.Add(this.labelVoltageValue2, 2, 4);
            this.tableLayoutPanelBatteryValues.Controls.Add(this.labelBatteryCapacityC10, 1, 5);
            this.tableLayoutPanelBatteryValues.Controls.Add(this.labelBatteryCapacityWertValue, 2, 5);
            this.tableLayoutPanelBatteryValues.Controls.Add(this.labelName, 1, 0);
            this.tableLayoutPanelBatteryValues.Controls.Add(this.labelNominalVoltage, 1, 1);
            this.tableLayoutPanelBatteryValues.Controls.Add(this.labelType, 1, 2);
            this.tableLayoutPanelBatteryValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelBatteryValues.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelBatteryValues.Margin = new System.Windows.Forms.Padding(3, 12, 3, 3);
            this.tableLayoutPanelBatteryValues.MinimumSize = new System.Drawing.Size(0, 180);
            this.tableLayoutPanelBatteryValues.Name = "tableLayoutPanelBatteryValues";
            this.tableLayoutPanelBatteryValues.RowCount = 8;
            this.tableLayoutPanelBatteryValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanelBatteryValues.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 33F));
            this.tableLayoutPanelBatteryValues.Size = new System.Drawing.Size(423, 205);
            this.tableLayoutPanelBatteryValues.TabIndex = 1;
            // 
            // labelTypeValue
            // 
            this.labelTypeValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelTypeValue.AutoSize = true;
            this.labelTypeValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelTypeValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelTypeValue.Location = new System.Drawing.Point(219, 68);
            this.labelTypeValue.MaximumSize = new System.Drawing.Size(200, 15);
            this.labelTypeValue.Name = "labelTypeValue";
            this.labelTypeValue.Size = new System.Drawing.Size(38, 13);
            this.labelTypeValue.TabIndex = 52;
            this.labelTypeValue.Text = "labelDevName";
            // 
            // panelChargingPower
            // 
            this.tableLayoutPanelBatteryValues.SetColumnSpan(this.panelChargingPower, 2);
            this.panelChargingPower.Controls.Add(this.labelBatterieName);
            this.panelChargingPower.Controls.Add(this.pictureBoxBat);
            this.panelChargingPower.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelChargingPower.Location = new System.Drawing.Point(219, 3);
            this.panelChargingPower.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.panelChargingPower.Name = "panelChargingPower";
            this.panelChargingPower.Size = new System.Drawing.Size(201, 27);
            this.panelChargingPower.TabIndex = 3;
            // 
            // labelBatterieName
            // 
            this.labelBatterieName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBatterieName.AutoSize = true;
            this.labelBatterieName.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelBatterieName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBatterieName.Location = new System.Drawing.Point(19, 7);
            this.labelBatterieName.MaximumSize = new System.Drawing.Size(200, 15);
            this.labelBatterieName.Name = "labelBatterieName";
            this.labelBatterieName.Size = new System.Drawing.Size(28, 13);
            this.labelBatterieName.TabIndex = 50;
            this.labelBatterieName.Text = "labelBatterieName";
            // 
            // pictureBoxBat
            // 
            this.pictureBoxBat.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.pictureBoxBat.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxBat.Image = Images.meldungen_info;
            this.pictureBoxBat.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.pictureBoxBat.Location = new System.Drawing.Point(1, 5);
            this.pictureBoxBat.Name = "pictureBoxBat";
            this.pictureBoxBat.Size = new System.Drawing.Size(16, 17);
            this.pictureBoxBat.TabIndex = 51;
            this.pictureBoxBat.TabStop = false;
            this.pictureBoxBat.Click += new System.EventHandler(this.pictureBoxBat_Click);
            // 
            // labelVoltageValue
            // 
            this.labelVoltageValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVoltageValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelVoltageValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVoltageValue.Location = new System.Drawing.Point(219, 37);
            this.labelVoltageValue.MaximumSize = new System.Drawing.Size(200, 15);
            this.labelVoltageValue.Name = "labelVoltageValue";
            this.labelVoltageValue.Size = new System.Drawing.Size(106, 15);
            this.labelVoltageValue.TabIndex = 52;
            this.labelVoltageValue.Text = "labelDevName";
            // 
            // labelNumberOfBatteryCells
            // 
            this.labelNumberOfBatteryCells.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNumberOfBatteryCells.AutoSize = true;
            this.labelNumberOfBatteryCells.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNumberOfBatteryCells.Location = new System.Drawing.Point(13, 98);
            this.labelNumberOfBatteryCells.Name = "labelNumberOfBatteryCells";
            this.labelNumberOfBatteryCells.Size = new System.Drawing.Size(84, 13);
            this.labelNumberOfBatteryCells.TabIndex = 5;
            this.labelNumberOfBatteryCells.Text = "labelNumberOfBatteryCells";
            // 
            // labelNumberOfBatteryCellsValue
            // 
            this.labelNumberOfBatteryCellsValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNumberOfBatteryCellsValue.AutoSize = true;
            this.labelNumberOfBatteryCellsValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelNumberOfBatteryCellsValue.Location = new System.Drawing.Point(219, 98);
            this.labelNumberOfBatteryCellsValue.Name = "labelNumberOfBatteryCellsValue";
            this.labelNumberOfBatteryCellsValue.Size = new System.Drawing.Size(22, 13);
            this.labelNumberOfBatteryCellsValue.TabIndex = 11;
            this.labelNumberOfBatteryCellsValue.Text = "labelNumberOfBatteryCellsValue";
            // 
            // labelBatteryVoltage
            // 
            this.labelBatteryVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBatteryVoltage.AutoSize = true;
            this.labelBatteryVoltage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBatteryVoltage.Location = new System.Drawing.Point(13, 128);
            this.labelBatteryVoltage.Name = "labelBatteryVoltage";
            this.labelBatteryVoltage.Size = new System.Drawing.Size(108, 13);
            this.labelBatteryVoltage.TabIndex = 0;
            this.labelBatteryVoltage.Text = "Batteriespannung";
            // 
            // labelVoltageValue2
            // 
            this.labelVoltageValue2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelVoltageValue2.AutoSize = true;
            this.labelVoltageValue2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelVoltageValue2.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelVoltageValue2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelVoltageValue2.Location = new System.Drawing.Point(219, 128);
            this.labelVoltageValue2.Margin = new System.Windows.Forms.Padding(3);
            this.labelVoltageValue2.Name = "labelVoltageValue2";
            this.labelVoltageValue2.Size = new System.Drawing.Size(13, 13);
            this.labelVoltageValue2.TabIndex = 10;
            this.labelVoltageValue2.Text = "0.0";
            this.labelVoltageValue2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelBatteryCapacityC10
            // 
            this.labelBatteryCapacityC10.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBatteryCapacityC10.AutoSize = true;
            this.labelBatteryCapacityC10.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBatteryCapacityC10.Location = new System.Drawing.Point(13, 158);
            this.labelBatteryCapacityC10.Name = "labelBatteryCapacityC10";
            this.labelBatteryCapacityC10.Size = new System.Drawing.Size(108, 13);
            this.labelBatteryCapacityC10.TabIndex = 9;
            this.labelBatteryCapacityC10.Text = "100";
            // 
            // labelBatteryCapacityWertValue
            // 
            this.labelBatteryCapacityWertValue.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelBatteryCapacityWertValue.AutoSize = true;
            this.labelBatteryCapacityWertValue.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.labelBatteryCapacityWertValue.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.labelBatteryCapacityWertValue.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelBatteryCapacityWertValue.Location = new System.Drawing.Point(219, 158);
            this.labelBatteryCapacityWertValue.Margin = new System.Windows.Forms.Padding(3);
            this.labelBatteryCapacityWertValue.Name = "labelBatteryCapacityWertValue";
            this.labelBatteryCapacityWertValue.Size = new System.Drawing.Size(13, 13);
            this.labelBatteryCapacityWertValue.TabIndex = 10;
            this.labelBatteryCapacityWertValue.Text = "0.0";
            this.labelBatteryCapacityWertValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelName
            // 
            this.labelName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelName.AutoSize = true;
            this.labelName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelName.Location = new System.Drawing.Point(13, 8);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(35, 13);
            this.labelName.TabIndex = 12;
            this.labelName.Text = "Name";
            // 
            // labelNominalVoltage
            // 
            this.labelNominalVoltage.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelNominalVoltage.AutoSize = true;
            this.labelNominalVoltage.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelNominalVoltage.Location = new System.Drawing.Point(13, 38);
            this.labelNominalVoltage.Name = "labelNominalVoltage";
            this.labelNominalVoltage.Size = new System.Drawing.Size(80, 13);
            this.labelNominalVoltage.TabIndex = 13;
            this.labelNominalVoltage.Text = "Nominalspannung:";
            // 
            // labelType
            // 
            this.labelType.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelType.AutoSize = true;
            this.labelType.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.labelType.Location = new System.Drawing.Point(13, 68);
            this.labelType.Name = "labelType";
            this.labelType.Size = new System.Drawing.Size(25, 13);
            this.labelType.TabIndex = 53;
            this.labelType.Text = global::BravoMex.Infrastructure.Resources.Properties.Resources.RS_Typ;
            // 
            // ucBatterySystem
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.AutoScrollMinSize = new System.Drawing.Size(900, 700);
            this.Controls.Add(this.TlpMasterLayout);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "ucBatterySystem";
            this.Size = new System.Drawing.Size(739, 515);
            this.Tag = "dpiScaling=25";
            this.TlpMasterLayout.ResumeLayout(false);
            this.alsavexGroupBoxInformation.ResumeLayout(false);
            this.tableLayoutPanelBatteryPowerDataValue.ResumeLayout(false);
            this.tableLayoutPanelBatteryPowerDataValue.PerformLayout();
            this.panelConsumptionDataValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxVerbrauch)).EndInit();
            this.panelBatteryPowerDataValue.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxLeistungsSumme)).EndInit();
            this.alsavexGroupBoxBatterieSystemMitBatterieWR.ResumeLayout(false);
            this.TlpBatterySystemOuter.ResumeLayout(false);
            this.TlpBatterySystemOuter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownNumberOfBatterySystem)).EndInit();
            this.alsavexGroupBoxBatteryInverter.ResumeLayout(false);
            this.panelBatteryElectricity.ResumeLayout(false);
            this.tableLayoutPanelBatteryElectricity.ResumeLayout(false);
            this.tableLayoutPanelBatteryElectricity.PerformLayout();
            this.alsavexGroupBoxBattery.ResumeLayout(false);
            this.panelBattery.ResumeLayout(false);
            this.tableLayoutPanelBatteryValues.ResumeLayout(false);
            this.tableLayoutPanelBatteryValues.PerformLayout();
            this.panelChargingPower.ResumeLayout(false);
            this.panelChargingPower.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBat)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
