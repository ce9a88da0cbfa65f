/*
 * Edits one UeberschussverbrauchModel in a dialog. The constructor builds the controls, sets their
 * localized texts and applies the shared GUI styling, then copies the model's name, power limits
 * and dynamic flag into the controls. The fixed/dynamic radio choice decides the explanatory text
 * and whether the minimum-power row is shown. OK parses and range-checks the inputs and writes
 * them into the same model object the caller passed in, keeping the dialog open on any failure.
 * The two power boxes repeat those checks when they lose focus.
 */
using QuareTix.Common.Forms;
using QuareTix.PV.Main;
using System;
using System.Windows.Forms;
using BravoMex.PV.Models;

namespace BravoMex.PV.Desktop.WinForms
{
	public class Ueberschussverbrauch : Form
	{
		/// <summary>
		/// Invoked by both the help button and F1 through ShowHelp; when no handler is assigned,
		/// asking for help does nothing.
		/// </summary>
		public Action OnShowHelp { get; set; }

		/// <summary>
		/// The caller's own instance: btnOK_Click writes accepted values straight into it, while
		/// Abbrechen has no handler and leaves it untouched.
		/// </summary>
		BravoMex.PV.Models.UeberschussverbrauchModel _UeberschussverbrauchModel;

		private System.ComponentModel.IContainer components = null;
		private TableLayoutPanel tlpRoot;
		private Label lblErklaerenderText;
		private Panel pnlButtons;
		private Button btnOK;
		private Button btnAbbrechen;
		private Label lblMinimaleLeistung;
		private TextBox tbMinimaleLeistung;
		private Label lblMaximaleLeistung;
		private TextBox tbMaximaleLeistung;
		private Label lblKW;
		private Label lblMinLeistungKW;
		private Label lblName;
		private TextBox tbName;
		private Label lblArt;
		private RadioButton rbDynamisch;
		private RadioButton rbFest;
		private Button btnHelp;

		public Ueberschussverbrauch(BravoMex.PV.Models.UeberschussverbrauchModel ueberschussverbrauchModel)
		{
			this.InitializeComponent();
			this.ConfigureText();
			GuiConfig.Instance.ConfigureControls(this);

			// The grid is docked to fill the form, so its color is what shows as the dialog
			// background.
			this.tlpRoot.BackColor = GuiConfig.Instance.ProgrammColors.BackGround;
			_UeberschussverbrauchModel = ueberschussverbrauchModel;

			// Must run after the assignment above, since it reads the model field, and after
			// InitializeComponent, since it fills the controls.
			this.ConfigureData();
		}

		private void ConfigureData()
		{
			this.tbName.Text = _UeberschussverbrauchModel.Name;
			this.tbMaximaleLeistung.Text = _UeberschussverbrauchModel.MaximaleLeistung.ToString();
			this.tbMinimaleLeistung.Text = _UeberschussverbrauchModel.MinimaleLeistung.ToString();
			this.rbDynamisch.Checked = _UeberschussverbrauchModel.IsDynamisch;
			this.rbFest.Checked = !_UeberschussverbrauchModel.IsDynamisch;
			// Neither radio is checked before loading and only rbFest has the handler, so a dynamic consumer
			// raises none; the text and minimum that depend on the choice are set here.
			this.rbDynamisch_CheckedChanged(this.rbFest, EventArgs.Empty);
		}

		private void ConfigureText()
		{
			this.Text = Infrastructure.Resources.Properties.Resources.RS_Ueberschussverbrauch;
			this.btnOK.Text = Infrastructure.Resources.Properties.Resources.RS_OK;
			this.btnAbbrechen.Text = Infrastructure.Resources.Properties.Resources.RS_Abbrechen;
			this.lblKW.Text = "kW";
			this.lblMinLeistungKW.Text = "kW";
			this.lblMinimaleLeistung.Text = Infrastructure.Resources.Properties.Resources.RS_MinimaleLeistung;
			this.lblMaximaleLeistung.Text = Infrastructure.Resources.Properties.Resources.RS_MaximaleLeistung;
			this.lblName.Text = Infrastructure.Resources.Properties.Resources.RS_Name;
			this.rbDynamisch.Text = Infrastructure.Resources.Properties.Resources.RS_ArtDynamisch;
			this.rbFest.Text = Infrastructure.Resources.Properties.Resources.RS_ArtFest;
			this.lblArt.Text = Infrastructure.Resources.Properties.Resources.RS_Art;
		}

		#region EventHandlers

		/// <summary>
		/// btnOK carries DialogResult.OK, so the form closes once this handler returns unless a
		/// failure path resets DialogResult to None. Unparseable numbers, including an empty box,
		/// return without any message.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			double min = 0;
			double max = 0;
			string name = "";

			try
			{
				// In fixed mode the minimum box is hidden and not parsed, so min stays 0, passes
				// the later checks, and the model's stored minimum is left as it was.
				if (this.rbDynamisch.Checked)
				{
					min = Convert.ToDouble(this.tbMinimaleLeistung.Text);
				}
				max = Convert.ToDouble(this.tbMaximaleLeistung.Text);
				name = this.tbName.Text;
			}
			catch (Exception)
			{
				this.DialogResult = DialogResult.None;
				return;
			}

			if (this.rbDynamisch.Checked)
			{
				// Both limits must lie in 0 to 1e9 inclusive: 0 is accepted, while -1 or
				// 1000000001 is rejected.
				if (min < 0 || min > 1e9)
				{
					MessageBox.Show(string.Format(Infrastructure.Resources.Properties.Resources.RS_WertFuerXMussZwischenYUndZLiegen, Infrastructure.Resources.Properties.Resources.RS_MinimaleLeistung, 0, 1000000000), Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
					this.DialogResult = DialogResult.None;
					return;
				}
			}

			if (max < 0 || max > 1e9)
			{
				MessageBox.Show(string.Format(Infrastructure.Resources.Properties.Resources.RS_WertFuerXMussZwischenYUndZLiegen, Infrastructure.Resources.Properties.Resources.RS_MaximaleLeistung, 0, 1000000000), Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = DialogResult.None;
				return;
			}

			// Equal limits pass: min 5 with max 5 is accepted, min 6 with max 5 is not.
			if (this.rbDynamisch.Checked && min > max)
			{
				MessageBox.Show(Infrastructure.Resources.Properties.Resources.RS_WertMussGroesserSein, Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = DialogResult.None;
				return;
			}

			// Only an exactly empty name is rejected; a name made of spaces passes.
			if (name == string.Empty)
			{
				MessageBox.Show(Infrastructure.Resources.Properties.Resources.RS_DerNameDarfNichtLeerSein, Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
				this.DialogResult = DialogResult.None;
				return;
			}

			// Reached only after every check has passed, so the model is never left partly
			// updated.
			_UeberschussverbrauchModel.Name             = name;
			if (this.rbDynamisch.Checked)
			{
				_UeberschussverbrauchModel.MinimaleLeistung = min;
			}
			_UeberschussverbrauchModel.MaximaleLeistung = max;
			_UeberschussverbrauchModel.IsDynamisch      = this.rbDynamisch.Checked;
			// Accepting the dialog sets IsOn to true whatever its earlier value.
			_UeberschussverbrauchModel.IsOn             = true;
		}

		/// <summary>
		/// Runs when the minimum box loses focus and repeats the parse and range checks from
		/// btnOK_Click. It reads both boxes because the min-not-above-max rule involves both. A
		/// parse failure returns with Cancel true, which keeps focus in the box. Every path past
		/// the parse ends at the last line, which sets Cancel to false.
		/// </summary>
		private void tbMinimaleLeistung_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			double min = 0;
			double max = 0;
			try
			{
				if (this.rbDynamisch.Checked)
				{
					min = Convert.ToDouble(this.tbMinimaleLeistung.Text);
				}
				max = Convert.ToDouble(this.tbMaximaleLeistung.Text);
			}
			catch (Exception)
			{
				e.Cancel = true;
				return;
			}

			if (this.rbDynamisch.Checked)
			{
				if (min < 0 || min > 1e9)
				{
					MessageBox.Show(string.Format(Infrastructure.Resources.Properties.Resources.RS_WertFuerXMussZwischenYUndZLiegen, Infrastructure.Resources.Properties.Resources.RS_MinimaleLeistung, 0, 1000000000), Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
				}
			}

			if (max < 0 || max > 1e9)
			{
				MessageBox.Show(string.Format(Infrastructure.Resources.Properties.Resources.RS_WertFuerXMussZwischenYUndZLiegen, Infrastructure.Resources.Properties.Resources.RS_MaximaleLeistung, 0, 1000000000), Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
			}

			if (this.rbDynamisch.Checked && min > max)
			{
				MessageBox.Show(Infrastructure.Resources.Properties.Resources.RS_WertMussGroesserSein, Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
			}

			e.Cancel = false;
		}

		/// <summary>
		/// Same checks as tbMinimaleLeistung_Validating, raised when the maximum box loses focus;
		/// in dynamic mode an unparseable minimum also holds focus here.
		/// </summary>
		private void tbMaximaleLeistung_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
			double min = 0;
			double max = 0;
			try
			{
				if (this.rbDynamisch.Checked)
				{
					min = Convert.ToDouble(this.tbMinimaleLeistung.Text);
				}
				max = Convert.ToDouble(this.tbMaximaleLeistung.Text);
			}
			catch (Exception)
			{
				e.Cancel = true;
				return;
			}

			if (this.rbDynamisch.Checked)
			{
				if (min < 0 || min > 1e9)
				{
					MessageBox.Show(string.Format(Infrastructure.Resources.Properties.Resources.RS_WertFuerXMussZwischenYUndZLiegen, Infrastructure.Resources.Properties.Resources.RS_MinimaleLeistung, 0, 1000000000), Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
					e.Cancel = true;
				}
			}

			if (max < 0 || max > 1e9)
			{
				MessageBox.Show(string.Format(Infrastructure.Resources.Properties.Resources.RS_WertFuerXMussZwischenYUndZLiegen, Infrastructure.Resources.Properties.Resources.RS_MaximaleLeistung, 0, 1000000000), Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
			}

			if (this.rbDynamisch.Checked && min > max)
			{
				MessageBox.Show(Infrastructure.Resources.Properties.Resources.RS_WertMussGroesserSein, Infrastructure.Resources.Properties.Resources.RS_Fehler, MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
			}

			e.Cancel = false;
		}

		/// <summary>
		/// Attached only to rbFest. That is enough because both radios sit in tlpRoot and switch
		/// each other, so any change flips rbFest. It reads rbFest.Checked rather than the sender,
		/// which lets ConfigureData call it directly.
		/// </summary>
		private void rbDynamisch_CheckedChanged(object sender, EventArgs e)
		{

			// Chooses one of four texts: the project-wide off-grid flag crossed with fixed or
			// dynamic. For example, an off-grid project with Fest checked gets the FestOffGrid
			// text.
			this.lblErklaerenderText.Text = ProjectController.ProjectModel.SystemTypeInfo.HasOffGrid
				? this.rbFest.Checked ? Infrastructure.Resources.Properties.Resources.RS_UberschussverbrauchErklarenderTextFestOffGrid : Infrastructure.Resources.Properties.Resources.RS_UberschussverbrauchErklarenderTextDynamischOffGrid
				: this.rbFest.Checked ? Infrastructure.Resources.Properties.Resources.RS_UberschussverbrauchErklarenderTextFest : Infrastructure.Resources.Properties.Resources.RS_UberschussverbrauchErklarenderTextDynamisch;
			// Hiding the minimum row in fixed mode matches btnOK_Click, which then neither parses
			// nor stores the minimum.
			this.lblMinimaleLeistung.Visible = !this.rbFest.Checked;
			this.tbMinimaleLeistung.Visible = !this.rbFest.Checked;
			this.lblMinLeistungKW.Visible = !this.rbFest.Checked;

		}

		#region HELP

		/// <summary>
		/// Attached to the form's HelpRequested, which F1 raises, and routed to the same callback
		/// as the help button.
		/// </summary>
		private void tlpUeberschussverbrauch_HelpRequested(object sender, HelpEventArgs e)
		{
			ShowHelp();
		}

		private void btnHelp_Click(object sender, EventArgs e)
		{
			ShowHelp();
		}

		private void ShowHelp()
		{
			this.OnShowHelp?.Invoke();
		}

		#endregion HELP

		#endregion EventHandlers

		/// <summary>
		/// Designer components are released only on an explicit Dispose, not during finalization;
		/// the base Form then disposes its controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a 7-column, 10-row grid with 10-pixel outer margins. The explanatory text is in
		/// row 1 and the type, name, maximum and minimum rows are rows 3 to 6. Row 7 stretches, and
		/// the button panel spans all columns in row 9. Abbrechen carries DialogResult.Abort and
		/// has CausesValidation off, so it can close the form while a power box holds focus with
		/// invalid text.
		/// </summary>
		private void InitializeComponent()
		{
			this.tlpRoot = new TableLayoutPanel();
			this.pnlButtons = new Panel();
			this.btnOK = new Button();
			this.btnAbbrechen = new Button();
			this.lblErklaerenderText = new Label();
			this.lblMinLeistungKW = new Label();
			this.lblKW = new Label();
			this.lblName = new Label();
			this.tbName = new TextBox();
			this.lblArt = new Label();
			this.rbDynamisch = new RadioButton();
			this.rbFest = new RadioButton();
			this.lblMaximaleLeistung = new Label();
			this.tbMaximaleLeistung = new TextBox();
			this.tbMinimaleLeistung = new TextBox();
			this.lblMinimaleLeistung = new Label();
			this.btnHelp = new Button();
			this.tlpRoot.SuspendLayout();
			this.pnlButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// tlpRoot
			// 
			this.tlpRoot.ColumnCount = 7;
			this.tlpRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
			this.tlpRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
			this.tlpRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
			this.tlpRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
			this.tlpRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
			this.tlpRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tlpRoot.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10F));
			this.tlpRoot.Controls.Add(this.pnlButtons, 0, 9);
			this.tlpRoot.Controls.Add(this.lblErklaerenderText, 1, 1);
			this.tlpRoot.Controls.Add(this.lblMinLeistungKW, 3, 6);
			this.tlpRoot.Controls.Add(this.lblKW, 3, 5);
			this.tlpRoot.Controls.Add(this.lblName, 1, 4);
			this.tlpRoot.Controls.Add(this.tbName, 2, 4);
			this.tlpRoot.Controls.Add(this.lblArt, 1, 3);
			this.tlpRoot.Controls.Add(this.rbDynamisch, 2, 3);
			this.tlpRoot.Controls.Add(this.rbFest, 3, 3);
			this.tlpRoot.Controls.Add(this.lblMaximaleLeistung, 1, 5);
			this.tlpRoot.Controls.Add(this.tbMaximaleLeistung, 2, 5);
			this.tlpRoot.Controls.Add(this.tbMinimaleLeistung, 2, 6);
			this.tlpRoot.Controls.Add(this.lblMinimaleLeistung, 1, 6);
			this.tlpRoot.Dock = DockStyle.Fill;
			this.tlpRoot.Location = new System.Drawing.Point(0, 0);
			this.tlpRoot.Name = "tlpRoot";
			this.tlpRoot.RowCount = 10;
			this.tlpRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			this.tlpRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 70F));
			this.tlpRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
			this.tlpRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tlpRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tlpRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tlpRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tlpRoot.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tlpRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 10F));
			this.tlpRoot.RowStyles.Add(new RowStyle(SizeType.Absolute, 34F));
			this.tlpRoot.Size = new System.Drawing.Size(460, 300);
			this.tlpRoot.TabIndex = 0;
			// 
			// pnlButtons
			// 
			this.tlpRoot.SetColumnSpan(this.pnlButtons, 7);
			this.pnlButtons.Controls.Add(this.btnHelp);
			this.pnlButtons.Controls.Add(this.btnOK);
			this.pnlButtons.Controls.Add(this.btnAbbrechen);
			this.pnlButtons.Dock = DockStyle.Fill;
			this.pnlButtons.Location = new System.Drawing.Point(3, 269);
			this.pnlButtons.Name = "pnlButtons";
			this.pnlButtons.Size = new System.Drawing.Size(454, 28);
			this.pnlButtons.TabIndex = 1;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = AnchorStyles.Right;
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.FlatStyle = FlatStyle.System;
			this.btnOK.Location = new System.Drawing.Point(285, 2);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(80, 24);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new EventHandler(this.btnOK_Click);
			// 
			// btnAbbrechen
			// 
			this.btnAbbrechen.Anchor = AnchorStyles.Right;
			this.btnAbbrechen.DialogResult = DialogResult.Abort;
			this.btnAbbrechen.CausesValidation = false;
			this.btnAbbrechen.FlatStyle = FlatStyle.System;
			this.btnAbbrechen.Location = new System.Drawing.Point(371, 2);
			this.btnAbbrechen.Name = "btnAbbrechen";
			this.btnAbbrechen.Size = new System.Drawing.Size(80, 25);
			this.btnAbbrechen.TabIndex = 0;
			this.btnAbbrechen.Text = "Abbrechen";
			this.btnAbbrechen.UseVisualStyleBackColor = true;
			// 
			// lblErklaerenderText
			// 
			this.lblErklaerenderText.AutoSize = true;
			this.tlpRoot.SetColumnSpan(this.lblErklaerenderText, 4);
			this.lblErklaerenderText.Dock = DockStyle.Fill;
			this.lblErklaerenderText.Location = new System.Drawing.Point(13, 10);
			this.lblErklaerenderText.Name = "lblErklaerenderText";
			this.lblErklaerenderText.Size = new System.Drawing.Size(394, 70);
			this.lblErklaerenderText.TabIndex = 0;
			this.lblErklaerenderText.Text = "Erklaerender Text";
			// 
			// lblMinLeistungKW
			// 
			this.lblMinLeistungKW.Anchor = AnchorStyles.Left;
			this.lblMinLeistungKW.AutoSize = true;
			this.lblMinLeistungKW.Location = new System.Drawing.Point(213, 198);
			this.lblMinLeistungKW.Name = "lblMinLeistungKW";
			this.lblMinLeistungKW.Size = new System.Drawing.Size(18, 13);
			this.lblMinLeistungKW.TabIndex = 7;
			this.lblMinLeistungKW.Text = "kW";
			// 
			// lblKW
			// 
			this.lblKW.Anchor = AnchorStyles.Left;
			this.lblKW.AutoSize = true;
			this.lblKW.Location = new System.Drawing.Point(213, 168);
			this.lblKW.Name = "lblKW";
			this.lblKW.Size = new System.Drawing.Size(18, 13);
			this.lblKW.TabIndex = 6;
			this.lblKW.Text = "kW";
			// 
			// lblName
			// 
			this.lblName.Anchor = AnchorStyles.Left;
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(13, 138);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(35, 13);
			this.lblName.TabIndex = 8;
			this.lblName.Text = "Name";
			// 
			// tbName
			// 
			this.tbName.Anchor = AnchorStyles.Left;
			this.tlpRoot.SetColumnSpan(this.tbName, 2);
			this.tbName.Location = new System.Drawing.Point(113, 135);
			this.tbName.Name = "tbName";
			this.tbName.Size = new System.Drawing.Size(194, 20);
			this.tbName.TabIndex = 9;
			// 
			// lblArt
			// 
			this.lblArt.Anchor = AnchorStyles.Left;
			this.lblArt.AutoSize = true;
			this.lblArt.Location = new System.Drawing.Point(13, 108);
			this.lblArt.Name = "lblArt";
			this.lblArt.Size = new System.Drawing.Size(20, 13);
			this.lblArt.TabIndex = 10;
			this.lblArt.Text = "Art";
			// 
			// rbDynamisch
			// 
			this.rbDynamisch.Anchor = AnchorStyles.Left;
			this.rbDynamisch.AutoSize = true;
			this.rbDynamisch.Location = new System.Drawing.Point(113, 106);
			this.rbDynamisch.Name = "rbDynamisch";
			this.rbDynamisch.Size = new System.Drawing.Size(75, 17);
			this.rbDynamisch.TabIndex = 12;
			this.rbDynamisch.TabStop = true;
			this.rbDynamisch.Text = "Dynamisch";
			this.rbDynamisch.UseVisualStyleBackColor = true;
			// 
			// rbFest
			// 
			this.rbFest.Anchor = AnchorStyles.Left;
			this.rbFest.AutoSize = true;
			this.tlpRoot.SetColumnSpan(this.rbFest, 2);
			this.rbFest.Location = new System.Drawing.Point(213, 106);
			this.rbFest.Name = "rbFest";
			this.rbFest.Size = new System.Drawing.Size(42, 17);
			this.rbFest.TabIndex = 11;
			this.rbFest.TabStop = true;
			this.rbFest.Text = "Fest";
			this.rbFest.UseVisualStyleBackColor = true;
			this.rbFest.CheckedChanged += new EventHandler(this.rbDynamisch_CheckedChanged);
			// 
			// lblMaximaleLeistung
			// 
			this.lblMaximaleLeistung.Anchor = AnchorStyles.Left;
			this.lblMaximaleLeistung.AutoSize = true;
			this.lblMaximaleLeistung.Location = new System.Drawing.Point(13, 168);
			this.lblMaximaleLeistung.Name = "lblMaximaleLeistung";
			this.lblMaximaleLeistung.Size = new System.Drawing.Size(94, 13);
			this.lblMaximaleLeistung.TabIndex = 4;
			this.lblMaximaleLeistung.Text = "Maximale Leistung";
			// 
			// tbMaximaleLeistung
			// 
			this.tbMaximaleLeistung.Anchor = AnchorStyles.Left;
			this.tbMaximaleLeistung.Location = new System.Drawing.Point(113, 165);
			this.tbMaximaleLeistung.Name = "tbMaximaleLeistung";
			this.tbMaximaleLeistung.Size = new System.Drawing.Size(94, 20);
			this.tbMaximaleLeistung.TabIndex = 5;
			this.tbMaximaleLeistung.Validating += new System.ComponentModel.CancelEventHandler(this.tbMaximaleLeistung_Validating);
			// 
			// tbMinimaleLeistung
			// 
			this.tbMinimaleLeistung.Anchor = AnchorStyles.Left;
			this.tbMinimaleLeistung.Location = new System.Drawing.Point(113, 195);
			this.tbMinimaleLeistung.Name = "tbMinimaleLeistung";
			this.tbMinimaleLeistung.Size = new System.Drawing.Size(94, 20);
			this.tbMinimaleLeistung.TabIndex = 3;
			this.tbMinimaleLeistung.Validating += new System.ComponentModel.CancelEventHandler(this.tbMinimaleLeistung_Validating);
			// 
			// lblMinimaleLeistung
			// 
			this.lblMinimaleLeistung.Anchor = AnchorStyles.Left;
			this.lblMinimaleLeistung.AutoSize = true;
			this.lblMinimaleLeistung.Location = new System.Drawing.Point(13, 198);
			this.lblMinimaleLeistung.Name = "lblMinimaleLeistung";
			this.lblMinimaleLeistung.Size = new System.Drawing.Size(91, 13);
			this.lblMinimaleLeistung.TabIndex = 2;
			this.lblMinimaleLeistung.Text = "Minimale Leistung";
			// 
			// btnHelp
			// 
			this.btnHelp.Anchor = AnchorStyles.Right;
			this.btnHelp.FlatStyle = FlatStyle.System;
			this.btnHelp.Image = Images.help;
			this.btnHelp.ImeMode = ImeMode.NoControl;
			this.btnHelp.Location = new System.Drawing.Point(253, 2);
			this.btnHelp.Margin = new Padding(4);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(26, 25);
			this.btnHelp.TabIndex = 3;
			this.btnHelp.TextImageRelation = TextImageRelation.ImageAboveText;
			this.btnHelp.UseVisualStyleBackColor = true;
			this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
			// 
			// Ueberschussverbrauch
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(460, 300);
			this.Controls.Add(this.tlpRoot);
			this.Name = "Ueberschussverbrauch";
			this.ShowIcon = false;
			this.Text = "Ueberschussverbrauch";
			this.HelpRequested += new HelpEventHandler(this.tlpUeberschussverbrauch_HelpRequested);
			this.tlpRoot.ResumeLayout(false);
			this.tlpRoot.PerformLayout();
			this.pnlButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
	}
}
