/*
 * Edits a switching model through a user control with two parts: a daily time window with two
 * pairs of SOC start/stop thresholds (one pair inside the window, one outside it), and an optional
 * pair of load thresholds turned on by a checkbox. The window times are held as minutes since
 * midnight in _starttime and _stoptime. UltLadeParameter refreshes them from the editors, the
 * Leave handlers snap them to quarter hours, and SaveTimes writes them back to the model only at
 * the end of a DrawGraph that passed its checks. Threshold values reach the model through the
 * bindings set up in BindGui, and the handlers keep each start/stop pair in a fixed order and then
 * redraw the chart. The constructor sets IsSwitching while it initializes, so the handlers do
 * nothing until setup ends.
 */
using QuareTix.Common;
using QuareTix.Common.Forms;
using Infragistics.Shared;
using Infragistics.Win.UltraWinMaskedEdit;
using Infragistics.Win.UltraWinEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms
{
	public class ucPrioritaet : UserControl
	{
		/// <summary>
		/// Model whose Data holds the times, SOC values and load thresholds; the bindings,
		/// SaveTimes and UpdateEnabledState all write into it.
		/// </summary>
		private readonly SocSwitchModel _model;

		/// <summary>
		/// Window start in minutes since midnight, e.g. 07:30 is 450; shared by the time handlers
		/// and DrawGraph, and re-read from the editors by UltLadeParameter.
		/// </summary>
		private int _starttime;

		private int _stoptime;

		/// <summary>
		/// True only while the constructor runs; the time Leave handlers and
		/// CheckNumericEditorValue return at once while it is set, so events raised during setup
		/// change nothing.
		/// </summary>
		private bool _isSwitching;

		private IContainer components;

		private Panel panel1;

		private TableLayoutPanel tableLayoutPanel1;

		private UltraNumericEditor numStart1;

		private UltraNumericEditor numStopp1;

		private UltraNumericEditor numStopp2;

		private UltraNumericEditor numStart2;

		private Label label1;

		private Label lblStart2;

		private Label lblStopp2;

		private UltraMaskedEdit txtTime1;

		private UltraMaskedEdit txt_Uhrzeit3;

		private Label label4;

		private Label label6;

		private UltraCheckEditor chklastschalten;

		private Label label2;

		private Label label3;

		private UltraNumericEditor numLaStart;

		private UltraNumericEditor numLaStopp;

		private Label label7;

		private Label label8;

		private Label lblWert;

		private Label label9;

		private Label label5;

		private Label lblWert1;

		private Label lblWert3;

		private Label lblWert2;

		private AlsavexGroupBox grpLastpriorität;

		private AlsavexGroupBox alsavexGroupbox2;

		private Label label10;

		private Label label11;

		private AlsavexGroupBox grpLadepriorität;

		private TableLayoutPanel tableLayoutPanel2;

		private TableLayoutPanel tableLayoutPanel3;

		private TableLayoutPanel tableLayoutPanel4;

		private TableLayoutPanel tableLayoutPanel5;

		private AlsavexGroupBox grpLastschalten;

		public ucPrioritaet(SocSwitchModel socSwitchModel, string titel, bool showLoadPanel)
		{
			IsSwitching = true;
			// The controls must exist first; SetTextForLabels and BindGui then overwrite the
			// designer texts and default values.
			InitializeComponent();
			GuiConfig.Instance.ConfigureControls(this);
			grpLastschalten.Text = titel;
			_model = socSwitchModel;
			SetTextForLabels();
			BindGui();
			SocSwitchModelData data = socSwitchModel.Data;
			DateTime dateTime = Convert.ToDateTime(data.Time1.Value);
			DateTime dateTime2 = Convert.ToDateTime(data.Time2.Value);
			// Converts the model times to minutes since midnight, e.g. 18:15 gives 18*60+15 =
			// 1095.
			_starttime = dateTime.Hour * 60 + dateTime.Minute;
			_stoptime = dateTime2.Hour * 60 + dateTime2.Minute;
			chklastschalten.Checked = data.LastStart.Value;
			// This also writes the checkbox state back into LastStart and enables or disables the
			// load controls to match.
			UpdateEnabledState(chklastschalten.Checked);

			// Without the load panel, its controls are hidden and disabled, load switching is
			// turned off in the model, and the main group is widened across all five table
			// columns.
			if (!showLoadPanel)
			{
				foreach (Control value in alsavexGroupbox2.Controls)
				{
					value.Enabled = false;
					value.Visible = false;
				}
				alsavexGroupbox2.Visible = false;
				data.LastStart.Value = false;
				tableLayoutPanel1.SetColumnSpan(grpLastschalten, 5);
			}
			IsSwitching = false;
		}

		/// <summary>
		/// Replaces the placeholder texts set by InitializeComponent with resource strings, so it
		/// must run after it.
		/// </summary>
		private void SetTextForLabels()
		{
			grpLastpriorität.Text = Resources.RS_Zeit + HardcodedStrings.GroupTimeSuffix1;
			grpLadepriorität.Text = Resources.RS_Zeit + HardcodedStrings.GroupTimeSuffix2;
			label9.Text = Resources.RS_Beginn;
			label4.Text = Resources.RS_Beginn;
			label3.Text = Resources.RS_Startschwelle;
			label2.Text = Resources.RS_Stoppschwelle;
			label1.Text = Resources.RS_Startschwelle;
			label8.Text = Resources.RS_Startschwelle;
			label6.Text = Resources.RS_Zeit + HardcodedStrings.LabelTimeSuffix1;
			label11.Text = Resources.RS_Zeit + HardcodedStrings.LabelTimeSuffix2;
			label10.Text = Resources.RS_Zeit + HardcodedStrings.LabelTimeSuffix3;
			chklastschalten.Text = Resources.RS_RegelungNachVerbraucherlast;
			label7.Text = Resources.RS_Stoppschwelle;
			label5.Text = Resources.RS_Stoppschwelle;
		}

		private bool IsSwitching
		{
			get
			{
				return _isSwitching;
			}
			set
			{
				_isSwitching = value;
			}
		}

		/// <summary>
		/// Keeps LastStart and the enabled state of the load threshold editors and their labels in
		/// step with the checkbox.
		/// </summary>
		private void UpdateEnabledState(bool b)
		{
			_model.Data.LastStart.Value = b;
			numLaStart.Enabled = b;
			numLaStopp.Enabled = b;
			lblStart2.Enabled = b;
			lblStopp2.Enabled = b;
			label3.Enabled = b;
			label2.Enabled = b;
		}

		/// <summary>
		/// Used by both time editors; setting Revert makes the editor revert invalid masked input
		/// instead of keeping it.
		/// </summary>
		private void CancelMaskError(object sender, MaskValidationErrorEventArgs e)
		{
			e.Revert = true;
		}

		/// <summary>
		/// The times are copied into their editors once, without a binding, and reach the model
		/// again only through SaveTimes. Every other value gets a two-way Value binding and two
		/// further bindings named by HardcodedStrings. The Value binding is added first, so the
		/// Validated handlers can reach it as DataBindings[0].
		/// </summary>
		private void BindGui()
		{
			txtTime1.Value = _model.Data.Time1.Value;
			txt_Uhrzeit3.Value = _model.Data.Time2.Value;
			numStopp1.DataBindings.Add(new Binding("Value", _model.Data.SOC1, "Value"));
			numStart1.DataBindings.Add(new Binding("Value", _model.Data.SOC2, "Value"));
			numStopp2.DataBindings.Add(new Binding("Value", _model.Data.SOC3, "Value"));
			numStart2.DataBindings.Add(new Binding("Value", _model.Data.SOC4, "Value"));
			numStopp1.DataBindings.Add(HardcodedStrings.SocBindingProperty1, _model.Data.SOC1, HardcodedStrings.SocBindingMember1);
			numStopp1.DataBindings.Add(HardcodedStrings.SocBindingProperty2, _model.Data.SOC1, HardcodedStrings.SocBindingMember2);
			numStart1.DataBindings.Add(HardcodedStrings.SocBindingProperty1, _model.Data.SOC2, HardcodedStrings.SocBindingMember1);
			numStart1.DataBindings.Add(HardcodedStrings.SocBindingProperty2, _model.Data.SOC2, HardcodedStrings.SocBindingMember2);
			numStopp2.DataBindings.Add(HardcodedStrings.SocBindingProperty1, _model.Data.SOC3, HardcodedStrings.SocBindingMember1);
			numStopp2.DataBindings.Add(HardcodedStrings.SocBindingProperty2, _model.Data.SOC3, HardcodedStrings.SocBindingMember2);
			numStart2.DataBindings.Add(HardcodedStrings.SocBindingProperty1, _model.Data.SOC4, HardcodedStrings.SocBindingMember1);
			numStart2.DataBindings.Add(HardcodedStrings.SocBindingProperty2, _model.Data.SOC4, HardcodedStrings.SocBindingMember2);
			numLaStart.DataBindings.Add(new Binding("Value", _model.Data.StartLastschwelle, "Value"));
			numLaStopp.DataBindings.Add(new Binding("Value", _model.Data.StoppLastschwelle, "Value"));
			chklastschalten.DataBindings.Add(new Binding(HardcodedStrings.CheckBindingProperty, _model.Data.LastStart, "Value"));
			numLaStart.DataBindings.Add(new Binding(HardcodedStrings.SocBindingProperty1, _model.Data.StartLastschwelle, HardcodedStrings.SocBindingMember1));
			numLaStopp.DataBindings.Add(new Binding(HardcodedStrings.SocBindingProperty1, _model.Data.StoppLastschwelle, HardcodedStrings.SocBindingMember1));
			numLaStart.DataBindings.Add(new Binding(HardcodedStrings.SocBindingProperty2, _model.Data.StartLastschwelle, HardcodedStrings.SocBindingMember2));
			numLaStopp.DataBindings.Add(new Binding(HardcodedStrings.SocBindingProperty2, _model.Data.StoppLastschwelle, HardcodedStrings.SocBindingMember2));
		}

		/// <summary>
		/// Keeps the load start threshold above the stop threshold: with stop 2.0 and start entered
		/// as 1.5, start becomes 2.1. The corrected value is then written to the model explicitly
		/// through the Value binding.
		/// </summary>
		private void numLaStart_Validated(object sender, EventArgs e)
		{
			if ((double)numLaStopp.Value >= (double)numLaStart.Value)
			{
				numLaStart.Value = (double)numLaStopp.Value + 0.1;
				UltraNumericEditor obj = sender as UltraNumericEditor;
				if (obj.DataBindings.Count > 0)
				{
					obj.DataBindings[0].WriteValue();
				}
			}
		}

		/// <summary>
		/// Mirrors numLaStart_Validated by lowering stop to 0.1 below start, e.g. start 2.0 and
		/// stop 2.5 gives stop 1.9.
		/// </summary>
		private void numLaStopp_Validated(object sender, EventArgs e)
		{
			if ((double)numLaStopp.Value >= (double)numLaStart.Value)
			{
				numLaStopp.Value = (double)numLaStart.Value - 0.1;
				UltraNumericEditor obj = sender as UltraNumericEditor;
				if (obj.DataBindings.Count > 0)
				{
					obj.DataBindings[0].WriteValue();
				}
			}
		}

		/// <summary>
		/// Writes both time editors to the model in invariant form; DrawGraph calls it only after
		/// its checks have passed.
		/// </summary>
		private void SaveTimes()
		{
			_model.Data.Time1.Value = txtTime1.Value.ToInvariantTime();
			_model.Data.Time2.Value = txt_Uhrzeit3.Value.ToInvariantTime();
		}

		/// <summary>
		/// Re-reads the minute fields from the editors first, because they may lag behind what the
		/// editors show.
		/// </summary>
		private void ChartZeichnen()
		{
			UltLadeParameter();
			DrawGraph();
		}

		/// <summary>
		/// Draws three zones across the day: 0 to start and stop to 1440, the minutes in a day, use
		/// the second SOC pair, and the window uses the first. It returns without drawing or saving
		/// if either pair is reversed or the stop is not after the start, e.g. start 480 and stop
		/// 480.
		/// </summary>
		private void DrawGraph()
		{
			int cSOC_AUSSCHALTSCHWELLE = numStart2.Value.ToInt();
			int cSOC_EINSCHALTSCHWELLE = numStopp2.Value.ToInt();
			int num = numStart1.Value.ToInt();
			int num2 = numStopp1.Value.ToInt();
			if (num > num2 || cSOC_AUSSCHALTSCHWELLE > cSOC_EINSCHALTSCHWELLE || _stoptime <= _starttime)
			{
				return;
			}
			List<Zone> list = new List<Zone>();
			Zone item = new Zone
			{
				Text = HardcodedStrings.TimeWindowZoneText,
				Pen = ProgramManagement.Gui.Pens.Green,
				TimeStart = _starttime,
				TimeEnd = _stoptime,
				ValueBottom = num,
				ValueTop = num2
			};
			Zone item2 = new Zone
			{
				Text = HardcodedStrings.OutsideTimeWindowZoneText,
				Pen = ProgramManagement.Gui.Pens.Yellow,
				TimeStart = _stoptime,
				TimeEnd = 1440,
				ValueBottom = cSOC_AUSSCHALTSCHWELLE,
				ValueTop = cSOC_EINSCHALTSCHWELLE
			};
			Zone item3 = new Zone
			{
				Text = HardcodedStrings.OutsideTimeWindowZoneText,
				Pen = ProgramManagement.Gui.Pens.Yellow,
				TimeStart = 0,
				TimeEnd = _starttime,
				ValueBottom = cSOC_AUSSCHALTSCHWELLE,
				ValueTop = cSOC_EINSCHALTSCHWELLE
			};
			list.Add(item3);
			list.Add(item);
			list.Add(item2);
			// Disposing a control removes it from panel1.Controls, so index 0 is disposed
			// repeatedly until the collection is empty.
			while (panel1.Controls.Count > 0)
			{
				panel1.Controls[0].Dispose();
			}
			panel1.Controls.Clear();
			// The chart is given a value axis up to 100 and the current panel size, which is why a
			// resize redraws it.
			ucChart value = new ucChart(list, Resources.RS_SOC + HardcodedStrings.ChartAxisSuffix, 100, panel1.Width, panel1.Height)
			{
				Dock = DockStyle.Fill
			};
			panel1.Controls.Add(value);
			value.AutoSize = true;
			// This is the only place the times are saved, so a window that fails the checks above
			// is not written to the model from this control.
			SaveTimes();
		}

		private void chklastschalten_CheckedChanged(object sender, EventArgs e)
		{
			UpdateEnabledState(chklastschalten.Checked);
		}

		/// <summary>
		/// Snaps the start up to the next quarter hour and keeps it at least 15 minutes before the
		/// stop, writing the editor back only if it changed. Example: with stop 480, a start of 472
		/// rounds up to 480 and then falls back to 465 (7:45).
		/// </summary>
		private void txtTime1_Leave(object sender, EventArgs e)
		{
			if (IsSwitching)
			{
				return;
			}
			UltLadeParameter();
			bool flag = false;
			while (_starttime % 15 != 0)
			{
				_starttime++;
				flag = true;
			}
			if (_stoptime < _starttime + 15)
			{
				_starttime = _stoptime - 15;
				flag = true;
			}
			if (flag)
			{
				int num = _starttime / 60;
				int num2 = _starttime % 60;
				// Hours and minutes are joined with the separator without zero padding, e.g. 465
				// gives 7, the separator, then 45.
				txtTime1.Value = num + HardcodedStrings.TimeSeparator + num2;
			}
			DrawGraph();
		}

		/// <summary>
		/// Snaps the stop up to the next quarter hour and keeps it at least 15 minutes after the
		/// start.
		/// </summary>
		private void txt_Uhrzeit3_Leave(object sender, EventArgs e)
		{
			if (IsSwitching)
			{
				return;
			}
			UltLadeParameter();
			bool flag = false;
			// Rounding is skipped above 1425 (23:45), because rounding up from there would reach
			// 1440, past the last minute of the day; a stop of 1430 stays as it is.
			if (_stoptime <= 1425)
			{
				while (_stoptime % 15 != 0)
				{
					_stoptime++;
					flag = true;
				}
			}
			// The stop is pushed out to start plus 15 when it is earlier than that. This runs
			// after rounding, so it wins over it.
			if (_stoptime < _starttime + 15)
			{
				_stoptime = _starttime + 15;
				flag = true;
			}
			if (flag)
			{
				int num = _stoptime / 60;
				int num2 = _stoptime % 60;
				txt_Uhrzeit3.Value = num + HardcodedStrings.TimeSeparator + num2;
			}
			DrawGraph();
		}

		/// <summary>
		/// Reads both editors into minutes since midnight. An empty editor (DBNull) is first
		/// refilled from the last known minutes, so Convert.ToDateTime has a value to parse.
		/// </summary>
		private void UltLadeParameter()
		{
			if (txtTime1.Value == DBNull.Value)
			{
				int num = _starttime / 60;
				int num2 = _starttime % 60;
				txtTime1.Value = num + HardcodedStrings.TimeSeparator + num2;
			}
			if (txt_Uhrzeit3.Value == DBNull.Value)
			{
				int num3 = _stoptime / 60;
				int num4 = _stoptime % 60;
				txt_Uhrzeit3.Value = num3 + HardcodedStrings.TimeSeparator + num4;
			}
			DateTime dateTime = Convert.ToDateTime(txtTime1.Value);
			DateTime dateTime2 = Convert.ToDateTime(txt_Uhrzeit3.Value);
			_starttime = dateTime.Hour * 60 + dateTime.Minute;
			_stoptime = dateTime2.Hour * 60 + dateTime2.Minute;
		}

		/// <summary>
		/// Draws the first chart when the control loads.
		/// </summary>
		private void ucPrioritaet_Load(object sender, EventArgs e)
		{
			ChartZeichnen();
		}

		/// <summary>
		/// Typed or spun changes to a time run the same snapping as leaving the editor, so the
		/// chart follows each 15-minute step.
		/// </summary>
		private void txt_Uhrzeit3_ValueChanged(object sender, EventArgs e)
		{
			txt_Uhrzeit3_Leave(sender, e);
		}

		private void txtTime1_ValueChanged(object sender, EventArgs e)
		{
			txtTime1_Leave(sender, e);
		}

		/// <summary>
		/// Keeps the start editor at least 5 below the stop editor, then redraws. bolValue picks
		/// which side moves: false lowers the start (start 72, stop 75 gives start 70), and true
		/// raises the stop (start 45, stop 47 gives stop 50). Every caller passes the start editor
		/// first and the stop editor second.
		/// </summary>
		private void CheckNumericEditorValue(UltraNumericEditor ultNumericEditor, UltraNumericEditor ultOtherNumericEditor, bool bolValue)
		{
			if (IsSwitching)
			{
				return;
			}
			int num = Convert.ToInt32(ultNumericEditor.Value);
			int num2 = Convert.ToInt32(ultOtherNumericEditor.Value);
			if (num > num2 - 5)
			{
				if (!bolValue)
				{
					ultNumericEditor.Value = ultOtherNumericEditor.Value.ToInt() - 5;
				}
				else
				{
					ultOtherNumericEditor.Value = ultNumericEditor.Value.ToInt() + 5;
				}
			}
			ChartZeichnen();
		}

		/// <summary>
		/// Validating and ValueChanged both run the same check, so typed and spun values are both
		/// corrected.
		/// </summary>
		private void numStart1_Validating(object sender, CancelEventArgs e)
		{
			CheckNumericEditorValue(numStart1, numStopp1, false);
		}

		private void numStopp1_Validating(object sender, CancelEventArgs e)
		{
			CheckNumericEditorValue(numStart1, numStopp1, true);
		}

		private void numStart2_Validating(object sender, CancelEventArgs e)
		{
			CheckNumericEditorValue(numStart2, numStopp2, false);
		}

		private void numStopp2_Validating(object sender, CancelEventArgs e)
		{
			CheckNumericEditorValue(numStart2, numStopp2, true);
		}

		private void numStart1_ValueChanged(object sender, EventArgs e)
		{
			CheckNumericEditorValue(numStart1, numStopp1, false);
		}

		private void numStopp1_ValueChanged(object sender, EventArgs e)
		{
			CheckNumericEditorValue(numStart1, numStopp1, true);
		}

		private void numStart2_ValueChanged(object sender, EventArgs e)
		{
			CheckNumericEditorValue(numStart2, numStopp2, false);
		}

		private void numStopp2_ValueChanged(object sender, EventArgs e)
		{
			CheckNumericEditorValue(numStart2, numStopp2, true);
		}

		/// <summary>
		/// Redraws at the new panel size with the last known minutes, without re-reading the time
		/// editors.
		/// </summary>
		private void ucPrioritaet_Resize(object sender, EventArgs e)
		{
			DrawGraph();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets the designer layout. The SOC editors accept 0 to 100 and start at 45/75 and 20/50
		/// until BindGui binds them, the time editors spin in 15-minute steps to match the snapping
		/// in the Leave handlers, and every event handler of the control is attached here.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			DateTimeIncrement dateTimeIncrement1 = new DateTimeIncrement();
			DateTimeIncrement dateTimeIncrement2 = new DateTimeIncrement();
			panel1 = new Panel();
			label10 = new Label();
			label11 = new Label();
			label6 = new Label();
			label8 = new Label();
			label1 = new Label();
			label7 = new Label();
			label5 = new Label();
			numStart1 = new UltraNumericEditor();
			numStart2 = new UltraNumericEditor();
			numStopp2 = new UltraNumericEditor();
			numStopp1 = new UltraNumericEditor();
			tableLayoutPanel1 = new TableLayoutPanel();
			grpLastschalten = new AlsavexGroupBox();
			tableLayoutPanel5 = new TableLayoutPanel();
			grpLadepriorität = new AlsavexGroupBox();
			tableLayoutPanel4 = new TableLayoutPanel();
			lblWert3 = new Label();
			txt_Uhrzeit3 = new UltraMaskedEdit();
			lblWert2 = new Label();
			label4 = new Label();
			grpLastpriorität = new AlsavexGroupBox();
			tableLayoutPanel2 = new TableLayoutPanel();
			label9 = new Label();
			txtTime1 = new UltraMaskedEdit();
			lblWert = new Label();
			lblWert1 = new Label();
			alsavexGroupbox2 = new AlsavexGroupBox();
			chklastschalten = new UltraCheckEditor();
			tableLayoutPanel3 = new TableLayoutPanel();
			label3 = new Label();
			lblStopp2 = new Label();
			label2 = new Label();
			lblStart2 = new Label();
			numLaStart = new UltraNumericEditor();
			numLaStopp = new UltraNumericEditor();
			((ISupportInitialize)numStart1).BeginInit();
			((ISupportInitialize)numStart2).BeginInit();
			((ISupportInitialize)numStopp2).BeginInit();
			((ISupportInitialize)numStopp1).BeginInit();
			tableLayoutPanel1.SuspendLayout();
			grpLastschalten.SuspendLayout();
			tableLayoutPanel5.SuspendLayout();
			grpLadepriorität.SuspendLayout();
			tableLayoutPanel4.SuspendLayout();
			grpLastpriorität.SuspendLayout();
			tableLayoutPanel2.SuspendLayout();
			alsavexGroupbox2.SuspendLayout();
			((ISupportInitialize)chklastschalten).BeginInit();
			tableLayoutPanel3.SuspendLayout();
			((ISupportInitialize)numLaStart).BeginInit();
			((ISupportInitialize)numLaStopp).BeginInit();
			SuspendLayout();
			panel1.AutoSize = true;
			tableLayoutPanel5.SetColumnSpan(panel1, 3);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(13, 13);
			panel1.Name = "panel1";
			panel1.Size = new Size(450, 127);
			panel1.TabIndex = 6;
			label10.AutoSize = true;
			label10.BackColor = Color.Transparent;
			label10.Location = new Point(26, 56);
			label10.Name = "label10";
			label10.Size = new Size(46, 13);
			label10.TabIndex = 2;
			label10.Text = HardcodedStrings.Label10Text;
			label11.AutoSize = true;
			label11.BackColor = Color.Transparent;
			label11.Location = new Point(436, 56);
			label11.Name = "label11";
			label11.Size = new Size(46, 13);
			label11.TabIndex = 1;
			label11.Text = HardcodedStrings.Label11Text;
			label6.AutoSize = true;
			label6.BackColor = Color.Transparent;
			label6.Location = new Point(225, 33);
			label6.Name = "label6";
			label6.Size = new Size(46, 13);
			label6.TabIndex = 0;
			label6.Text = HardcodedStrings.Label6Text;
			label8.AutoSize = true;
			label8.BackColor = Color.White;
			label8.Dock = DockStyle.Fill;
			label8.Location = new Point(13, 43);
			label8.Margin = new Padding(3);
			label8.Name = "label8";
			label8.Size = new Size(88, 24);
			label8.TabIndex = 9;
			label8.Text = HardcodedStrings.Label8Text;
			label8.TextAlign = ContentAlignment.MiddleLeft;
			label1.AutoSize = true;
			label1.BackColor = Color.White;
			label1.Dock = DockStyle.Fill;
			label1.Location = new Point(13, 43);
			label1.Margin = new Padding(3);
			label1.Name = "label1";
			label1.Size = new Size(88, 24);
			label1.TabIndex = 8;
			label1.Text = HardcodedStrings.Label1Text;
			label1.TextAlign = ContentAlignment.MiddleLeft;
			label7.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			label7.AutoSize = true;
			label7.BackColor = Color.White;
			label7.ImeMode = ImeMode.NoControl;
			label7.Location = new Point(13, 73);
			label7.Margin = new Padding(3);
			label7.Name = "label7";
			label7.Size = new Size(88, 24);
			label7.TabIndex = 10;
			label7.Text = HardcodedStrings.Label7Text;
			label7.TextAlign = ContentAlignment.MiddleLeft;
			label5.AutoSize = true;
			label5.BackColor = Color.White;
			label5.Dock = DockStyle.Fill;
			label5.Location = new Point(13, 73);
			label5.Margin = new Padding(3);
			label5.Name = "label5";
			label5.Size = new Size(88, 24);
			label5.TabIndex = 11;
			label5.Text = HardcodedStrings.Label5Text;
			label5.TextAlign = ContentAlignment.MiddleLeft;
			numStart1.AlwaysInEditMode = true;
			numStart1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			numStart1.Location = new Point(107, 44);
			numStart1.MaxValue = 100;
			numStart1.MinValue = 0;
			numStart1.Name = "numStart1";
			numStart1.PromptChar = ' ';
			numStart1.RightToLeft = RightToLeft.No;
			numStart1.Size = new Size(41, 21);
			numStart1.TabIndex = 2;
			numStart1.Value = 45;
			numStart1.ValueChanged += numStart1_ValueChanged;
			numStart1.Validating += numStart1_Validating;
			numStart2.AlwaysInEditMode = true;
			numStart2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			numStart2.Location = new Point(107, 44);
			numStart2.MaxValue = 100;
			numStart2.MinValue = 0;
			numStart2.Name = "numStart2";
			numStart2.PromptChar = ' ';
			numStart2.Size = new Size(41, 21);
			numStart2.TabIndex = 5;
			numStart2.Value = 20;
			numStart2.ValueChanged += numStart2_ValueChanged;
			numStart2.Validating += numStart2_Validating;
			numStopp2.AlwaysInEditMode = true;
			numStopp2.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			numStopp2.Location = new Point(107, 74);
			numStopp2.MaxValue = 100;
			numStopp2.MinValue = 0;
			numStopp2.Name = "numStopp2";
			numStopp2.PromptChar = ' ';
			numStopp2.Size = new Size(41, 21);
			numStopp2.TabIndex = 6;
			numStopp2.Value = 50;
			numStopp2.ValueChanged += numStopp2_ValueChanged;
			numStopp2.Validating += numStopp2_Validating;
			numStopp1.AlwaysInEditMode = true;
			numStopp1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			numStopp1.Location = new Point(107, 74);
			numStopp1.MaxValue = 100;
			numStopp1.MinValue = 0;
			numStopp1.Name = "numStopp1";
			numStopp1.PromptChar = ' ';
			numStopp1.Size = new Size(41, 21);
			numStopp1.TabIndex = 3;
			numStopp1.Value = 75;
			numStopp1.ValueChanged += numStopp1_ValueChanged;
			numStopp1.Validating += numStopp1_Validating;
			tableLayoutPanel1.AllowDrop = true;
			tableLayoutPanel1.BackColor = Color.White;
			tableLayoutPanel1.ColumnCount = 5;
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33333f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 33.33334f));
			tableLayoutPanel1.Controls.Add(grpLastschalten, 0, 0);
			tableLayoutPanel1.Controls.Add(alsavexGroupbox2, 4, 0);
			tableLayoutPanel1.Dock = DockStyle.Fill;
			tableLayoutPanel1.Location = new Point(0, 0);
			tableLayoutPanel1.Name = "tableLayoutPanel1";
			tableLayoutPanel1.RowCount = 1;
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
			tableLayoutPanel1.Size = new Size(739, 321);
			tableLayoutPanel1.TabIndex = 1;
			tableLayoutPanel1.SetColumnSpan(grpLastschalten, 3);
			grpLastschalten.Controls.Add(tableLayoutPanel5);
			grpLastschalten.Dock = DockStyle.Fill;
			grpLastschalten.Location = new Point(3, 3);
			grpLastschalten.Name = "grpLastschalten";
			grpLastschalten.Size = new Size(482, 315);
			grpLastschalten.TabIndex = 11;
			grpLastschalten.TabStop = false;
			grpLastschalten.Text = HardcodedStrings.GrpLastschaltenText;
			tableLayoutPanel5.AutoScroll = true;
			tableLayoutPanel5.AutoScrollMinSize = new Size(400, 280);
			tableLayoutPanel5.ColumnCount = 5;
			tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			tableLayoutPanel5.Controls.Add(panel1, 1, 1);
			tableLayoutPanel5.Controls.Add(grpLadepriorität, 3, 3);
			tableLayoutPanel5.Controls.Add(grpLastpriorität, 1, 3);
			tableLayoutPanel5.Dock = DockStyle.Fill;
			tableLayoutPanel5.Location = new Point(3, 16);
			tableLayoutPanel5.Name = "tableLayoutPanel5";
			tableLayoutPanel5.RowCount = 5;
			tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 50f));
			tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			tableLayoutPanel5.Size = new Size(476, 296);
			tableLayoutPanel5.TabIndex = 0;
			grpLadepriorität.Controls.Add(tableLayoutPanel4);
			grpLadepriorität.Dock = DockStyle.Fill;
			grpLadepriorität.Location = new Point(246, 156);
			grpLadepriorität.Name = "grpLadepriorität";
			grpLadepriorität.Size = new Size(217, 127);
			grpLadepriorität.TabIndex = 5;
			grpLadepriorität.TabStop = false;
			grpLadepriorität.Text = HardcodedStrings.GrpLadeprioritaetText;
			tableLayoutPanel4.ColumnCount = 5;
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 13f));
			tableLayoutPanel4.Controls.Add(lblWert3, 3, 3);
			tableLayoutPanel4.Controls.Add(txt_Uhrzeit3, 2, 1);
			tableLayoutPanel4.Controls.Add(lblWert2, 3, 2);
			tableLayoutPanel4.Controls.Add(label4, 1, 1);
			tableLayoutPanel4.Controls.Add(numStopp2, 2, 3);
			tableLayoutPanel4.Controls.Add(label8, 1, 2);
			tableLayoutPanel4.Controls.Add(numStart2, 2, 2);
			tableLayoutPanel4.Controls.Add(label5, 1, 3);
			tableLayoutPanel4.Dock = DockStyle.Fill;
			tableLayoutPanel4.Location = new Point(3, 16);
			tableLayoutPanel4.Name = "tableLayoutPanel4";
			tableLayoutPanel4.RowCount = 5;
			tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanel4.Size = new Size(211, 108);
			tableLayoutPanel4.TabIndex = 16;
			lblWert3.AutoSize = true;
			lblWert3.BackColor = Color.White;
			lblWert3.Dock = DockStyle.Fill;
			lblWert3.ImeMode = ImeMode.NoControl;
			lblWert3.Location = new Point(154, 73);
			lblWert3.Margin = new Padding(3);
			lblWert3.Name = "lblWert3";
			lblWert3.Size = new Size(41, 24);
			lblWert3.TabIndex = 31;
			lblWert3.Text = HardcodedStrings.SocUnitText;
			lblWert3.TextAlign = ContentAlignment.MiddleLeft;
			txt_Uhrzeit3.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			tableLayoutPanel4.SetColumnSpan(txt_Uhrzeit3, 2);
			txt_Uhrzeit3.EditAs = EditAsType.Time;
			txt_Uhrzeit3.InputMask = HardcodedStrings.TimeInputMask;
			txt_Uhrzeit3.Location = new Point(107, 15);
			txt_Uhrzeit3.Name = "txt_Uhrzeit3";
			txt_Uhrzeit3.PromptChar = ' ';
			txt_Uhrzeit3.Size = new Size(88, 20);
			txt_Uhrzeit3.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
			txt_Uhrzeit3.SpinButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			dateTimeIncrement1.Minutes = 15;
			txt_Uhrzeit3.SpinIncrement = dateTimeIncrement1;
			txt_Uhrzeit3.TabIndex = 4;
			txt_Uhrzeit3.Text = HardcodedStrings.TimeSeparator;
			txt_Uhrzeit3.MaskValidationError += CancelMaskError;
			txt_Uhrzeit3.ValueChanged += txt_Uhrzeit3_ValueChanged;
			txt_Uhrzeit3.Leave += txt_Uhrzeit3_Leave;
			lblWert2.AutoSize = true;
			lblWert2.BackColor = Color.White;
			lblWert2.Dock = DockStyle.Fill;
			lblWert2.ImeMode = ImeMode.NoControl;
			lblWert2.Location = new Point(154, 43);
			lblWert2.Margin = new Padding(3);
			lblWert2.Name = "lblWert2";
			lblWert2.Size = new Size(41, 24);
			lblWert2.TabIndex = 14;
			lblWert2.Text = HardcodedStrings.SocUnitText;
			lblWert2.TextAlign = ContentAlignment.MiddleLeft;
			label4.AutoSize = true;
			label4.Dock = DockStyle.Fill;
			label4.ImeMode = ImeMode.NoControl;
			label4.Location = new Point(13, 13);
			label4.Margin = new Padding(3);
			label4.Name = "label4";
			label4.Size = new Size(88, 24);
			label4.TabIndex = 32;
			label4.Text = HardcodedStrings.Label4Text;
			label4.TextAlign = ContentAlignment.MiddleLeft;
			grpLastpriorität.Controls.Add(tableLayoutPanel2);
			grpLastpriorität.Dock = DockStyle.Fill;
			grpLastpriorität.Location = new Point(13, 156);
			grpLastpriorität.Name = "grpLastpriorität";
			grpLastpriorität.Size = new Size(217, 127);
			grpLastpriorität.TabIndex = 4;
			grpLastpriorität.TabStop = false;
			grpLastpriorität.Text = HardcodedStrings.GrpLastprioritaetText;
			tableLayoutPanel2.ColumnCount = 5;
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 13f));
			tableLayoutPanel2.Controls.Add(label9, 1, 1);
			tableLayoutPanel2.Controls.Add(txtTime1, 2, 1);
			tableLayoutPanel2.Controls.Add(numStopp1, 2, 3);
			tableLayoutPanel2.Controls.Add(numStart1, 2, 2);
			tableLayoutPanel2.Controls.Add(label1, 1, 2);
			tableLayoutPanel2.Controls.Add(label7, 1, 3);
			tableLayoutPanel2.Controls.Add(lblWert, 3, 2);
			tableLayoutPanel2.Controls.Add(lblWert1, 3, 3);
			tableLayoutPanel2.Dock = DockStyle.Fill;
			tableLayoutPanel2.Location = new Point(3, 16);
			tableLayoutPanel2.Name = "tableLayoutPanel2";
			tableLayoutPanel2.RowCount = 5;
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanel2.Size = new Size(211, 108);
			tableLayoutPanel2.TabIndex = 15;
			label9.AutoSize = true;
			label9.Dock = DockStyle.Fill;
			label9.Location = new Point(13, 13);
			label9.Margin = new Padding(3);
			label9.Name = "label9";
			label9.Size = new Size(88, 24);
			label9.TabIndex = 14;
			label9.Text = HardcodedStrings.Label9Text;
			label9.TextAlign = ContentAlignment.MiddleLeft;
			txtTime1.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			tableLayoutPanel2.SetColumnSpan(txtTime1, 2);
			txtTime1.EditAs = EditAsType.Time;
			txtTime1.InputMask = HardcodedStrings.TimeInputMask;
			txtTime1.Location = new Point(107, 15);
			txtTime1.Name = "txtTime1";
			txtTime1.PromptChar = ' ';
			txtTime1.Size = new Size(88, 20);
			txtTime1.SpinButtonDisplayStyle = Infragistics.Win.SpinButtonDisplayStyle.OnRight;
			txtTime1.SpinButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
			dateTimeIncrement2.Minutes = 15;
			txtTime1.SpinIncrement = dateTimeIncrement2;
			txtTime1.TabIndex = 1;
			txtTime1.Text = HardcodedStrings.TimeSeparator;
			txtTime1.MaskValidationError += CancelMaskError;
			txtTime1.ValueChanged += txtTime1_ValueChanged;
			txtTime1.Leave += txtTime1_Leave;
			lblWert.AutoSize = true;
			lblWert.BackColor = Color.White;
			lblWert.Dock = DockStyle.Fill;
			lblWert.ImeMode = ImeMode.NoControl;
			lblWert.Location = new Point(154, 43);
			lblWert.Margin = new Padding(3);
			lblWert.Name = "lblWert";
			lblWert.Size = new Size(41, 24);
			lblWert.TabIndex = 12;
			lblWert.Text = HardcodedStrings.SocUnitText;
			lblWert.TextAlign = ContentAlignment.MiddleLeft;
			lblWert1.AutoSize = true;
			lblWert1.BackColor = Color.White;
			lblWert1.Dock = DockStyle.Fill;
			lblWert1.ImeMode = ImeMode.NoControl;
			lblWert1.Location = new Point(154, 73);
			lblWert1.Margin = new Padding(3);
			lblWert1.Name = "lblWert1";
			lblWert1.Size = new Size(41, 24);
			lblWert1.TabIndex = 13;
			lblWert1.Text = HardcodedStrings.SocUnitText;
			lblWert1.TextAlign = ContentAlignment.MiddleLeft;
			alsavexGroupbox2.Controls.Add(chklastschalten);
			alsavexGroupbox2.Controls.Add(tableLayoutPanel3);
			alsavexGroupbox2.Dock = DockStyle.Fill;
			alsavexGroupbox2.Location = new Point(501, 3);
			alsavexGroupbox2.Name = "alsavexGroupbox2";
			alsavexGroupbox2.Size = new Size(235, 315);
			alsavexGroupbox2.TabIndex = 0;
			alsavexGroupbox2.TabStop = false;
			alsavexGroupbox2.Text = HardcodedStrings.AlsavexGroupbox2Text;
			chklastschalten.AutoSize = true;
			chklastschalten.Location = new Point(10, 0);
			chklastschalten.Name = "chklastschalten";
			chklastschalten.Size = new Size(180, 17);
			chklastschalten.TabIndex = 7;
			chklastschalten.Text = HardcodedStrings.ChklastschaltenText;
			chklastschalten.CheckedChanged += chklastschalten_CheckedChanged;
			tableLayoutPanel3.ColumnCount = 5;
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 25f));
			tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 11f));
			tableLayoutPanel3.Controls.Add(label3, 1, 1);
			tableLayoutPanel3.Controls.Add(lblStopp2, 3, 2);
			tableLayoutPanel3.Controls.Add(label2, 1, 2);
			tableLayoutPanel3.Controls.Add(lblStart2, 3, 1);
			tableLayoutPanel3.Controls.Add(numLaStart, 2, 1);
			tableLayoutPanel3.Controls.Add(numLaStopp, 2, 2);
			tableLayoutPanel3.Dock = DockStyle.Fill;
			tableLayoutPanel3.Location = new Point(3, 16);
			tableLayoutPanel3.Margin = new Padding(3, 5, 3, 3);
			tableLayoutPanel3.Name = "tableLayoutPanel3";
			tableLayoutPanel3.RowCount = 5;
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			tableLayoutPanel3.Size = new Size(229, 296);
			tableLayoutPanel3.TabIndex = 17;
			label3.AutoSize = true;
			label3.Dock = DockStyle.Fill;
			label3.ImeMode = ImeMode.NoControl;
			label3.Location = new Point(13, 13);
			label3.Margin = new Padding(3);
			label3.Name = "label3";
			label3.Size = new Size(98, 24);
			label3.TabIndex = 26;
			label3.Text = HardcodedStrings.Label3Text;
			label3.TextAlign = ContentAlignment.MiddleLeft;
			lblStopp2.AutoSize = true;
			lblStopp2.Dock = DockStyle.Fill;
			lblStopp2.ImeMode = ImeMode.NoControl;
			lblStopp2.Location = new Point(169, 43);
			lblStopp2.Margin = new Padding(3);
			lblStopp2.Name = "lblStopp2";
			lblStopp2.Size = new Size(46, 24);
			lblStopp2.TabIndex = 29;
			lblStopp2.Text = HardcodedStrings.LoadUnitText;
			lblStopp2.TextAlign = ContentAlignment.MiddleLeft;
			label2.AutoSize = true;
			label2.Dock = DockStyle.Fill;
			label2.ImeMode = ImeMode.NoControl;
			label2.Location = new Point(13, 43);
			label2.Margin = new Padding(3);
			label2.Name = "label2";
			label2.Size = new Size(98, 24);
			label2.TabIndex = 27;
			label2.Text = HardcodedStrings.Label2Text;
			label2.TextAlign = ContentAlignment.MiddleLeft;
			lblStart2.AutoSize = true;
			lblStart2.Dock = DockStyle.Fill;
			lblStart2.ImeMode = ImeMode.NoControl;
			lblStart2.Location = new Point(169, 13);
			lblStart2.Margin = new Padding(3);
			lblStart2.Name = "lblStart2";
			lblStart2.Size = new Size(46, 24);
			lblStart2.TabIndex = 28;
			lblStart2.Text = HardcodedStrings.LoadUnitText;
			lblStart2.TextAlign = ContentAlignment.MiddleLeft;
			numLaStart.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			numLaStart.Location = new Point(117, 14);
			numLaStart.MaskInput = HardcodedStrings.ThresholdMaskInput;
			numLaStart.Name = "numLaStart";
			numLaStart.NumericType = NumericType.Double;
			numLaStart.PromptChar = ' ';
			numLaStart.Size = new Size(46, 21);
			numLaStart.TabIndex = 8;
			numLaStart.Validated += numLaStart_Validated;
			numLaStopp.Anchor = AnchorStyles.Left | AnchorStyles.Right;
			numLaStopp.Location = new Point(117, 44);
			numLaStopp.MaskInput = HardcodedStrings.ThresholdMaskInput;
			numLaStopp.Name = "numLaStopp";
			numLaStopp.NumericType = NumericType.Double;
			numLaStopp.PromptChar = ' ';
			numLaStopp.Size = new Size(46, 21);
			numLaStopp.TabIndex = 9;
			numLaStopp.Validated += numLaStopp_Validated;
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(tableLayoutPanel1);
			Name = "ucPrioritaet";
			Size = new Size(739, 321);
			Load += ucPrioritaet_Load;
			Resize += ucPrioritaet_Resize;
			((ISupportInitialize)numStart1).EndInit();
			((ISupportInitialize)numStart2).EndInit();
			((ISupportInitialize)numStopp2).EndInit();
			((ISupportInitialize)numStopp1).EndInit();
			tableLayoutPanel1.ResumeLayout(false);
			grpLastschalten.ResumeLayout(false);
			tableLayoutPanel5.ResumeLayout(false);
			tableLayoutPanel5.PerformLayout();
			grpLadepriorität.ResumeLayout(false);
			tableLayoutPanel4.ResumeLayout(false);
			tableLayoutPanel4.PerformLayout();
			grpLastpriorität.ResumeLayout(false);
			tableLayoutPanel2.ResumeLayout(false);
			tableLayoutPanel2.PerformLayout();
			alsavexGroupbox2.ResumeLayout(false);
			alsavexGroupbox2.PerformLayout();
			((ISupportInitialize)chklastschalten).EndInit();
			tableLayoutPanel3.ResumeLayout(false);
			tableLayoutPanel3.PerformLayout();
			((ISupportInitialize)numLaStart).EndInit();
			((ISupportInitialize)numLaStopp).EndInit();
			ResumeLayout(false);
		}
	}
}
