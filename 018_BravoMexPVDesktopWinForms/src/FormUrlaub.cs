/*
 * Shows a dialog for editing three vacation periods, each with a start date, an end date and a
 * percentage, on a ConsumptionGeneratedViewModelItem. The caller must pass the item to LoadValues
 * before the user edits anything, because every picker and text box handler writes straight into
 * it. Date changes are written immediately. Percentages are written only when they pass
 * validation. OK and Cancel just set DialogResult, and no code here reverts values already written
 * to the item.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuareTix.PV.Main.Consumption;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Desktop.WinForms;

public class FormUrlaub : Form
{
	/// <summary>
	/// The item being edited. It is null until LoadValues runs.
	/// </summary>
	private ConsumptionGeneratedViewModelItem item;

	private IContainer components;

	private TableLayoutPanel mainTableLayoutPanel;

	private Panel okCancelPanel;

	private Button cancelButton;

	private Button okButton;

	private TableLayoutPanel tableLayout;

	private Panel visiblePanel;

	private Label bis1Label;

	private Label von1Label;

	private Label bisLabel;

	private Label vonLabel;

	private Label bis2Label;

	private Label von2Label;

	private DateTimePicker von1DateTimePicker;

	private DateTimePicker vonDateTimePicker;

	private DateTimePicker bis2DateTimePicker;

	private DateTimePicker von2DateTimePicker;

	private DateTimePicker bis1DateTimePicker;

	private DateTimePicker bisDateTimePicker;

	private TextBox stromsVerbrauchUrlaub2TextBox;

	private TextBox stromsVerbrauchUrlaub1TextBox;

	private TextBox stromsVerbrauchUrlaubTextBox;

	private Label stromsVerbrauchUrlaub2Label;

	private Label stromsVerbrauchUrlaub1Label;

	private Label stromsVerbrauchUrlaubLabel;

	private ConsumptionGeneratedViewModelItem Item
	{
		get
		{
			return item;
		}
		set
		{
			item = value;
		}
	}

	public FormUrlaub()
	{
		InitializeComponent();
		// Runs after InitializeComponent so the shared GUI configuration finds every control
		// already created.
		QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);
		BackColor = QuareTix.Common.Forms.GuiConfig.Instance.BackGround;
		LocalizeTexts();
		// Replaces the designer's CustomFormat with the localized day-month format from resources.
		ConfigureDatePicker(von1DateTimePicker);
		ConfigureDatePicker(bisDateTimePicker);
		ConfigureDatePicker(bis1DateTimePicker);
		ConfigureDatePicker(von2DateTimePicker);
		ConfigureDatePicker(bis2DateTimePicker);
		ConfigureDatePicker(vonDateTimePicker);
	}

	private void LocalizeTexts()
	{
		Text = Resources.RS_Urlaubszeiten;
		Label label = vonLabel;
		// Chained assignment gives all three "from" labels the same resource text.
		string text = (von1Label.Text = (von2Label.Text = Resources.RS_Von));
		label.Text = text;
		Label label3 = bisLabel;
		string text2 = (bis1Label.Text = (bis2Label.Text = Resources.RS_Bis));
		label3.Text = text2;
		Label label5 = stromsVerbrauchUrlaubLabel;
		string text3 = (stromsVerbrauchUrlaub1Label.Text = (stromsVerbrauchUrlaub2Label.Text = Resources.RS_StrombedarfWerktagsverbrauchs));
		label5.Text = text3;
		okButton.Text = Resources.RS_OK;
		cancelButton.Text = Resources.RS_Abbrechen;
	}

	private void ConfigureDatePicker(DateTimePicker picker)
	{
		picker.Format = DateTimePickerFormat.Custom;
		picker.CustomFormat = Resources.RS_dd_MM;
	}

	public void LoadValues(ConsumptionGeneratedViewModelItem data)
	{
		// Item is assigned before the pickers, so the ValueChanged events raised by these
		// assignments have a target and only write back the same values. A date outside the
		// picker's MinDate/MaxDate range makes DateTimePicker throw ArgumentOutOfRangeException.
		Item = data;
		vonDateTimePicker.Value = data.Von;
		bisDateTimePicker.Value = data.Bis;
		von1DateTimePicker.Value = data.Von1;
		bis1DateTimePicker.Value = data.Bis1;
		von2DateTimePicker.Value = data.Von2;
		bis2DateTimePicker.Value = data.Bis2;
		// Converted with the current culture, which Convert.ToInt32 also uses when parsing the
		// value back.
		stromsVerbrauchUrlaubTextBox.Text = data.StrombedarfUrlaub.ToString();
		stromsVerbrauchUrlaub1TextBox.Text = data.StrombedarfUrlaub1.ToString();
		stromsVerbrauchUrlaub2TextBox.Text = data.StrombedarfUrlaub2.ToString();
	}

	private void VonDateTimePicker_ValueChanged(object sender, EventArgs e)
	{
		Item.Von = vonDateTimePicker.Value;
	}

	private void BisDateTimePicker_ValueChanged(object sender, EventArgs e)
	{
		Item.Bis = bisDateTimePicker.Value;
	}

	private void Von1DateTimePicker_ValueChanged(object sender, EventArgs e)
	{
		Item.Von1 = von1DateTimePicker.Value;
	}

	private void Bis1DateTimePicker_ValueChanged(object sender, EventArgs e)
	{
		Item.Bis1 = bis1DateTimePicker.Value;
	}

	private void Von2DateTimePicker_ValueChanged(object sender, EventArgs e)
	{
		Item.Von2 = von2DateTimePicker.Value;
	}

	private void Bis2DateTimePicker_ValueChanged(object sender, EventArgs e)
	{
		Item.Bis2 = bis2DateTimePicker.Value;
	}

	/// <summary>
	/// Parses the box and accepts only 0 to 100 inclusive. For example, "150" shows the range
	/// message and cancels. "abc" or an empty box throws inside Convert.ToInt32 and cancels
	/// silently. In every cancelled case focus stays in the box and Item keeps its old value.
	/// </summary>
	private void StromsVerbrauchUrlaubTextBox_Validating(object sender, CancelEventArgs e)
	{
		try
		{
			int num = Convert.ToInt32(stromsVerbrauchUrlaubTextBox.Text);
			if (num < 0 || num > 100)
			{
				MessageBox.Show(string.Format(Resources.RS_DerWertMussZwischenXUndYLiegen, 0, 100));
				e.Cancel = true;
			}
			else
			{
				Item.StrombedarfUrlaub = num;
				e.Cancel = false;
			}
		}
		catch (Exception)
		{
			e.Cancel = true;
		}
	}

	/// <summary>
	/// Applies the same 0 to 100 rule to the second period's percentage.
	/// </summary>
	private void StromsVerbrauchUrlaub1TextBox_Validating(object sender, CancelEventArgs e)
	{
		try
		{
			int num = Convert.ToInt32(stromsVerbrauchUrlaub1TextBox.Text);
			if (num < 0 || num > 100)
			{
				MessageBox.Show(string.Format(Resources.RS_DerWertMussZwischenXUndYLiegen, 0, 100));
				e.Cancel = true;
			}
			else
			{
				Item.StrombedarfUrlaub1 = num;
				e.Cancel = false;
			}
		}
		catch (Exception)
		{
			e.Cancel = true;
		}
	}

	/// <summary>
	/// Applies the same 0 to 100 rule to the third period's percentage.
	/// </summary>
	private void StromsVerbrauchUrlaub2TextBox_Validating(object sender, CancelEventArgs e)
	{
		try
		{
			int num = Convert.ToInt32(stromsVerbrauchUrlaub2TextBox.Text);
			if (num < 0 || num > 100)
			{
				MessageBox.Show(string.Format(Resources.RS_DerWertMussZwischenXUndYLiegen, 0, 100));
				e.Cancel = true;
			}
			else
			{
				Item.StrombedarfUrlaub2 = num;
				e.Cancel = false;
			}
		}
		catch (Exception)
		{
			e.Cancel = true;
		}
	}

	/// <summary>
	/// Disposes the designer container, if there is one, before the base form.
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
	/// Builds the layout: a two-row table holding the content panel and the OK/Cancel strip. Each
	/// picker's ValueChanged handler is attached after its initial Value is set, so that assignment
	/// never reaches the still-null Item.
	/// </summary>
	private void InitializeComponent()
	{
		mainTableLayoutPanel = new TableLayoutPanel();
		okCancelPanel = new Panel();
		cancelButton = new Button();
		okButton = new Button();
		tableLayout = new TableLayoutPanel();
		visiblePanel = new Panel();
		bis2DateTimePicker = new DateTimePicker();
		von2DateTimePicker = new DateTimePicker();
		bis1DateTimePicker = new DateTimePicker();
		bisDateTimePicker = new DateTimePicker();
		vonDateTimePicker = new DateTimePicker();
		von1DateTimePicker = new DateTimePicker();
		bis2Label = new Label();
		von2Label = new Label();
		bis1Label = new Label();
		von1Label = new Label();
		bisLabel = new Label();
		vonLabel = new Label();
		stromsVerbrauchUrlaubLabel = new Label();
		stromsVerbrauchUrlaub1Label = new Label();
		stromsVerbrauchUrlaub2Label = new Label();
		stromsVerbrauchUrlaubTextBox = new TextBox();
		stromsVerbrauchUrlaub1TextBox = new TextBox();
		stromsVerbrauchUrlaub2TextBox = new TextBox();
		mainTableLayoutPanel.SuspendLayout();
		okCancelPanel.SuspendLayout();
		tableLayout.SuspendLayout();
		visiblePanel.SuspendLayout();
		SuspendLayout();
		mainTableLayoutPanel.BackColor = Color.Transparent;
		mainTableLayoutPanel.ColumnCount = 1;
		mainTableLayoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
		mainTableLayoutPanel.Controls.Add(okCancelPanel, 0, 1);
		mainTableLayoutPanel.Controls.Add(tableLayout, 0, 0);
		mainTableLayoutPanel.Dock = DockStyle.Fill;
		mainTableLayoutPanel.Location = new Point(0, 0);
		mainTableLayoutPanel.Margin = new Padding(2);
		mainTableLayoutPanel.Name = "mainTableLayoutPanel";
		mainTableLayoutPanel.RowCount = 2;
		mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
		mainTableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 36f));
		mainTableLayoutPanel.Size = new Size(554, 202);
		mainTableLayoutPanel.TabIndex = 3;
		okCancelPanel.Controls.Add(cancelButton);
		okCancelPanel.Controls.Add(okButton);
		okCancelPanel.Dock = DockStyle.Fill;
		okCancelPanel.Location = new Point(3, 169);
		okCancelPanel.Name = "okCancelPanel";
		okCancelPanel.Size = new Size(548, 30);
		okCancelPanel.TabIndex = 2;
		cancelButton.Anchor = AnchorStyles.Right;
		cancelButton.DialogResult = DialogResult.Cancel;
		cancelButton.FlatStyle = FlatStyle.System;
		cancelButton.Location = new Point(465, 4);
		cancelButton.Name = "CancelButton";
		cancelButton.Size = new Size(80, 25);
		cancelButton.TabIndex = 4;
		cancelButton.Text = "Cancel";
		cancelButton.UseVisualStyleBackColor = true;
		okButton.Anchor = AnchorStyles.Right;
		okButton.DialogResult = DialogResult.OK;
		okButton.FlatStyle = FlatStyle.System;
		okButton.Location = new Point(379, 4);
		okButton.Name = "OkButton";
		okButton.Size = new Size(80, 25);
		okButton.TabIndex = 3;
		okButton.Text = "Ok";
		okButton.UseVisualStyleBackColor = true;
		tableLayout.ColumnCount = 4;
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50f));
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 11f));
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		tableLayout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20f));
		tableLayout.Controls.Add(visiblePanel, 1, 1);
		tableLayout.Dock = DockStyle.Fill;
		tableLayout.Location = new Point(3, 3);
		tableLayout.Name = "tableLayout";
		tableLayout.RowCount = 6;
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Percent, 25f));
		tableLayout.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
		tableLayout.Size = new Size(548, 160);
		tableLayout.TabIndex = 1;
		tableLayout.SetColumnSpan(visiblePanel, 2);
		visiblePanel.Controls.Add(stromsVerbrauchUrlaub2TextBox);
		visiblePanel.Controls.Add(stromsVerbrauchUrlaub1TextBox);
		visiblePanel.Controls.Add(stromsVerbrauchUrlaubTextBox);
		visiblePanel.Controls.Add(stromsVerbrauchUrlaub2Label);
		visiblePanel.Controls.Add(stromsVerbrauchUrlaub1Label);
		visiblePanel.Controls.Add(stromsVerbrauchUrlaubLabel);
		visiblePanel.Controls.Add(bis2DateTimePicker);
		visiblePanel.Controls.Add(von2DateTimePicker);
		visiblePanel.Controls.Add(bis1DateTimePicker);
		visiblePanel.Controls.Add(bisDateTimePicker);
		visiblePanel.Controls.Add(vonDateTimePicker);
		visiblePanel.Controls.Add(von1DateTimePicker);
		visiblePanel.Controls.Add(bis2Label);
		visiblePanel.Controls.Add(von2Label);
		visiblePanel.Controls.Add(bis1Label);
		visiblePanel.Controls.Add(von1Label);
		visiblePanel.Controls.Add(bisLabel);
		visiblePanel.Controls.Add(vonLabel);
		visiblePanel.Dock = DockStyle.Fill;
		visiblePanel.Location = new Point(13, 13);
		visiblePanel.Name = "visiblePanel";
		tableLayout.SetRowSpan(visiblePanel, 4);
		visiblePanel.Size = new Size(520, 134);
		visiblePanel.TabIndex = 0;
		bis2DateTimePicker.Anchor = AnchorStyles.Left;
		bis2DateTimePicker.CustomFormat = "dd.MM";
		bis2DateTimePicker.Location = new Point(143, 85);
		bis2DateTimePicker.MaxDate = new DateTime(2018, 12, 31, 0, 0, 0, 0);
		bis2DateTimePicker.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
		bis2DateTimePicker.Name = "bis2DateTimePicker";
		bis2DateTimePicker.Size = new Size(53, 20);
		bis2DateTimePicker.TabIndex = 15;
		bis2DateTimePicker.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
		bis2DateTimePicker.ValueChanged += Bis2DateTimePicker_ValueChanged;
		von2DateTimePicker.Anchor = AnchorStyles.Left;
		von2DateTimePicker.CustomFormat = "dd.MM";
		von2DateTimePicker.Location = new Point(56, 85);
		von2DateTimePicker.MaxDate = new DateTime(2018, 12, 31, 0, 0, 0, 0);
		von2DateTimePicker.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
		von2DateTimePicker.Name = "von2DateTimePicker";
		von2DateTimePicker.Size = new Size(53, 20);
		von2DateTimePicker.TabIndex = 14;
		von2DateTimePicker.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
		von2DateTimePicker.ValueChanged += Von2DateTimePicker_ValueChanged;
		bis1DateTimePicker.Anchor = AnchorStyles.Left;
		bis1DateTimePicker.CustomFormat = "dd.MM";
		bis1DateTimePicker.Location = new Point(143, 46);
		bis1DateTimePicker.MaxDate = new DateTime(2018, 12, 31, 0, 0, 0, 0);
		bis1DateTimePicker.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
		bis1DateTimePicker.Name = "bis1DateTimePicker";
		bis1DateTimePicker.Size = new Size(53, 20);
		bis1DateTimePicker.TabIndex = 13;
		bis1DateTimePicker.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
		bis1DateTimePicker.ValueChanged += Bis1DateTimePicker_ValueChanged;
		bisDateTimePicker.Anchor = AnchorStyles.Left;
		bisDateTimePicker.CustomFormat = "dd.MM";
		bisDateTimePicker.Location = new Point(143, 11);
		bisDateTimePicker.MaxDate = new DateTime(2018, 12, 31, 0, 0, 0, 0);
		bisDateTimePicker.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
		bisDateTimePicker.Name = "bisDateTimePicker";
		bisDateTimePicker.Size = new Size(53, 20);
		bisDateTimePicker.TabIndex = 12;
		bisDateTimePicker.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
		bisDateTimePicker.ValueChanged += BisDateTimePicker_ValueChanged;
		vonDateTimePicker.Anchor = AnchorStyles.Left;
		vonDateTimePicker.CustomFormat = "dd.MM";
		vonDateTimePicker.Location = new Point(56, 11);
		vonDateTimePicker.MaxDate = new DateTime(2018, 12, 31, 0, 0, 0, 0);
		vonDateTimePicker.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
		vonDateTimePicker.Name = "vonDateTimePicker";
		vonDateTimePicker.Size = new Size(53, 20);
		vonDateTimePicker.TabIndex = 11;
		vonDateTimePicker.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
		vonDateTimePicker.ValueChanged += VonDateTimePicker_ValueChanged;
		von1DateTimePicker.Anchor = AnchorStyles.Left;
		von1DateTimePicker.CustomFormat = "dd.MM";
		von1DateTimePicker.Location = new Point(56, 46);
		von1DateTimePicker.MaxDate = new DateTime(2018, 12, 31, 0, 0, 0, 0);
		von1DateTimePicker.MinDate = new DateTime(2018, 1, 1, 0, 0, 0, 0);
		von1DateTimePicker.Name = "von1DateTimePicker";
		von1DateTimePicker.Size = new Size(53, 20);
		von1DateTimePicker.TabIndex = 6;
		von1DateTimePicker.Value = new DateTime(2018, 1, 1, 0, 0, 0, 0);
		von1DateTimePicker.ValueChanged += Von1DateTimePicker_ValueChanged;
		bis2Label.AutoSize = true;
		bis2Label.Location = new Point(117, 91);
		bis2Label.Name = "bis2Label";
		bis2Label.Size = new Size(20, 13);
		bis2Label.TabIndex = 5;
		bis2Label.Text = "bis";
		von2Label.AutoSize = true;
		von2Label.Location = new Point(25, 91);
		von2Label.Name = "von2Label";
		von2Label.Size = new Size(25, 13);
		von2Label.TabIndex = 4;
		von2Label.Text = "von";
		bis1Label.AutoSize = true;
		bis1Label.Location = new Point(117, 51);
		bis1Label.Name = "bis1Label";
		bis1Label.Size = new Size(20, 13);
		bis1Label.TabIndex = 3;
		bis1Label.Text = "bis";
		von1Label.AutoSize = true;
		von1Label.Location = new Point(25, 51);
		von1Label.Name = "von1Label";
		von1Label.Size = new Size(25, 13);
		von1Label.TabIndex = 2;
		von1Label.Text = "von";
		bisLabel.AutoSize = true;
		bisLabel.Location = new Point(117, 16);
		bisLabel.Name = "bisLabel";
		bisLabel.Size = new Size(20, 13);
		bisLabel.TabIndex = 1;
		bisLabel.Text = "bis";
		vonLabel.AutoSize = true;
		vonLabel.Location = new Point(25, 16);
		vonLabel.Name = "vonLabel";
		vonLabel.Size = new Size(25, 13);
		vonLabel.TabIndex = 0;
		vonLabel.Text = "von";
		stromsVerbrauchUrlaubLabel.AutoSize = true;
		stromsVerbrauchUrlaubLabel.Location = new Point(219, 16);
		stromsVerbrauchUrlaubLabel.Name = "stromsVerbrauchUrlaubLabel";
		stromsVerbrauchUrlaubLabel.Size = new Size(208, 13);
		stromsVerbrauchUrlaubLabel.TabIndex = 16;
		stromsVerbrauchUrlaubLabel.Text = "Unsere Strombedarf Urlaub in Prozent - Tag 1";
		stromsVerbrauchUrlaub1Label.AutoSize = true;
		stromsVerbrauchUrlaub1Label.Location = new Point(219, 51);
		stromsVerbrauchUrlaub1Label.Name = "stromsVerbrauchUrlaub1Label";
		stromsVerbrauchUrlaub1Label.Size = new Size(208, 13);
		stromsVerbrauchUrlaub1Label.TabIndex = 17;
		stromsVerbrauchUrlaub1Label.Text = "unsere Strombedarf Urlaub in Prozent - Tag 2";
		stromsVerbrauchUrlaub2Label.AutoSize = true;
		stromsVerbrauchUrlaub2Label.Location = new Point(219, 91);
		stromsVerbrauchUrlaub2Label.Name = "stromsVerbrauchUrlaub2Label";
		stromsVerbrauchUrlaub2Label.Size = new Size(208, 13);
		stromsVerbrauchUrlaub2Label.TabIndex = 18;
		stromsVerbrauchUrlaub2Label.Text = "Unsere Strombedarf Urlaub in Prozent - Tag 3";
		stromsVerbrauchUrlaubTextBox.Location = new Point(436, 11);
		stromsVerbrauchUrlaubTextBox.Name = "stromsVerbrauchUrlaubTextBox";
		stromsVerbrauchUrlaubTextBox.Size = new Size(64, 20);
		stromsVerbrauchUrlaubTextBox.TabIndex = 19;
		stromsVerbrauchUrlaubTextBox.Validating += StromsVerbrauchUrlaubTextBox_Validating;
		stromsVerbrauchUrlaub1TextBox.Location = new Point(436, 46);
		stromsVerbrauchUrlaub1TextBox.Name = "stromsVerbrauchUrlaub1TextBox";
		stromsVerbrauchUrlaub1TextBox.Size = new Size(64, 20);
		stromsVerbrauchUrlaub1TextBox.TabIndex = 20;
		stromsVerbrauchUrlaub1TextBox.Validating += StromsVerbrauchUrlaub1TextBox_Validating;
		stromsVerbrauchUrlaub2TextBox.Location = new Point(436, 85);
		stromsVerbrauchUrlaub2TextBox.Name = "stromsVerbrauchUrlaub2Textbox";
		stromsVerbrauchUrlaub2TextBox.Size = new Size(64, 20);
		stromsVerbrauchUrlaub2TextBox.TabIndex = 21;
		stromsVerbrauchUrlaub2TextBox.Validating += StromsVerbrauchUrlaub2TextBox_Validating;
		base.AutoScaleDimensions = new SizeF(6f, 13f);
		base.AutoScaleMode = AutoScaleMode.Font;
		base.ClientSize = new Size(554, 202);
		base.Controls.Add(mainTableLayoutPanel);
		base.Name = "FormUrlaub";
		Text = "Urlaubszeiten";
		mainTableLayoutPanel.ResumeLayout(false);
		okCancelPanel.ResumeLayout(false);
		tableLayout.ResumeLayout(false);
		visiblePanel.ResumeLayout(false);
		visiblePanel.PerformLayout();
		ResumeLayout(false);
	}
}
