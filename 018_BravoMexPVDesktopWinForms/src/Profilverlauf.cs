/*
 * A user control for editing a profile of percentage values in a two-column grid, with a stacked
 * column chart that is rebuilt after every change. LoadValues keeps the caller's list as Werte and
 * fills the grid. Cell edits, paste and the normalise button write into both the grid and Werte,
 * then refresh the sum label and the chart. CalcSum and the chart read the grid, not Werte, so the
 * two must be kept in step. Validation and ChartAndSumm together keep the profile from summing to
 * zero.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.PV.Main.GUI;
using Infragistics.Win;
using Infragistics.Win.UltraDataGridView;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Chart;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Desktop.WinForms
{
	using Helper = QuareTix.Common.Helper;
	public class Profilverlauf : UserControl
	{
		#region Fields

		/// <summary>
		/// Holds the caller's own list; edits, paste and normalising overwrite its entries in place
		/// rather than replacing it.
		/// </summary>
		private List<double> _werte;

		private IContainer components;
		private DataGridView dataGridView;
		private Label lblSummFigure;
		private Label label3;
		private Panel panel1;
		private TableLayoutPanel tableLayoutPanel1;
		private ContextMenuStrip contextMenuStrip1;
		private ToolStripMenuItem copyToolStripMenuItem;
		private ToolStripMenuItem pasteToolStripMenuItem;
		private Button button1;
		private UltraNumericEditorColumn ultraNumericEditorColumn1;
		private UltraNumericEditorColumn ultraNumericEditorColumn2;

		#endregion


		#region Constructors

		public Profilverlauf()
		{
			this.InitializeComponent();
			GuiConfig.Instance.ConfigureControls(this);
			this.BackColor = GuiConfig.Instance.BackGround;

			// Sorting is switched off so grid row i always matches Werte[i]; a sorted grid would
			// write edits to the wrong index.
			foreach (DataGridViewColumn column in dataGridView.Columns)
			{
				column.SortMode = DataGridViewColumnSortMode.NotSortable;
				column.HeaderCell.SortGlyphDirection = SortOrder.None;
			}
			this.dataGridView.Columns[1].HeaderText = Resources.RS_WertInProzent;
			this.Lokalisieren();
		}
		
		private void Lokalisieren()
		{
			this.label3.Text = Resources.RS_Summe + " [" + "%" + "]:";
			this.button1.Text = Resources.RS_Normieren;
		}

		#endregion


		#region Public Properties

		public List<double> Werte
		{
			get { return _werte; }
			set { _werte = value; }
		}

		#endregion


		#region Public Methods

		public void LoadValues(List<double> werte)
		{
			Werte = werte;
			dataGridView.Columns[0].ReadOnly = true;
			dataGridView.RowCount = werte.Count;
			// Twelve values are labelled as months and seven as days; any other count is labelled
			// by hour, so 24 values give rows "0:00 Uhr" to "23:00 Uhr".
			dataGridView.Columns[0].HeaderText = werte.Count == 12 ? Resources.RS_Monat : werte.Count == 7 ? Resources.RS_Tage : Resources.RS_Stunde;
			for (int i = 0; i < werte.Count; i++)
			{
				dataGridView.Rows[i].Cells[0].Value = werte.Count == 12 ? Helper.Date.Months[i] : werte.Count == 7 ? Helper.Date.Days[i] : i + ":00 Uhr";
				dataGridView.Rows[i].Cells[1].Value = werte[i];
			}
			// The sum label is refreshed before the chart is rebuilt from the same grid values.
			this.CalcSum();
			this.CreateChart();
		}

		public void SetDisabled(bool isDisabled)
		{
			this.dataGridView.ReadOnly = isDisabled;
			this.button1.Enabled = !isDisabled;
			this.contextMenuStrip1.Enabled = !isDisabled;
		}

		#endregion


		#region Private Methodes

		private void cell_EndEdit(object sender, DataGridViewCellEventArgs e)
		{
			if (dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value is DBNull)
			{
				dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
			}

			// Only column 1 reaches here with an edit, because column 0 is set read-only in
			// LoadValues.
			Werte[e.RowIndex] = Convert.ToDouble(dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
			this.ChartAndSumm();
		}

		private void ChartAndSumm()
		{
			// If the edit or paste left every value at zero, the current row's value is set to 100 so the
			// profile never sums to 0. Setting the cell from code raises no CellEndEdit, so Werte
			// is written as well.
			if (this.CalcSum() == 0)
			{
				dataGridView.Rows[dataGridView.CurrentCell.RowIndex].Cells[1].Value = 100.0;
				Werte[dataGridView.CurrentCell.RowIndex] = 100.0;
				this.CalcSum();
			}
			this.CreateChart();
			
		}

		/// <summary>
		/// Sums column 1 of every row. The label shows the sum rounded to two places, but the
		/// unrounded value is returned: 33.333 + 33.333 + 33.334 shows "100".
		/// </summary>
		private double CalcSum()
		{
			double res = 0.0;
			for (int i = 0; i < dataGridView.Rows.Count; i++)
			{
				res += Convert.ToDouble(dataGridView.Rows[i].Cells[1].Value);
			}
			this.lblSummFigure.Text = Math.Round(res, 2).ToString();
			return res;
		}

		/// <summary>
		/// Erstellt eine neue DataTable die im die X-Achsen Daten als 
		/// Spalten hat. Die Datenzeile beinhaltet die Y-Werte.
		/// </summary>
		public DataTable GetDataTable()
		{
			//DataTable für die Diagrammdaten erstellen
			DataTable dtChartData = new DataTable("BarChartData");
			// Each row label becomes a column name, so labels must be unique; a repeated label
			// makes Columns.Add throw.
			for (int i = 0; i < dataGridView.RowCount; i++)
			{
				dtChartData.Columns.Add(dataGridView.Rows[i].Cells[0].Value.ToString(), typeof (double));
			}

			object[] profilData = new object[dataGridView.RowCount];
			for (int i = 0; i < dataGridView.RowCount; i++)
			{
				profilData[i] = Convert.ToDouble(dataGridView.Rows[i].Cells[1].Value);
			}

			//Datenzeile hinzufügen
			dtChartData.Rows.Add(profilData);
			return dtChartData;
		}
		
		/// <summary>
		/// A new chart control replaces whatever the panel held, so each call redraws from scratch.
		/// </summary>
		private void CreateChart()
		{
			ChartDTO chart = new ChartDTO();
			chart.EinheitYAchse = "%";
			chart.BeschriftungOhneEinheitYAchse = Resources.RS_Verbrauch;
			chart.Data = this.GetDataTable();
			chart.ChartType = SeriesChartType.StackedColumn;
			chart.Colors = ((IAlsavexColors)ProgramManagement.Gui.Colors).StackedBarChartPalette;
			ChartPV chartpv = new ChartPV();
			this.panel1.Controls.Clear();
			this.panel1.Controls.Add(chartpv);
			chartpv.Dock = DockStyle.Fill;
			chartpv.ConfigureChart(chart);
		}

		#endregion


		#region Events

		private void copyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// SourceControl can be null, for example when the shortcut key fires without the menu
			// being opened, so the grid is used instead.
			var ctrl = this.contextMenuStrip1.SourceControl != null ? (DataGridView)this.contextMenuStrip1.SourceControl : this.dataGridView;
			// With nothing selected, the whole grid is copied.
			if (ctrl.SelectedCells.Count == 0)
			{
				ctrl.SelectAll();
			}
			DataObject dataObj = ctrl.GetClipboardContent();
			try
			{
				// Passing true keeps the data on the clipboard after the application exits. A
				// failure is only logged, and the selection is cleared either way.
				Clipboard.SetDataObject(dataObj, true);
			}
			catch (Exception ex)
			{
				var logger = AlsavexLoggingConfiguration.GetLogger<Profilverlauf>();
				logger.Error("Fehler beim kopieren aus dem Profilverlauf", ex);
			}
			finally
			{
				ctrl.ClearSelection();
			}
		}

		private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			this.PasteFromClipboard();
			this.ChartAndSumm();
		}

		private void PasteFromClipboard()
		{
			if (dataGridView.CurrentCell == null)
			{
				return;
			}

			// Each line fills one row, starting at the current row. For a line with a tab, only
			// the second field is read, so "Jan\t10\r\nFeb\t20" becomes 10 and 20.
			string[] data = Clipboard.GetText().TrimEnd('\r', '\n').Split('\n');

			int rowIndex = dataGridView.CurrentCell.RowIndex;

			if (data[0] == string.Empty)
			{
				return;
			}

			try
			{
				foreach (string s in data)
				{
					// Lines beyond the last row are skipped.
					if (rowIndex >= dataGridView.RowCount)
						continue;
					var sTest = s;
					if (s.Contains("\t"))
					{
						var bla = s.Split('\t');
						if (bla[1].Contains("\r"))
						{
							sTest = bla[1].Split('\r')[0];
						}
						else
						{
							sTest = bla[1];
						}
					}
					// A parse error or a negative number stops at that line. Rows already written
					// keep their new values, and a message is shown.
					var num = Convert.ToDouble(sTest);
					if (num < 0)
					{
						throw new ArgumentException("Negative Zahlen können für Tarife nicht eingegeben werden.", nameof(sTest));
					}
					_werte[rowIndex] = num;
					dataGridView.Rows[rowIndex].Cells[1].Value = sTest;
					rowIndex++;
				}
			}
			catch(Exception)
			{
				MessageBox.Show(Resources.RS_Ungueltige_Tarifeingabe);
			}
		}
		
		private void dataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
		{
			// Counts the committed zero values. If every other row is zero and the edited cell is
			// not, an empty, zero or unconvertible entry is rejected. With 12 rows and 11 zeros,
			// the last value cannot become 0.
			var count = 0;
			for (int i = 0; i < dataGridView.RowCount; i++)
			{
				if (Convert.ToDouble(dataGridView.Rows[i].Cells[1].Value) == 0.0)
				{
					count++;
				}
			}
			if (e.ColumnIndex == 1
				&& Convert.ToDouble(dataGridView.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) != 0.0
				&& count >= this.dataGridView.RowCount - 1)
			{
				if (e.FormattedValue.ToString() == string.Empty)
				{
					e.Cancel = true;
					return;
				}
				try
				{
					if (e.FormattedValue.ToDouble() == 0.0)
					{
						e.Cancel = true;
						return;
					}
				}
				catch
				{
					e.Cancel = true;
					return;
				}
			}
			e.Cancel = false;
		}

		private void normieren(object sender, EventArgs e)
		{
			var werte = new List<double>();
			for (int i = 0; i < dataGridView.RowCount; i++)
			{
				werte.Add(Convert.ToDouble(dataGridView.Rows[i].Cells[1].Value));
			}
			this.Normieren(werte);
			// The normalised values go into Werte itself, the list passed to LoadValues, so later
			// edits still reach the caller's profile.
			for (int i = 0; i < werte.Count; i++)
			{
				this.dataGridView.Rows[i].Cells[1].Value = werte[i];
				this.Werte[i] = werte[i];
			}
			this.CalcSum();
			this.CreateChart();
		}

		private void Normieren(List<double> listWerte)
		{
			// Scales the values so they sum to 100: 10 and 30 sum to 40, giving a factor of 2.5
			// and results of 25 and 75. A zero sum uses a factor of 1, which leaves the values
			// unchanged.
			var fakt = listWerte.Sum() == 0.0 ? 1.0 : 100.0 / listWerte.Sum();
			for (int i = 0; i < listWerte.Count; i++)
			{
				listWerte[i] = listWerte[i] * fakt;
			}
		}

		private void dataGridView_EditModeChanged(object sender, EventArgs e)
		{
			e.ToString();
		}

		#endregion


		#region Designer

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The grid spans the two 100-pixel columns of the first row, and the chart panel fills the
		/// rest. The two 30-pixel rows below hold the sum label and the normalise button.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Profilverlauf));
			this.dataGridView = new DataGridView();
			this.contextMenuStrip1 = new ContextMenuStrip(this.components);
			this.copyToolStripMenuItem = new ToolStripMenuItem();
			this.pasteToolStripMenuItem = new ToolStripMenuItem();
			this.lblSummFigure = new Label();
			this.label3 = new Label();
			this.panel1 = new Panel();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			this.button1 = new Button();
			this.ultraNumericEditorColumn1 = new UltraNumericEditorColumn(this.components);
			this.ultraNumericEditorColumn2 = new UltraNumericEditorColumn(this.components);
			((ISupportInitialize)this.dataGridView).BeginInit();
			this.contextMenuStrip1.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// dataGridView
			// 
			this.dataGridView.AllowUserToAddRows = false;
			this.dataGridView.BorderStyle = BorderStyle.None;
			this.dataGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dataGridView.Columns.AddRange(new DataGridViewColumn[] { this.ultraNumericEditorColumn1, this.ultraNumericEditorColumn2 });
			this.tableLayoutPanel1.SetColumnSpan(this.dataGridView, 2);
			this.dataGridView.ContextMenuStrip = this.contextMenuStrip1;
			this.dataGridView.Dock = DockStyle.Fill;
			this.dataGridView.Location = new Point(3, 3);
			this.dataGridView.Name = "dataGridView";
			this.dataGridView.RowHeadersVisible = false;
			this.dataGridView.Size = new Size(194, 224);
			this.dataGridView.TabIndex = 1;
			this.dataGridView.EditModeChanged += new EventHandler(this.dataGridView_EditModeChanged);
			this.dataGridView.CellEndEdit += new DataGridViewCellEventHandler(this.cell_EndEdit);
			this.dataGridView.CellValidating += new DataGridViewCellValidatingEventHandler(this.dataGridView_CellValidating);
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.copyToolStripMenuItem, this.pasteToolStripMenuItem });
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new Size(166, 48);
			// 
			// copyToolStripMenuItem
			// 
			this.copyToolStripMenuItem.Image = Images.kopieren;
			this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
			this.copyToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
			this.copyToolStripMenuItem.Size = new Size(165, 22);
			this.copyToolStripMenuItem.Text = "Kopieren";
			this.copyToolStripMenuItem.Click += new EventHandler(this.copyToolStripMenuItem_Click);
			// 
			// pasteToolStripMenuItem
			// 
			this.pasteToolStripMenuItem.Image = Images.einfuegen;
			this.pasteToolStripMenuItem.Name = "pasteToolStripMenuItem";
			this.pasteToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.V;
			this.pasteToolStripMenuItem.Size = new Size(165, 22);
			this.pasteToolStripMenuItem.Text = "Einfügen";
			this.pasteToolStripMenuItem.Click += new EventHandler(this.pasteToolStripMenuItem_Click);
			// 
			// lblSummFigure
			// 
			this.lblSummFigure.AutoSize = true;
			this.lblSummFigure.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.lblSummFigure.Location = new Point(103, 230);
			this.lblSummFigure.Name = "lblSummFigure";
			this.lblSummFigure.Size = new Size(46, 13);
			this.lblSummFigure.TabIndex = 4;
			this.lblSummFigure.Text = "0";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
			this.label3.Location = new Point(3, 230);
			this.label3.Name = "label3";
			this.label3.Size = new Size(51, 13);
			this.label3.TabIndex = 3;
			this.label3.Text = "Summe [%]:";
			// 
			// panel1
			// 
			this.panel1.Dock = DockStyle.Fill;
			this.panel1.Location = new Point(203, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new Size(574, 224);
			this.panel1.TabIndex = 5;
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 3;
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
			this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.lblSummFigure, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.dataGridView, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.label3, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.button1, 0, 2);
			this.tableLayoutPanel1.Dock = DockStyle.Fill;
			this.tableLayoutPanel1.Location = new Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 3;
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 30F));
			this.tableLayoutPanel1.Size = new Size(780, 290);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// button1
			// 
			this.button1.Anchor = AnchorStyles.Left;
			this.button1.Cursor = Cursors.Hand;
			this.button1.FlatStyle = FlatStyle.System;
			this.button1.Location = new Point(3, 263);
			this.button1.Name = "button1";
			this.button1.Size = new Size(80, 24);
			this.button1.TabIndex = 6;
			this.button1.Text = "Normieren";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.normieren);
			// 
			// ultraNumericEditorColumn1
			// 
			this.ultraNumericEditorColumn1.DefaultNewRowValue = resources.GetObject("ultraNumericEditorColumn1.DefaultNewRowValue");
			this.ultraNumericEditorColumn1.DisplayStyle = EmbeddableElementDisplayStyle.Default;
			this.ultraNumericEditorColumn1.HeaderText = "Monat";
			this.ultraNumericEditorColumn1.MaskInput = null;
			this.ultraNumericEditorColumn1.Name = "ultraNumericEditorColumn1";
			this.ultraNumericEditorColumn1.PadChar = '\0';
			this.ultraNumericEditorColumn1.PromptChar = ' ';
			this.ultraNumericEditorColumn1.ReadOnly = true;
			this.ultraNumericEditorColumn1.Resizable = DataGridViewTriState.True;
			this.ultraNumericEditorColumn1.SortMode = DataGridViewColumnSortMode.Automatic;
			this.ultraNumericEditorColumn1.SpinButtonAlignment = SpinButtonDisplayStyle.None;
			// 
			// ultraNumericEditorColumn2
			// 
			this.ultraNumericEditorColumn2.DefaultNewRowValue = resources.GetObject("ultraNumericEditorColumn2.DefaultNewRowValue");
			this.ultraNumericEditorColumn2.DisplayStyle = EmbeddableElementDisplayStyle.Default;
			this.ultraNumericEditorColumn2.HeaderText = "Wert";
			this.ultraNumericEditorColumn2.MaskInput = "nnn.nn";
			this.ultraNumericEditorColumn2.Name = "ultraNumericEditorColumn2";
			this.ultraNumericEditorColumn2.PadChar = '\0';
			this.ultraNumericEditorColumn2.PromptChar = ' ';
			this.ultraNumericEditorColumn2.Resizable = DataGridViewTriState.True;
			this.ultraNumericEditorColumn2.SortMode = DataGridViewColumnSortMode.Automatic;
			this.ultraNumericEditorColumn2.SpinButtonAlignment = SpinButtonDisplayStyle.None;
			// 
			// Profilverlauf
			// 
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "Profilverlauf";
			this.Size = new Size(780, 290);
			((ISupportInitialize)this.dataGridView).EndInit();
			this.contextMenuStrip1.ResumeLayout(false);
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
