/*
 * A WinForms control that edits PV module loss parameters: diode losses, mismatch losses, and
 * albedo and soiling, each given either as one yearly value or as twelve monthly values. The
 * constructor builds the controls, fills in texts, ranges and month columns, and then copies the
 * model's values into the editors. WriteSimulationsparameter copies the editor state back into a
 * model. The monthly grids show percent while the model arrays hold fractions, so loading
 * multiplies by 100 and writing divides by 100. In each option set, position 0 selects the yearly
 * editor and position 1 selects the monthly grid.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Helper;
using QuareTix.PV.Main;
using BravoMex.PV.Models;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using BravoMex.Infrastructure.Common;

namespace BravoMex.PV.GUI
{
	public class ucSimulationsparameter : UserControl
	{
		/// <summary>
		/// The model given to the constructor; the parameterless WriteSimulationsparameter writes
		/// back into this same instance.
		/// </summary>
		private PvModuleLossesModel _lossesVm;

		private System.ComponentModel.IContainer components;

		private DataGridView _dgvAlbedoGr;

		private Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn ultraNumericEditorColumn1;

		private DataGridView _dgvSoilingGr;

		private Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn ultraGridColumn1;

		private Label _lblSoilingGrMonat;

		private UltraOptionSet _optSetTypeAlbedo;

		private UltraNumericEditor edtDiodeLosses;

		private Label _lblDioden;

		private UltraNumericEditor edtStringMismatchLosses;

		private UltraNumericEditor edtAlbedoJahr;

		private Label labelAlbedo;

		private Label _lblDioden20418;

		private Label _lblDioden21907;

		private Label lblVerschmutzung;

		private Label _lblVerschmutzung20418;

		private Label _lblVerschmutzung32169;

		private UltraOptionSet _optSetTypeSoiling;

		private UltraNumericEditor eidtVerschmutzungJahr;

		private Label lblProzent1446;

		public Label labelWarnungNeusimulationVerluste;

		public TableLayoutPanel tableLayoutPanel5;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ucSimulationsparameter(PvModuleLossesModel verluste)
		{
			this.InitializeComponent();
			GuiConfig.Instance.ConfigureControls(this);
			this._lossesVm = verluste;
			// InitializeControls must run before LoadValues, because it creates the twelve month
			// columns and the single row that LoadValues writes into.
			this.InitializeControls();
			this.LoadValues(verluste);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void SetTexts()
		{
			this.labelAlbedo.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_BeiModulwechselrichternUndLeistungsoptimierernWerdenKeineMismatchingverlusteBeruecksichtigt;
			this.labelWarnungNeusimulationVerluste.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_AenderungenAnDiesenParameternErfordernEineErneuteSimulation;
			// Clearing first replaces the items the designer added, so the option sets never hold
			// both sets. Only item position matters elsewhere, since CheckedIndex is read and not
			// DataValue: the first item added means yearly and the second means monthly.
			this._optSetTypeSoiling.Items.Clear();
			this._optSetTypeAlbedo.Items.Clear();
			ValueListItem valueListItem = new ValueListItem(40936, BravoMex.Infrastructure.Resources.Properties.Resources.RS_EingabeDerVerschmutzungFuersJahr);
			ValueListItem valueListItem2 = new ValueListItem(40942, BravoMex.Infrastructure.Resources.Properties.Resources.RS_EingabeDerVerschmutzungInMonatswerten);
			ValueListItem valueListItem3 = new ValueListItem(60122, BravoMex.Infrastructure.Resources.Properties.Resources.RS_EingabeDesAlbedoFuersJahr);
			ValueListItem valueListItem4 = new ValueListItem(80012, BravoMex.Infrastructure.Resources.Properties.Resources.RS_EingabeDesAlbedoInMonatswerten);
			this._optSetTypeSoiling.Items.AddRange(new ValueListItem[]
			{
				valueListItem,
				valueListItem2
			});
			this._optSetTypeAlbedo.Items.AddRange(new ValueListItem[]
			{
				valueListItem3,
				valueListItem4
			});
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeControls()
		{
			PvModuleLossesModel pvModuleLossesModel = ProjectController.ProjectModel.PvGeneratorModel.Data.PvModuleLossesModel;
			this._lblVerschmutzung20418.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Leistungsverluste_in_Dioden;
			// These ranges replace the 0 to 100 limits set in InitializeComponent, so diode and
			// mismatch entries are capped at 10.
			this.edtDiodeLosses.MinValue = 0;
			this.edtDiodeLosses.MaxValue = 10;
			this.lblVerschmutzung.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Leistungsverluste_durch_Mismatch;
			this.edtStringMismatchLosses.MinValue = 0;
			this.edtStringMismatchLosses.MaxValue = 10;
			this._lblDioden20418.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Albedo;
			this._lblDioden20418.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
			this.edtAlbedoJahr.MinValue = 0;
			this.edtAlbedoJahr.MaxValue = 100;
			this._lblVerschmutzung32169.ForeColor = GuiConfig.Instance.HeadersAndDiagram;
			this._lblVerschmutzung32169.Text = BravoMex.Infrastructure.Resources.Properties.Resources.RS_Verluste_Verschmutzung_der_PV_Module;
			this.eidtVerschmutzungJahr.MinValue = 0;
			this.eidtVerschmutzungJahr.MaxValue = 100;
			this.AddMonthColumns(this._dgvAlbedoGr);
			this.AddMonthColumns(this._dgvSoilingGr);
			// Each grid keeps exactly one row holding the twelve months; LoadValues and
			// WriteSimulationsparameter only ever address Rows[0].
			this._dgvAlbedoGr.RowCount = 1;
			this._dgvSoilingGr.RowCount = 1;
			this.SetTexts();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void AddMonthColumns(DataGridView dataGridView)
		{
			// Column 0 comes from the designer and is cloned eleven times, so every month column
			// shares its numeric editor settings. The grid must already have one column, and
			// headers come from Date.Months by index 0 to 11.
			for (int i = 0; i < 12; i++)
			{
				if (i != 0)
				{
					dataGridView.Columns.Add(dataGridView.Columns[0].Clone() as DataGridViewColumn);
				}
				dataGridView.Columns[i].HeaderText = Date.Months[i];
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void LoadValues(PvModuleLossesModel pvModuleLossesModel)
		{
			// Layout is suspended while all editors and the 24 grid cells are filled, then resumed
			// once at the end.
			this.SuspendLayout();
			this.edtDiodeLosses.Value = pvModuleLossesModel.Data.DiodeLosses.ValueGui;
			this.edtStringMismatchLosses.Value = pvModuleLossesModel.Data.MismatchDueToManufacturerSorting.ValueGui;
			// A model flagged for monthly albedo selects index 1, the grid; otherwise index 0, the
			// yearly editor.
			this._optSetTypeAlbedo.CheckedIndex = (pvModuleLossesModel.Data.HasAlbedoMonthlyValues ? 1 : 0);
			this.edtAlbedoJahr.Value = pvModuleLossesModel.Data.AlbedoYearlyValue.ValueGui;
			this._optSetTypeSoiling.CheckedIndex = (pvModuleLossesModel.Data.HasSoilingMonthlyValues ? 1 : 0);
			this.eidtVerschmutzungJahr.Value = pvModuleLossesModel.Data.SoilingYearlyValue.ValueGui;
			for (int i = 0; i < 12; i++)
			{
				// Converts the model's fraction to the percent the grid shows: 0.2 becomes 20. The
				// model arrays need at least twelve entries.
				this._dgvAlbedoGr.Rows[0].Cells[i].Value = pvModuleLossesModel.Data.AlbedoMonthlyValues[i] * 100.0;
				this._dgvSoilingGr.Rows[0].Cells[i].Value = pvModuleLossesModel.Data.SoilingMonthlyValues[i] * 100.0;
			}
			this.ResumeLayout();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void _optSetTypeAlbedo_ValueChanged(object sender, EventArgs e)
		{
			// Only one of the yearly editor and the monthly grid is enabled. If no item is checked
			// (index -1), both are disabled.
			this.edtAlbedoJahr.Enabled = (this._optSetTypeAlbedo.CheckedIndex == 0);
			this._dgvAlbedoGr.Enabled = (this._optSetTypeAlbedo.CheckedIndex == 1);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void _optSetTypeSoiling_ValueChanged(object sender, EventArgs e)
		{
			this.eidtVerschmutzungJahr.Enabled = (this._optSetTypeSoiling.CheckedIndex == 0);
			this._dgvSoilingGr.Enabled = (this._optSetTypeSoiling.CheckedIndex == 1);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteSimulationsparameter(PvModuleLossesModel pvModuleLossesModel)
		{
			pvModuleLossesModel.Data.DiodeLosses.ValueGui = this.edtDiodeLosses.Value.ToDouble();
			pvModuleLossesModel.Data.MismatchDueToManufacturerSorting.ValueGui = this.edtStringMismatchLosses.Value.ToDouble();
			// Only index 1 counts as monthly, so index 0 or -1 both store yearly mode. Yearly and
			// monthly values are written whatever the mode, so the set not in use is kept in the
			// model too.
			pvModuleLossesModel.Data.HasAlbedoMonthlyValues = (this._optSetTypeAlbedo.CheckedIndex == 1);
			pvModuleLossesModel.Data.AlbedoYearlyValue.ValueGui = this.edtAlbedoJahr.Value.ToDouble();
			pvModuleLossesModel.Data.HasSoilingMonthlyValues = (this._optSetTypeSoiling.CheckedIndex == 1);
			pvModuleLossesModel.Data.SoilingYearlyValue.ValueGui = this.eidtVerschmutzungJahr.Value.ToDouble();
			// Each pass handles one month index for both grids, so both model arrays need at least
			// twelve entries.
			for (int i = 0; i < 12; i++)
			{
				double num = 0.0;
				// Cells edited in the grid can hold null, which Convert.ToString turns into an empty text.
				// A text that fails to parse leaves num at 0, so that month is stored as 0. The
				// grid shows percent and the model keeps a fraction: an entry of 12.345 is rounded
				// to 12.35 and stored as 0.1235.
				double.TryParse(Convert.ToString(this._dgvAlbedoGr.Rows[0].Cells[i].Value), NumberStyles.Any, CultureInfo.CurrentCulture, out num);
				pvModuleLossesModel.Data.AlbedoMonthlyValues[i] = num.Round(2) / 100.0;
				double num2 = 0.0;
				double.TryParse(Convert.ToString(this._dgvSoilingGr.Rows[0].Cells[i].Value), NumberStyles.Any, CultureInfo.CurrentCulture, out num2);
				pvModuleLossesModel.Data.SoilingMonthlyValues[i] = num2.Round(2) / 100.0;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteSimulationsparameter()
		{
			// Writes into the model stored by the constructor, so callers need not keep a
			// reference to it.
			this.WriteSimulationsparameter(this._lossesVm);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// components holds the two grid columns created with it, so they are disposed along
			// with the control.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds a five-column, twelve-row table with fixed row heights and a final row that fills
		/// the rest. Each grid starts with one numeric column that AddMonthColumns later clones.
		/// The texts, the editor values of 5 and the maximums of 100 set here are later replaced by
		/// SetTexts, InitializeControls and LoadValues.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucSimulationsparameter));
			ValueListItem valueListItem = new ValueListItem();
			ValueListItem valueListItem2 = new ValueListItem();
			ValueListItem valueListItem3 = new ValueListItem();
			ValueListItem valueListItem4 = new ValueListItem();
			this.tableLayoutPanel5 = new TableLayoutPanel();
			this.labelWarnungNeusimulationVerluste = new Label();
			this._dgvSoilingGr = new DataGridView();
			this.ultraGridColumn1 = new Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn(this.components);
			this._dgvAlbedoGr = new DataGridView();
			this.ultraNumericEditorColumn1 = new Infragistics.Win.UltraDataGridView.UltraNumericEditorColumn(this.components);
			this._lblSoilingGrMonat = new Label();
			this._optSetTypeAlbedo = new UltraOptionSet();
			this.edtDiodeLosses = new UltraNumericEditor();
			this._lblDioden = new Label();
			this.edtAlbedoJahr = new UltraNumericEditor();
			this.edtStringMismatchLosses = new UltraNumericEditor();
			this._lblDioden20418 = new Label();
			this.lblVerschmutzung = new Label();
			this._lblDioden21907 = new Label();
			this.labelAlbedo = new Label();
			this._lblVerschmutzung20418 = new Label();
			this._lblVerschmutzung32169 = new Label();
			this._optSetTypeSoiling = new UltraOptionSet();
			this.eidtVerschmutzungJahr = new UltraNumericEditor();
			this.lblProzent1446 = new Label();
			this.tableLayoutPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this._dgvSoilingGr).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._dgvAlbedoGr).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._optSetTypeAlbedo).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtDiodeLosses).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtStringMismatchLosses).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.eidtVerschmutzungJahr).BeginInit();
			((System.ComponentModel.ISupportInitialize)this._optSetTypeSoiling).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.edtAlbedoJahr).BeginInit();
			base.SuspendLayout();
			this.tableLayoutPanel5.AutoSize = true;
			this.tableLayoutPanel5.ColumnCount = 5;
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 10f));
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 380f));
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100f));
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 97f));
			this.tableLayoutPanel5.Controls.Add(this.labelWarnungNeusimulationVerluste, 1, 1);
			this.tableLayoutPanel5.Controls.Add(this._dgvSoilingGr, 1, 10);
			this.tableLayoutPanel5.Controls.Add(this._dgvAlbedoGr, 1, 7);
			this.tableLayoutPanel5.Controls.Add(this._lblSoilingGrMonat, 3, 6);
			this.tableLayoutPanel5.Controls.Add(this._optSetTypeAlbedo, 1, 6);
			this.tableLayoutPanel5.Controls.Add(this.edtDiodeLosses, 2, 2);
			this.tableLayoutPanel5.Controls.Add(this._lblDioden, 3, 3);
			this.tableLayoutPanel5.Controls.Add(this.edtAlbedoJahr, 2, 6);
			this.tableLayoutPanel5.Controls.Add(this.edtStringMismatchLosses, 2, 3);
			this.tableLayoutPanel5.Controls.Add(this._lblDioden20418, 1, 5);
			this.tableLayoutPanel5.Controls.Add(this.lblVerschmutzung, 1, 3);
			this.tableLayoutPanel5.Controls.Add(this._lblDioden21907, 3, 2);
			this.tableLayoutPanel5.Controls.Add(this.labelAlbedo, 1, 4);
			this.tableLayoutPanel5.Controls.Add(this._lblVerschmutzung20418, 1, 2);
			this.tableLayoutPanel5.Controls.Add(this._lblVerschmutzung32169, 1, 8);
			this.tableLayoutPanel5.Controls.Add(this._optSetTypeSoiling, 1, 9);
			this.tableLayoutPanel5.Controls.Add(this.eidtVerschmutzungJahr, 2, 9);
			this.tableLayoutPanel5.Controls.Add(this.lblProzent1446, 3, 9);
			this.tableLayoutPanel5.Dock = DockStyle.Top;
			this.tableLayoutPanel5.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel5.Name = "tableLayoutPanel5";
			this.tableLayoutPanel5.RowCount = 12;
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 10f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 30f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 40f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Absolute, 60f));
			this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 100f));
			this.tableLayoutPanel5.Size = new System.Drawing.Size(617, 400);
			this.tableLayoutPanel5.TabIndex = 2;
			this.labelWarnungNeusimulationVerluste.Anchor = AnchorStyles.Left;
			this.labelWarnungNeusimulationVerluste.AutoSize = true;
			this.tableLayoutPanel5.SetColumnSpan(this.labelWarnungNeusimulationVerluste, 3);
			this.labelWarnungNeusimulationVerluste.Font = new System.Drawing.Font("Tahoma", 8.25f, System.Drawing.FontStyle.Bold);
			this.labelWarnungNeusimulationVerluste.ForeColor = System.Drawing.Color.OrangeRed;
			this.labelWarnungNeusimulationVerluste.ImeMode = ImeMode.NoControl;
			this.labelWarnungNeusimulationVerluste.Location = new System.Drawing.Point(13, 18);
			this.labelWarnungNeusimulationVerluste.Name = "label7";
			this.labelWarnungNeusimulationVerluste.Size = new System.Drawing.Size(398, 13);
			this.labelWarnungNeusimulationVerluste.TabIndex = 25;
			this.labelWarnungNeusimulationVerluste.Text = "Änderungen an diesen Parametern erfordern eine erneute Simulation!";
			this._dgvSoilingGr.AllowUserToAddRows = false;
			this._dgvSoilingGr.AllowUserToDeleteRows = false;
			this._dgvSoilingGr.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this._dgvSoilingGr.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dgvSoilingGr.Columns.AddRange(new DataGridViewColumn[]
			{
				this.ultraGridColumn1
			});
			this.tableLayoutPanel5.SetColumnSpan(this._dgvSoilingGr, 2);
			this._dgvSoilingGr.Location = new System.Drawing.Point(16, 343);
			this._dgvSoilingGr.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this._dgvSoilingGr.Name = "_dgvSoilingGr";
			this._dgvSoilingGr.RowHeadersVisible = false;
			this._dgvSoilingGr.RowHeadersWidth = 30;
			this._dgvSoilingGr.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this._dgvSoilingGr.Size = new System.Drawing.Size(471, 47);
			this._dgvSoilingGr.TabIndex = 18;
			this.ultraGridColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.ultraGridColumn1.DefaultNewRowValue = (resources.GetObject("ultraGridColumn1.DefaultNewRowValue"));
			this.ultraGridColumn1.DisplayStyle = EmbeddableElementDisplayStyle.Default;
			this.ultraGridColumn1.HeaderText = "0.00";
			this.ultraGridColumn1.MaskInput = "nnn.n";
			this.ultraGridColumn1.Name = "ultraGridColumn1";
			this.ultraGridColumn1.PadChar = '\0';
			this.ultraGridColumn1.PromptChar = ' ';
			this.ultraGridColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
			this.ultraGridColumn1.SpinButtonAlignment = SpinButtonDisplayStyle.None;
			this.ultraGridColumn1.Width = 39;
			this._dgvAlbedoGr.AllowUserToAddRows = false;
			this._dgvAlbedoGr.AllowUserToDeleteRows = false;
			this._dgvAlbedoGr.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this._dgvAlbedoGr.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this._dgvAlbedoGr.Columns.AddRange(new DataGridViewColumn[]
			{
				this.ultraNumericEditorColumn1
			});
			this.tableLayoutPanel5.SetColumnSpan(this._dgvAlbedoGr, 2);
			this._dgvAlbedoGr.Location = new System.Drawing.Point(16, 213);
			this._dgvAlbedoGr.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this._dgvAlbedoGr.Name = "_dgvAlbedoGr";
			this._dgvAlbedoGr.RowHeadersVisible = false;
			this._dgvAlbedoGr.RowHeadersWidth = 30;
			this._dgvAlbedoGr.SelectionMode = DataGridViewSelectionMode.CellSelect;
			this._dgvAlbedoGr.Size = new System.Drawing.Size(471, 47);
			this._dgvAlbedoGr.TabIndex = 17;
			this.ultraNumericEditorColumn1.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
			this.ultraNumericEditorColumn1.DefaultNewRowValue = (resources.GetObject("ultraNumericEditorColumn1.DefaultNewRowValue"));
			this.ultraNumericEditorColumn1.DisplayStyle = EmbeddableElementDisplayStyle.Default;
			this.ultraNumericEditorColumn1.HeaderText = "0.00";
			this.ultraNumericEditorColumn1.MaskInput = "nnn.n";
			this.ultraNumericEditorColumn1.Name = "ultraNumericEditorColumn1";
			this.ultraNumericEditorColumn1.PadChar = '\0';
			this.ultraNumericEditorColumn1.PromptChar = ' ';
			this.ultraNumericEditorColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
			this.ultraNumericEditorColumn1.SpinButtonAlignment = SpinButtonDisplayStyle.None;
			this.ultraNumericEditorColumn1.Width = 39;
			this._lblSoilingGrMonat.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this._lblSoilingGrMonat.ImeMode = ImeMode.NoControl;
			this._lblSoilingGrMonat.Location = new System.Drawing.Point(493, 183);
			this._lblSoilingGrMonat.Name = "_lblSoilingGrMonat";
			this._lblSoilingGrMonat.Size = new System.Drawing.Size(24, 13);
			this._lblSoilingGrMonat.TabIndex = 9;
			this._lblSoilingGrMonat.Text = "%";
			this._lblSoilingGrMonat.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._optSetTypeAlbedo.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this._optSetTypeAlbedo.BorderStyle = UIElementBorderStyle.None;
			valueListItem.DataValue = 40936;
			valueListItem.DisplayText = "Eingabe des Albedo für das Jahr";
			valueListItem2.DataValue = 40942;
			valueListItem2.DisplayText = "Eingabe des Albedo in Monatswerten";
			this._optSetTypeAlbedo.Items.AddRange(new ValueListItem[]
			{
				valueListItem,
				valueListItem2
			});
			this._optSetTypeAlbedo.Location = new System.Drawing.Point(16, 175);
			this._optSetTypeAlbedo.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this._optSetTypeAlbedo.Name = "_optSetTypeAlbedo";
			this._optSetTypeAlbedo.Size = new System.Drawing.Size(371, 30);
			this._optSetTypeAlbedo.TabIndex = 7;
			this._optSetTypeAlbedo.ValueChanged += new EventHandler(this._optSetTypeAlbedo_ValueChanged);
			this.edtDiodeLosses.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.edtDiodeLosses.Location = new System.Drawing.Point(393, 44);
			this.edtDiodeLosses.MaskInput = "{LOC}-n{2}.nnn%";
			this.edtDiodeLosses.MaxValue = 100.0;
			this.edtDiodeLosses.MinValue = 0;
			this.edtDiodeLosses.Name = "edtDiodeLosses";
			this.edtDiodeLosses.NumericType = NumericType.Double;
			this.edtDiodeLosses.PromptChar = ' ';
			this.edtDiodeLosses.Size = new System.Drawing.Size(94, 21);
			this.edtDiodeLosses.TabIndex = 1;
			this.edtDiodeLosses.Value = 5.0;
			this._lblDioden.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this._lblDioden.ImeMode = ImeMode.NoControl;
			this._lblDioden.Location = new System.Drawing.Point(493, 78);
			this._lblDioden.Name = "_lblDioden";
			this._lblDioden.Size = new System.Drawing.Size(24, 13);
			this._lblDioden.TabIndex = 5;
			this._lblDioden.Text = "%";
			this._lblDioden.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.edtAlbedoJahr.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.edtAlbedoJahr.Location = new System.Drawing.Point(393, 179);
			this.edtAlbedoJahr.MaskInput = "{LOC}-n{2}.nnn%";
			this.edtAlbedoJahr.MaxValue = 100.0;
			this.edtAlbedoJahr.MinValue = 0;
			this.edtAlbedoJahr.Name = "edtAlbedoJahr";
			this.edtAlbedoJahr.NumericType = NumericType.Double;
			this.edtAlbedoJahr.PromptChar = ' ';
			this.edtAlbedoJahr.Size = new System.Drawing.Size(94, 21);
			this.edtAlbedoJahr.TabIndex = 8;
			this.edtAlbedoJahr.Value = 5.0;
			this.edtStringMismatchLosses.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.edtStringMismatchLosses.Location = new System.Drawing.Point(393, 74);
			this.edtStringMismatchLosses.MaskInput = "{LOC}-n{2}.nnn%";
			this.edtStringMismatchLosses.MaxValue = 100.0;
			this.edtStringMismatchLosses.MinValue = 0;
			this.edtStringMismatchLosses.Name = "edtStringMismatchLosses";
			this.edtStringMismatchLosses.NumericType = NumericType.Double;
			this.edtStringMismatchLosses.PromptChar = ' ';
			this.edtStringMismatchLosses.Size = new System.Drawing.Size(94, 21);
			this.edtStringMismatchLosses.TabIndex = 4;
			this.edtStringMismatchLosses.Value = 5.0;
			this._lblDioden20418.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this._lblDioden20418.ImeMode = ImeMode.NoControl;
			this._lblDioden20418.Location = new System.Drawing.Point(13, 157);
			this._lblDioden20418.Name = "_lblDioden20418";
			this._lblDioden20418.Size = new System.Drawing.Size(374, 13);
			this._lblDioden20418.TabIndex = 6;
			this._lblDioden20418.Text = "Albedo";
			this._lblDioden20418.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblVerschmutzung.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.lblVerschmutzung.ImeMode = ImeMode.NoControl;
			this.lblVerschmutzung.Location = new System.Drawing.Point(13, 78);
			this.lblVerschmutzung.Name = "lblVerschmutzung";
			this.lblVerschmutzung.Size = new System.Drawing.Size(374, 13);
			this.lblVerschmutzung.TabIndex = 3;
			this.lblVerschmutzung.Text = "Verluste Verschmutzung der PV-Module";
			this.lblVerschmutzung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._lblDioden21907.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this._lblDioden21907.ImeMode = ImeMode.NoControl;
			this._lblDioden21907.Location = new System.Drawing.Point(493, 48);
			this._lblDioden21907.Name = "_lblDioden21907";
			this._lblDioden21907.Size = new System.Drawing.Size(24, 13);
			this._lblDioden21907.TabIndex = 2;
			this._lblDioden21907.Text = "%";
			this._lblDioden21907.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.labelAlbedo.AutoSize = true;
			this.labelAlbedo.Font = new System.Drawing.Font("Tahoma", 7f);
			this.labelAlbedo.ForeColor = System.Drawing.SystemColors.GrayText;
			this.labelAlbedo.ImeMode = ImeMode.NoControl;
			this.labelAlbedo.Location = new System.Drawing.Point(13, 100);
			this.labelAlbedo.Name = "labelAlbedo";
			this.labelAlbedo.Size = new System.Drawing.Size(374, 26);
			this.labelAlbedo.TabIndex = 16;
			this.labelAlbedo.Text = "Bei Modulwechselrichtern und Leistungsoptimierern werden keine MismatchingVerlust" +
                "e berücksichtigt.";
			this.labelAlbedo.UseCompatibleTextRendering = true;
			this._lblVerschmutzung20418.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this._lblVerschmutzung20418.ImeMode = ImeMode.NoControl;
			this._lblVerschmutzung20418.Location = new System.Drawing.Point(13, 48);
			this._lblVerschmutzung20418.Name = "_lblVerschmutzung20418";
			this._lblVerschmutzung20418.Size = new System.Drawing.Size(374, 13);
			this._lblVerschmutzung20418.TabIndex = 0;
			this._lblVerschmutzung20418.Text = "Leistungsverluste in Dioden";
			this._lblVerschmutzung20418.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._lblVerschmutzung32169.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this._lblVerschmutzung32169.ImeMode = ImeMode.NoControl;
			this._lblVerschmutzung32169.Location = new System.Drawing.Point(13, 287);
			this._lblVerschmutzung32169.Name = "lblVerschmutzung32169";
			this._lblVerschmutzung32169.Size = new System.Drawing.Size(374, 13);
			this._lblVerschmutzung32169.TabIndex = 11;
			this._lblVerschmutzung32169.Text = "Eingabe des Verschmutzung für das ganzes Jahr";
			this._lblVerschmutzung32169.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this._optSetTypeSoiling.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this._optSetTypeSoiling.BorderStyle = UIElementBorderStyle.None;
			valueListItem3.DataValue = 40936;
			valueListItem3.DisplayText = "Eingabe der Verschmutzung für das Jahr";
			valueListItem4.DataValue = 40942;
			valueListItem4.DisplayText = "Eingabe der Verschmutzung in Monatswerten";
			this._optSetTypeSoiling.Items.AddRange(new ValueListItem[]
			{
				valueListItem3,
				valueListItem4
			});
			this._optSetTypeSoiling.Location = new System.Drawing.Point(16, 305);
			this._optSetTypeSoiling.Margin = new System.Windows.Forms.Padding(6, 3, 3, 3);
			this._optSetTypeSoiling.Name = "_optSetTypeSoiling";
			this._optSetTypeSoiling.Size = new System.Drawing.Size(371, 30);
			this._optSetTypeSoiling.TabIndex = 12;
			this._optSetTypeSoiling.ValueChanged += new EventHandler(this._optSetTypeSoiling_ValueChanged);
			this.eidtVerschmutzungJahr.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.eidtVerschmutzungJahr.Location = new System.Drawing.Point(393, 309);
			this.eidtVerschmutzungJahr.MaskInput = "{LOC}-n{2}.nnn%";
			this.eidtVerschmutzungJahr.MaxValue = 100.0;
			this.eidtVerschmutzungJahr.MinValue = 0;
			this.eidtVerschmutzungJahr.Name = "eidtVerschmutzungJahr";
			this.eidtVerschmutzungJahr.NumericType = NumericType.Double;
			this.eidtVerschmutzungJahr.PromptChar = ' ';
			this.eidtVerschmutzungJahr.Size = new System.Drawing.Size(94, 21);
			this.eidtVerschmutzungJahr.TabIndex = 13;
			this.eidtVerschmutzungJahr.Value = 5.0;
			this.lblProzent1446.Anchor = (AnchorStyles.Left | AnchorStyles.Right);
			this.lblProzent1446.ImeMode = ImeMode.NoControl;
			this.lblProzent1446.Location = new System.Drawing.Point(493, 313);
			this.lblProzent1446.Name = "Prozent";
			this.lblProzent1446.Size = new System.Drawing.Size(24, 13);
			this.lblProzent1446.TabIndex = 14;
			this.lblProzent1446.Text = "%";
			this.lblProzent1446.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(this.tableLayoutPanel5);
			base.Name = "ucSimulationsparameter";
			base.Size = new System.Drawing.Size(617, 449);
			this.tableLayoutPanel5.ResumeLayout(false);
			this.tableLayoutPanel5.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this._dgvSoilingGr).EndInit();
			((System.ComponentModel.ISupportInitialize)this._dgvAlbedoGr).EndInit();
			((System.ComponentModel.ISupportInitialize)this._optSetTypeAlbedo).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtDiodeLosses).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtStringMismatchLosses).EndInit();
			((System.ComponentModel.ISupportInitialize)this.eidtVerschmutzungJahr).EndInit();
			((System.ComponentModel.ISupportInitialize)this._optSetTypeSoiling).EndInit();
			((System.ComponentModel.ISupportInitialize)this.edtAlbedoJahr).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
