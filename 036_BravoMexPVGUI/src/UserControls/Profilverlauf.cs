using QuareTix.PV.Main.GUI;
using BravoMex.Infrastructure.Common.Interfaces;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.Infrastructure.Resources.Properties;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuareTix.Common;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using System.Windows.Forms.DataVisualization.Charting;

namespace BravoMex.PV.GUI.UserControls
{
    public partial class Profilverlauf : UserControl
    {
        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="Profilverlauf"/> Klasse.
        /// </summary>
        public Profilverlauf()
        {
            this.InitializeComponent();
            GuiConfig.Instance.ConfigureControls(this);
            this.BackColor = GuiConfig.Instance.BackGround;
            foreach (DataGridViewColumn column in this.dataGridViewProfil.Columns)
	        {
                // Sorting is switched off so that row positions stay aligned with the indices in
                // Werte.
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderCell.SortGlyphDirection = SortOrder.None; 
	        }

            this.dataGridViewProfil.Columns[1].HeaderText = Resources.RS_WertInProzent;
            this.LayoutEinstellungen();
        }

        /// <summary>
        /// The layout einstellungen.
        /// </summary>
        private void LayoutEinstellungen()
        {
            this.labelSumme.Text = Resources.RS_Summe + "1 Jahr: ";
            this.calc.Text = Resources.RS_Normieren;
        }

        /// <summary>
        /// Gets or sets the werte.
        /// </summary>
        public List<double> Werte { get; set; }

        /// <summary>
        /// Loads the values.
        /// </summary>
        /// <param name="werte">The werte.</param>
        public void LoadValues(List<double> werte)
        {
            this.Werte = werte;
            this.dataGridViewProfil.Columns[0].ReadOnly = true;
            // Exactly 12 values are shown as months, with the labels taken from the month table;
            // any other count is shown as hours beginning at 0.
            this.dataGridViewProfil.RowCount = werte.Count;
            this.dataGridViewProfil.Columns[0].HeaderText = werte.Count == 12 ? Resources.RS_Monat : Resources.RS_Stunde;
            for (int i = 0; i < werte.Count; i++)
            {
                this.dataGridViewProfil.Rows[i].Cells[0].Value = werte.Count == 12 ? QuareTix.Common.Helper.Date.Months[i] : i + ".00 Uhr";
                this.dataGridViewProfil.Rows[i].Cells[1].Value = werte[i];
            }

            this.ComputeSum();
            this.ShowChart();
        }

        /// <summary>
        /// Sets the disabled.
        /// </summary>
        /// <param name="isDisabled">if set to <c>true</c> [is disabled].</param>
        public void SetDisabled(bool isDisabled)
        {
            // Locking also disables the context menu and the normalize button, so copy, paste and
            // scaling are blocked as well.
            this.dataGridViewProfil.ReadOnly = isDisabled;
            this.calc.Enabled = !isDisabled;
            this.contextMenuStrip.Enabled = !isDisabled;
        }

        /// <summary>
        /// Handles the CellEndEdit event of the dataGridViewProfil control.
        /// </summary>
        /// <param name="c">The object which calls this method.</param>
        /// <param name="e">Arguments of the event.</param>
        private void DataGridViewProfil_CellEndEdit(object c, DataGridViewCellEventArgs e)
        {
            // A cleared numeric cell yields DBNull, which is stored as 0 so the conversion below
            // and later sums do not fail.
            if (this.dataGridViewProfil.Rows[e.RowIndex].Cells[e.ColumnIndex].Value is DBNull)
            {
                this.dataGridViewProfil.Rows[e.RowIndex].Cells[e.ColumnIndex].Value = 0;
            }

            // Werte is indexed by row, so it must hold at least as many entries as the grid has
            // rows.
            this.Werte[e.RowIndex] = Convert.ToDouble(this.dataGridViewProfil.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
            this.ValueUpdated();
        }

        /// <summary>
        /// Refreshes the sum and the chart after a value change.
        /// </summary>
        private void ValueUpdated()
        {
            // A zero total would leave nothing to chart or normalize, so the current cell is set
            // to 100 and the sum is taken again. This reads CurrentCell, so it must run while a
            // cell is current.
            if (this.ComputeSum() == 0)
            {
                this.dataGridViewProfil.Rows[this.dataGridViewProfil.CurrentCell.RowIndex].Cells[this.dataGridViewProfil.CurrentCell.ColumnIndex].Value = 100.0;
                this.ComputeSum();
            }

            this.ShowChart();
        }

        /// <summary>
        /// Computes the sum of the values.
        /// </summary>
        /// <returns>The sum of the values.</returns>
        private double ComputeSum()
        {
            double z = 0;
            for (int i = 0; i < this.dataGridViewProfil.Rows.Count; i++)
            {
                z += Convert.ToDouble(this.dataGridViewProfil.Rows[i].Cells[1].Value);
            }

            // The label shows two decimals while the returned sum is unrounded, so the zero check
            // in ValueUpdated uses the exact total.
            this.labelSummeWert.Text = Math.Round(z, 2).ToString();
            return z;
        }

        /// <summary>
        /// Gets the data table.
        /// </summary>
        /// <returns>The <see cref="DataTable"/>.</returns>
        public DataTable GetDataTable()
        {
            DataTable table = new DataTable("tariffProfile");
            for (int i = 0; i < this.dataGridViewProfil.RowCount; i++)
            {
                // Each row becomes one column named by its month or hour label, and the single
                // data row holds the values; the labels must be unique or adding the column
                // throws.
                table.Columns.Add(this.dataGridViewProfil.Rows[i].Cells[0].Value.ToString(), typeof(double));
            }

            object[] items = new object[this.dataGridViewProfil.RowCount];

            for (int i = 0; i < this.dataGridViewProfil.RowCount; i++)
            {
                items[i] = Convert.ToDouble(this.dataGridViewProfil.Rows[i].Cells[1].Value);
            }

            table.Rows.Add(items);
            return table;
        }

        /// <summary>
        /// Shows the chart.
        /// </summary>
        private void ShowChart()
        {
            ChartDTO chart = new ChartDTO() { EinheitYAchse = "1 MWh", BeschriftungOhneEinheitYAchse = Resources.RS_Verbrauch, Data = this.GetDataTable(), ChartType = SeriesChartType.StackedColumn, Colors = ProgramManagement.Gui.Colors.StackedBarChartPalette };
            var dia = new ChartPV();
            // The chart is rebuilt on each update and the previous one removed from the panel
            // instead of being refreshed.
            this.panelChart.Controls.Clear();
            this.panelChart.Controls.Add(dia);
            dia.Dock = DockStyle.Fill;
            dia.ConfigureChart(chart);
        }

        /// <summary>
        /// Handles the Click event of the kopieren control.
        /// </summary>
        /// <param name="c">The object which calls this method.</param>
        /// <param name="e">Arguments of the event.</param>
        private void Kopieren_Click(object c, EventArgs e)
        {
            // The menu can be opened from the grid, and the Ctrl+C shortcut leaves SourceControl
            // null, so the grid is the fallback.
            DataGridView t = this.contextMenuStrip.SourceControl != null ? (DataGridView)this.contextMenuStrip.SourceControl : this.dataGridViewProfil;
            // With nothing selected the whole grid is copied, and the selection is cleared again
            // afterwards.
            if (t.SelectedCells.Count == 0)
            {
                t.SelectAll();
            }

            DataObject d = t.GetClipboardContent();
            try
            {
                // Clipboard access can fail while another process holds it; the error is logged
                // and the copy is dropped without a message.
                Clipboard.SetDataObject(d, true);
            }
            catch (Exception ex)
            {
                AlsavexLoggingConfiguration.GetLogger<Profilverlauf>().Error("Fehler in Profilverlauf.kopieren_Click", ex);
            }

            t.ClearSelection();
        }

        /// <summary>
        /// Handles the Click event of the einfuegen control.
        /// </summary>
        /// <param name="c">The object which calls this method.</param>
        /// <param name="e">Arguments of the event.</param>
        private void Einfuegen_Click(object c, EventArgs e)
        {
            this.Paste();
            this.ValueUpdated();
        }

        /// <summary>
        /// Pastes the clipboard text into the grid.
        /// </summary>
        private void Paste()
        {
            if (this.dataGridViewProfil.CurrentCell == null)
            {
                return;
            }

            // Rows are split on newline only, so text copied as CRLF keeps a trailing carriage
            // return on each row before conversion.
            string[] s = Clipboard.GetText().TrimEnd('\r', '\n').Split('\n');
            int ri = this.dataGridViewProfil.CurrentCell.RowIndex;

            // An empty clipboard splits into a single empty string; returning here skips the
            // conversion and the error message.
            if (s[0] == string.Empty)
            {
                return;
            }

            try
            {
                foreach (String r in s)
                {
                    // Clipboard rows beyond the last grid row are skipped, so pasting at a late
                    // row fills only up to the end.
                    if (ri < this.dataGridViewProfil.RowCount)
                    {
                        string wn = r;
                        // A row copied with the sum label carries the label text, a tab and the
                        // value; only the part after the tab is used. A row without a tab makes
                        // j[1] throw, which ends in the error message.
                        if (r.Contains("1 Jahr: "))
                        {
                            string[] j = r.Split('\t');
                            if (j[1].Contains("%"))
                            {
                                wn = j[1].Split('\r')[0];
                            }

                            // This assignment always replaces the text taken before the carriage
                            // return, so the split result above has no effect on the value used.
                            wn = j[1];
                        }

                        var wert = Convert.ToDouble(wn);
                        if (wert < 0)
                        {
                            // A negative value stops the paste here, but rows pasted before it
                            // stay written; the catch only shows the message.
                            throw new ArgumentException("Tarif ist kleiner als 0 %", "tariffValue");
                        }

                        this.Werte[ri] = wert;
                        this.dataGridViewProfil.Rows[ri].Cells[1].Value = wn;
                        ri++;
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.RS_Ungueltige_Tarifeingabe);
            }
        }

        /// <summary>
        /// Handles the CellValidating event of the dataGridViewProfil control.
        /// </summary>
        /// <param name="c">The object which calls this method.</param>
        /// <param name="e">Arguments of the event.</param>
        private void DataGridViewProfil_CellValidating(object c, DataGridViewCellValidatingEventArgs e)
        {
            int z = 0;
            for (int i = 0; i < this.dataGridViewProfil.RowCount; i++)
            {
                if (Convert.ToDouble(this.dataGridViewProfil.Rows[i].Cells[1].Value) == 0)
                {
                    z++;
                }
            }

            // Cancels only when the edited value cell is nonzero, every other row already counts
            // as zero, and the new entry parses to zero, so at least one value always stays above
            // zero. With 12 rows and 11 zeros, clearing the last nonzero month is refused.
            if (e.ColumnIndex == 1 && Convert.ToDouble(this.dataGridViewProfil.Rows[e.RowIndex].Cells[e.ColumnIndex].Value) != 0 && z >= this.dataGridViewProfil.RowCount - 1 && e.FormattedValue.ToDouble() == 0)
            {
                e.Cancel = true;
                return;
            }

            e.Cancel = false;
        }

        /// <summary>
        /// Handles the Click event of the calc control.
        /// </summary>
        /// <param name="c">The object which calls this method.</param>
        /// <param name="e">Arguments of the event.</param>
        private void Calc_Click(object c, EventArgs e)
        {
            List<double> w = new List<double>();
            for (int i = 0; i < this.dataGridViewProfil.RowCount; i++)
            {
                w.Add(Convert.ToDouble(this.dataGridViewProfil.Rows[i].Cells[1].Value));
            }

            this.NormalizeProfile(w);
            for (int i = 0; i < w.Count; i++)
            {
                this.dataGridViewProfil.Rows[i].Cells[1].Value = w[i];
            }

            this.Werte = w;

            this.ComputeSum();
            this.ShowChart();
        }

        /// <summary>
        /// Normalizes the profile to 100%.
        /// </summary>
        /// <param name="profile">The profile that is normed.</param>
        private void NormalizeProfile(List<double> profile)
        {
            // The factor scales the total to 100, e.g. values summing to 80 get factor 1.25, so 20
            // becomes 25. A zero total keeps the values as they are and avoids dividing by zero.
            double faktor = profile.Sum() == 0 ? 1 : ((100) / profile.Sum());
            for (int i = 0; i < profile.Count; i++)
            {
                profile[i] = profile[i] * faktor;
            }
        }

        /// <summary>
        /// Handles the EditModeChanged event of the dataGridViewProfil control.
        /// </summary>
        /// <param name="c">The object which calls this method.</param>
        /// <param name="e">Arguments of the event.</param>
        private void DataGridViewProfil_EditModeChanged(object c, EventArgs e)
        {
            e.ToString();
        }
    }
}
