/*
 * Edits one cluster's off-grid battery inverter settings: three SOC values and start and stop
 * times for two stages. The constructor loads the cluster's values into the editors and seeds four
 * minute-of-day fields. Whenever a time editor loses focus, ReadTimesFromControls refreshes all
 * four fields, and FormatAdjustedTime rewrites that editor, snapped to 15 minutes and kept 15
 * minutes away from its partner time. Nothing reaches the project model until OK copies the
 * editors into the selected cluster; the two default buttons exchange values with the program's
 * ini settings instead.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using QuareTix.Common;
using QuareTix.Common.Forms;

namespace BravoMex.PV.Desktop.WinForms
{
	public class FormBatterieschonbetrieb : System.Windows.Forms.Form
	{
		/// <summary>
		/// Index into ClusterConfigurationModel.Data.Clusters, fixed at construction and used again
		/// by OK to find the cluster to write.
		/// </summary>
		private readonly int selectedCluster;
		/// <summary>
		/// Minutes since midnight (0 to 1439) for each stage's start and stop, as last read from
		/// the editors. ReadTimesFromControls falls back on them when an editor is empty, and the
		/// Leave handlers pass them to FormatAdjustedTime.
		/// </summary>
		private int startMinutesStage1;
		private int startMinutesStage2;
		private int stopMinutesStage1;
		private int stopMinutesStage2;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelMain;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonOk;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanelSettings;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit maskedEditStopStage2;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit maskedEditStopStage1;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit maskedEditStartStage2;
		private System.Windows.Forms.Label labelStopTime;
		private System.Windows.Forms.Label labelSoc;
		private System.Windows.Forms.Label labelStage3;
		private QuareTix.Common.Forms.AlsavexNumericEditor numericSocStage3;
		private System.Windows.Forms.Label labelStage2;
		private System.Windows.Forms.Label labelStartTime;
		private System.Windows.Forms.Label labelStage1;
		private QuareTix.Common.Forms.AlsavexNumericEditor numericSocStage2;
		private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit maskedEditStartStage1;
		private QuareTix.Common.Forms.AlsavexNumericEditor numericSocStage1;
		private System.Windows.Forms.Button buttonSaveAsDefault;
		private System.Windows.Forms.Button buttonResetToDefault;
		private System.Windows.Forms.Label labelUnitStage1;
		private System.Windows.Forms.Label labelUnitStage2;
		private System.Windows.Forms.Label labelUnitStage3;
		private System.Windows.Forms.Button buttonHelp;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartStage1;
		private System.Windows.Forms.DateTimePicker dateTimePickerStartStage2;
		private System.Windows.Forms.DateTimePicker dateTimePickerStopStage1;
		private System.Windows.Forms.DateTimePicker dateTimePickerStopStage2;

		public FormBatterieschonbetrieb(BravoMex.PV.Models.ClusterConfigurationModel clusterConfigurationModel, int SelectedCluster)
		{
			// InitializeComponent must run first, since LocalizeControls and every later step
			// touch controls it creates.
			InitializeComponent();
			LocalizeControls();

			QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);

			tableLayoutPanelSettings.BackColor = ((BravoMex.Infrastructure.Common.Interfaces.IAlsavexColors)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors).BackGround;
			tableLayoutPanelMain.BackColor = ((BravoMex.Infrastructure.Common.Interfaces.IAlsavexColors)BravoMex.PV.Main.ProgramManagement.ProgramManagement.Gui.Colors).BackGround;
			selectedCluster = SelectedCluster;
			// setModel and setControlsWithValues read the same cluster. setControlsWithValues also
			// seeds the minute fields, which must hold values before any time editor fires Leave.
			setModel(clusterConfigurationModel.Data.Clusters[selectedCluster]);
			setControlsWithValues(clusterConfigurationModel.Data.Clusters[selectedCluster].Data.BatteryInverterOffGridModel);
		}

		/// <summary>
		/// Replaces the designer texts with resource strings; each stage label is the shared stage
		/// text plus a fixed suffix per stage.
		/// </summary>
		private void LocalizeControls()
		{
			Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Batterieschonbetrieb;
			buttonOk.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_OK;
			buttonSaveAsDefault.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_AlsStandardSpeichern;
			buttonResetToDefault.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_AufStandardZuruecksetzen;
			buttonCancel.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Abbrechen;
			labelSoc.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_SOC;
			labelStartTime.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Startzeit;
			labelStopTime.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Stoppzeit;
			labelStage1.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Stufe + ProtectedStrings.Get(596193604 ^ 596196140);
			labelStage2.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Stufe + ProtectedStrings.Get(~-608649503 ^ 608652142);
			labelStage3.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Stufe + ProtectedStrings.Get(unchecked(-(1502174748)) ^ -1502172260);
		}

		private void MaskedEdit_MaskValidationError(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskValidationErrorEventArgs e)
		{
			// Rejected input is reverted to the editor's previous value rather than kept.
			e.Revert = true;
		}

		/// <summary>
		/// Raised for F1 anywhere on the form and opens the general off-grid battery system help
		/// topic.
		/// </summary>
		private void FormBatterieschonbetrieb_HelpRequested(object sender, HelpEventArgs e)
		{
			Main.HelpController.HelpController helpController = new Main.HelpController.HelpController();
			helpController.ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.BatterySystemOffGrid_General);
		}

		/// <summary>
		/// Copies the model's three SOC values and four times into the editors, then reads the
		/// times back from the editors to get minutes since midnight; a time of 6:30 gives 6 * 60 +
		/// 30 = 390. Reset to default also calls it, so it resets the fallback minutes as well.
		/// </summary>
		private void setControlsWithValues(BravoMex.PV.Models.BatteryInverterOffGridModel b)
		{
			BravoMex.PV.Models.BatteryInverterOffGridModelData batteryInverterOffGridModelData = b.Data;
			numericSocStage1.Value = (decimal)batteryInverterOffGridModelData.SocStufe1.Value;
			numericSocStage2.Value = (decimal)batteryInverterOffGridModelData.SocStufe2.Value;
			numericSocStage3.Value = (decimal)batteryInverterOffGridModelData.SocStufe3.Value;
			maskedEditStartStage1.Value = batteryInverterOffGridModelData.Time1Stufe1.Value;
			maskedEditStopStage1.Value = batteryInverterOffGridModelData.Time2Stufe1.Value;
			maskedEditStartStage2.Value = batteryInverterOffGridModelData.Time1Stufe2.Value;
			maskedEditStopStage2.Value = batteryInverterOffGridModelData.Time2Stufe2.Value;
			DateTime dateTime = Convert.ToDateTime(maskedEditStartStage1.Value);
			DateTime dateTime2 = Convert.ToDateTime(maskedEditStopStage1.Value);
			DateTime dateTime3 = Convert.ToDateTime(maskedEditStartStage2.Value);
			DateTime dateTime4 = Convert.ToDateTime(maskedEditStopStage2.Value);
			startMinutesStage1 = dateTime.Hour * 60 + dateTime.Minute;
			stopMinutesStage1 = dateTime2.Hour * 60 + dateTime2.Minute;
			startMinutesStage2 = dateTime3.Hour * 60 + dateTime3.Minute;
			stopMinutesStage2 = dateTime4.Hour * 60 + dateTime4.Minute;
		}

		/// <summary>
		/// Writes the editors back into the given model, the reverse of setControlsWithValues. OK
		/// passes the project's cluster and Save as default passes a fresh model, so the same
		/// mapping serves both.
		/// </summary>
		private void Distributenormal(BravoMex.PV.Models.BatteryInverterOffGridModel b)
		{
			BravoMex.PV.Models.BatteryInverterOffGridModelData batteryInverterOffGridModelData = b.Data;
			batteryInverterOffGridModelData.Time1Stufe1.Value = maskedEditStartStage1.Value.ToInvariantTime();
			batteryInverterOffGridModelData.Time2Stufe1.Value = maskedEditStopStage1.Value.ToInvariantTime();
			batteryInverterOffGridModelData.Time1Stufe2.Value = maskedEditStartStage2.Value.ToInvariantTime();
			batteryInverterOffGridModelData.Time2Stufe2.Value = maskedEditStopStage2.Value.ToInvariantTime();
			batteryInverterOffGridModelData.SocStufe1.Value = numericSocStage1.Value.ToInt();
			batteryInverterOffGridModelData.SocStufe2.Value = numericSocStage2.Value.ToInt();
			batteryInverterOffGridModelData.SocStufe3.Value = numericSocStage3.Value.ToInt();
		}

		/// <summary>
		/// Snaps minutes to the 15-minute grid and keeps it apart from otherMinutes, then returns
		/// hours and minutes joined by a separator. The minute part is not zero-padded.
		/// </summary>
		private string FormatAdjustedTime(int minutes, int otherMinutes, bool superior)
		{
			// Rounds up to the next multiple of 15, so 487 (8:07) becomes 495 (8:15). 1425 is the
			// last grid point of the day, so 1426 to 1439 are left as they are rather than rounded
			// up to 1440.
			if (minutes <= 1425)
			{
				while (minutes % 15 != 0)
				{
					minutes++;
				}
			}
			// A start time (superior) that falls within 15 minutes of its stop time is moved to 15
			// minutes before the stop; a stop time that close is moved to 15 minutes after the
			// start. With a stop of 600, a start of 590 rounds to 600 and becomes 585. The result
			// wraps around midnight, so a stop at 0 gives a start of 1425 (23:45).
			if (superior)
			{
				if (minutes > otherMinutes - 15 && minutes < otherMinutes + 15)
				{
					minutes = (otherMinutes - 15 + 1440) % 1440;
				}
			}
			else if (otherMinutes > minutes - 15 && otherMinutes < minutes + 15)
			{
				minutes = (otherMinutes + 15) % 1440;
			}
			// For example, 585 gives hour 9 and minute 45.
			int num = minutes / 60;
			int num2 = minutes % 60;
			return num.ToString() + ProtectedStrings.Get(unchecked(1346152316 + -537953296) ^ 808200684) + num2.ToString();
		}

		/// <summary>
		/// Writes to the cluster found through the project controller's model at selectedCluster,
		/// then closes; the designer gives buttonOk DialogResult.OK.
		/// </summary>
		private void ButtonOk_Click(object sender, EventArgs e)
		{
			Distributenormal(QuareTix.PV.Main.ProjectController.ProjectModel.ClusterConfigurationModel.Data.Clusters[selectedCluster].Data.BatteryInverterOffGridModel);
			Close();
		}

		/// <summary>
		/// Stores the current editor values as program defaults in the ini settings and saves them;
		/// the project's cluster stays unchanged.
		/// </summary>
		private void ButtonSaveAsDefault_Click(object sender, EventArgs e)
		{
			BravoMex.PV.Models.BatteryInverterOffGridModel batteryInverterOffGridModel = new BravoMex.PV.Models.BatteryInverterOffGridModel();
			Distributenormal(batteryInverterOffGridModel);
			BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Batterieschonbetrieb.AssignFrom(batteryInverterOffGridModel);
			BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Save();
		}

		/// <summary>
		/// Closes without writing, so editor changes are dropped; the button carries
		/// DialogResult.Cancel.
		/// </summary>
		private void ButtonCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void ButtonHelp_Click(object sender, EventArgs e)
		{
			BringToFront();
			Main.HelpController.HelpController helpController = new Main.HelpController.HelpController();
			helpController.ShowHelp(QuareTix.PV.Main.ProgramConfiguration.HelpIDs.BatterySystemOnGrid_General);
		}

		/// <summary>
		/// Loads the ini defaults into a fresh model and shows them in the editors. As with other
		/// edits, they reach the project only when OK is pressed.
		/// </summary>
		private void ButtonResetToDefault_Click(object sender, EventArgs e)
		{
			BravoMex.PV.Models.BatteryInverterOffGridModel batteryInverterOffGridModel = new BravoMex.PV.Models.BatteryInverterOffGridModel();
			BravoMex.PV.Main.ProgramManagement.ProgramManagement.Ini.Batterieschonbetrieb.CopyTo(batteryInverterOffGridModel);
			setControlsWithValues(batteryInverterOffGridModel);
		}

		/// <summary>
		/// Binds the three SOC editors to the cluster's SOC values with DataSourceUpdateMode.Never,
		/// so editing never writes back through a binding; the model changes only through
		/// Distributenormal.
		/// </summary>
		private void setModel(BravoMex.PV.Models.ClusterModel b)
		{
			numericSocStage1.DataBindings.Add(new System.Windows.Forms.Binding(ProtectedStrings.Get(1330722804 ^ 1330724210), b.Data.BatteryInverterOffGridModel.Data.SocStufe1, ProtectedStrings.Get(unchecked(-(1903328478)) ^ -1903326790), false, System.Windows.Forms.DataSourceUpdateMode.Never));
			numericSocStage2.DataBindings.Add(new System.Windows.Forms.Binding(ProtectedStrings.Get(742022708 << 2 ^ -1326878122), b.Data.BatteryInverterOffGridModel.Data.SocStufe2, ProtectedStrings.Get(1082681244 ^ 1082682628), false, System.Windows.Forms.DataSourceUpdateMode.Never));
			numericSocStage3.DataBindings.Add(new System.Windows.Forms.Binding(ProtectedStrings.Get(-712698281 ^ -712696623), b.Data.BatteryInverterOffGridModel.Data.SocStufe3, ProtectedStrings.Get(1339560774 ^ 1339562462), false, System.Windows.Forms.DataSourceUpdateMode.Never));
			numericSocStage1.DataBindings.Add(new System.Windows.Forms.Binding(ProtectedStrings.Get(-62473106 ^ -62474548), b.Data.BatteryInverterOffGridModel.Data.SocStufe1, ProtectedStrings.Get(503505583 ^ 503506971), false, System.Windows.Forms.DataSourceUpdateMode.Never));
			numericSocStage2.DataBindings.Add(new System.Windows.Forms.Binding(ProtectedStrings.Get(-2133579381 ^ -2133581015), b.Data.BatteryInverterOffGridModel.Data.SocStufe2, ProtectedStrings.Get(~-712145523 ^ 712143046), false, System.Windows.Forms.DataSourceUpdateMode.Never));
			numericSocStage3.DataBindings.Add(new System.Windows.Forms.Binding(ProtectedStrings.Get(1082681244 ^ 1082682686), b.Data.BatteryInverterOffGridModel.Data.SocStufe3, ProtectedStrings.Get(~-712145523 ^ 712143046), false, System.Windows.Forms.DataSourceUpdateMode.Never));
		}

		/// <summary>
		/// Refreshes all four minute fields first, so the adjustment compares against the current
		/// stop time, then rewrites this editor. A start of 9:50 against a stop of 10:00 becomes
		/// 9:45.
		/// </summary>
		private void MaskedEditStartStage1_Leave(object sender, EventArgs e)
		{
			ReadTimesFromControls();
			maskedEditStartStage1.Value = FormatAdjustedTime(startMinutesStage1, stopMinutesStage1, superior: true);
		}

		private void MaskedEditStartStage2_Leave(object sender, EventArgs e)
		{
			ReadTimesFromControls();
			maskedEditStartStage2.Value = FormatAdjustedTime(startMinutesStage2, stopMinutesStage2, superior: true);
		}

		/// <summary>
		/// Stop editors pass superior: false, so a stop too close to its start is pushed to 15
		/// minutes after the start; a start of 23:50 with a stop at 23:55 gives (1430 + 15) % 1440
		/// = 5, which is 0:05.
		/// </summary>
		private void MaskedEditStopStage1_Leave(object sender, EventArgs e)
		{
			ReadTimesFromControls();
			maskedEditStopStage1.Value = FormatAdjustedTime(stopMinutesStage1, startMinutesStage1, superior: false);
		}

		private void MaskedEditStopStage2_Leave(object sender, EventArgs e)
		{
			ReadTimesFromControls();
			maskedEditStopStage2.Value = FormatAdjustedTime(stopMinutesStage2, startMinutesStage2, superior: false);
		}

		/// <summary>
		/// Refills any empty editor (DBNull) from its last known minute value before parsing, so
		/// Convert.ToDateTime always gets a time. It then recomputes all four fields, not only the
		/// one for the editor being left.
		/// </summary>
		private void ReadTimesFromControls()
		{
			if (maskedEditStartStage1.Value == DBNull.Value)
			{
				int num = startMinutesStage1 / 60;
				int num2 = startMinutesStage1 % 60;
				maskedEditStartStage1.Value = num.ToString() + ProtectedStrings.Get(-712698281 ^ -712696617) + num2.ToString();
			}
			if (maskedEditStopStage1.Value == DBNull.Value)
			{
				int num3 = stopMinutesStage1 / 60;
				int num4 = stopMinutesStage1 % 60;
				maskedEditStopStage1.Value = num3.ToString() + ProtectedStrings.Get(-1344752459 ^ -1344750027) + num4.ToString();
			}
			if (maskedEditStartStage2.Value == DBNull.Value)
			{
				int num5 = startMinutesStage2 / 60;
				int num6 = startMinutesStage2 % 60;
				maskedEditStartStage2.Value = num5.ToString() + ProtectedStrings.Get(-866353018 ^ -866350586) + num6.ToString();
			}
			if (maskedEditStopStage2.Value == DBNull.Value)
			{
				int num7 = stopMinutesStage2 / 60;
				int num8 = stopMinutesStage2 % 60;
				maskedEditStopStage2.Value = num7.ToString() + ProtectedStrings.Get(unchecked(1458173639 - -447358304) ^ 1905530535) + num8.ToString();
			}
			DateTime dateTime = Convert.ToDateTime(maskedEditStartStage1.Value);
			DateTime dateTime2 = Convert.ToDateTime(maskedEditStopStage1.Value);
			DateTime dateTime3 = Convert.ToDateTime(maskedEditStartStage2.Value);
			DateTime dateTime4 = Convert.ToDateTime(maskedEditStopStage2.Value);
			startMinutesStage1 = dateTime.Hour * 60 + dateTime.Minute;
			stopMinutesStage1 = dateTime2.Hour * 60 + dateTime2.Minute;
			startMinutesStage2 = dateTime3.Hour * 60 + dateTime3.Minute;
			stopMinutesStage2 = dateTime4.Hour * 60 + dateTime4.Minute;
		}

		/// <summary>
		/// Keeps the hidden stop picker at least 15 minutes after the start picker by raising its
		/// MinDate.
		/// </summary>
		private void DateTimePickerStartStage1_ValueChanged(object sender, EventArgs e)
		{
			dateTimePickerStopStage1.MinDate = dateTimePickerStartStage1.Value.AddMinutes(15.0);
		}

		private void DateTimePickerStopStage1_ValueChanged(object sender, EventArgs e)
		{
			dateTimePickerStartStage1.MaxDate = dateTimePickerStartStage1.Value.AddMinutes(-15.0);
		}

		private void MaskedEditStartStage2_MaskChanged(object sender, Infragistics.Win.UltraWinMaskedEdit.MaskChangedEventArgs e)
		{
		}

		/// <summary>
		/// Disposes the designer component container, then the form itself.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout: a main table holds the settings grid above a 36-pixel button
		/// row. Each of the four time editors spins in 15-minute steps, shares the mask validation
		/// handler and has its own Leave handler. The four date-time pickers are created hidden.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Shared.DateTimeIncrement dateTimeIncrement = new Infragistics.Shared.DateTimeIncrement();
			Infragistics.Shared.DateTimeIncrement dateTimeIncrement2 = new Infragistics.Shared.DateTimeIncrement();
			Infragistics.Shared.DateTimeIncrement dateTimeIncrement3 = new Infragistics.Shared.DateTimeIncrement();
			Infragistics.Shared.DateTimeIncrement dateTimeIncrement4 = new Infragistics.Shared.DateTimeIncrement();
			tableLayoutPanelMain = new System.Windows.Forms.TableLayoutPanel();
			panelButtons = new System.Windows.Forms.Panel();
			buttonHelp = new System.Windows.Forms.Button();
			buttonSaveAsDefault = new System.Windows.Forms.Button();
			buttonResetToDefault = new System.Windows.Forms.Button();
			buttonCancel = new System.Windows.Forms.Button();
			buttonOk = new System.Windows.Forms.Button();
			tableLayoutPanelSettings = new System.Windows.Forms.TableLayoutPanel();
			labelSoc = new System.Windows.Forms.Label();
			labelStage3 = new System.Windows.Forms.Label();
			numericSocStage3 = new QuareTix.Common.Forms.AlsavexNumericEditor();
			labelStage2 = new System.Windows.Forms.Label();
			labelStage1 = new System.Windows.Forms.Label();
			numericSocStage2 = new QuareTix.Common.Forms.AlsavexNumericEditor();
			numericSocStage1 = new QuareTix.Common.Forms.AlsavexNumericEditor();
			labelStopTime = new System.Windows.Forms.Label();
			maskedEditStopStage1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			maskedEditStopStage2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			labelStartTime = new System.Windows.Forms.Label();
			maskedEditStartStage1 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			maskedEditStartStage2 = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
			labelUnitStage1 = new System.Windows.Forms.Label();
			labelUnitStage2 = new System.Windows.Forms.Label();
			labelUnitStage3 = new System.Windows.Forms.Label();
			dateTimePickerStartStage1 = new System.Windows.Forms.DateTimePicker();
			dateTimePickerStartStage2 = new System.Windows.Forms.DateTimePicker();
			dateTimePickerStopStage1 = new System.Windows.Forms.DateTimePicker();
			dateTimePickerStopStage2 = new System.Windows.Forms.DateTimePicker();
			tableLayoutPanelMain.SuspendLayout();
			panelButtons.SuspendLayout();
			tableLayoutPanelSettings.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)numericSocStage3).BeginInit();
			((System.ComponentModel.ISupportInitialize)numericSocStage2).BeginInit();
			((System.ComponentModel.ISupportInitialize)numericSocStage1).BeginInit();
			SuspendLayout();

			tableLayoutPanelMain.BackColor = System.Drawing.Color.Transparent;
			tableLayoutPanelMain.ColumnCount = 1;
			tableLayoutPanelMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanelMain.Controls.Add(panelButtons, 0, 1);
			tableLayoutPanelMain.Controls.Add(tableLayoutPanelSettings, 0, 0);
			tableLayoutPanelMain.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanelMain.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanelMain.Margin = new System.Windows.Forms.Padding(2);
			tableLayoutPanelMain.Name = ProtectedStrings.Get(-450372308 ^ -450371622);
			tableLayoutPanelMain.RowCount = 2;
			tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100f));
			tableLayoutPanelMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 36f));
			tableLayoutPanelMain.Size = new System.Drawing.Size(587, 245);
			tableLayoutPanelMain.TabIndex = 1;
			panelButtons.Controls.Add(buttonHelp);
			panelButtons.Controls.Add(buttonSaveAsDefault);
			panelButtons.Controls.Add(buttonResetToDefault);
			panelButtons.Controls.Add(buttonCancel);
			panelButtons.Controls.Add(buttonOk);
			panelButtons.Dock = System.Windows.Forms.DockStyle.Fill;
			panelButtons.Location = new System.Drawing.Point(3, 212);
			panelButtons.Name = ProtectedStrings.Get(198399529 ^ 198399529);
			panelButtons.Size = new System.Drawing.Size(581, 30);
			panelButtons.TabIndex = 2;
			buttonHelp.Anchor = System.Windows.Forms.AnchorStyles.Right;
			buttonHelp.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonHelp.Image = Images.help;
			buttonHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonHelp.Location = new System.Drawing.Point(376, 3);
			buttonHelp.Margin = new System.Windows.Forms.Padding(4);
			buttonHelp.Name = ProtectedStrings.Get(-1082195443 ^ -1082195695);
			buttonHelp.Size = new System.Drawing.Size(30, 25);
			buttonHelp.TabIndex = 12;
			buttonHelp.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			buttonHelp.UseVisualStyleBackColor = true;
			buttonHelp.Click += new System.EventHandler(ButtonHelp_Click);
			buttonSaveAsDefault.Anchor = System.Windows.Forms.AnchorStyles.Left;
			buttonSaveAsDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonSaveAsDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonSaveAsDefault.Location = new System.Drawing.Point(160, 3);
			buttonSaveAsDefault.Name = ProtectedStrings.Get(-450372308 ^ -450373742);
			buttonSaveAsDefault.Size = new System.Drawing.Size(150, 25);
			buttonSaveAsDefault.TabIndex = 2;
			buttonSaveAsDefault.Text = ProtectedStrings.Get(~-712145523 ^ 712142998);
			buttonSaveAsDefault.UseVisualStyleBackColor = true;
			buttonSaveAsDefault.Click += new System.EventHandler(ButtonSaveAsDefault_Click);
			buttonResetToDefault.Anchor = System.Windows.Forms.AnchorStyles.Left;
			buttonResetToDefault.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonResetToDefault.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			buttonResetToDefault.Location = new System.Drawing.Point(4, 3);
			buttonResetToDefault.Name = ProtectedStrings.Get(1339560774 ^ 1339562066);
			buttonResetToDefault.Size = new System.Drawing.Size(150, 25);
			buttonResetToDefault.TabIndex = 1;
			buttonResetToDefault.Text = ProtectedStrings.Get(-1418999846 ^ -1418998546);
			buttonResetToDefault.UseVisualStyleBackColor = true;
			buttonResetToDefault.Click += new System.EventHandler(ButtonResetToDefault_Click);
			buttonCancel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			buttonCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonCancel.Location = new System.Drawing.Point(498, 4);
			buttonCancel.Name = ProtectedStrings.Get(~-608649503 ^ 608649522);
			buttonCancel.Size = new System.Drawing.Size(80, 25);
			buttonCancel.TabIndex = 4;
			buttonCancel.Text = ProtectedStrings.Get(-2018814157 ^ -2018814085);
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += new System.EventHandler(ButtonCancel_Click);
			buttonOk.Anchor = System.Windows.Forms.AnchorStyles.Right;
			buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			buttonOk.FlatStyle = System.Windows.Forms.FlatStyle.System;
			buttonOk.Location = new System.Drawing.Point(413, 4);
			buttonOk.Name = ProtectedStrings.Get(919484279 ^ 919484201);
			buttonOk.Size = new System.Drawing.Size(80, 25);
			buttonOk.TabIndex = 3;
			buttonOk.Text = ProtectedStrings.Get(-1387705598 ^ -1387705490);
			buttonOk.UseVisualStyleBackColor = true;
			buttonOk.Click += new System.EventHandler(ButtonOk_Click);
			tableLayoutPanelSettings.ColumnCount = 8;
			tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 10f));
			tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 114f));
			tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60f));
			tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60f));
			tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80f));
			tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60f));
			tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80f));
			tableLayoutPanelSettings.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 149f));
			tableLayoutPanelSettings.Controls.Add(labelSoc, 2, 1);
			tableLayoutPanelSettings.Controls.Add(labelStage3, 1, 4);
			tableLayoutPanelSettings.Controls.Add(numericSocStage3, 2, 4);
			tableLayoutPanelSettings.Controls.Add(labelStage2, 1, 3);
			tableLayoutPanelSettings.Controls.Add(labelStage1, 1, 2);
			tableLayoutPanelSettings.Controls.Add(numericSocStage2, 2, 3);
			tableLayoutPanelSettings.Controls.Add(numericSocStage1, 2, 2);
			tableLayoutPanelSettings.Controls.Add(labelStopTime, 6, 1);
			tableLayoutPanelSettings.Controls.Add(maskedEditStopStage1, 6, 2);
			tableLayoutPanelSettings.Controls.Add(maskedEditStopStage2, 6, 3);
			tableLayoutPanelSettings.Controls.Add(labelStartTime, 4, 1);
			tableLayoutPanelSettings.Controls.Add(maskedEditStartStage1, 4, 2);
			tableLayoutPanelSettings.Controls.Add(maskedEditStartStage2, 4, 3);
			tableLayoutPanelSettings.Controls.Add(labelUnitStage1, 3, 2);
			tableLayoutPanelSettings.Controls.Add(labelUnitStage2, 3, 3);
			tableLayoutPanelSettings.Controls.Add(labelUnitStage3, 3, 4);
			tableLayoutPanelSettings.Controls.Add(dateTimePickerStartStage1, 5, 2);
			tableLayoutPanelSettings.Controls.Add(dateTimePickerStartStage2, 5, 3);
			tableLayoutPanelSettings.Controls.Add(dateTimePickerStopStage1, 7, 2);
			tableLayoutPanelSettings.Controls.Add(dateTimePickerStopStage2, 7, 3);
			tableLayoutPanelSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanelSettings.Location = new System.Drawing.Point(3, 3);
			tableLayoutPanelSettings.Name = ProtectedStrings.Get(unchecked(-1252692319 - 607551609) ^ -1860243876);
			tableLayoutPanelSettings.RowCount = 6;
			tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10f));
			tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
			tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
			tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
			tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25f));
			tableLayoutPanelSettings.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 10f));
			tableLayoutPanelSettings.Size = new System.Drawing.Size(581, 203);
			tableLayoutPanelSettings.TabIndex = 1;
			labelSoc.Anchor = System.Windows.Forms.AnchorStyles.None;
			labelSoc.AutoSize = true;
			labelSoc.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelSoc.Location = new System.Drawing.Point(139, 26);
			labelSoc.Name = ProtectedStrings.Get(185703548 / 64 ^ 2903323);
			labelSoc.Size = new System.Drawing.Size(29, 13);
			labelSoc.TabIndex = 7;
			labelSoc.Text = ProtectedStrings.Get(-1046410978 ^ -1046412704);
			labelStage3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			labelStage3.AutoSize = true;
			labelStage3.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelStage3.Location = new System.Drawing.Point(13, 161);
			labelStage3.Name = ProtectedStrings.Get(-676333662 ^ -676332502);
			labelStage3.Size = new System.Drawing.Size(41, 13);
			labelStage3.TabIndex = 2;
			labelStage3.Text = ProtectedStrings.Get(903008853 ^ 903010807);
			numericSocStage3.Anchor = System.Windows.Forms.AnchorStyles.Right;
			numericSocStage3.BorderStyle = System.Windows.Forms.BorderStyle.None;
			numericSocStage3.Location = new System.Drawing.Point(132, 159);
			numericSocStage3.Name = ProtectedStrings.Get(1461853825 ^ 2015820117 ^ 788851808);
			numericSocStage3.Size = new System.Drawing.Size(49, 16);
			numericSocStage3.TabIndex = 7;
			labelStage2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			labelStage2.AutoSize = true;
			labelStage2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelStage2.Location = new System.Drawing.Point(13, 116);
			labelStage2.Name = ProtectedStrings.Get(unchecked(-(1271581487)) ^ -1271578879);
			labelStage2.Size = new System.Drawing.Size(41, 13);
			labelStage2.TabIndex = 1;
			labelStage2.Text = ProtectedStrings.Get(-1793374358 ^ -1793373056);
			labelStage1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			labelStage1.AutoSize = true;
			labelStage1.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelStage1.Location = new System.Drawing.Point(13, 71);
			labelStage1.Name = ProtectedStrings.Get(unchecked(-(991333682)) ^ -991332046);
			labelStage1.Size = new System.Drawing.Size(41, 13);
			labelStage1.TabIndex = 0;
			labelStage1.Text = ProtectedStrings.Get(~533441097 ^ -533440096);
			numericSocStage2.Anchor = System.Windows.Forms.AnchorStyles.Right;
			numericSocStage2.BorderStyle = System.Windows.Forms.BorderStyle.None;
			numericSocStage2.Location = new System.Drawing.Point(132, 114);
			numericSocStage2.Name = ProtectedStrings.Get(-1242356543 ^ -1242355479);
			numericSocStage2.Size = new System.Drawing.Size(49, 16);
			numericSocStage2.TabIndex = 4;
			numericSocStage1.Anchor = System.Windows.Forms.AnchorStyles.Right;
			numericSocStage1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			numericSocStage1.Location = new System.Drawing.Point(132, 69);
			numericSocStage1.Name = ProtectedStrings.Get(unchecked(1348901691 - -2129337726) ^ -816728835);
			numericSocStage1.Size = new System.Drawing.Size(49, 16);
			numericSocStage1.TabIndex = 1;
			labelStopTime.Anchor = System.Windows.Forms.AnchorStyles.None;
			labelStopTime.AutoSize = true;
			labelStopTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelStopTime.Location = new System.Drawing.Point(398, 26);
			labelStopTime.Name = ProtectedStrings.Get(-1059408003 ^ -1059407075);
			labelStopTime.Size = new System.Drawing.Size(51, 13);
			labelStopTime.TabIndex = 11;
			labelStopTime.Text = ProtectedStrings.Get(-1242356543 ^ -1242355527);
			maskedEditStopStage1.Anchor = System.Windows.Forms.AnchorStyles.None;
			maskedEditStopStage1.EditAs = (Infragistics.Win.UltraWinMaskedEdit.EditAsType)8;
			maskedEditStopStage1.InputMask = ProtectedStrings.Get(unchecked(-1104946437 - -1740344023) ^ 635398492);
			maskedEditStopStage1.Location = new System.Drawing.Point(397, 67);
			maskedEditStopStage1.Name = ProtectedStrings.Get(1643014241 << 6 ^ 2073695462);
			maskedEditStopStage1.PromptChar = ' ';
			maskedEditStopStage1.Size = new System.Drawing.Size(53, 20);
			maskedEditStopStage1.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
			maskedEditStopStage1.SpinButtonStyle = (Infragistics.Win.UIElementButtonStyle)10;
			dateTimeIncrement.Minutes = 15;
			maskedEditStopStage1.SpinIncrement = dateTimeIncrement;
			maskedEditStopStage1.TabIndex = 3;
			maskedEditStopStage1.Text = ProtectedStrings.Get(unchecked(1348901691 - -2129337726) ^ -816729543);
			maskedEditStopStage1.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(MaskedEdit_MaskValidationError);
			maskedEditStopStage1.Leave += new System.EventHandler(MaskedEditStopStage1_Leave);
			maskedEditStopStage2.Anchor = System.Windows.Forms.AnchorStyles.None;
			maskedEditStopStage2.EditAs = (Infragistics.Win.UltraWinMaskedEdit.EditAsType)8;
			maskedEditStopStage2.InputMask = ProtectedStrings.Get(~-1038574621 ^ 1038575762);
			maskedEditStopStage2.Location = new System.Drawing.Point(397, 112);
			maskedEditStopStage2.Name = ProtectedStrings.Get(-72492242 ^ -72493082);
			maskedEditStopStage2.PromptChar = ' ';
			maskedEditStopStage2.Size = new System.Drawing.Size(53, 20);
			maskedEditStopStage2.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
			maskedEditStopStage2.SpinButtonStyle = (Infragistics.Win.UIElementButtonStyle)10;
			dateTimeIncrement2.Minutes = 15;
			maskedEditStopStage2.SpinIncrement = dateTimeIncrement2;
			maskedEditStopStage2.TabIndex = 6;
			maskedEditStopStage2.Text = ProtectedStrings.Get(-1395755970 ^ -1395753282);
			maskedEditStopStage2.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(MaskedEdit_MaskValidationError);
			maskedEditStopStage2.Leave += new System.EventHandler(MaskedEditStopStage2_Leave);
			labelStartTime.Anchor = System.Windows.Forms.AnchorStyles.None;
			labelStartTime.AutoSize = true;
			labelStartTime.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			labelStartTime.Location = new System.Drawing.Point(261, 26);
			labelStartTime.Name = ProtectedStrings.Get(-990257020 ^ 2145752008 ^ -1155760218);
			labelStartTime.Size = new System.Drawing.Size(45, 13);
			labelStartTime.TabIndex = 10;
			labelStartTime.Text = ProtectedStrings.Get(-1793374358 ^ -1793373592);
			maskedEditStartStage1.Anchor = System.Windows.Forms.AnchorStyles.None;
			maskedEditStartStage1.EditAs = (Infragistics.Win.UltraWinMaskedEdit.EditAsType)8;
			maskedEditStartStage1.InputMask = ProtectedStrings.Get(unchecked(-(1928631434)) ^ -1928632328);
			maskedEditStartStage1.Location = new System.Drawing.Point(257, 67);
			maskedEditStartStage1.Name = ProtectedStrings.Get(1480337011 ^ 1480338283);
			maskedEditStartStage1.PromptChar = ' ';
			maskedEditStartStage1.Size = new System.Drawing.Size(53, 20);
			maskedEditStartStage1.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
			maskedEditStartStage1.SpinButtonStyle = (Infragistics.Win.UIElementButtonStyle)10;
			dateTimeIncrement3.Minutes = 15;
			maskedEditStartStage1.SpinIncrement = dateTimeIncrement3;
			maskedEditStartStage1.TabIndex = 2;
			maskedEditStartStage1.Text = ProtectedStrings.Get(~-608649503 ^ 608652190);
			maskedEditStartStage1.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(MaskedEdit_MaskValidationError);
			maskedEditStartStage1.Leave += new System.EventHandler(MaskedEditStartStage1_Leave);
			maskedEditStartStage2.Anchor = System.Windows.Forms.AnchorStyles.None;
			maskedEditStartStage2.EditAs = (Infragistics.Win.UltraWinMaskedEdit.EditAsType)8;
			maskedEditStartStage2.InputMask = ProtectedStrings.Get(-1519767990 ^ -1519770940);
			maskedEditStartStage2.Location = new System.Drawing.Point(257, 112);
			maskedEditStartStage2.Name = ProtectedStrings.Get(-1305445596 ^ -1305446882);
			maskedEditStartStage2.PromptChar = ' ';
			maskedEditStartStage2.Size = new System.Drawing.Size(53, 20);
			maskedEditStartStage2.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
			maskedEditStartStage2.SpinButtonStyle = (Infragistics.Win.UIElementButtonStyle)10;
			dateTimeIncrement4.Minutes = 15;
			maskedEditStartStage2.SpinIncrement = dateTimeIncrement4;
			maskedEditStartStage2.TabIndex = 5;
			maskedEditStartStage2.Text = ProtectedStrings.Get(~-712145523 ^ 712143090);
			maskedEditStartStage2.MaskChanged += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskChangedEventHandler(MaskedEditStartStage2_MaskChanged);
			maskedEditStartStage2.MaskValidationError += new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit.MaskValidationErrorEventHandler(MaskedEdit_MaskValidationError);
			maskedEditStartStage2.Leave += new System.EventHandler(MaskedEditStartStage2_Leave);
			labelUnitStage1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			labelUnitStage1.AutoSize = true;
			labelUnitStage1.Location = new System.Drawing.Point(187, 71);
			labelUnitStage1.Name = ProtectedStrings.Get(185703548 / 64 ^ 2902829);
			labelUnitStage1.Size = new System.Drawing.Size(15, 13);
			labelUnitStage1.TabIndex = 23;
			labelUnitStage1.Text = ProtectedStrings.Get(-676333662 ^ -676332848);
			labelUnitStage2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			labelUnitStage2.AutoSize = true;
			labelUnitStage2.Location = new System.Drawing.Point(187, 116);
			labelUnitStage2.Name = ProtectedStrings.Get(1480337011 ^ 1480338187);
			labelUnitStage2.Size = new System.Drawing.Size(15, 13);
			labelUnitStage2.TabIndex = 24;
			labelUnitStage2.Text = ProtectedStrings.Get(1750711392 ^ 1750708498);
			labelUnitStage3.Anchor = System.Windows.Forms.AnchorStyles.Left;
			labelUnitStage3.AutoSize = true;
			labelUnitStage3.Location = new System.Drawing.Point(187, 161);
			labelUnitStage3.Name = ProtectedStrings.Get(2001364105 ^ 2001365255);
			labelUnitStage3.Size = new System.Drawing.Size(15, 13);
			labelUnitStage3.TabIndex = 25;
			labelUnitStage3.Text = ProtectedStrings.Get(-1169300207 ^ 1853371096 ^ -734668101);
			dateTimePickerStartStage1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			dateTimePickerStartStage1.CustomFormat = ProtectedStrings.Get(1775798225 ^ 1775798901);
			dateTimePickerStartStage1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			dateTimePickerStartStage1.Location = new System.Drawing.Point(327, 67);
			dateTimePickerStartStage1.Name = ProtectedStrings.Get(198399529 ^ 198400923);
			dateTimePickerStartStage1.ShowUpDown = true;
			dateTimePickerStartStage1.Size = new System.Drawing.Size(54, 20);
			dateTimePickerStartStage1.TabIndex = 26;
			dateTimePickerStartStage1.Visible = false;
			dateTimePickerStartStage1.ValueChanged += new System.EventHandler(DateTimePickerStartStage1_ValueChanged);
			dateTimePickerStartStage2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			dateTimePickerStartStage2.CustomFormat = ProtectedStrings.Get(unchecked(-1719550806 + 1967858912) ^ 248310830);
			dateTimePickerStartStage2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			dateTimePickerStartStage2.Location = new System.Drawing.Point(327, 112);
			dateTimePickerStartStage2.Name = ProtectedStrings.Get(1082681244 ^ 1082681972);
			dateTimePickerStartStage2.ShowUpDown = true;
			dateTimePickerStartStage2.Size = new System.Drawing.Size(54, 20);
			dateTimePickerStartStage2.TabIndex = 26;
			dateTimePickerStartStage2.Visible = false;
			dateTimePickerStopStage1.Anchor = System.Windows.Forms.AnchorStyles.Left;
			dateTimePickerStopStage1.CustomFormat = ProtectedStrings.Get(1330722804 ^ 1330723408);
			dateTimePickerStopStage1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			dateTimePickerStopStage1.Location = new System.Drawing.Point(467, 67);
			dateTimePickerStopStage1.Name = ProtectedStrings.Get(-62473106 ^ -62475664);
			dateTimePickerStopStage1.ShowUpDown = true;
			dateTimePickerStopStage1.Size = new System.Drawing.Size(54, 20);
			dateTimePickerStopStage1.TabIndex = 26;
			dateTimePickerStopStage1.Visible = false;
			dateTimePickerStopStage1.ValueChanged += new System.EventHandler(DateTimePickerStopStage1_ValueChanged);
			dateTimePickerStopStage2.Anchor = System.Windows.Forms.AnchorStyles.Left;
			dateTimePickerStopStage2.CustomFormat = ProtectedStrings.Get(296031604 << 2 ^ 1184127092);
			dateTimePickerStopStage2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
			dateTimePickerStopStage2.Location = new System.Drawing.Point(467, 112);
			dateTimePickerStopStage2.Name = ProtectedStrings.Get(-954395552 ^ -954394062);
			dateTimePickerStopStage2.ShowUpDown = true;
			dateTimePickerStopStage2.Size = new System.Drawing.Size(54, 20);
			dateTimePickerStopStage2.TabIndex = 26;
			dateTimePickerStopStage2.Visible = false;

			AutoScaleDimensions = new System.Drawing.SizeF(96f, 96f);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			ClientSize = new System.Drawing.Size(587, 245);
			Controls.Add(tableLayoutPanelMain);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			Name = ProtectedStrings.Get(unchecked(1458173639 - -447358304) ^ 1905529505);
			ShowIcon = false;
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			Text = ProtectedStrings.Get(unchecked(-2061623281 - 1185556232) ^ 1047787453);
			base.HelpRequested += new System.Windows.Forms.HelpEventHandler(FormBatterieschonbetrieb_HelpRequested);
			tableLayoutPanelMain.ResumeLayout(performLayout: false);
			panelButtons.ResumeLayout(performLayout: false);
			tableLayoutPanelSettings.ResumeLayout(performLayout: false);
			tableLayoutPanelSettings.PerformLayout();
			((System.ComponentModel.ISupportInitialize)numericSocStage3).EndInit();
			((System.ComponentModel.ISupportInitialize)numericSocStage2).EndInit();
			((System.ComponentModel.ISupportInitialize)numericSocStage1).EndInit();
			ResumeLayout(performLayout: false);
		}
	}
}
