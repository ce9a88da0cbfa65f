namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucThermalSystem : global::QuareTix.PV.Main.WorkflowManager.Page
    {
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new global::System.ComponentModel.Container();
            global::System.Windows.Forms.TreeNode treeNode3 = new global::System.Windows.Forms.TreeNode("14");
            global::System.Windows.Forms.TreeNode treeNode4 = new global::System.Windows.Forms.TreeNode("28");
            this.m_Open = new global::System.Windows.Forms.OpenFileDialog();
            this.m_Tooltip = new global::System.Windows.Forms.ToolTip(this.components);
            this.m_RootTlp = new global::System.Windows.Forms.TableLayoutPanel();
            this.m_MainGroup = new global::QuareTix.Common.Forms.AlsavexGroupBox();
            this.splitContainer1 = new global::System.Windows.Forms.SplitContainer();
            this.m_PanelTree = new global::System.Windows.Forms.Panel();
            this.m_MonthTreeView = new global::BravoMex.Infrastructure.Common.GUI.CustomControls.AlsavexTreeView(this.components);
            this.m_PanelCombo = new global::System.Windows.Forms.Panel();
            this.m_LabelCombo = new global::System.Windows.Forms.Label();
            this.m_PeriodicityTime = new global::System.Windows.Forms.ComboBox();
            this.m_ChartPanel = new global::System.Windows.Forms.FlowLayoutPanel();
            this.m_SotwareGroup = new global::QuareTix.Common.Forms.AlsavexGroupBox();
            this.m_SotwareTable = new global::System.Windows.Forms.TableLayoutPanel();
            this.m_PanelSoftware = new global::System.Windows.Forms.Panel();
            this.m_SotwareRacek = new global::System.Windows.Forms.RadioButton();
            this.m_SotwareSerPek = new global::System.Windows.Forms.RadioButton();
            this.m_SotwareStandardny = new global::System.Windows.Forms.RadioButton();
            this.m_LabelSoftware = new global::System.Windows.Forms.Label();
            this.m_LabelMaximumWarming = new global::System.Windows.Forms.Label();
            this.m_AkumGroup = new global::QuareTix.Common.Forms.AlsavexGroupBox();
            this.m_AkumTable = new global::System.Windows.Forms.TableLayoutPanel();
            this.customPanel11 = new global::System.Windows.Forms.Panel();
            this.m_AkumSmesny = new global::System.Windows.Forms.RadioButton();
            this.m_AkumAkum = new global::System.Windows.Forms.RadioButton();
            this.customPanel3 = new global::System.Windows.Forms.Panel();
            this.label10 = new global::System.Windows.Forms.Label();
            this.m_MaximumFlow_Label = new global::System.Windows.Forms.Label();
            this.m_MaximumHeat = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.m_MaximumFlow = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.customPanel9 = new global::System.Windows.Forms.Panel();
            this.m_tempBozp3 = new global::System.Windows.Forms.Label();
            this.m_tempBozp3_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.customPanel1 = new global::System.Windows.Forms.Panel();
            this.m_tempBozp2 = new global::System.Windows.Forms.Label();
            this.m_tempBozp2_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.customPanel8 = new global::System.Windows.Forms.Panel();
            this.m_tempBozp1 = new global::System.Windows.Forms.Label();
            this.m_tempBozp1_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.customPanel7 = new global::System.Windows.Forms.Panel();
            this.m_tempWarm = new global::System.Windows.Forms.Label();
            this.m_tempWarm_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.m_tempWarm_Label = new global::System.Windows.Forms.Label();
            this.m_tempBozp2_Label = new global::System.Windows.Forms.Label();
            this.m_tempBozpContinuouslyPanel = new global::System.Windows.Forms.Panel();
            this.m_tempBozpContinuously_Label = new global::System.Windows.Forms.Label();
            this.TimeInstantOvernight_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.m_tempBozp3_Label = new global::System.Windows.Forms.Label();
            this.m_rpmSoftware = new global::System.Windows.Forms.Label();
            this.m_rpmCendendOption_Label = new global::System.Windows.Forms.Label();
            this.m_TimeInstant_Label = new global::System.Windows.Forms.Label();
            this.m_tempBozpCycle_TimePicker = new global::BravoMex.Infrastructure.Common.Forms.AlsavexHourPicker();
            this.m_manifoldTime_Label = new global::System.Windows.Forms.Label();
            this.m_manifoldTimeStart_TimePicker = new global::BravoMex.Infrastructure.Common.Forms.AlsavexHourPicker();
            this.label27 = new global::System.Windows.Forms.Label();
            this.m_manifoldTimeDay_Label = new global::System.Windows.Forms.Label();
            this.m_ManifoldTimeErrorPanel = new global::System.Windows.Forms.Panel();
            this.m_manifoldTimeAcceptDay_RadioButton = new global::System.Windows.Forms.RadioButton();
            this.m_manifoldTimeAfterEnd_RadioButton = new global::System.Windows.Forms.RadioButton();
            this.label22 = new global::System.Windows.Forms.Label();
            this.label25 = new global::System.Windows.Forms.Label();
            this.m_manifoldTimeStartT_TimePicker = new global::BravoMex.Infrastructure.Common.Forms.AlsavexHourPicker();
            this.m_manifoldTimeEnd_TimePicker = new global::BravoMex.Infrastructure.Common.Forms.AlsavexHourPicker();
            this.label21 = new global::System.Windows.Forms.Label();
            this.m_PanelGeneralData = new global::QuareTix.Common.Forms.AlsavexGroupBox();
            this.m_GeneralDataGroupTable = new global::System.Windows.Forms.TableLayoutPanel();
            this.label15 = new global::System.Windows.Forms.Label();
            this.m_PercentDownloadConsumer_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.m_PercentDownloadConsumerPanel = new global::System.Windows.Forms.Panel();
            this.m_PercentDownloadConsumerAfter_Label = new global::System.Windows.Forms.Label();
            this.FlowNullHeat_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.label17 = new global::System.Windows.Forms.Label();
            this.m_Text_GeneralData_Label = new global::System.Windows.Forms.Label();
            this.m_TempPump3_Check = new global::System.Windows.Forms.ComboBox();
            this.m_rpmCendendOption_Panel = new global::System.Windows.Forms.Panel();
            this.m_rpmCendendOption_Radio = new global::System.Windows.Forms.RadioButton();
            this.m_rpmCendendDefault_Radio = new global::System.Windows.Forms.RadioButton();
            this.m_manifoldTimeDayPickerTo = new global::System.Windows.Forms.Label();
            this.customPanel10 = new global::System.Windows.Forms.Panel();
            this.m_chkAutomatic = new global::System.Windows.Forms.RadioButton();
            this.m_chkManualBalance = new global::System.Windows.Forms.RadioButton();
            this.m_ModulationOptimal_Label = new global::System.Windows.Forms.Label();
            this.m_manifoldTimeDayPicker_Label = new global::System.Windows.Forms.Label();
            this.m_SolarPowerSetting_Label = new global::System.Windows.Forms.Label();
            this.m_SolarPowerDay_Label = new global::System.Windows.Forms.Label();
            this.m_tModulationStartTime = new global::System.Windows.Forms.Panel();
            this.m_ModulationStartTimeThree_TimePicker = new global::BravoMex.Infrastructure.Common.Forms.AlsavexHourPicker();
            this.m_ModulationStartTimeTwo_TimePicker = new global::BravoMex.Infrastructure.Common.Forms.AlsavexHourPicker();
            this.m_ModulationStartTimeOne_TimePicker = new global::BravoMex.Infrastructure.Common.Forms.AlsavexHourPicker();
            this.m_tModulationStopTime = new global::System.Windows.Forms.Panel();
            this.m_ModulationStopTimeThree_TimePicker = new global::BravoMex.Infrastructure.Common.Forms.AlsavexHourPicker();
            this.m_ModulationStopTimeTwo_TimePicker = new global::BravoMex.Infrastructure.Common.Forms.AlsavexHourPicker();
            this.m_ModulationStopTimeOne_TimePicker = new global::BravoMex.Infrastructure.Common.Forms.AlsavexHourPicker();
            this.m_tModulationHeader = new global::System.Windows.Forms.Panel();
            this.m_ModulationHeaderThree_Label = new global::System.Windows.Forms.Label();
            this.m_ModulationHeaderTwo_Label = new global::System.Windows.Forms.Label();
            this.m_ModulationHeaderOne_Label = new global::System.Windows.Forms.Label();
            this.m_ChartGeneral = new global::System.Windows.Forms.Panel();
            this.m_PanelSolarYearPower = new global::QuareTix.Common.Forms.AlsavexGroupBox();
            this.m_tSolarPower = new global::System.Windows.Forms.TableLayoutPanel();
            this.m_SolarPowerConsumer_Label = new global::System.Windows.Forms.Label();
            this.m_SolarPowerTimeAccepted_Label = new global::System.Windows.Forms.Label();
            this.m_PanelTypeStationSolar = new global::System.Windows.Forms.Panel();
            this.label11 = new global::System.Windows.Forms.Label();
            this.HysteresisNullHeat_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.m_TempPump5_Check = new global::System.Windows.Forms.ComboBox();
            this.m_PanelTabRegulatorHeat = new global::QuareTix.Common.Forms.AlsavexGroupBox();
            this.m_trpmCendendOption_Table = new global::System.Windows.Forms.TableLayoutPanel();
            this.m_PanelStartTime_CheckBox = new global::System.Windows.Forms.Panel();
            this.m_StartTime_TimePicker = new global::BravoMex.Infrastructure.Common.Forms.AlsavexHourPicker();
            this.m_PanelEndTime_CheckBox = new global::System.Windows.Forms.Panel();
            this.m_TOn_Label = new global::System.Windows.Forms.Label();
            this.m_TOn_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.m_rpmCendendMany_Panel = new global::System.Windows.Forms.Panel();
            this.m_rpmCendendNotUseOne_Radio = new global::System.Windows.Forms.RadioButton();
            this.m_rpmCendendMany_Radio = new global::System.Windows.Forms.RadioButton();
            this.MinFlowPanel = new global::System.Windows.Forms.Panel();
            this.m_TIntegralRecycle_Label = new global::System.Windows.Forms.Label();
            this.m_TIntegralRecycle_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.m_TIntegralRecycleMinutes_Panel = new global::System.Windows.Forms.Panel();
            this.HysteresisNullHeatMinute_Label = new global::System.Windows.Forms.Label();
            this.m_TIntegralRecycleMinutes_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.m_TModulation_Panel = new global::System.Windows.Forms.Panel();
            this.TimeInstantOvernightMinute_Label = new global::System.Windows.Forms.Label();
            this.m_TModulation_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.m_TPumpImpulse_Panel = new global::System.Windows.Forms.Panel();
            this.m_TPumpImpulse_Label = new global::System.Windows.Forms.Label();
            this.m_TPumpImpulse_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.m_TPumpReverse_Panel = new global::System.Windows.Forms.Panel();
            this.TimeInstantMinute_Label = new global::System.Windows.Forms.Label();
            this.m_TPumpReverse_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.m_AntifrizHystrezis_Label = new global::System.Windows.Forms.Label();
            this.MinFlowNullHeat_Label = new global::System.Windows.Forms.Label();
            this.TimeInstant_Label = new global::System.Windows.Forms.Label();
            this.m_TAntifrizHystrezis_Panel = new global::System.Windows.Forms.Panel();
            this.m_TAntifrizHystrezisHint_Label = new global::System.Windows.Forms.Label();
            this.m_TAntifrizHystrezis_Label = new global::System.Windows.Forms.Label();
            this.m_TAntifrizHystrezis_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.label33 = new global::System.Windows.Forms.Label();
            this.m_PumpReverse_Label = new global::System.Windows.Forms.Label();
            this.FlowNullHeat_Label = new global::System.Windows.Forms.Label();
            this.HysteresisNullHeat_Label = new global::System.Windows.Forms.Label();
            this.TimeInstantOvernight_Label = new global::System.Windows.Forms.Label();
            this.NumberInterval_Label = new global::System.Windows.Forms.Label();
            this.label35 = new global::System.Windows.Forms.Label();
            this.m_ProfileType_ComboBox = new global::System.Windows.Forms.ComboBox();
            this.m_PanelIntegralRecycleMax = new global::QuareTix.Common.Forms.AlsavexGroupBox();
            this.m_tIntegralRecycleMax = new global::System.Windows.Forms.TableLayoutPanel();
            this.m_SolarPowerConsumer_Panel = new global::System.Windows.Forms.Panel();
            this.m_SolarPowerConsumer_Check = new global::System.Windows.Forms.RadioButton();
            this.m_SolarPowerPlant_Check = new global::System.Windows.Forms.RadioButton();
            this.label38 = new global::System.Windows.Forms.Label();
            this.m_IntegralRecycle_Label = new global::System.Windows.Forms.Label();
            this.m_IntegralRecycleValue_Label = new global::System.Windows.Forms.Label();
            this.m_IntegralRecycle_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.m_IntegralRecycleUnit_Label = new global::System.Windows.Forms.Label();
            this.m_IntegralRecycleMax_Panel = new global::System.Windows.Forms.Panel();
            this.m_IntegralRecycleMax_Label = new global::System.Windows.Forms.Label();
            this.m_IntegralRecycleMax_Numeric = new global::QuareTix.Common.Forms.AlsavexNumericEditor();
            this.panel10 = new global::System.Windows.Forms.Panel();
            this.label29 = new global::System.Windows.Forms.Label();
            this.label28 = new global::System.Windows.Forms.Label();
            this.m_RootTlp.SuspendLayout();
            ((global::System.Windows.Forms.Control)(object)this.m_MainGroup).SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.m_PanelTree.SuspendLayout();
            this.m_PanelCombo.SuspendLayout();
            this.m_ChartPanel.SuspendLayout();
            ((global::System.Windows.Forms.Control)(object)this.m_SotwareGroup).SuspendLayout();
            this.m_SotwareTable.SuspendLayout();
            this.m_PanelSoftware.SuspendLayout();
            ((global::System.Windows.Forms.Control)(object)this.m_AkumGroup).SuspendLayout();
            this.m_AkumTable.SuspendLayout();
            this.customPanel11.SuspendLayout();
            this.customPanel3.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_MaximumHeat).BeginInit();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_MaximumFlow).BeginInit();
            this.customPanel9.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_tempBozp3_Numeric).BeginInit();
            this.customPanel1.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_tempBozp2_Numeric).BeginInit();
            this.customPanel8.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_tempBozp1_Numeric).BeginInit();
            this.customPanel7.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_tempWarm_Numeric).BeginInit();
            this.m_tempBozpContinuouslyPanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.TimeInstantOvernight_Numeric).BeginInit();
            this.m_ManifoldTimeErrorPanel.SuspendLayout();
            ((global::System.Windows.Forms.Control)(object)this.m_PanelGeneralData).SuspendLayout();
            this.m_GeneralDataGroupTable.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_PercentDownloadConsumer_Numeric).BeginInit();
            this.m_PercentDownloadConsumerPanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.FlowNullHeat_Numeric).BeginInit();
            this.m_rpmCendendOption_Panel.SuspendLayout();
            this.customPanel10.SuspendLayout();
            this.m_tModulationStartTime.SuspendLayout();
            this.m_tModulationStopTime.SuspendLayout();
            this.m_tModulationHeader.SuspendLayout();
            ((global::System.Windows.Forms.Control)(object)this.m_PanelSolarYearPower).SuspendLayout();
            this.m_tSolarPower.SuspendLayout();
            this.m_PanelTypeStationSolar.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.HysteresisNullHeat_Numeric).BeginInit();
            ((global::System.Windows.Forms.Control)(object)this.m_PanelTabRegulatorHeat).SuspendLayout();
            this.m_trpmCendendOption_Table.SuspendLayout();
            this.m_PanelStartTime_CheckBox.SuspendLayout();
            this.m_PanelEndTime_CheckBox.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_TOn_Numeric).BeginInit();
            this.m_rpmCendendMany_Panel.SuspendLayout();
            this.MinFlowPanel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_TIntegralRecycle_Numeric).BeginInit();
            this.m_TIntegralRecycleMinutes_Panel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_TIntegralRecycleMinutes_Numeric).BeginInit();
            this.m_TModulation_Panel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_TModulation_Numeric).BeginInit();
            this.m_TPumpImpulse_Panel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_TPumpImpulse_Numeric).BeginInit();
            this.m_TPumpReverse_Panel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_TPumpReverse_Numeric).BeginInit();
            this.m_TAntifrizHystrezis_Panel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_TAntifrizHystrezis_Numeric).BeginInit();
            ((global::System.Windows.Forms.Control)(object)this.m_PanelIntegralRecycleMax).SuspendLayout();
            this.m_tIntegralRecycleMax.SuspendLayout();
            this.m_SolarPowerConsumer_Panel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_IntegralRecycle_Numeric).BeginInit();
            this.m_IntegralRecycleMax_Panel.SuspendLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_IntegralRecycleMax_Numeric).BeginInit();
            this.panel10.SuspendLayout();
            this.SuspendLayout();
            // m_Open
            this.m_Open.FileName = "openFileDialog1";
            // m_RootTlp
            this.m_RootTlp.ColumnCount = 3;
            this.m_RootTlp.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_RootTlp.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.m_RootTlp.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_RootTlp.Controls.Add(this.m_MainGroup, 1, 2);
            this.m_RootTlp.Controls.Add(this.panel10, 1, 3);
            this.m_RootTlp.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_RootTlp.Location = new global::System.Drawing.Point(0, 0);
            this.m_RootTlp.Name = "m_RootTlp";
            this.m_RootTlp.RowCount = 5;
            this.m_RootTlp.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 10F));
            this.m_RootTlp.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 40F));
            this.m_RootTlp.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Percent, 100F));
            this.m_RootTlp.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 50F));
            this.m_RootTlp.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_RootTlp.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_RootTlp.Size = new global::System.Drawing.Size(976, 1434);
            this.m_RootTlp.TabIndex = 6;
            // m_MainGroup
            ((global::QuareTix.Common.Forms.AlsavexGroupBox)((object)this.m_MainGroup)).Controls.Add(this.splitContainer1);
            ((global::System.Windows.Forms.Control)(object)this.m_MainGroup).Dock = global::System.Windows.Forms.DockStyle.Fill;
            ((global::System.Windows.Forms.Control)(object)this.m_MainGroup).Location = new global::System.Drawing.Point(23, 53);
            ((global::System.Windows.Forms.Control)(object)this.m_MainGroup).Name = "m_MainGroup";
            ((global::System.Windows.Forms.Control)(object)this.m_MainGroup).Size = new global::System.Drawing.Size(930, 1308);
            ((global::System.Windows.Forms.Control)(object)this.m_MainGroup).TabIndex = 6;
            ((global::System.Windows.Forms.GroupBox)(object)this.m_MainGroup).TabStop = false;
            // splitContainer1
            this.splitContainer1.BackColor = global::System.Drawing.SystemColors.Control;
            this.splitContainer1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new global::System.Drawing.Point(3, 16);
            this.splitContainer1.Name = "splitContainer1";
            // splitContainer1.Panel1
            this.splitContainer1.Panel1.Controls.Add(this.m_PanelTree);
            this.splitContainer1.Panel1.Controls.Add(this.m_PanelCombo);
            // splitContainer1.Panel2
            this.splitContainer1.Panel2.Controls.Add(this.m_ChartPanel);
            this.splitContainer1.Size = new global::System.Drawing.Size(924, 1289);
            this.splitContainer1.SplitterDistance = 188;
            this.splitContainer1.TabIndex = 5;
            // m_PanelTree
            this.m_PanelTree.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Bottom | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.m_PanelTree.BackColor = global::System.Drawing.SystemColors.Window;
            this.m_PanelTree.Controls.Add(this.m_MonthTreeView);
            this.m_PanelTree.Location = new global::System.Drawing.Point(0, 63);
            this.m_PanelTree.Name = "m_PanelTree";
            this.m_PanelTree.Size = new global::System.Drawing.Size(188, 1229);
            this.m_PanelTree.TabIndex = 6;
            // m_MonthTreeView
            ((global::System.Windows.Forms.TreeView)(object)this.m_MonthTreeView).Indent = 20;
            ((global::System.Windows.Forms.TreeView)(object)this.m_MonthTreeView).ItemHeight = 20;
            ((global::System.Windows.Forms.Control)(object)this.m_MonthTreeView).Location = new global::System.Drawing.Point(0, 10);
            ((global::System.Windows.Forms.Control)(object)this.m_MonthTreeView).Name = "m_MonthTreeView";
            treeNode3.Name = "Узел4";
            treeNode3.Text = "14";
            treeNode4.Name = "Узел5";
            treeNode4.Text = "28";
            ((global::System.Windows.Forms.TreeView)(object)this.m_MonthTreeView).Nodes.AddRange(new global::System.Windows.Forms.TreeNode[] {
            treeNode3,
            treeNode4});
            ((global::System.Windows.Forms.Control)(object)this.m_MonthTreeView).Size = new global::System.Drawing.Size(188, 445);
            ((global::System.Windows.Forms.Control)(object)this.m_MonthTreeView).TabIndex = 0;
            ((global::System.Windows.Forms.TreeView)(object)this.m_MonthTreeView).AfterSelect += new global::System.Windows.Forms.TreeViewEventHandler(this.m_TempMesureTreeView_AfterSelect);
            // m_PanelCombo
            this.m_PanelCombo.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.m_PanelCombo.BackColor = global::System.Drawing.SystemColors.Window;
            this.m_PanelCombo.Controls.Add(this.m_LabelCombo);
            this.m_PanelCombo.Controls.Add(this.m_PeriodicityTime);
            this.m_PanelCombo.Location = new global::System.Drawing.Point(0, 0);
            this.m_PanelCombo.Name = "m_PanelCombo";
            this.m_PanelCombo.Size = new global::System.Drawing.Size(188, 60);
            this.m_PanelCombo.TabIndex = 5;
            // m_LabelCombo
            this.m_LabelCombo.AutoSize = true;
            this.m_LabelCombo.Location = new global::System.Drawing.Point(3, 3);
            this.m_LabelCombo.Name = "m_LabelCombo";
            this.m_LabelCombo.Size = new global::System.Drawing.Size(95, 13);
            this.m_LabelCombo.TabIndex = 6;
            this.m_LabelCombo.Text = "Тип регулирования";
            // m_PeriodicityTime
            this.m_PeriodicityTime.Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            this.m_PeriodicityTime.FormattingEnabled = true;
            this.m_PeriodicityTime.Location = new global::System.Drawing.Point(6, 23);
            this.m_PeriodicityTime.Margin = new global::System.Windows.Forms.Padding(3, 3, 3, 20);
            this.m_PeriodicityTime.Name = "m_PeriodicityTime";
            this.m_PeriodicityTime.Size = new global::System.Drawing.Size(174, 21);
            this.m_PeriodicityTime.TabIndex = 1;
            this.m_PeriodicityTime.SelectedIndexChanged += new global::System.EventHandler(this.m_PeriodicityTime_SelectedIndexChanged);
            // m_ChartPanel
            this.m_ChartPanel.AutoScroll = true;
            this.m_ChartPanel.BackColor = global::System.Drawing.SystemColors.Window;
            this.m_ChartPanel.Controls.Add(this.m_PanelGeneralData);
            this.m_ChartPanel.Controls.Add(this.m_SotwareGroup);
            this.m_ChartPanel.Controls.Add(this.m_AkumGroup);
            this.m_ChartPanel.Controls.Add(this.m_PanelSolarYearPower);
            this.m_ChartPanel.Controls.Add(this.m_PanelTabRegulatorHeat);
            this.m_ChartPanel.Controls.Add(this.m_PanelIntegralRecycleMax);
            this.m_ChartPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_ChartPanel.Location = new global::System.Drawing.Point(0, 0);
            this.m_ChartPanel.Name = "m_ChartPanel";
            this.m_ChartPanel.Size = new global::System.Drawing.Size(732, 1289);
            this.m_ChartPanel.TabIndex = 1;
            this.m_ChartPanel.Resize += new global::System.EventHandler(this.m_ChartPanel_Resize);
            // m_SotwareGroup
            ((global::System.Windows.Forms.Control)(object)this.m_SotwareGroup).Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            ((global::QuareTix.Common.Forms.AlsavexGroupBox)((object)this.m_SotwareGroup)).Controls.Add(this.m_SotwareTable);
            ((global::System.Windows.Forms.Control)(object)this.m_SotwareGroup).Location = new global::System.Drawing.Point(10, 445);
            ((global::System.Windows.Forms.Control)(object)this.m_SotwareGroup).Margin = new global::System.Windows.Forms.Padding(10, 3, 3, 3);
            ((global::System.Windows.Forms.Control)(object)this.m_SotwareGroup).MinimumSize = new global::System.Drawing.Size(350, 0);
            ((global::System.Windows.Forms.Control)(object)this.m_SotwareGroup).Name = "m_SotwareGroup";
            ((global::System.Windows.Forms.Control)(object)this.m_SotwareGroup).Size = new global::System.Drawing.Size(550, 150);
            ((global::System.Windows.Forms.Control)(object)this.m_SotwareGroup).TabIndex = 3;
            ((global::System.Windows.Forms.GroupBox)(object)this.m_SotwareGroup).TabStop = false;
            ((global::System.Windows.Forms.Control)(object)this.m_SotwareGroup).Text = "Тип ПО";
            // m_SotwareTable
            this.m_SotwareTable.ColumnCount = 2;
            this.m_SotwareTable.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 30F));
            this.m_SotwareTable.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 70F));
            this.m_SotwareTable.Controls.Add(this.m_PanelSoftware, 1, 0);
            this.m_SotwareTable.Controls.Add(this.m_LabelSoftware, 1, 1);
            this.m_SotwareTable.Controls.Add(this.m_LabelMaximumWarming, 0, 0);
            this.m_SotwareTable.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_SotwareTable.Location = new global::System.Drawing.Point(3, 16);
            this.m_SotwareTable.Name = "m_SotwareTable";
            this.m_SotwareTable.RowCount = 5;
            this.m_SotwareTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 90F));
            this.m_SotwareTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_SotwareTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_SotwareTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_SotwareTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_SotwareTable.Size = new global::System.Drawing.Size(544, 131);
            this.m_SotwareTable.TabIndex = 1;
            // m_PanelSoftware
            this.m_PanelSoftware.Controls.Add(this.m_SotwareRacek);
            this.m_PanelSoftware.Controls.Add(this.m_SotwareSerPek);
            this.m_PanelSoftware.Controls.Add(this.m_SotwareStandardny);
            this.m_PanelSoftware.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_PanelSoftware.Location = new global::System.Drawing.Point(163, 0);
            this.m_PanelSoftware.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_PanelSoftware.Name = "m_PanelSoftware";
            this.m_PanelSoftware.Size = new global::System.Drawing.Size(381, 90);
            this.m_PanelSoftware.TabIndex = 15;
            // m_SotwareRacek
            this.m_SotwareRacek.AutoSize = true;
            this.m_SotwareRacek.Location = new global::System.Drawing.Point(3, 31);
            this.m_SotwareRacek.Name = "m_SotwareRacek";
            this.m_SotwareRacek.Size = new global::System.Drawing.Size(138, 17);
            this.m_SotwareRacek.TabIndex = 2;
            this.m_SotwareRacek.TabStop = true;
            this.m_SotwareRacek.Text = "Кольцевая коллректоры";
            this.m_SotwareRacek.UseVisualStyleBackColor = true;
            this.m_SotwareRacek.CheckedChanged += new global::System.EventHandler(this.SettingChanged);
            // m_SotwareSerPek
            this.m_SotwareSerPek.AutoSize = true;
            this.m_SotwareSerPek.Location = new global::System.Drawing.Point(3, 8);
            this.m_SotwareSerPek.Name = "m_SotwareSerPek";
            this.m_SotwareSerPek.Size = new global::System.Drawing.Size(107, 17);
            this.m_SotwareSerPek.TabIndex = 2;
            this.m_SotwareSerPek.TabStop = true;
            this.m_SotwareSerPek.Text = "С накопительным бак";
            this.m_SotwareSerPek.UseVisualStyleBackColor = true;
            this.m_SotwareSerPek.CheckedChanged += new global::System.EventHandler(this.SettingChanged);
            // m_SotwareStandardny
            this.m_SotwareStandardny.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_SotwareStandardny.AutoSize = true;
            this.m_SotwareStandardny.Location = new global::System.Drawing.Point(3, 54);
            this.m_SotwareStandardny.Name = "m_SotwareStandardny";
            this.m_SotwareStandardny.Size = new global::System.Drawing.Size(98, 17);
            this.m_SotwareStandardny.TabIndex = 2;
            this.m_SotwareStandardny.TabStop = true;
            this.m_SotwareStandardny.Text = "Стандартный";
            this.m_SotwareStandardny.UseVisualStyleBackColor = true;
            this.m_SotwareStandardny.CheckedChanged += new global::System.EventHandler(this.SettingChanged);
            // m_LabelSoftware
            this.m_LabelSoftware.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_LabelSoftware.AutoSize = true;
            this.m_LabelSoftware.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_LabelSoftware.Location = new global::System.Drawing.Point(166, 98);
            this.m_LabelSoftware.Name = "m_LabelSoftware";
            this.m_LabelSoftware.Size = new global::System.Drawing.Size(240, 13);
            this.m_LabelSoftware.TabIndex = 0;
            this.m_LabelSoftware.Text = "Опредиляются при создании регулирования";
            // m_LabelMaximumWarming
            this.m_LabelMaximumWarming.AutoSize = true;
            this.m_LabelMaximumWarming.Location = new global::System.Drawing.Point(3, 10);
            this.m_LabelMaximumWarming.Margin = new global::System.Windows.Forms.Padding(3, 10, 3, 0);
            this.m_LabelMaximumWarming.Name = "m_LabelMaximumWarming";
            this.m_LabelMaximumWarming.Size = new global::System.Drawing.Size(90, 13);
            this.m_LabelMaximumWarming.TabIndex = 0;
            this.m_LabelMaximumWarming.Text = "Тип программного";
            // m_AkumGroup
            ((global::System.Windows.Forms.Control)(object)this.m_AkumGroup).Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            ((global::QuareTix.Common.Forms.AlsavexGroupBox)((object)this.m_AkumGroup)).Controls.Add(this.m_AkumTable);
            ((global::System.Windows.Forms.Control)(object)this.m_AkumGroup).Location = new global::System.Drawing.Point(10, 601);
            ((global::System.Windows.Forms.Control)(object)this.m_AkumGroup).Margin = new global::System.Windows.Forms.Padding(10, 3, 3, 3);
            ((global::System.Windows.Forms.Control)(object)this.m_AkumGroup).MinimumSize = new global::System.Drawing.Size(350, 0);
            ((global::System.Windows.Forms.Control)(object)this.m_AkumGroup).Name = "m_AkumGroup";
            ((global::System.Windows.Forms.Control)(object)this.m_AkumGroup).Size = new global::System.Drawing.Size(550, 512);
            ((global::System.Windows.Forms.Control)(object)this.m_AkumGroup).TabIndex = 4;
            ((global::System.Windows.Forms.GroupBox)(object)this.m_AkumGroup).TabStop = false;
            ((global::System.Windows.Forms.Control)(object)this.m_AkumGroup).Text = "Аккумуляция";
            // m_AkumTable
            this.m_AkumTable.ColumnCount = 2;
            this.m_AkumTable.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 30F));
            this.m_AkumTable.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 70F));
            this.m_AkumTable.Controls.Add(this.customPanel11, 1, 8);
            this.m_AkumTable.Controls.Add(this.customPanel3, 1, 6);
            this.m_AkumTable.Controls.Add(this.customPanel9, 1, 3);
            this.m_AkumTable.Controls.Add(this.customPanel1, 1, 2);
            this.m_AkumTable.Controls.Add(this.customPanel8, 1, 1);
            this.m_AkumTable.Controls.Add(this.customPanel7, 1, 0);
            this.m_AkumTable.Controls.Add(this.m_tempWarm_Label, 0, 0);
            this.m_AkumTable.Controls.Add(this.m_tempBozp2_Label, 0, 1);
            this.m_AkumTable.Controls.Add(this.m_tempBozpContinuouslyPanel, 1, 9);
            this.m_AkumTable.Controls.Add(this.m_tempBozp3_Label, 0, 2);
            this.m_AkumTable.Controls.Add(this.m_rpmSoftware, 0, 3);
            this.m_AkumTable.Controls.Add(this.m_rpmCendendOption_Label, 0, 9);
            this.m_AkumTable.Controls.Add(this.m_TimeInstant_Label, 0, 8);
            this.m_AkumTable.Controls.Add(this.m_tempBozpCycle_TimePicker, 1, 10);
            this.m_AkumTable.Controls.Add(this.m_manifoldTime_Label, 0, 10);
            this.m_AkumTable.Controls.Add(this.m_manifoldTimeStart_TimePicker, 1, 11);
            this.m_AkumTable.Controls.Add(this.label27, 0, 11);
            this.m_AkumTable.Controls.Add(this.m_manifoldTimeDay_Label, 0, 5);
            this.m_AkumTable.Controls.Add(this.m_ManifoldTimeErrorPanel, 1, 5);
            this.m_AkumTable.Controls.Add(this.label22, 0, 14);
            this.m_AkumTable.Controls.Add(this.label25, 0, 15);
            this.m_AkumTable.Controls.Add(this.m_manifoldTimeStartT_TimePicker, 1, 14);
            this.m_AkumTable.Controls.Add(this.m_manifoldTimeEnd_TimePicker, 1, 15);
            this.m_AkumTable.Controls.Add(this.label21, 0, 13);
            this.m_AkumTable.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_AkumTable.Location = new global::System.Drawing.Point(3, 16);
            this.m_AkumTable.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_AkumTable.Name = "m_AkumTable";
            this.m_AkumTable.RowCount = 17;
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 10F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 10F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 10F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 10F));
            this.m_AkumTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 20F));
            this.m_AkumTable.Size = new global::System.Drawing.Size(544, 493);
            this.m_AkumTable.TabIndex = 2;
            // customPanel11
            this.customPanel11.Controls.Add(this.m_AkumSmesny);
            this.customPanel11.Controls.Add(this.m_AkumAkum);
            this.customPanel11.Location = new global::System.Drawing.Point(163, 200);
            this.customPanel11.Margin = new global::System.Windows.Forms.Padding(0);
            this.customPanel11.Name = "customPanel11";
            this.customPanel11.Size = new global::System.Drawing.Size(241, 30);
            this.customPanel11.TabIndex = 15;
            // m_AkumSmesny
            this.m_AkumSmesny.AutoSize = true;
            this.m_AkumSmesny.Location = new global::System.Drawing.Point(69, 6);
            this.m_AkumSmesny.Name = "m_AkumSmesny";
            this.m_AkumSmesny.Size = new global::System.Drawing.Size(62, 17);
            this.m_AkumSmesny.TabIndex = 45;
            this.m_AkumSmesny.TabStop = true;
            this.m_AkumSmesny.Text = "Смшный";
            this.m_AkumSmesny.UseVisualStyleBackColor = true;
            this.m_AkumSmesny.CheckedChanged += new global::System.EventHandler(this.m_AkumSmesny_CheckedChanged);
            // m_AkumAkum
            this.m_AkumAkum.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_AkumAkum.AutoSize = true;
            this.m_AkumAkum.Location = new global::System.Drawing.Point(3, 6);
            this.m_AkumAkum.Name = "m_AkumAkum";
            this.m_AkumAkum.Size = new global::System.Drawing.Size(51, 17);
            this.m_AkumAkum.TabIndex = 40;
            this.m_AkumAkum.TabStop = true;
            this.m_AkumAkum.Text = "Акум";
            this.m_AkumAkum.UseVisualStyleBackColor = true;
            this.m_AkumAkum.CheckedChanged += new global::System.EventHandler(this.m_AkumAkum_CheckedChanged);
            // customPanel3
            this.customPanel3.Controls.Add(this.label10);
            this.customPanel3.Controls.Add(this.m_MaximumFlow_Label);
            this.customPanel3.Controls.Add(this.m_MaximumHeat);
            this.customPanel3.Controls.Add(this.m_MaximumFlow);
            this.customPanel3.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.customPanel3.Location = new global::System.Drawing.Point(163, 160);
            this.customPanel3.Margin = new global::System.Windows.Forms.Padding(0);
            this.customPanel3.Name = "customPanel3";
            this.customPanel3.Size = new global::System.Drawing.Size(381, 30);
            this.customPanel3.TabIndex = 14;
            // label10
            this.label10.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.label10.AutoSize = true;
            this.label10.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.label10.Location = new global::System.Drawing.Point(211, 8);
            this.label10.Name = "label10";
            this.label10.Size = new global::System.Drawing.Size(30, 13);
            this.label10.TabIndex = 0;
            this.label10.Text = "Вт/г";
            // m_MaximumFlow_Label
            this.m_MaximumFlow_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_MaximumFlow_Label.AutoSize = true;
            this.m_MaximumFlow_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_MaximumFlow_Label.Location = new global::System.Drawing.Point(74, 8);
            this.m_MaximumFlow_Label.Name = "m_MaximumFlow_Label";
            this.m_MaximumFlow_Label.Size = new global::System.Drawing.Size(24, 13);
            this.m_MaximumFlow_Label.TabIndex = 0;
            this.m_MaximumFlow_Label.Text = "";
            // m_MaximumHeat
            this.m_MaximumHeat.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_MaximumHeat.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_MaximumHeat.InterceptArrowKeys = false;
            this.m_MaximumHeat.Location = new global::System.Drawing.Point(140, 6);
            this.m_MaximumHeat.Maximum = new decimal(new int[] {
            100000000,
            0,
            0,
            0});
            this.m_MaximumHeat.Name = "m_MaximumHeat";
            this.m_MaximumHeat.Size = new global::System.Drawing.Size(65, 16);
            this.m_MaximumHeat.TabIndex = 35;
            this.m_MaximumHeat.ValueChanged += new global::System.EventHandler(this.m_MaximumProceedToHeat_NumericChanged);
            this.m_MaximumHeat.Leave += new global::System.EventHandler(this.Numeric_Leave);
            // m_MaximumFlow
            this.m_MaximumFlow.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_MaximumFlow.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_MaximumFlow.DecimalPlaces = 2;
            this.m_MaximumFlow.InterceptArrowKeys = false;
            this.m_MaximumFlow.Location = new global::System.Drawing.Point(3, 6);
            this.m_MaximumFlow.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.m_MaximumFlow.Name = "m_MaximumFlow";
            this.m_MaximumFlow.Size = new global::System.Drawing.Size(65, 16);
            this.m_MaximumFlow.TabIndex = 30;
            this.m_MaximumFlow.ValueChanged += new global::System.EventHandler(this.m_MaximumProceedFlow_NumericChanged);
            // customPanel9
            this.customPanel9.Controls.Add(this.m_tempBozp3);
            this.customPanel9.Controls.Add(this.m_tempBozp3_Numeric);
            this.customPanel9.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.customPanel9.Location = new global::System.Drawing.Point(163, 90);
            this.customPanel9.Margin = new global::System.Windows.Forms.Padding(0);
            this.customPanel9.Name = "customPanel9";
            this.customPanel9.Size = new global::System.Drawing.Size(381, 30);
            this.customPanel9.TabIndex = 9;
            // m_tempBozp3
            this.m_tempBozp3.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_tempBozp3.AutoSize = true;
            this.m_tempBozp3.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_tempBozp3.Location = new global::System.Drawing.Point(74, 8);
            this.m_tempBozp3.Name = "m_tempBozp3";
            this.m_tempBozp3.Size = new global::System.Drawing.Size(18, 13);
            this.m_tempBozp3.TabIndex = 0;
            this.m_tempBozp3.Text = "°Ц";
            // m_tempBozp3_Numeric
            this.m_tempBozp3_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_tempBozp3_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_tempBozp3_Numeric.DecimalPlaces = 1;
            this.m_tempBozp3_Numeric.InterceptArrowKeys = false;
            this.m_tempBozp3_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.m_tempBozp3_Numeric.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.m_tempBozp3_Numeric.Name = "m_tempBozp3_Numeric";
            this.m_tempBozp3_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.m_tempBozp3_Numeric.TabIndex = 15;
            this.m_tempBozp3_Numeric.ValueChanged += new global::System.EventHandler(this.m_tempBozp3_Numeric_ValueChanged);
            // customPanel1
            this.customPanel1.Controls.Add(this.m_tempBozp2);
            this.customPanel1.Controls.Add(this.m_tempBozp2_Numeric);
            this.customPanel1.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.customPanel1.Location = new global::System.Drawing.Point(163, 60);
            this.customPanel1.Margin = new global::System.Windows.Forms.Padding(0);
            this.customPanel1.Name = "customPanel1";
            this.customPanel1.Size = new global::System.Drawing.Size(381, 30);
            this.customPanel1.TabIndex = 8;
            // m_tempBozp2
            this.m_tempBozp2.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_tempBozp2.AutoSize = true;
            this.m_tempBozp2.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_tempBozp2.Location = new global::System.Drawing.Point(74, 8);
            this.m_tempBozp2.Name = "m_tempBozp2";
            this.m_tempBozp2.Size = new global::System.Drawing.Size(18, 13);
            this.m_tempBozp2.TabIndex = 0;
            this.m_tempBozp2.Text = "°Ц";
            // m_tempBozp2_Numeric
            this.m_tempBozp2_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_tempBozp2_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_tempBozp2_Numeric.DecimalPlaces = 1;
            this.m_tempBozp2_Numeric.InterceptArrowKeys = false;
            this.m_tempBozp2_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.m_tempBozp2_Numeric.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.m_tempBozp2_Numeric.Name = "m_tempBozp2_Numeric";
            this.m_tempBozp2_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.m_tempBozp2_Numeric.TabIndex = 10;
            this.m_tempBozp2_Numeric.ValueChanged += new global::System.EventHandler(this.m_tempBozp2_Numeric_ValueChanged);
            // customPanel8
            this.customPanel8.Controls.Add(this.m_tempBozp1);
            this.customPanel8.Controls.Add(this.m_tempBozp1_Numeric);
            this.customPanel8.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.customPanel8.Location = new global::System.Drawing.Point(163, 30);
            this.customPanel8.Margin = new global::System.Windows.Forms.Padding(0);
            this.customPanel8.Name = "customPanel8";
            this.customPanel8.Size = new global::System.Drawing.Size(381, 30);
            this.customPanel8.TabIndex = 6;
            // m_tempBozp1
            this.m_tempBozp1.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_tempBozp1.AutoSize = true;
            this.m_tempBozp1.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_tempBozp1.Location = new global::System.Drawing.Point(74, 8);
            this.m_tempBozp1.Name = "m_tempBozp1";
            this.m_tempBozp1.Size = new global::System.Drawing.Size(18, 13);
            this.m_tempBozp1.TabIndex = 0;
            this.m_tempBozp1.Text = "°Ц";
            // m_tempBozp1_Numeric
            this.m_tempBozp1_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_tempBozp1_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_tempBozp1_Numeric.DecimalPlaces = 1;
            this.m_tempBozp1_Numeric.InterceptArrowKeys = false;
            this.m_tempBozp1_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.m_tempBozp1_Numeric.Name = "m_tempBozp1_Numeric";
            this.m_tempBozp1_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.m_tempBozp1_Numeric.TabIndex = 5;
            this.m_tempBozp1_Numeric.ValueChanged += new global::System.EventHandler(this.m_tempBozp1_Numeric_ValueChanged);
            // customPanel7
            this.customPanel7.Controls.Add(this.m_tempWarm);
            this.customPanel7.Controls.Add(this.m_tempWarm_Numeric);
            this.customPanel7.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.customPanel7.Location = new global::System.Drawing.Point(163, 0);
            this.customPanel7.Margin = new global::System.Windows.Forms.Padding(0);
            this.customPanel7.Name = "customPanel7";
            this.customPanel7.Size = new global::System.Drawing.Size(381, 30);
            this.customPanel7.TabIndex = 5;
            // m_tempWarm
            this.m_tempWarm.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_tempWarm.AutoSize = true;
            this.m_tempWarm.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_tempWarm.Location = new global::System.Drawing.Point(74, 8);
            this.m_tempWarm.Name = "m_tempWarm";
            this.m_tempWarm.Size = new global::System.Drawing.Size(18, 13);
            this.m_tempWarm.TabIndex = 0;
            this.m_tempWarm.Text = "";
            // m_tempWarm_Numeric
            this.m_tempWarm_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_tempWarm_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_tempWarm_Numeric.DecimalPlaces = 1;
            this.m_tempWarm_Numeric.InterceptArrowKeys = false;
            this.m_tempWarm_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.m_tempWarm_Numeric.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_tempWarm_Numeric.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_tempWarm_Numeric.Name = "m_tempWarm_Numeric";
            this.m_tempWarm_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.m_tempWarm_Numeric.TabIndex = 1;
            this.m_tempWarm_Numeric.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_tempWarm_Numeric.ValueChanged += new global::System.EventHandler(this.m_tempWarm_Numeric_ValueChanged);
            // m_tempWarm_Label
            this.m_tempWarm_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_tempWarm_Label.AutoSize = true;
            this.m_tempWarm_Label.Location = new global::System.Drawing.Point(3, 8);
            this.m_tempWarm_Label.Name = "m_tempWarm_Label";
            this.m_tempWarm_Label.Size = new global::System.Drawing.Size(139, 13);
            this.m_tempWarm_Label.TabIndex = 0;
            this.m_tempWarm_Label.Text = "Тепло в коллекторах (кВт)";
            // m_tempBozp2_Label
            this.m_tempBozp2_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_tempBozp2_Label.AutoSize = true;
            this.m_tempBozp2_Label.Location = new global::System.Drawing.Point(3, 38);
            this.m_tempBozp2_Label.Name = "m_tempBozp2_Label";
            this.m_tempBozp2_Label.Size = new global::System.Drawing.Size(114, 13);
            this.m_tempBozp2_Label.TabIndex = 0;
            this.m_tempBozp2_Label.Text = "Температура с баком";
            // m_tempBozpContinuouslyPanel
            this.m_tempBozpContinuouslyPanel.Controls.Add(this.m_tempBozpContinuously_Label);
            this.m_tempBozpContinuouslyPanel.Controls.Add(this.TimeInstantOvernight_Numeric);
            this.m_tempBozpContinuouslyPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_tempBozpContinuouslyPanel.Location = new global::System.Drawing.Point(163, 230);
            this.m_tempBozpContinuouslyPanel.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_tempBozpContinuouslyPanel.Name = "m_tempBozpContinuouslyPanel";
            this.m_tempBozpContinuouslyPanel.Size = new global::System.Drawing.Size(381, 30);
            this.m_tempBozpContinuouslyPanel.TabIndex = 4;
            // m_tempBozpContinuously_Label
            this.m_tempBozpContinuously_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_tempBozpContinuously_Label.AutoSize = true;
            this.m_tempBozpContinuously_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_tempBozpContinuously_Label.Location = new global::System.Drawing.Point(74, 8);
            this.m_tempBozpContinuously_Label.Name = "m_tempBozpContinuously_Label";
            this.m_tempBozpContinuously_Label.Size = new global::System.Drawing.Size(14, 13);
            this.m_tempBozpContinuously_Label.TabIndex = 0;
            this.m_tempBozpContinuously_Label.Text = "";
            // TimeInstantOvernight_Numeric
            this.TimeInstantOvernight_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.TimeInstantOvernight_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.TimeInstantOvernight_Numeric.DecimalPlaces = 1;
            this.TimeInstantOvernight_Numeric.InterceptArrowKeys = false;
            this.TimeInstantOvernight_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.TimeInstantOvernight_Numeric.Name = "TimeInstantOvernight_Numeric";
            this.TimeInstantOvernight_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.TimeInstantOvernight_Numeric.TabIndex = 50;
            this.TimeInstantOvernight_Numeric.ValueChanged += new global::System.EventHandler(this.TimeInstantOvernight_Numeric_ValueChanged);
            // m_tempBozp3_Label
            this.m_tempBozp3_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_tempBozp3_Label.AutoSize = true;
            this.m_tempBozp3_Label.Location = new global::System.Drawing.Point(3, 68);
            this.m_tempBozp3_Label.Name = "m_tempBozp3_Label";
            this.m_tempBozp3_Label.Size = new global::System.Drawing.Size(140, 13);
            this.m_tempBozp3_Label.TabIndex = 0;
            this.m_tempBozp3_Label.Text = "Температура входной вход";
            // m_rpmSoftware
            this.m_rpmSoftware.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_rpmSoftware.AutoSize = true;
            this.m_rpmSoftware.Location = new global::System.Drawing.Point(3, 92);
            this.m_rpmSoftware.Name = "m_rpmSoftware";
            this.m_rpmSoftware.Size = new global::System.Drawing.Size(152, 26);
            this.m_rpmSoftware.TabIndex = 0;
            this.m_rpmSoftware.Text = "Будет повторько измерение";
            // m_rpmCendendOption_Label
            this.m_rpmCendendOption_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_rpmCendendOption_Label.AutoSize = true;
            this.m_rpmCendendOption_Label.Location = new global::System.Drawing.Point(3, 238);
            this.m_rpmCendendOption_Label.Name = "m_rpmCendendOption_Label";
            this.m_rpmCendendOption_Label.Size = new global::System.Drawing.Size(143, 13);
            this.m_rpmCendendOption_Label.TabIndex = 0;
            this.m_rpmCendendOption_Label.Text = "Основные настройки";
            // m_TimeInstant_Label
            this.m_TimeInstant_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TimeInstant_Label.AutoSize = true;
            this.m_TimeInstant_Label.Location = new global::System.Drawing.Point(3, 208);
            this.m_TimeInstant_Label.Name = "m_TimeInstant_Label";
            this.m_TimeInstant_Label.Size = new global::System.Drawing.Size(143, 13);
            this.m_TimeInstant_Label.TabIndex = 0;
            this.m_TimeInstant_Label.Text = "Вид периодичности измерения";
            // m_tempBozpCycle_TimePicker
            this.m_tempBozpCycle_TimePicker.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_tempBozpCycle_TimePicker.CustomFormat = "F";
            this.m_tempBozpCycle_TimePicker.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_tempBozpCycle_TimePicker.Location = new global::System.Drawing.Point(166, 265);
            this.m_tempBozpCycle_TimePicker.MaxDate = new global::System.DateTime(2021, 1, 2, 0, 0, 0, 0);
            this.m_tempBozpCycle_TimePicker.MinDate = new global::System.DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.m_tempBozpCycle_TimePicker.Name = "m_tempBozpCycle_TimePicker";
            this.m_tempBozpCycle_TimePicker.ShowUpDown = true;
            this.m_tempBozpCycle_TimePicker.Size = new global::System.Drawing.Size(64, 20);
            this.m_tempBozpCycle_TimePicker.TabIndex = 55;
            this.m_tempBozpCycle_TimePicker.Value = new global::System.DateTime(2021, 1, 1, 22, 0, 0, 0);
            this.m_tempBozpCycle_TimePicker.ValueChanged += new global::System.EventHandler(this.m_tempBozpCycle_TimePicker_ValueChanged);
            // m_manifoldTime_Label
            this.m_manifoldTime_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_manifoldTime_Label.AutoSize = true;
            this.m_manifoldTime_Label.Location = new global::System.Drawing.Point(3, 262);
            this.m_manifoldTime_Label.Name = "m_manifoldTime_Label";
            this.m_manifoldTime_Label.Size = new global::System.Drawing.Size(153, 26);
            this.m_manifoldTime_Label.TabIndex = 0;
            this.m_manifoldTime_Label.Text = "Продолжительность цикла";
            // m_manifoldTimeStart_TimePicker
            this.m_manifoldTimeStart_TimePicker.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_manifoldTimeStart_TimePicker.CustomFormat = "F";
            this.m_manifoldTimeStart_TimePicker.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_manifoldTimeStart_TimePicker.Location = new global::System.Drawing.Point(166, 295);
            this.m_manifoldTimeStart_TimePicker.MaxDate = new global::System.DateTime(2021, 1, 2, 0, 0, 0, 0);
            this.m_manifoldTimeStart_TimePicker.MinDate = new global::System.DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.m_manifoldTimeStart_TimePicker.Name = "m_manifoldTimeStart_TimePicker";
            this.m_manifoldTimeStart_TimePicker.ShowUpDown = true;
            this.m_manifoldTimeStart_TimePicker.Size = new global::System.Drawing.Size(64, 20);
            this.m_manifoldTimeStart_TimePicker.TabIndex = 60;
            this.m_manifoldTimeStart_TimePicker.Value = new global::System.DateTime(2021, 1, 1, 6, 0, 0, 0);
            this.m_manifoldTimeStart_TimePicker.ValueChanged += new global::System.EventHandler(this.m_manifoldTimeStart_TimePicker_ValueChanged);
            // label27
            this.label27.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.label27.AutoSize = true;
            this.label27.Location = new global::System.Drawing.Point(3, 292);
            this.label27.Name = "label27";
            this.label27.Size = new global::System.Drawing.Size(156, 26);
            this.label27.TabIndex = 0;
            this.label27.Text = "Время нучала действия регулирования";
            // m_manifoldTimeDay_Label
            this.m_manifoldTimeDay_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_manifoldTimeDay_Label.AutoSize = true;
            this.m_manifoldTimeDay_Label.Location = new global::System.Drawing.Point(3, 132);
            this.m_manifoldTimeDay_Label.Name = "m_manifoldTimeDay_Label";
            this.m_manifoldTimeDay_Label.Size = new global::System.Drawing.Size(152, 26);
            this.m_manifoldTimeDay_Label.TabIndex = 0;
            this.m_manifoldTimeDay_Label.Text = "Население потребуется при\r\n которов возникнет ошибка";
            // m_ManifoldTimeErrorPanel
            this.m_ManifoldTimeErrorPanel.Controls.Add(this.m_manifoldTimeAcceptDay_RadioButton);
            this.m_ManifoldTimeErrorPanel.Controls.Add(this.m_manifoldTimeAfterEnd_RadioButton);
            this.m_ManifoldTimeErrorPanel.Location = new global::System.Drawing.Point(163, 130);
            this.m_ManifoldTimeErrorPanel.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_ManifoldTimeErrorPanel.Name = "m_ManifoldTimeErrorPanel";
            this.m_ManifoldTimeErrorPanel.Size = new global::System.Drawing.Size(241, 30);
            this.m_ManifoldTimeErrorPanel.TabIndex = 15;
            // m_manifoldTimeAcceptDay_RadioButton
            this.m_manifoldTimeAcceptDay_RadioButton.AutoSize = true;
            this.m_manifoldTimeAcceptDay_RadioButton.Location = new global::System.Drawing.Point(140, 6);
            this.m_manifoldTimeAcceptDay_RadioButton.Name = "m_manifoldTimeAcceptDay_RadioButton";
            this.m_manifoldTimeAcceptDay_RadioButton.Size = new global::System.Drawing.Size(114, 17);
            this.m_manifoldTimeAcceptDay_RadioButton.TabIndex = 25;
            this.m_manifoldTimeAcceptDay_RadioButton.TabStop = true;
            this.m_manifoldTimeAcceptDay_RadioButton.Text = "Засинать до Утро";
            this.m_manifoldTimeAcceptDay_RadioButton.UseVisualStyleBackColor = true;
            this.m_manifoldTimeAcceptDay_RadioButton.CheckedChanged += new global::System.EventHandler(this.m_manifoldTimeAcceptDay_RadioButton_CheckedChanged);
            // m_manifoldTimeAfterEnd_RadioButton
            this.m_manifoldTimeAfterEnd_RadioButton.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_manifoldTimeAfterEnd_RadioButton.AutoSize = true;
            this.m_manifoldTimeAfterEnd_RadioButton.Location = new global::System.Drawing.Point(3, 6);
            this.m_manifoldTimeAfterEnd_RadioButton.Name = "m_manifoldTimeAfterEnd_RadioButton";
            this.m_manifoldTimeAfterEnd_RadioButton.Size = new global::System.Drawing.Size(101, 17);
            this.m_manifoldTimeAfterEnd_RadioButton.TabIndex = 20;
            this.m_manifoldTimeAfterEnd_RadioButton.TabStop = true;
            this.m_manifoldTimeAfterEnd_RadioButton.Text = "Следующим днем";
            this.m_manifoldTimeAfterEnd_RadioButton.UseVisualStyleBackColor = true;
            this.m_manifoldTimeAfterEnd_RadioButton.CheckedChanged += new global::System.EventHandler(this.m_manifoldTimeAfterEnd_RadioButton_CheckedChanged);
            // label22
            this.label22.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.label22.AutoSize = true;
            this.label22.Location = new global::System.Drawing.Point(3, 368);
            this.label22.Name = "label22";
            this.label22.Size = new global::System.Drawing.Size(115, 13);
            this.label22.TabIndex = 17;
            this.label22.Text = "Время завершения:";
            // label25
            this.label25.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.label25.AutoSize = true;
            this.label25.Location = new global::System.Drawing.Point(3, 398);
            this.label25.Name = "label25";
            this.label25.Size = new global::System.Drawing.Size(112, 13);
            this.label25.TabIndex = 18;
            this.label25.Text = "Время засыпания:";
            // m_manifoldTimeStartT_TimePicker
            this.m_manifoldTimeStartT_TimePicker.AllowDrop = true;
            this.m_manifoldTimeStartT_TimePicker.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_manifoldTimeStartT_TimePicker.CustomFormat = "F";
            this.m_manifoldTimeStartT_TimePicker.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_manifoldTimeStartT_TimePicker.Location = new global::System.Drawing.Point(166, 365);
            this.m_manifoldTimeStartT_TimePicker.MaxDate = new global::System.DateTime(2021, 12, 31, 0, 0, 0, 0);
            this.m_manifoldTimeStartT_TimePicker.MinDate = new global::System.DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.m_manifoldTimeStartT_TimePicker.Name = "m_manifoldTimeStartT_TimePicker";
            this.m_manifoldTimeStartT_TimePicker.Size = new global::System.Drawing.Size(64, 20);
            this.m_manifoldTimeStartT_TimePicker.TabIndex = 65;
            this.m_manifoldTimeStartT_TimePicker.Value = new global::System.DateTime(2021, 5, 15, 0, 0, 0, 0);
            this.m_manifoldTimeStartT_TimePicker.CloseUp += new global::System.EventHandler(this.m_manifoldTimeStartT_TimePicker_CloseUp);
            this.m_manifoldTimeStartT_TimePicker.DropDown += new global::System.EventHandler(this.m_manifoldTimeStartT_TimePicker_DropDown);
            // m_manifoldTimeEnd_TimePicker
            this.m_manifoldTimeEnd_TimePicker.AllowDrop = true;
            this.m_manifoldTimeEnd_TimePicker.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_manifoldTimeEnd_TimePicker.CustomFormat = "F";
            this.m_manifoldTimeEnd_TimePicker.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_manifoldTimeEnd_TimePicker.Location = new global::System.Drawing.Point(166, 395);
            this.m_manifoldTimeEnd_TimePicker.MaxDate = new global::System.DateTime(2021, 12, 31, 0, 0, 0, 0);
            this.m_manifoldTimeEnd_TimePicker.MinDate = new global::System.DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.m_manifoldTimeEnd_TimePicker.Name = "m_manifoldTimeEnd_TimePicker";
            this.m_manifoldTimeEnd_TimePicker.Size = new global::System.Drawing.Size(64, 20);
            this.m_manifoldTimeEnd_TimePicker.TabIndex = 70;
            this.m_manifoldTimeEnd_TimePicker.Value = new global::System.DateTime(2021, 10, 15, 0, 0, 0, 0);
            this.m_manifoldTimeEnd_TimePicker.CloseUp += new global::System.EventHandler(this.m_manifoldTimeEnd_TimePicker_CloseUp);
            this.m_manifoldTimeEnd_TimePicker.DropDown += new global::System.EventHandler(this.m_manifoldTimeEnd_TimePicker_DropDown);
            // label21
            this.label21.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.label21.AutoSize = true;
            this.label21.Location = new global::System.Drawing.Point(3, 338);
            this.label21.Name = "label21";
            this.label21.Size = new global::System.Drawing.Size(93, 13);
            this.label21.TabIndex = 21;
            this.label21.Text = "Меньший график";
            // m_PanelGeneralData
            ((global::System.Windows.Forms.Control)(object)this.m_PanelGeneralData).Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            ((global::QuareTix.Common.Forms.AlsavexGroupBox)((object)this.m_PanelGeneralData)).Controls.Add(this.m_GeneralDataGroupTable);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelGeneralData).Location = new global::System.Drawing.Point(10, 3);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelGeneralData).Margin = new global::System.Windows.Forms.Padding(10, 3, 3, 3);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelGeneralData).MinimumSize = new global::System.Drawing.Size(350, 0);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelGeneralData).Name = "m_PanelGeneralData";
            ((global::System.Windows.Forms.Control)(object)this.m_PanelGeneralData).Size = new global::System.Drawing.Size(550, 436);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelGeneralData).TabIndex = 5;
            ((global::System.Windows.Forms.GroupBox)(object)this.m_PanelGeneralData).TabStop = false;
            ((global::System.Windows.Forms.Control)(object)this.m_PanelGeneralData).Text = "Основные данных";
            // m_GeneralDataGroupTable
            this.m_GeneralDataGroupTable.ColumnCount = 2;
            this.m_GeneralDataGroupTable.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 30F));
            this.m_GeneralDataGroupTable.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 70F));
            this.m_GeneralDataGroupTable.Controls.Add(this.label15, 1, 2);
            this.m_GeneralDataGroupTable.Controls.Add(this.m_PercentDownloadConsumer_Numeric, 1, 6);
            this.m_GeneralDataGroupTable.Controls.Add(this.m_PercentDownloadConsumerPanel, 1, 0);
            this.m_GeneralDataGroupTable.Controls.Add(this.label17, 0, 0);
            this.m_GeneralDataGroupTable.Controls.Add(this.m_Text_GeneralData_Label, 0, 1);
            this.m_GeneralDataGroupTable.Controls.Add(this.m_TempPump3_Check, 1, 1);
            this.m_GeneralDataGroupTable.Controls.Add(this.m_rpmCendendOption_Panel, 1, 3);
            this.m_GeneralDataGroupTable.Controls.Add(this.m_manifoldTimeDayPickerTo, 0, 3);
            this.m_GeneralDataGroupTable.Controls.Add(this.customPanel10, 1, 5);
            this.m_GeneralDataGroupTable.Controls.Add(this.m_ModulationOptimal_Label, 0, 5);
            this.m_GeneralDataGroupTable.Controls.Add(this.m_manifoldTimeDayPicker_Label, 0, 6);
            this.m_GeneralDataGroupTable.Controls.Add(this.m_SolarPowerSetting_Label, 0, 8);
            this.m_GeneralDataGroupTable.Controls.Add(this.m_SolarPowerDay_Label, 0, 9);
            this.m_GeneralDataGroupTable.Controls.Add(this.m_tModulationStartTime, 1, 8);
            this.m_GeneralDataGroupTable.Controls.Add(this.m_tModulationStopTime, 1, 9);
            this.m_GeneralDataGroupTable.Controls.Add(this.m_tModulationHeader, 1, 7);
            this.m_GeneralDataGroupTable.Controls.Add(this.m_ChartGeneral, 1, 10);
            this.m_GeneralDataGroupTable.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_GeneralDataGroupTable.Location = new global::System.Drawing.Point(3, 16);
            this.m_GeneralDataGroupTable.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_GeneralDataGroupTable.Name = "m_GeneralDataGroupTable";
            this.m_GeneralDataGroupTable.RowCount = 13;
            this.m_GeneralDataGroupTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_GeneralDataGroupTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_GeneralDataGroupTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_GeneralDataGroupTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_GeneralDataGroupTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 10F));
            this.m_GeneralDataGroupTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_GeneralDataGroupTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_GeneralDataGroupTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_GeneralDataGroupTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_GeneralDataGroupTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_GeneralDataGroupTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 100F));
            this.m_GeneralDataGroupTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_GeneralDataGroupTable.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_GeneralDataGroupTable.Size = new global::System.Drawing.Size(544, 417);
            this.m_GeneralDataGroupTable.TabIndex = 2;
            // label15
            this.label15.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.label15.AutoSize = true;
            this.label15.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.label15.Location = new global::System.Drawing.Point(166, 68);
            this.label15.Name = "label15";
            this.label15.Size = new global::System.Drawing.Size(131, 13);
            this.label15.TabIndex = 0;
            this.label15.Text = "Температура в баке °C";
            // m_PercentDownloadConsumer_Numeric
            this.m_PercentDownloadConsumer_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_PercentDownloadConsumer_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_PercentDownloadConsumer_Numeric.Location = new global::System.Drawing.Point(166, 167);
            this.m_PercentDownloadConsumer_Numeric.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.m_PercentDownloadConsumer_Numeric.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_PercentDownloadConsumer_Numeric.Name = "m_PercentDownloadConsumer_Numeric";
            this.m_PercentDownloadConsumer_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.m_PercentDownloadConsumer_Numeric.TabIndex = 1;
            this.m_PercentDownloadConsumer_Numeric.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.m_PercentDownloadConsumer_Numeric.ValueChanged += new global::System.EventHandler(this.m_PercentDownloadConsumer_Numeric_ValueChanged);
            // m_PercentDownloadConsumerPanel
            this.m_PercentDownloadConsumerPanel.Controls.Add(this.m_PercentDownloadConsumerAfter_Label);
            this.m_PercentDownloadConsumerPanel.Controls.Add(this.FlowNullHeat_Numeric);
            this.m_PercentDownloadConsumerPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_PercentDownloadConsumerPanel.Location = new global::System.Drawing.Point(163, 0);
            this.m_PercentDownloadConsumerPanel.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_PercentDownloadConsumerPanel.Name = "m_PercentDownloadConsumerPanel";
            this.m_PercentDownloadConsumerPanel.Size = new global::System.Drawing.Size(381, 30);
            this.m_PercentDownloadConsumerPanel.TabIndex = 5;
            // m_PercentDownloadConsumerAfter_Label
            this.m_PercentDownloadConsumerAfter_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_PercentDownloadConsumerAfter_Label.AutoSize = true;
            this.m_PercentDownloadConsumerAfter_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_PercentDownloadConsumerAfter_Label.Location = new global::System.Drawing.Point(74, 8);
            this.m_PercentDownloadConsumerAfter_Label.Name = "m_PercentDownloadConsumerAfter_Label";
            this.m_PercentDownloadConsumerAfter_Label.Size = new global::System.Drawing.Size(24, 13);
            this.m_PercentDownloadConsumerAfter_Label.TabIndex = 0;
            this.m_PercentDownloadConsumerAfter_Label.Text = "час";
            // FlowNullHeat_Numeric
            this.FlowNullHeat_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.FlowNullHeat_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.FlowNullHeat_Numeric.DecimalPlaces = 2;
            this.FlowNullHeat_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.FlowNullHeat_Numeric.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.FlowNullHeat_Numeric.Name = "FlowNullHeat_Numeric";
            this.FlowNullHeat_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.FlowNullHeat_Numeric.TabIndex = 1;
            this.FlowNullHeat_Numeric.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.FlowNullHeat_Numeric.ValueChanged += new global::System.EventHandler(this.FlowNullHeat_Numeric_ValueChanged);
            // label17
            this.label17.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.label17.AutoSize = true;
            this.label17.Location = new global::System.Drawing.Point(3, 8);
            this.label17.Name = "label17";
            this.label17.Size = new global::System.Drawing.Size(156, 13);
            this.label17.TabIndex = 0;
            this.label17.Text = "Время до aнтизамерзания";
            // m_Text_GeneralData_Label
            this.m_Text_GeneralData_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_Text_GeneralData_Label.AutoSize = true;
            this.m_Text_GeneralData_Label.Location = new global::System.Drawing.Point(3, 38);
            this.m_Text_GeneralData_Label.Name = "m_Text_GeneralData_Label";
            this.m_Text_GeneralData_Label.Size = new global::System.Drawing.Size(112, 13);
            this.m_Text_GeneralData_Label.TabIndex = 0;
            this.m_Text_GeneralData_Label.Text = "Платформа и модель котла";
            // m_TempPump3_Check
            this.m_TempPump3_Check.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TempPump3_Check.FormattingEnabled = true;
            this.m_TempPump3_Check.Location = new global::System.Drawing.Point(166, 34);
            this.m_TempPump3_Check.Name = "m_TempPump3_Check";
            this.m_TempPump3_Check.Size = new global::System.Drawing.Size(200, 21);
            this.m_TempPump3_Check.TabIndex = 13;
            this.m_TempPump3_Check.SelectedIndexChanged += new global::System.EventHandler(this.m_TempPump3_Check_SelectedIndexChanged);
            // m_rpmCendendOption_Panel
            this.m_rpmCendendOption_Panel.Controls.Add(this.m_rpmCendendOption_Radio);
            this.m_rpmCendendOption_Panel.Controls.Add(this.m_rpmCendendDefault_Radio);
            this.m_rpmCendendOption_Panel.Location = new global::System.Drawing.Point(163, 90);
            this.m_rpmCendendOption_Panel.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_rpmCendendOption_Panel.Name = "m_rpmCendendOption_Panel";
            this.m_rpmCendendOption_Panel.Size = new global::System.Drawing.Size(241, 30);
            this.m_rpmCendendOption_Panel.TabIndex = 15;
            // m_rpmCendendOption_Radio
            this.m_rpmCendendOption_Radio.AutoSize = true;
            this.m_rpmCendendOption_Radio.Location = new global::System.Drawing.Point(140, 6);
            this.m_rpmCendendOption_Radio.Name = "m_rpmCendendOption_Radio";
            this.m_rpmCendendOption_Radio.Size = new global::System.Drawing.Size(94, 17);
            this.m_rpmCendendOption_Radio.TabIndex = 2;
            this.m_rpmCendendOption_Radio.TabStop = true;
            this.m_rpmCendendOption_Radio.Text = "Все История";
            this.m_rpmCendendOption_Radio.UseVisualStyleBackColor = true;
            // m_rpmCendendDefault_Radio
            this.m_rpmCendendDefault_Radio.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_rpmCendendDefault_Radio.AutoSize = true;
            this.m_rpmCendendDefault_Radio.Location = new global::System.Drawing.Point(3, 6);
            this.m_rpmCendendDefault_Radio.Name = "m_rpmCendendDefault_Radio";
            this.m_rpmCendendDefault_Radio.Size = new global::System.Drawing.Size(83, 17);
            this.m_rpmCendendDefault_Radio.TabIndex = 2;
            this.m_rpmCendendDefault_Radio.TabStop = true;
            this.m_rpmCendendDefault_Radio.Text = "По умолч";
            this.m_rpmCendendDefault_Radio.UseVisualStyleBackColor = true;
            this.m_rpmCendendDefault_Radio.CheckedChanged += new global::System.EventHandler(this.m_rpmCendendDefault_Radio_CheckedChanged);
            // m_manifoldTimeDayPickerTo
            this.m_manifoldTimeDayPickerTo.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_manifoldTimeDayPickerTo.AutoSize = true;
            this.m_manifoldTimeDayPickerTo.Location = new global::System.Drawing.Point(3, 98);
            this.m_manifoldTimeDayPickerTo.Name = "m_manifoldTimeDayPickerTo";
            this.m_manifoldTimeDayPickerTo.Size = new global::System.Drawing.Size(126, 13);
            this.m_manifoldTimeDayPickerTo.TabIndex = 0;
            this.m_manifoldTimeDayPickerTo.Text = "Кокл регулирования";
            // customPanel10
            this.customPanel10.Controls.Add(this.m_chkAutomatic);
            this.customPanel10.Controls.Add(this.m_chkManualBalance);
            this.customPanel10.Location = new global::System.Drawing.Point(163, 130);
            this.customPanel10.Margin = new global::System.Windows.Forms.Padding(0);
            this.customPanel10.Name = "customPanel10";
            this.customPanel10.Size = new global::System.Drawing.Size(241, 30);
            this.customPanel10.TabIndex = 15;
            // m_chkAutomatic
            this.m_chkAutomatic.AutoSize = true;
            this.m_chkAutomatic.Location = new global::System.Drawing.Point(140, 6);
            this.m_chkAutomatic.Name = "m_chkAutomatic";
            this.m_chkAutomatic.Size = new global::System.Drawing.Size(62, 17);
            this.m_chkAutomatic.TabIndex = 2;
            this.m_chkAutomatic.TabStop = true;
            this.m_chkAutomatic.Text = "Автомутчик";
            this.m_chkAutomatic.UseVisualStyleBackColor = true;
            this.m_chkAutomatic.CheckedChanged += new global::System.EventHandler(this.m_chkAutomatic_CheckedChanged);
            // m_chkManualBalance
            this.m_chkManualBalance.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_chkManualBalance.AutoSize = true;
            this.m_chkManualBalance.Location = new global::System.Drawing.Point(3, 6);
            this.m_chkManualBalance.Name = "m_chkManualBalance";
            this.m_chkManualBalance.Size = new global::System.Drawing.Size(51, 17);
            this.m_chkManualBalance.TabIndex = 2;
            this.m_chkManualBalance.TabStop = true;
            this.m_chkManualBalance.Text = "Ручнй";
            this.m_chkManualBalance.UseVisualStyleBackColor = true;
            this.m_chkManualBalance.CheckedChanged += new global::System.EventHandler(this.m_chkManualBalance_CheckedChanged);
            // m_ModulationOptimal_Label
            this.m_ModulationOptimal_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_ModulationOptimal_Label.AutoSize = true;
            this.m_ModulationOptimal_Label.Location = new global::System.Drawing.Point(3, 138);
            this.m_ModulationOptimal_Label.Name = "m_ModulationOptimal_Label";
            this.m_ModulationOptimal_Label.Size = new global::System.Drawing.Size(147, 13);
            this.m_ModulationOptimal_Label.TabIndex = 0;
            this.m_ModulationOptimal_Label.Text = "Цикл модуляции оптимизации";
            // m_manifoldTimeDayPicker_Label
            this.m_manifoldTimeDayPicker_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_manifoldTimeDayPicker_Label.AutoSize = true;
            this.m_manifoldTimeDayPicker_Label.Location = new global::System.Drawing.Point(3, 162);
            this.m_manifoldTimeDayPicker_Label.Name = "m_manifoldTimeDayPicker_Label";
            this.m_manifoldTimeDayPicker_Label.Size = new global::System.Drawing.Size(156, 26);
            this.m_manifoldTimeDayPicker_Label.TabIndex = 0;
            this.m_manifoldTimeDayPicker_Label.Text = "Очистить стартовый стол";
            // m_SolarPowerSetting_Label
            this.m_SolarPowerSetting_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_SolarPowerSetting_Label.AutoSize = true;
            this.m_SolarPowerSetting_Label.Location = new global::System.Drawing.Point(3, 222);
            this.m_SolarPowerSetting_Label.Name = "m_SolarPowerSetting_Label";
            this.m_SolarPowerSetting_Label.Size = new global::System.Drawing.Size(156, 26);
            this.m_SolarPowerSetting_Label.TabIndex = 0;
            this.m_SolarPowerSetting_Label.Text = "Тип станции";
            // m_SolarPowerDay_Label
            this.m_SolarPowerDay_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_SolarPowerDay_Label.AutoSize = true;
            this.m_SolarPowerDay_Label.Location = new global::System.Drawing.Point(3, 252);
            this.m_SolarPowerDay_Label.Name = "m_SolarPowerDay_Label";
            this.m_SolarPowerDay_Label.Size = new global::System.Drawing.Size(154, 26);
            this.m_SolarPowerDay_Label.TabIndex = 0;
            this.m_SolarPowerDay_Label.Text = "Время работы модуляции в дне";
            // m_tModulationStartTime
            this.m_tModulationStartTime.Controls.Add(this.m_ModulationStartTimeThree_TimePicker);
            this.m_tModulationStartTime.Controls.Add(this.m_ModulationStartTimeTwo_TimePicker);
            this.m_tModulationStartTime.Controls.Add(this.m_ModulationStartTimeOne_TimePicker);
            this.m_tModulationStartTime.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_tModulationStartTime.Location = new global::System.Drawing.Point(166, 223);
            this.m_tModulationStartTime.Name = "m_tModulationStartTime";
            this.m_tModulationStartTime.Size = new global::System.Drawing.Size(375, 24);
            this.m_tModulationStartTime.TabIndex = 17;
            // m_ModulationStartTimeThree_TimePicker
            this.m_ModulationStartTimeThree_TimePicker.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_ModulationStartTimeThree_TimePicker.CustomFormat = "F";
            this.m_ModulationStartTimeThree_TimePicker.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_ModulationStartTimeThree_TimePicker.Location = new global::System.Drawing.Point(220, 1);
            this.m_ModulationStartTimeThree_TimePicker.MaxDate = new global::System.DateTime(2021, 1, 2, 0, 0, 0, 0);
            this.m_ModulationStartTimeThree_TimePicker.MinDate = new global::System.DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.m_ModulationStartTimeThree_TimePicker.Name = "m_ModulationStartTimeThree_TimePicker";
            this.m_ModulationStartTimeThree_TimePicker.ShowUpDown = true;
            this.m_ModulationStartTimeThree_TimePicker.Size = new global::System.Drawing.Size(64, 20);
            this.m_ModulationStartTimeThree_TimePicker.TabIndex = 16;
            this.m_ModulationStartTimeThree_TimePicker.Value = new global::System.DateTime(2021, 1, 1, 12, 0, 0, 0);
            this.m_ModulationStartTimeThree_TimePicker.ValueChanged += new global::System.EventHandler(this.m_ModulationStartTimeThree_TimePicker_ValueChanged);
            // m_ModulationStartTimeTwo_TimePicker
            this.m_ModulationStartTimeTwo_TimePicker.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_ModulationStartTimeTwo_TimePicker.CustomFormat = "F";
            this.m_ModulationStartTimeTwo_TimePicker.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_ModulationStartTimeTwo_TimePicker.Location = new global::System.Drawing.Point(110, 1);
            this.m_ModulationStartTimeTwo_TimePicker.MaxDate = new global::System.DateTime(2021, 1, 2, 0, 0, 0, 0);
            this.m_ModulationStartTimeTwo_TimePicker.MinDate = new global::System.DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.m_ModulationStartTimeTwo_TimePicker.Name = "m_ModulationStartTimeTwo_TimePicker";
            this.m_ModulationStartTimeTwo_TimePicker.ShowUpDown = true;
            this.m_ModulationStartTimeTwo_TimePicker.Size = new global::System.Drawing.Size(64, 20);
            this.m_ModulationStartTimeTwo_TimePicker.TabIndex = 16;
            this.m_ModulationStartTimeTwo_TimePicker.Value = new global::System.DateTime(2021, 1, 1, 12, 0, 0, 0);
            this.m_ModulationStartTimeTwo_TimePicker.ValueChanged += new global::System.EventHandler(this.m_ModulationStartTimeTwo_TimePicker_ValueChanged);
            // m_ModulationStartTimeOne_TimePicker
            this.m_ModulationStartTimeOne_TimePicker.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_ModulationStartTimeOne_TimePicker.CustomFormat = "F";
            this.m_ModulationStartTimeOne_TimePicker.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_ModulationStartTimeOne_TimePicker.Location = new global::System.Drawing.Point(0, 1);
            this.m_ModulationStartTimeOne_TimePicker.MaxDate = new global::System.DateTime(2021, 1, 2, 0, 0, 0, 0);
            this.m_ModulationStartTimeOne_TimePicker.MinDate = new global::System.DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.m_ModulationStartTimeOne_TimePicker.Name = "m_ModulationStartTimeOne_TimePicker";
            this.m_ModulationStartTimeOne_TimePicker.ShowUpDown = true;
            this.m_ModulationStartTimeOne_TimePicker.Size = new global::System.Drawing.Size(64, 20);
            this.m_ModulationStartTimeOne_TimePicker.TabIndex = 16;
            this.m_ModulationStartTimeOne_TimePicker.Value = new global::System.DateTime(2021, 1, 1, 12, 0, 0, 0);
            this.m_ModulationStartTimeOne_TimePicker.ValueChanged += new global::System.EventHandler(this.m_ModulationStartTimeOne_TimePicker_ValueChanged);
            // m_tModulationStopTime
            this.m_tModulationStopTime.Controls.Add(this.m_ModulationStopTimeThree_TimePicker);
            this.m_tModulationStopTime.Controls.Add(this.m_ModulationStopTimeTwo_TimePicker);
            this.m_tModulationStopTime.Controls.Add(this.m_ModulationStopTimeOne_TimePicker);
            this.m_tModulationStopTime.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_tModulationStopTime.Location = new global::System.Drawing.Point(166, 253);
            this.m_tModulationStopTime.Name = "m_tModulationStopTime";
            this.m_tModulationStopTime.Size = new global::System.Drawing.Size(375, 24);
            this.m_tModulationStopTime.TabIndex = 17;
            // m_ModulationStopTimeThree_TimePicker
            this.m_ModulationStopTimeThree_TimePicker.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_ModulationStopTimeThree_TimePicker.CustomFormat = "F";
            this.m_ModulationStopTimeThree_TimePicker.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_ModulationStopTimeThree_TimePicker.Location = new global::System.Drawing.Point(220, 1);
            this.m_ModulationStopTimeThree_TimePicker.MaxDate = new global::System.DateTime(2021, 1, 2, 0, 0, 0, 0);
            this.m_ModulationStopTimeThree_TimePicker.MinDate = new global::System.DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.m_ModulationStopTimeThree_TimePicker.Name = "m_ModulationStopTimeThree_TimePicker";
            this.m_ModulationStopTimeThree_TimePicker.ShowUpDown = true;
            this.m_ModulationStopTimeThree_TimePicker.Size = new global::System.Drawing.Size(64, 20);
            this.m_ModulationStopTimeThree_TimePicker.TabIndex = 16;
            this.m_ModulationStopTimeThree_TimePicker.Value = new global::System.DateTime(2021, 1, 1, 12, 0, 0, 0);
            this.m_ModulationStopTimeThree_TimePicker.ValueChanged += new global::System.EventHandler(this.m_ModulationStopTimeThree_TimePicker_ValueChanged);
            // m_ModulationStopTimeTwo_TimePicker
            this.m_ModulationStopTimeTwo_TimePicker.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_ModulationStopTimeTwo_TimePicker.CustomFormat = "F";
            this.m_ModulationStopTimeTwo_TimePicker.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_ModulationStopTimeTwo_TimePicker.Location = new global::System.Drawing.Point(110, 1);
            this.m_ModulationStopTimeTwo_TimePicker.MaxDate = new global::System.DateTime(2021, 1, 2, 0, 0, 0, 0);
            this.m_ModulationStopTimeTwo_TimePicker.MinDate = new global::System.DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.m_ModulationStopTimeTwo_TimePicker.Name = "m_ModulationStopTimeTwo_TimePicker";
            this.m_ModulationStopTimeTwo_TimePicker.ShowUpDown = true;
            this.m_ModulationStopTimeTwo_TimePicker.Size = new global::System.Drawing.Size(64, 20);
            this.m_ModulationStopTimeTwo_TimePicker.TabIndex = 16;
            this.m_ModulationStopTimeTwo_TimePicker.Value = new global::System.DateTime(2021, 1, 1, 12, 0, 0, 0);
            this.m_ModulationStopTimeTwo_TimePicker.ValueChanged += new global::System.EventHandler(this.m_ModulationStopTimeTwo_TimePicker_ValueChanged);
            // m_ModulationStopTimeOne_TimePicker
            this.m_ModulationStopTimeOne_TimePicker.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_ModulationStopTimeOne_TimePicker.CustomFormat = "F";
            this.m_ModulationStopTimeOne_TimePicker.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_ModulationStopTimeOne_TimePicker.Location = new global::System.Drawing.Point(0, 1);
            this.m_ModulationStopTimeOne_TimePicker.MaxDate = new global::System.DateTime(2021, 1, 2, 0, 0, 0, 0);
            this.m_ModulationStopTimeOne_TimePicker.MinDate = new global::System.DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.m_ModulationStopTimeOne_TimePicker.Name = "m_ModulationStopTimeOne_TimePicker";
            this.m_ModulationStopTimeOne_TimePicker.ShowUpDown = true;
            this.m_ModulationStopTimeOne_TimePicker.Size = new global::System.Drawing.Size(64, 20);
            this.m_ModulationStopTimeOne_TimePicker.TabIndex = 16;
            this.m_ModulationStopTimeOne_TimePicker.Value = new global::System.DateTime(2021, 1, 1, 12, 0, 0, 0);
            this.m_ModulationStopTimeOne_TimePicker.ValueChanged += new global::System.EventHandler(this.m_ModulationStopTimeOne_TimePicker_ValueChanged);
            // m_tModulationHeader
            this.m_tModulationHeader.Controls.Add(this.m_ModulationHeaderThree_Label);
            this.m_tModulationHeader.Controls.Add(this.m_ModulationHeaderTwo_Label);
            this.m_tModulationHeader.Controls.Add(this.m_ModulationHeaderOne_Label);
            this.m_tModulationHeader.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_tModulationHeader.Location = new global::System.Drawing.Point(166, 193);
            this.m_tModulationHeader.Name = "m_tModulationHeader";
            this.m_tModulationHeader.Size = new global::System.Drawing.Size(375, 24);
            this.m_tModulationHeader.TabIndex = 18;
            // m_ModulationHeaderThree_Label
            this.m_ModulationHeaderThree_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_ModulationHeaderThree_Label.AutoSize = true;
            this.m_ModulationHeaderThree_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_ModulationHeaderThree_Label.Location = new global::System.Drawing.Point(219, 6);
            this.m_ModulationHeaderThree_Label.Name = "m_ModulationHeaderThree_Label";
            this.m_ModulationHeaderThree_Label.Size = new global::System.Drawing.Size(13, 13);
            this.m_ModulationHeaderThree_Label.TabIndex = 0;
            this.m_ModulationHeaderThree_Label.Text = "";
            // m_ModulationHeaderTwo_Label
            this.m_ModulationHeaderTwo_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_ModulationHeaderTwo_Label.AutoSize = true;
            this.m_ModulationHeaderTwo_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_ModulationHeaderTwo_Label.Location = new global::System.Drawing.Point(109, 6);
            this.m_ModulationHeaderTwo_Label.Name = "m_ModulationHeaderTwo_Label";
            this.m_ModulationHeaderTwo_Label.Size = new global::System.Drawing.Size(13, 13);
            this.m_ModulationHeaderTwo_Label.TabIndex = 0;
            this.m_ModulationHeaderTwo_Label.Text = "";
            // m_ModulationHeaderOne_Label
            this.m_ModulationHeaderOne_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_ModulationHeaderOne_Label.AutoSize = true;
            this.m_ModulationHeaderOne_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_ModulationHeaderOne_Label.Location = new global::System.Drawing.Point(-2, 6);
            this.m_ModulationHeaderOne_Label.Name = "m_ModulationHeaderOne_Label";
            this.m_ModulationHeaderOne_Label.Size = new global::System.Drawing.Size(13, 13);
            this.m_ModulationHeaderOne_Label.TabIndex = 0;
            this.m_ModulationHeaderOne_Label.Text = "";
            // m_ChartGeneral
            this.m_ChartGeneral.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_ChartGeneral.Location = new global::System.Drawing.Point(166, 283);
            this.m_ChartGeneral.MaximumSize = new global::System.Drawing.Size(600, 0);
            this.m_ChartGeneral.Name = "m_ChartGeneral";
            this.m_ChartGeneral.Size = new global::System.Drawing.Size(375, 94);
            this.m_ChartGeneral.TabIndex = 19;
            this.m_ChartGeneral.Resize += new global::System.EventHandler(this.m_ChartGeneral_Resize);
            // m_PanelSolarYearPower
            ((global::System.Windows.Forms.Control)(object)this.m_PanelSolarYearPower).Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            ((global::QuareTix.Common.Forms.AlsavexGroupBox)((object)this.m_PanelSolarYearPower)).Controls.Add(this.m_tSolarPower);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelSolarYearPower).Location = new global::System.Drawing.Point(10, 1119);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelSolarYearPower).Margin = new global::System.Windows.Forms.Padding(10, 3, 3, 3);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelSolarYearPower).MinimumSize = new global::System.Drawing.Size(350, 0);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelSolarYearPower).Name = "m_PanelSolarYearPower";
            ((global::System.Windows.Forms.Control)(object)this.m_PanelSolarYearPower).Size = new global::System.Drawing.Size(550, 93);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelSolarYearPower).TabIndex = 3;
            ((global::System.Windows.Forms.GroupBox)(object)this.m_PanelSolarYearPower).TabStop = false;
            ((global::System.Windows.Forms.Control)(object)this.m_PanelSolarYearPower).Text = "Полная мощность";
            // m_tSolarPower
            this.m_tSolarPower.ColumnCount = 2;
            this.m_tSolarPower.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 30F));
            this.m_tSolarPower.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 70F));
            this.m_tSolarPower.Controls.Add(this.m_SolarPowerConsumer_Label, 0, 0);
            this.m_tSolarPower.Controls.Add(this.m_SolarPowerTimeAccepted_Label, 0, 1);
            this.m_tSolarPower.Controls.Add(this.m_PanelTypeStationSolar, 1, 0);
            this.m_tSolarPower.Controls.Add(this.m_TempPump5_Check, 1, 1);
            this.m_tSolarPower.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_tSolarPower.Location = new global::System.Drawing.Point(3, 16);
            this.m_tSolarPower.Name = "m_tSolarPower";
            this.m_tSolarPower.RowCount = 5;
            this.m_tSolarPower.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tSolarPower.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tSolarPower.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tSolarPower.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tSolarPower.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tSolarPower.Size = new global::System.Drawing.Size(544, 74);
            this.m_tSolarPower.TabIndex = 1;
            // m_SolarPowerConsumer_Label
            this.m_SolarPowerConsumer_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_SolarPowerConsumer_Label.AutoSize = true;
            this.m_SolarPowerConsumer_Label.Location = new global::System.Drawing.Point(3, 2);
            this.m_SolarPowerConsumer_Label.Name = "m_SolarPowerConsumer_Label";
            this.m_SolarPowerConsumer_Label.Size = new global::System.Drawing.Size(153, 26);
            this.m_SolarPowerConsumer_Label.TabIndex = 0;
            this.m_SolarPowerConsumer_Label.Text = "Выбор кольтора в котла";
            // m_SolarPowerTimeAccepted_Label
            this.m_SolarPowerTimeAccepted_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_SolarPowerTimeAccepted_Label.AutoSize = true;
            this.m_SolarPowerTimeAccepted_Label.Location = new global::System.Drawing.Point(3, 38);
            this.m_SolarPowerTimeAccepted_Label.Name = "m_SolarPowerTimeAccepted_Label";
            this.m_SolarPowerTimeAccepted_Label.Size = new global::System.Drawing.Size(106, 13);
            this.m_SolarPowerTimeAccepted_Label.TabIndex = 0;
            this.m_SolarPowerTimeAccepted_Label.Text = "HCT Согласование";
            // m_PanelTypeStationSolar
            this.m_PanelTypeStationSolar.Controls.Add(this.label11);
            this.m_PanelTypeStationSolar.Controls.Add(this.HysteresisNullHeat_Numeric);
            this.m_PanelTypeStationSolar.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_PanelTypeStationSolar.Location = new global::System.Drawing.Point(163, 0);
            this.m_PanelTypeStationSolar.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_PanelTypeStationSolar.Name = "m_PanelTypeStationSolar";
            this.m_PanelTypeStationSolar.Size = new global::System.Drawing.Size(381, 30);
            this.m_PanelTypeStationSolar.TabIndex = 4;
            // label11
            this.label11.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.label11.AutoSize = true;
            this.label11.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.label11.Location = new global::System.Drawing.Point(74, 8);
            this.label11.Name = "label11";
            this.label11.Size = new global::System.Drawing.Size(30, 13);
            this.label11.TabIndex = 0;
            this.label11.Text = "Вт/г";
            // HysteresisNullHeat_Numeric
            this.HysteresisNullHeat_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.HysteresisNullHeat_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.HysteresisNullHeat_Numeric.DecimalPlaces = 1;
            this.HysteresisNullHeat_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.HysteresisNullHeat_Numeric.Maximum = new decimal(new int[] {
            100000,
            0,
            0,
            0});
            this.HysteresisNullHeat_Numeric.Name = "HysteresisNullHeat_Numeric";
            this.HysteresisNullHeat_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.HysteresisNullHeat_Numeric.TabIndex = 1;
            this.HysteresisNullHeat_Numeric.ValueChanged += new global::System.EventHandler(this.HysteresisNullHeat_Numeric_ValueChanged);
            // m_TempPump5_Check
            this.m_TempPump5_Check.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TempPump5_Check.FormattingEnabled = true;
            this.m_TempPump5_Check.Location = new global::System.Drawing.Point(166, 34);
            this.m_TempPump5_Check.Name = "m_TempPump5_Check";
            this.m_TempPump5_Check.Size = new global::System.Drawing.Size(200, 21);
            this.m_TempPump5_Check.TabIndex = 5;
            this.m_TempPump5_Check.SelectedIndexChanged += new global::System.EventHandler(this.m_TempPump5_Check_SelectedIndexChanged);
            // m_PanelTabRegulatorHeat
            ((global::System.Windows.Forms.Control)(object)this.m_PanelTabRegulatorHeat).Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            ((global::QuareTix.Common.Forms.AlsavexGroupBox)((object)this.m_PanelTabRegulatorHeat)).Controls.Add(this.m_trpmCendendOption_Table);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelTabRegulatorHeat).Location = new global::System.Drawing.Point(10, 1218);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelTabRegulatorHeat).Margin = new global::System.Windows.Forms.Padding(10, 3, 3, 3);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelTabRegulatorHeat).MinimumSize = new global::System.Drawing.Size(350, 0);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelTabRegulatorHeat).Name = "m_PanelTabRegulatorHeat";
            ((global::System.Windows.Forms.Control)(object)this.m_PanelTabRegulatorHeat).Size = new global::System.Drawing.Size(550, 331);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelTabRegulatorHeat).TabIndex = 2;
            ((global::System.Windows.Forms.GroupBox)(object)this.m_PanelTabRegulatorHeat).TabStop = false;
            ((global::System.Windows.Forms.Control)(object)this.m_PanelTabRegulatorHeat).Text = "Регулятор тепла";
            // m_trpmCendendOption_Table
            this.m_trpmCendendOption_Table.ColumnCount = 2;
            this.m_trpmCendendOption_Table.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 30F));
            this.m_trpmCendendOption_Table.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 70F));
            this.m_trpmCendendOption_Table.Controls.Add(this.m_PanelStartTime_CheckBox, 1, 8);
            this.m_trpmCendendOption_Table.Controls.Add(this.m_PanelEndTime_CheckBox, 1, 7);
            this.m_trpmCendendOption_Table.Controls.Add(this.m_rpmCendendMany_Panel, 1, 6);
            this.m_trpmCendendOption_Table.Controls.Add(this.MinFlowPanel, 1, 5);
            this.m_trpmCendendOption_Table.Controls.Add(this.m_TIntegralRecycleMinutes_Panel, 1, 4);
            this.m_trpmCendendOption_Table.Controls.Add(this.m_TModulation_Panel, 1, 3);
            this.m_trpmCendendOption_Table.Controls.Add(this.m_TPumpImpulse_Panel, 1, 2);
            this.m_trpmCendendOption_Table.Controls.Add(this.m_TPumpReverse_Panel, 1, 0);
            this.m_trpmCendendOption_Table.Controls.Add(this.m_AntifrizHystrezis_Label, 0, 0);
            this.m_trpmCendendOption_Table.Controls.Add(this.MinFlowNullHeat_Label, 0, 1);
            this.m_trpmCendendOption_Table.Controls.Add(this.TimeInstant_Label, 0, 2);
            this.m_trpmCendendOption_Table.Controls.Add(this.m_TAntifrizHystrezis_Panel, 1, 1);
            this.m_trpmCendendOption_Table.Controls.Add(this.label33, 0, 3);
            this.m_trpmCendendOption_Table.Controls.Add(this.m_PumpReverse_Label, 0, 4);
            this.m_trpmCendendOption_Table.Controls.Add(this.FlowNullHeat_Label, 0, 5);
            this.m_trpmCendendOption_Table.Controls.Add(this.HysteresisNullHeat_Label, 0, 6);
            this.m_trpmCendendOption_Table.Controls.Add(this.TimeInstantOvernight_Label, 0, 7);
            this.m_trpmCendendOption_Table.Controls.Add(this.NumberInterval_Label, 0, 8);
            this.m_trpmCendendOption_Table.Controls.Add(this.label35, 0, 9);
            this.m_trpmCendendOption_Table.Controls.Add(this.m_ProfileType_ComboBox, 1, 9);
            this.m_trpmCendendOption_Table.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_trpmCendendOption_Table.Location = new global::System.Drawing.Point(3, 16);
            this.m_trpmCendendOption_Table.Name = "m_trpmCendendOption_Table";
            this.m_trpmCendendOption_Table.RowCount = 11;
            this.m_trpmCendendOption_Table.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_trpmCendendOption_Table.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_trpmCendendOption_Table.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_trpmCendendOption_Table.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_trpmCendendOption_Table.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_trpmCendendOption_Table.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_trpmCendendOption_Table.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_trpmCendendOption_Table.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_trpmCendendOption_Table.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_trpmCendendOption_Table.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_trpmCendendOption_Table.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_trpmCendendOption_Table.Size = new global::System.Drawing.Size(544, 312);
            this.m_trpmCendendOption_Table.TabIndex = 1;
            // m_PanelStartTime_CheckBox
            this.m_PanelStartTime_CheckBox.Controls.Add(this.m_StartTime_TimePicker);
            this.m_PanelStartTime_CheckBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_PanelStartTime_CheckBox.Location = new global::System.Drawing.Point(163, 240);
            this.m_PanelStartTime_CheckBox.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_PanelStartTime_CheckBox.Name = "m_PanelStartTime_CheckBox";
            this.m_PanelStartTime_CheckBox.Size = new global::System.Drawing.Size(381, 30);
            this.m_PanelStartTime_CheckBox.TabIndex = 12;
            // m_StartTime_TimePicker
            this.m_StartTime_TimePicker.CustomFormat = "F";
            this.m_StartTime_TimePicker.Format = global::System.Windows.Forms.DateTimePickerFormat.Custom;
            this.m_StartTime_TimePicker.Location = new global::System.Drawing.Point(4, 4);
            this.m_StartTime_TimePicker.MaxDate = new global::System.DateTime(2021, 1, 2, 0, 0, 0, 0);
            this.m_StartTime_TimePicker.MinDate = new global::System.DateTime(2021, 1, 1, 0, 0, 0, 0);
            this.m_StartTime_TimePicker.Name = "m_StartTime_TimePicker";
            this.m_StartTime_TimePicker.ShowUpDown = true;
            this.m_StartTime_TimePicker.Size = new global::System.Drawing.Size(64, 20);
            this.m_StartTime_TimePicker.TabIndex = 1;
            this.m_StartTime_TimePicker.Value = new global::System.DateTime(2021, 1, 1, 12, 0, 0, 0);
            this.m_StartTime_TimePicker.ValueChanged += new global::System.EventHandler(this.m_StartTime_TimePicker_ValueChanged);
            // m_PanelEndTime_CheckBox
            this.m_PanelEndTime_CheckBox.Controls.Add(this.m_TOn_Label);
            this.m_PanelEndTime_CheckBox.Controls.Add(this.m_TOn_Numeric);
            this.m_PanelEndTime_CheckBox.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_PanelEndTime_CheckBox.Location = new global::System.Drawing.Point(163, 210);
            this.m_PanelEndTime_CheckBox.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_PanelEndTime_CheckBox.Name = "m_PanelEndTime_CheckBox";
            this.m_PanelEndTime_CheckBox.Size = new global::System.Drawing.Size(381, 30);
            this.m_PanelEndTime_CheckBox.TabIndex = 11;
            // m_TOn_Label
            this.m_TOn_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TOn_Label.AutoSize = true;
            this.m_TOn_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_TOn_Label.Location = new global::System.Drawing.Point(74, 8);
            this.m_TOn_Label.Name = "m_TOn_Label";
            this.m_TOn_Label.Size = new global::System.Drawing.Size(18, 13);
            this.m_TOn_Label.TabIndex = 0;
            this.m_TOn_Label.Text = "";
            // m_TOn_Numeric
            this.m_TOn_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TOn_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_TOn_Numeric.DecimalPlaces = 1;
            this.m_TOn_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.m_TOn_Numeric.Name = "m_TOn_Numeric";
            this.m_TOn_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.m_TOn_Numeric.TabIndex = 1;
            this.m_TOn_Numeric.ValueChanged += new global::System.EventHandler(this.m_TOn_Numeric_ValueChanged);
            // m_rpmCendendMany_Panel
            this.m_rpmCendendMany_Panel.Controls.Add(this.m_rpmCendendNotUseOne_Radio);
            this.m_rpmCendendMany_Panel.Controls.Add(this.m_rpmCendendMany_Radio);
            this.m_rpmCendendMany_Panel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_rpmCendendMany_Panel.Location = new global::System.Drawing.Point(163, 180);
            this.m_rpmCendendMany_Panel.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_rpmCendendMany_Panel.Name = "m_rpmCendendMany_Panel";
            this.m_rpmCendendMany_Panel.Size = new global::System.Drawing.Size(381, 30);
            this.m_rpmCendendMany_Panel.TabIndex = 10;
            // m_rpmCendendNotUseOne_Radio
            this.m_rpmCendendNotUseOne_Radio.AutoSize = true;
            this.m_rpmCendendNotUseOne_Radio.Location = new global::System.Drawing.Point(69, 6);
            this.m_rpmCendendNotUseOne_Radio.Name = "m_rpmCendendNotUseOne_Radio";
            this.m_rpmCendendNotUseOne_Radio.Size = new global::System.Drawing.Size(62, 17);
            this.m_rpmCendendNotUseOne_Radio.TabIndex = 2;
            this.m_rpmCendendNotUseOne_Radio.TabStop = true;
            this.m_rpmCendendNotUseOne_Radio.Text = "Зациклить насос";
            this.m_rpmCendendNotUseOne_Radio.UseVisualStyleBackColor = true;
            this.m_rpmCendendNotUseOne_Radio.CheckedChanged += new global::System.EventHandler(this.m_rpmCendendNotUseOne_Radio_CheckedChanged);
            // m_rpmCendendMany_Radio
            this.m_rpmCendendMany_Radio.AutoSize = true;
            this.m_rpmCendendMany_Radio.Location = new global::System.Drawing.Point(0, 6);
            this.m_rpmCendendMany_Radio.Name = "m_rpmCendendMany_Radio";
            this.m_rpmCendendMany_Radio.Size = new global::System.Drawing.Size(51, 17);
            this.m_rpmCendendMany_Radio.TabIndex = 2;
            this.m_rpmCendendMany_Radio.TabStop = true;
            this.m_rpmCendendMany_Radio.Text = "Каскад";
            this.m_rpmCendendMany_Radio.UseVisualStyleBackColor = true;
            this.m_rpmCendendMany_Radio.CheckedChanged += new global::System.EventHandler(this.m_rpmCendendMany_Radio_CheckedChanged);
            // MinFlowPanel
            this.MinFlowPanel.Controls.Add(this.m_TIntegralRecycle_Label);
            this.MinFlowPanel.Controls.Add(this.m_TIntegralRecycle_Numeric);
            this.MinFlowPanel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.MinFlowPanel.Location = new global::System.Drawing.Point(163, 150);
            this.MinFlowPanel.Margin = new global::System.Windows.Forms.Padding(0);
            this.MinFlowPanel.Name = "MinFlowPanel";
            this.MinFlowPanel.Size = new global::System.Drawing.Size(381, 30);
            this.MinFlowPanel.TabIndex = 9;
            // m_TIntegralRecycle_Label
            this.m_TIntegralRecycle_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TIntegralRecycle_Label.AutoSize = true;
            this.m_TIntegralRecycle_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_TIntegralRecycle_Label.Location = new global::System.Drawing.Point(74, 8);
            this.m_TIntegralRecycle_Label.Name = "m_TIntegralRecycle_Label";
            this.m_TIntegralRecycle_Label.Size = new global::System.Drawing.Size(18, 13);
            this.m_TIntegralRecycle_Label.TabIndex = 0;
            this.m_TIntegralRecycle_Label.Text = "";
            // m_TIntegralRecycle_Numeric
            this.m_TIntegralRecycle_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TIntegralRecycle_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_TIntegralRecycle_Numeric.DecimalPlaces = 1;
            this.m_TIntegralRecycle_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.m_TIntegralRecycle_Numeric.Name = "m_TIntegralRecycle_Numeric";
            this.m_TIntegralRecycle_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.m_TIntegralRecycle_Numeric.TabIndex = 1;
            this.m_TIntegralRecycle_Numeric.ValueChanged += new global::System.EventHandler(this.m_TIntegralRecycle_Numeric_ValueChanged);
            // m_TIntegralRecycleMinutes_Panel
            this.m_TIntegralRecycleMinutes_Panel.Controls.Add(this.HysteresisNullHeatMinute_Label);
            this.m_TIntegralRecycleMinutes_Panel.Controls.Add(this.m_TIntegralRecycleMinutes_Numeric);
            this.m_TIntegralRecycleMinutes_Panel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_TIntegralRecycleMinutes_Panel.Location = new global::System.Drawing.Point(163, 120);
            this.m_TIntegralRecycleMinutes_Panel.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_TIntegralRecycleMinutes_Panel.Name = "m_TIntegralRecycleMinutes_Panel";
            this.m_TIntegralRecycleMinutes_Panel.Size = new global::System.Drawing.Size(381, 30);
            this.m_TIntegralRecycleMinutes_Panel.TabIndex = 8;
            // HysteresisNullHeatMinute_Label
            this.HysteresisNullHeatMinute_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.HysteresisNullHeatMinute_Label.AutoSize = true;
            this.HysteresisNullHeatMinute_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.HysteresisNullHeatMinute_Label.Location = new global::System.Drawing.Point(74, 8);
            this.HysteresisNullHeatMinute_Label.Name = "HysteresisNullHeatMinute_Label";
            this.HysteresisNullHeatMinute_Label.Size = new global::System.Drawing.Size(18, 13);
            this.HysteresisNullHeatMinute_Label.TabIndex = 0;
            this.HysteresisNullHeatMinute_Label.Text = "Вт/г";
            // m_TIntegralRecycleMinutes_Numeric
            this.m_TIntegralRecycleMinutes_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TIntegralRecycleMinutes_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_TIntegralRecycleMinutes_Numeric.DecimalPlaces = 1;
            this.m_TIntegralRecycleMinutes_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.m_TIntegralRecycleMinutes_Numeric.Name = "m_TIntegralRecycleMinutes_Numeric";
            this.m_TIntegralRecycleMinutes_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.m_TIntegralRecycleMinutes_Numeric.TabIndex = 1;
            this.m_TIntegralRecycleMinutes_Numeric.ValueChanged += new global::System.EventHandler(this.m_TIntegralRecycleMinutes_Numeric_ValueChanged);
            // m_TModulation_Panel
            this.m_TModulation_Panel.Controls.Add(this.TimeInstantOvernightMinute_Label);
            this.m_TModulation_Panel.Controls.Add(this.m_TModulation_Numeric);
            this.m_TModulation_Panel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_TModulation_Panel.Location = new global::System.Drawing.Point(163, 90);
            this.m_TModulation_Panel.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_TModulation_Panel.Name = "m_TModulation_Panel";
            this.m_TModulation_Panel.Size = new global::System.Drawing.Size(381, 30);
            this.m_TModulation_Panel.TabIndex = 7;
            // TimeInstantOvernightMinute_Label
            this.TimeInstantOvernightMinute_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.TimeInstantOvernightMinute_Label.AutoSize = true;
            this.TimeInstantOvernightMinute_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.TimeInstantOvernightMinute_Label.Location = new global::System.Drawing.Point(74, 8);
            this.TimeInstantOvernightMinute_Label.Name = "TimeInstantOvernightMinute_Label";
            this.TimeInstantOvernightMinute_Label.Size = new global::System.Drawing.Size(18, 13);
            this.TimeInstantOvernightMinute_Label.TabIndex = 0;
            this.TimeInstantOvernightMinute_Label.Text = "минут";
            // m_TModulation_Numeric
            this.m_TModulation_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TModulation_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_TModulation_Numeric.DecimalPlaces = 1;
            this.m_TModulation_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.m_TModulation_Numeric.Name = "m_TModulation_Numeric";
            this.m_TModulation_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.m_TModulation_Numeric.TabIndex = 1;
            this.m_TModulation_Numeric.ValueChanged += new global::System.EventHandler(this.m_TModulation_Numeric_ValueChanged);
            // m_TPumpImpulse_Panel
            this.m_TPumpImpulse_Panel.Controls.Add(this.m_TPumpImpulse_Label);
            this.m_TPumpImpulse_Panel.Controls.Add(this.m_TPumpImpulse_Numeric);
            this.m_TPumpImpulse_Panel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_TPumpImpulse_Panel.Location = new global::System.Drawing.Point(163, 60);
            this.m_TPumpImpulse_Panel.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_TPumpImpulse_Panel.Name = "m_TPumpImpulse_Panel";
            this.m_TPumpImpulse_Panel.Size = new global::System.Drawing.Size(381, 30);
            this.m_TPumpImpulse_Panel.TabIndex = 6;
            // m_TPumpImpulse_Label
            this.m_TPumpImpulse_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TPumpImpulse_Label.AutoSize = true;
            this.m_TPumpImpulse_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_TPumpImpulse_Label.Location = new global::System.Drawing.Point(74, 8);
            this.m_TPumpImpulse_Label.Name = "m_TPumpImpulse_Label";
            this.m_TPumpImpulse_Label.Size = new global::System.Drawing.Size(23, 13);
            this.m_TPumpImpulse_Label.TabIndex = 0;
            this.m_TPumpImpulse_Label.Text = "";
            // m_TPumpImpulse_Numeric
            this.m_TPumpImpulse_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TPumpImpulse_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_TPumpImpulse_Numeric.DecimalPlaces = 1;
            this.m_TPumpImpulse_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.m_TPumpImpulse_Numeric.Name = "m_TPumpImpulse_Numeric";
            this.m_TPumpImpulse_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.m_TPumpImpulse_Numeric.TabIndex = 1;
            this.m_TPumpImpulse_Numeric.ValueChanged += new global::System.EventHandler(this.m_TPumpImpulse_Numeric_ValueChanged);
            // m_TPumpReverse_Panel
            this.m_TPumpReverse_Panel.Controls.Add(this.TimeInstantMinute_Label);
            this.m_TPumpReverse_Panel.Controls.Add(this.m_TPumpReverse_Numeric);
            this.m_TPumpReverse_Panel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_TPumpReverse_Panel.Location = new global::System.Drawing.Point(163, 0);
            this.m_TPumpReverse_Panel.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_TPumpReverse_Panel.Name = "m_TPumpReverse_Panel";
            this.m_TPumpReverse_Panel.Size = new global::System.Drawing.Size(381, 30);
            this.m_TPumpReverse_Panel.TabIndex = 5;
            // TimeInstantMinute_Label
            this.TimeInstantMinute_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.TimeInstantMinute_Label.AutoSize = true;
            this.TimeInstantMinute_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.TimeInstantMinute_Label.Location = new global::System.Drawing.Point(74, 8);
            this.TimeInstantMinute_Label.Name = "TimeInstantMinute_Label";
            this.TimeInstantMinute_Label.Size = new global::System.Drawing.Size(42, 13);
            this.TimeInstantMinute_Label.TabIndex = 0;
            this.TimeInstantMinute_Label.Text = "минут";
            // m_TPumpReverse_Numeric
            this.m_TPumpReverse_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TPumpReverse_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_TPumpReverse_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.m_TPumpReverse_Numeric.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.m_TPumpReverse_Numeric.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.m_TPumpReverse_Numeric.Name = "m_TPumpReverse_Numeric";
            this.m_TPumpReverse_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.m_TPumpReverse_Numeric.TabIndex = 1;
            this.m_TPumpReverse_Numeric.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.m_TPumpReverse_Numeric.ValueChanged += new global::System.EventHandler(this.m_TPumpReverse_Numeric_ValueChanged);
            // m_AntifrizHystrezis_Label
            this.m_AntifrizHystrezis_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_AntifrizHystrezis_Label.AutoSize = true;
            this.m_AntifrizHystrezis_Label.Location = new global::System.Drawing.Point(3, 8);
            this.m_AntifrizHystrezis_Label.Name = "m_AntifrizHystrezis_Label";
            this.m_AntifrizHystrezis_Label.Size = new global::System.Drawing.Size(105, 13);
            this.m_AntifrizHystrezis_Label.TabIndex = 0;
            this.m_AntifrizHystrezis_Label.Text = "Гестерезис Антизамерзания";
            // MinFlowNullHeat_Label
            this.MinFlowNullHeat_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.MinFlowNullHeat_Label.AutoSize = true;
            this.MinFlowNullHeat_Label.Location = new global::System.Drawing.Point(3, 38);
            this.MinFlowNullHeat_Label.Name = "MinFlowNullHeat_Label";
            this.MinFlowNullHeat_Label.Size = new global::System.Drawing.Size(96, 13);
            this.MinFlowNullHeat_Label.TabIndex = 0;
            this.MinFlowNullHeat_Label.Text = "Минимальный темп";
            // TimeInstant_Label
            this.TimeInstant_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.TimeInstant_Label.AutoSize = true;
            this.TimeInstant_Label.Location = new global::System.Drawing.Point(3, 68);
            this.TimeInstant_Label.Name = "TimeInstant_Label";
            this.TimeInstant_Label.Size = new global::System.Drawing.Size(140, 13);
            this.TimeInstant_Label.TabIndex = 0;
            this.TimeInstant_Label.Text = "Минимальный шаг регулятора";
            // m_TAntifrizHystrezis_Panel
            this.m_TAntifrizHystrezis_Panel.Controls.Add(this.m_TAntifrizHystrezisHint_Label);
            this.m_TAntifrizHystrezis_Panel.Controls.Add(this.m_TAntifrizHystrezis_Label);
            this.m_TAntifrizHystrezis_Panel.Controls.Add(this.m_TAntifrizHystrezis_Numeric);
            this.m_TAntifrizHystrezis_Panel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_TAntifrizHystrezis_Panel.Location = new global::System.Drawing.Point(163, 30);
            this.m_TAntifrizHystrezis_Panel.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_TAntifrizHystrezis_Panel.Name = "m_TAntifrizHystrezis_Panel";
            this.m_TAntifrizHystrezis_Panel.Size = new global::System.Drawing.Size(381, 30);
            this.m_TAntifrizHystrezis_Panel.TabIndex = 4;
            // m_TAntifrizHystrezisHint_Label
            this.m_TAntifrizHystrezisHint_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TAntifrizHystrezisHint_Label.AutoSize = true;
            this.m_TAntifrizHystrezisHint_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_TAntifrizHystrezisHint_Label.Location = new global::System.Drawing.Point(101, 8);
            this.m_TAntifrizHystrezisHint_Label.Name = "m_TAntifrizHystrezisHint_Label";
            this.m_TAntifrizHystrezisHint_Label.Size = new global::System.Drawing.Size(81, 13);
            this.m_TAntifrizHystrezisHint_Label.TabIndex = 0;
            this.m_TAntifrizHystrezisHint_Label.Text = "";
            // m_TAntifrizHystrezis_Label
            this.m_TAntifrizHystrezis_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TAntifrizHystrezis_Label.AutoSize = true;
            this.m_TAntifrizHystrezis_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_TAntifrizHystrezis_Label.Location = new global::System.Drawing.Point(74, 8);
            this.m_TAntifrizHystrezis_Label.Name = "m_TAntifrizHystrezis_Label";
            this.m_TAntifrizHystrezis_Label.Size = new global::System.Drawing.Size(15, 13);
            this.m_TAntifrizHystrezis_Label.TabIndex = 0;
            this.m_TAntifrizHystrezis_Label.Text = "";
            // m_TAntifrizHystrezis_Numeric
            this.m_TAntifrizHystrezis_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_TAntifrizHystrezis_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_TAntifrizHystrezis_Numeric.DecimalPlaces = 2;
            this.m_TAntifrizHystrezis_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.m_TAntifrizHystrezis_Numeric.Name = "m_TAntifrizHystrezis_Numeric";
            this.m_TAntifrizHystrezis_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.m_TAntifrizHystrezis_Numeric.TabIndex = 1;
            this.m_TAntifrizHystrezis_Numeric.ValueChanged += new global::System.EventHandler(this.m_TAntifrizHystrezis_Numeric_ValueChanged);
            // label33
            this.label33.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.label33.AutoSize = true;
            this.label33.Location = new global::System.Drawing.Point(3, 92);
            this.label33.Name = "label33";
            this.label33.Size = new global::System.Drawing.Size(153, 26);
            this.label33.TabIndex = 0;
            this.label33.Text = "Остановка времени начало\r\n морозобойных циклов";
            // m_PumpReverse_Label
            this.m_PumpReverse_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_PumpReverse_Label.AutoSize = true;
            this.m_PumpReverse_Label.Location = new global::System.Drawing.Point(3, 128);
            this.m_PumpReverse_Label.Name = "m_PumpReverse_Label";
            this.m_PumpReverse_Label.Size = new global::System.Drawing.Size(142, 13);
            this.m_PumpReverse_Label.TabIndex = 0;
            this.m_PumpReverse_Label.Text = "Обратная связь насоса";
            // FlowNullHeat_Label
            this.FlowNullHeat_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.FlowNullHeat_Label.AutoSize = true;
            this.FlowNullHeat_Label.Location = new global::System.Drawing.Point(3, 158);
            this.FlowNullHeat_Label.Name = "FlowNullHeat_Label";
            this.FlowNullHeat_Label.Size = new global::System.Drawing.Size(152, 13);
            this.FlowNullHeat_Label.TabIndex = 0;
            this.FlowNullHeat_Label.Text = "Темп оптимизации\r\n(Вт/Г)";
            // HysteresisNullHeat_Label
            this.HysteresisNullHeat_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.HysteresisNullHeat_Label.AutoSize = true;
            this.HysteresisNullHeat_Label.Location = new global::System.Drawing.Point(3, 182);
            this.HysteresisNullHeat_Label.Name = "HysteresisNullHeat_Label";
            this.HysteresisNullHeat_Label.Size = new global::System.Drawing.Size(154, 26);
            this.HysteresisNullHeat_Label.TabIndex = 0;
            this.HysteresisNullHeat_Label.Text = "Гестерезис оптимизации\r\n(Вт/Г)";
            // TimeInstantOvernight_Label
            this.TimeInstantOvernight_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.TimeInstantOvernight_Label.AutoSize = true;
            this.TimeInstantOvernight_Label.Location = new global::System.Drawing.Point(3, 212);
            this.TimeInstantOvernight_Label.Name = "TimeInstantOvernight_Label";
            this.TimeInstantOvernight_Label.Size = new global::System.Drawing.Size(154, 26);
            this.TimeInstantOvernight_Label.TabIndex = 0;
            this.TimeInstantOvernight_Label.Text = "Минимальный шаг ночной";
            // NumberInterval_Label
            this.NumberInterval_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.NumberInterval_Label.AutoSize = true;
            this.NumberInterval_Label.Location = new global::System.Drawing.Point(3, 248);
            this.NumberInterval_Label.Name = "NumberInterval_Label";
            this.NumberInterval_Label.Size = new global::System.Drawing.Size(151, 13);
            this.NumberInterval_Label.TabIndex = 0;
            this.NumberInterval_Label.Text = "Кол-во интервалов";
            // label35
            this.label35.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.label35.AutoSize = true;
            this.label35.Location = new global::System.Drawing.Point(3, 278);
            this.label35.Name = "label35";
            this.label35.Size = new global::System.Drawing.Size(155, 13);
            this.label35.TabIndex = 0;
            this.label35.Text = "Частота разогнса давлением";
            // m_ProfileType_ComboBox
            this.m_ProfileType_ComboBox.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_ProfileType_ComboBox.FormattingEnabled = true;
            this.m_ProfileType_ComboBox.Location = new global::System.Drawing.Point(166, 274);
            this.m_ProfileType_ComboBox.Name = "m_ProfileType_ComboBox";
            this.m_ProfileType_ComboBox.Size = new global::System.Drawing.Size(200, 21);
            this.m_ProfileType_ComboBox.TabIndex = 13;
            this.m_ProfileType_ComboBox.SelectedIndexChanged += new global::System.EventHandler(this.m_ProfileType_ComboBox1_SelectedIndexChanged);
            // m_PanelIntegralRecycleMax
            ((global::System.Windows.Forms.Control)(object)this.m_PanelIntegralRecycleMax).Anchor = global::System.Windows.Forms.AnchorStyles.Top | global::System.Windows.Forms.AnchorStyles.Left | global::System.Windows.Forms.AnchorStyles.Right;
            ((global::QuareTix.Common.Forms.AlsavexGroupBox)((object)this.m_PanelIntegralRecycleMax)).Controls.Add(this.m_tIntegralRecycleMax);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelIntegralRecycleMax).Location = new global::System.Drawing.Point(10, 1555);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelIntegralRecycleMax).Margin = new global::System.Windows.Forms.Padding(10, 3, 3, 3);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelIntegralRecycleMax).MinimumSize = new global::System.Drawing.Size(350, 0);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelIntegralRecycleMax).Name = "m_PanelIntegralRecycleMax";
            ((global::System.Windows.Forms.Control)(object)this.m_PanelIntegralRecycleMax).Size = new global::System.Drawing.Size(550, 144);
            ((global::System.Windows.Forms.Control)(object)this.m_PanelIntegralRecycleMax).TabIndex = 0;
            ((global::System.Windows.Forms.GroupBox)(object)this.m_PanelIntegralRecycleMax).TabStop = false;
            ((global::System.Windows.Forms.Control)(object)this.m_PanelIntegralRecycleMax).Text = "Интегральный цикл макса";
            // m_tIntegralRecycleMax
            this.m_tIntegralRecycleMax.ColumnCount = 2;
            this.m_tIntegralRecycleMax.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 30F));
            this.m_tIntegralRecycleMax.ColumnStyles.Add(new global::System.Windows.Forms.ColumnStyle(global::System.Windows.Forms.SizeType.Percent, 70F));
            this.m_tIntegralRecycleMax.Controls.Add(this.m_SolarPowerConsumer_Panel, 1, 0);
            this.m_tIntegralRecycleMax.Controls.Add(this.label38, 0, 0);
            this.m_tIntegralRecycleMax.Controls.Add(this.m_IntegralRecycle_Label, 0, 1);
            this.m_tIntegralRecycleMax.Controls.Add(this.m_IntegralRecycleValue_Label, 0, 2);
            this.m_tIntegralRecycleMax.Controls.Add(this.m_IntegralRecycle_Numeric, 1, 2);
            this.m_tIntegralRecycleMax.Controls.Add(this.m_IntegralRecycleUnit_Label, 1, 3);
            this.m_tIntegralRecycleMax.Controls.Add(this.m_IntegralRecycleMax_Panel, 1, 1);
            this.m_tIntegralRecycleMax.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_tIntegralRecycleMax.Location = new global::System.Drawing.Point(3, 16);
            this.m_tIntegralRecycleMax.Name = "m_tIntegralRecycleMax";
            this.m_tIntegralRecycleMax.RowCount = 5;
            this.m_tIntegralRecycleMax.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tIntegralRecycleMax.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tIntegralRecycleMax.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tIntegralRecycleMax.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tIntegralRecycleMax.RowStyles.Add(new global::System.Windows.Forms.RowStyle(global::System.Windows.Forms.SizeType.Absolute, 30F));
            this.m_tIntegralRecycleMax.Size = new global::System.Drawing.Size(544, 125);
            this.m_tIntegralRecycleMax.TabIndex = 0;
            // m_SolarPowerConsumer_Panel
            this.m_SolarPowerConsumer_Panel.Controls.Add(this.m_SolarPowerConsumer_Check);
            this.m_SolarPowerConsumer_Panel.Controls.Add(this.m_SolarPowerPlant_Check);
            this.m_SolarPowerConsumer_Panel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_SolarPowerConsumer_Panel.Location = new global::System.Drawing.Point(163, 0);
            this.m_SolarPowerConsumer_Panel.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_SolarPowerConsumer_Panel.Name = "m_SolarPowerConsumer_Panel";
            this.m_SolarPowerConsumer_Panel.Size = new global::System.Drawing.Size(381, 30);
            this.m_SolarPowerConsumer_Panel.TabIndex = 3;
            // m_SolarPowerConsumer_Check
            this.m_SolarPowerConsumer_Check.AutoSize = true;
            this.m_SolarPowerConsumer_Check.Location = new global::System.Drawing.Point(69, 7);
            this.m_SolarPowerConsumer_Check.Name = "m_SolarPowerConsumer_Check";
            this.m_SolarPowerConsumer_Check.Size = new global::System.Drawing.Size(62, 17);
            this.m_SolarPowerConsumer_Check.TabIndex = 2;
            this.m_SolarPowerConsumer_Check.TabStop = true;
            this.m_SolarPowerConsumer_Check.Text = "Приём";
            this.m_SolarPowerConsumer_Check.UseVisualStyleBackColor = true;
            this.m_SolarPowerConsumer_Check.CheckedChanged += new global::System.EventHandler(this.m_SolarPowerConsumer_Check_CheckedChanged);
            // m_SolarPowerPlant_Check
            this.m_SolarPowerPlant_Check.AutoSize = true;
            this.m_SolarPowerPlant_Check.Location = new global::System.Drawing.Point(3, 7);
            this.m_SolarPowerPlant_Check.Name = "m_SolarPowerPlant_Check";
            this.m_SolarPowerPlant_Check.Size = new global::System.Drawing.Size(51, 17);
            this.m_SolarPowerPlant_Check.TabIndex = 2;
            this.m_SolarPowerPlant_Check.TabStop = true;
            this.m_SolarPowerPlant_Check.Text = "Стогаровая";
            this.m_SolarPowerPlant_Check.UseVisualStyleBackColor = true;
            this.m_SolarPowerPlant_Check.CheckedChanged += new global::System.EventHandler(this.m_SolarPowerPlant_Check_CheckedChanged);
            // label38
            this.label38.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.label38.AutoSize = true;
            this.label38.Location = new global::System.Drawing.Point(3, 8);
            this.label38.Name = "label38";
            this.label38.Size = new global::System.Drawing.Size(107, 13);
            this.label38.TabIndex = 0;
            this.label38.Text = "Тип обновления";
            // m_IntegralRecycle_Label
            this.m_IntegralRecycle_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_IntegralRecycle_Label.AutoSize = true;
            this.m_IntegralRecycle_Label.Location = new global::System.Drawing.Point(3, 38);
            this.m_IntegralRecycle_Label.Name = "m_IntegralRecycle_Label";
            this.m_IntegralRecycle_Label.Size = new global::System.Drawing.Size(123, 13);
            this.m_IntegralRecycle_Label.TabIndex = 0;
            this.m_IntegralRecycle_Label.Text = "";
            // m_IntegralRecycleValue_Label
            this.m_IntegralRecycleValue_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_IntegralRecycleValue_Label.AutoSize = true;
            this.m_IntegralRecycleValue_Label.Location = new global::System.Drawing.Point(3, 68);
            this.m_IntegralRecycleValue_Label.Name = "m_IntegralRecycleValue_Label";
            this.m_IntegralRecycleValue_Label.Size = new global::System.Drawing.Size(126, 13);
            this.m_IntegralRecycleValue_Label.TabIndex = 0;
            this.m_IntegralRecycleValue_Label.Text = "";
            // m_IntegralRecycle_Numeric
            this.m_IntegralRecycle_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_IntegralRecycle_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_IntegralRecycle_Numeric.Location = new global::System.Drawing.Point(166, 67);
            this.m_IntegralRecycle_Numeric.Name = "m_IntegralRecycle_Numeric";
            this.m_IntegralRecycle_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.m_IntegralRecycle_Numeric.TabIndex = 1;
            this.m_IntegralRecycle_Numeric.ValueChanged += new global::System.EventHandler(this.m_IntegralRecycle_Numeric_ValueChanged);
            // m_IntegralRecycleUnit_Label
            this.m_IntegralRecycleUnit_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_IntegralRecycleUnit_Label.AutoSize = true;
            this.m_IntegralRecycleUnit_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_IntegralRecycleUnit_Label.Location = new global::System.Drawing.Point(166, 98);
            this.m_IntegralRecycleUnit_Label.Name = "m_IntegralRecycleUnit_Label";
            this.m_IntegralRecycleUnit_Label.Size = new global::System.Drawing.Size(81, 13);
            this.m_IntegralRecycleUnit_Label.TabIndex = 0;
            this.m_IntegralRecycleUnit_Label.Text = "";
            // m_IntegralRecycleMax_Panel
            this.m_IntegralRecycleMax_Panel.Controls.Add(this.m_IntegralRecycleMax_Label);
            this.m_IntegralRecycleMax_Panel.Controls.Add(this.m_IntegralRecycleMax_Numeric);
            this.m_IntegralRecycleMax_Panel.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.m_IntegralRecycleMax_Panel.Location = new global::System.Drawing.Point(163, 30);
            this.m_IntegralRecycleMax_Panel.Margin = new global::System.Windows.Forms.Padding(0);
            this.m_IntegralRecycleMax_Panel.Name = "m_IntegralRecycleMax_Panel";
            this.m_IntegralRecycleMax_Panel.Size = new global::System.Drawing.Size(381, 30);
            this.m_IntegralRecycleMax_Panel.TabIndex = 4;
            // m_IntegralRecycleMax_Label
            this.m_IntegralRecycleMax_Label.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_IntegralRecycleMax_Label.AutoSize = true;
            this.m_IntegralRecycleMax_Label.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.m_IntegralRecycleMax_Label.Location = new global::System.Drawing.Point(74, 8);
            this.m_IntegralRecycleMax_Label.Name = "m_IntegralRecycleMax_Label";
            this.m_IntegralRecycleMax_Label.Size = new global::System.Drawing.Size(24, 13);
            this.m_IntegralRecycleMax_Label.TabIndex = 0;
            this.m_IntegralRecycleMax_Label.Text = "";
            // m_IntegralRecycleMax_Numeric
            this.m_IntegralRecycleMax_Numeric.Anchor = global::System.Windows.Forms.AnchorStyles.Left;
            this.m_IntegralRecycleMax_Numeric.BorderStyle = global::System.Windows.Forms.BorderStyle.None;
            this.m_IntegralRecycleMax_Numeric.DecimalPlaces = 2;
            this.m_IntegralRecycleMax_Numeric.Location = new global::System.Drawing.Point(3, 6);
            this.m_IntegralRecycleMax_Numeric.Name = "m_IntegralRecycleMax_Numeric";
            this.m_IntegralRecycleMax_Numeric.Size = new global::System.Drawing.Size(65, 16);
            this.m_IntegralRecycleMax_Numeric.TabIndex = 1;
            this.m_IntegralRecycleMax_Numeric.ValueChanged += new global::System.EventHandler(this.m_IntegralRecycleMax_Numeric_ValueChanged);
            // panel10
            this.panel10.Controls.Add(this.label29);
            this.panel10.Controls.Add(this.label28);
            this.panel10.Dock = global::System.Windows.Forms.DockStyle.Fill;
            this.panel10.Location = new global::System.Drawing.Point(23, 1367);
            this.panel10.Name = "panel10";
            this.panel10.Size = new global::System.Drawing.Size(930, 44);
            this.panel10.TabIndex = 7;
            // label29
            this.label29.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            this.label29.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.label29.Location = new global::System.Drawing.Point(451, 25);
            this.label29.Name = "label29";
            this.label29.Size = new global::System.Drawing.Size(470, 18);
            this.label29.TabIndex = 0;
            this.label29.Text = "";
            this.label29.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // label28
            this.label28.Anchor = global::System.Windows.Forms.AnchorStyles.Right;
            this.label28.ForeColor = global::System.Drawing.SystemColors.ControlDarkDark;
            this.label28.Location = new global::System.Drawing.Point(421, 7);
            this.label28.Name = "label28";
            this.label28.Size = new global::System.Drawing.Size(500, 18);
            this.label28.TabIndex = 0;
            this.label28.Text = "Автор ман ©Северный Код 2024";
            this.label28.TextAlign = global::System.Drawing.ContentAlignment.MiddleRight;
            // ucThermalSystem
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.BackColor = global::System.Drawing.SystemColors.Window;
            this.Controls.Add(this.m_RootTlp);
            this.Name = "ucThermalSystem";
            this.Size = new global::System.Drawing.Size(976, 1434);
            this.Tag = "correct";
            this.m_RootTlp.ResumeLayout(false);
            ((global::System.Windows.Forms.Control)(object)this.m_MainGroup).ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((global::System.ComponentModel.ISupportInitialize)(object)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.m_PanelTree.ResumeLayout(false);
            this.m_PanelCombo.ResumeLayout(false);
            this.m_PanelCombo.PerformLayout();
            this.m_ChartPanel.ResumeLayout(false);
            ((global::System.Windows.Forms.Control)(object)this.m_SotwareGroup).ResumeLayout(false);
            this.m_SotwareTable.ResumeLayout(false);
            this.m_SotwareTable.PerformLayout();
            this.m_PanelSoftware.ResumeLayout(false);
            this.m_PanelSoftware.PerformLayout();
            ((global::System.Windows.Forms.Control)(object)this.m_AkumGroup).ResumeLayout(false);
            this.m_AkumTable.ResumeLayout(false);
            this.m_AkumTable.PerformLayout();
            this.customPanel11.ResumeLayout(false);
            this.customPanel11.PerformLayout();
            this.customPanel3.ResumeLayout(false);
            this.customPanel3.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_MaximumHeat).EndInit();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_MaximumFlow).EndInit();
            this.customPanel9.ResumeLayout(false);
            this.customPanel9.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_tempBozp3_Numeric).EndInit();
            this.customPanel1.ResumeLayout(false);
            this.customPanel1.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_tempBozp2_Numeric).EndInit();
            this.customPanel8.ResumeLayout(false);
            this.customPanel8.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_tempBozp1_Numeric).EndInit();
            this.customPanel7.ResumeLayout(false);
            this.customPanel7.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_tempWarm_Numeric).EndInit();
            this.m_tempBozpContinuouslyPanel.ResumeLayout(false);
            this.m_tempBozpContinuouslyPanel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.TimeInstantOvernight_Numeric).EndInit();
            this.m_ManifoldTimeErrorPanel.ResumeLayout(false);
            this.m_ManifoldTimeErrorPanel.PerformLayout();
            ((global::System.Windows.Forms.Control)(object)this.m_PanelGeneralData).ResumeLayout(false);
            this.m_GeneralDataGroupTable.ResumeLayout(false);
            this.m_GeneralDataGroupTable.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_PercentDownloadConsumer_Numeric).EndInit();
            this.m_PercentDownloadConsumerPanel.ResumeLayout(false);
            this.m_PercentDownloadConsumerPanel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.FlowNullHeat_Numeric).EndInit();
            this.m_rpmCendendOption_Panel.ResumeLayout(false);
            this.m_rpmCendendOption_Panel.PerformLayout();
            this.customPanel10.ResumeLayout(false);
            this.customPanel10.PerformLayout();
            this.m_tModulationStartTime.ResumeLayout(false);
            this.m_tModulationStopTime.ResumeLayout(false);
            this.m_tModulationHeader.ResumeLayout(false);
            this.m_tModulationHeader.PerformLayout();
            ((global::System.Windows.Forms.Control)(object)this.m_PanelSolarYearPower).ResumeLayout(false);
            this.m_tSolarPower.ResumeLayout(false);
            this.m_tSolarPower.PerformLayout();
            this.m_PanelTypeStationSolar.ResumeLayout(false);
            this.m_PanelTypeStationSolar.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.HysteresisNullHeat_Numeric).EndInit();
            ((global::System.Windows.Forms.Control)(object)this.m_PanelTabRegulatorHeat).ResumeLayout(false);
            this.m_trpmCendendOption_Table.ResumeLayout(false);
            this.m_trpmCendendOption_Table.PerformLayout();
            this.m_PanelStartTime_CheckBox.ResumeLayout(false);
            this.m_PanelEndTime_CheckBox.ResumeLayout(false);
            this.m_PanelEndTime_CheckBox.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_TOn_Numeric).EndInit();
            this.m_rpmCendendMany_Panel.ResumeLayout(false);
            this.m_rpmCendendMany_Panel.PerformLayout();
            this.MinFlowPanel.ResumeLayout(false);
            this.MinFlowPanel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_TIntegralRecycle_Numeric).EndInit();
            this.m_TIntegralRecycleMinutes_Panel.ResumeLayout(false);
            this.m_TIntegralRecycleMinutes_Panel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_TIntegralRecycleMinutes_Numeric).EndInit();
            this.m_TModulation_Panel.ResumeLayout(false);
            this.m_TModulation_Panel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_TModulation_Numeric).EndInit();
            this.m_TPumpImpulse_Panel.ResumeLayout(false);
            this.m_TPumpImpulse_Panel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_TPumpImpulse_Numeric).EndInit();
            this.m_TPumpReverse_Panel.ResumeLayout(false);
            this.m_TPumpReverse_Panel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_TPumpReverse_Numeric).EndInit();
            this.m_TAntifrizHystrezis_Panel.ResumeLayout(false);
            this.m_TAntifrizHystrezis_Panel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_TAntifrizHystrezis_Numeric).EndInit();
            ((global::System.Windows.Forms.Control)(object)this.m_PanelIntegralRecycleMax).ResumeLayout(false);
            this.m_tIntegralRecycleMax.ResumeLayout(false);
            this.m_tIntegralRecycleMax.PerformLayout();
            this.m_SolarPowerConsumer_Panel.ResumeLayout(false);
            this.m_SolarPowerConsumer_Panel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_IntegralRecycle_Numeric).EndInit();
            this.m_IntegralRecycleMax_Panel.ResumeLayout(false);
            this.m_IntegralRecycleMax_Panel.PerformLayout();
            ((global::System.ComponentModel.ISupportInitialize)(object)this.m_IntegralRecycleMax_Numeric).EndInit();
            this.panel10.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
