/*
 * Edits the module degradation settings of one module area: linear or exponential degradation,
 * four numeric values for the exponential case, and a grid of year/remaining-power points for the
 * linear case. Each editor handler writes straight into the area's PvModuleDegradationModelData
 * and then calls UpdateModuleDegradation, which rebuilds the chart from a yearly Moduldegradation.
 * Outside loads, UpdateModuleDegradation also collects errors and enables the save-as-default
 * button according to CheckData. The _inUpdate flag is raised around construction, Init and Load,
 * so that value-changed events caused by filling the controls don't write back into the model.
 * Grid edits go through CellValidating, which checks the year range, duplicate years and falling
 * values before replacing the point, and then CellEndEdit, which redraws the grid in sorted order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using BravoMex.PV.Models;
using BravoMex.PV.Desktop.WinForms.Chart;
using QuareTix.Common;
using System.Globalization;
using Res = BravoMex.Infrastructure.Resources.Properties.Resources;
using BravoMex.PV.Main.ProgramManagement;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucDegradation : UserControl
    {
        /// <summary>
        /// True while the control sets editor values itself. Handlers then skip model writes, and
        /// UpdateModuleDegradation skips error collection and CheckData.
        /// </summary>
        private bool _inUpdate;
        private ModuleAreaModel _area;
        /// <summary>
        /// Result of the last grid validation, and false when the value cell was empty. CellEndEdit
        /// rebuilds the grid only when this is true.
        /// </summary>
        private bool _firstRowCorrect;
        /// <summary>
        /// Message left by the check helpers when they reject input, shown in lbl_error.
        /// IsDegradationCorrect clears it at the start of each check.
        /// </summary>
        private string _newRowMessage;

        public ucDegradation()
        {
            // Raised before InitializeComponent because events fired while controls are set up
            // must return before touching Data, which is null while _area is unset.
            _inUpdate = true;
            InitializeComponent();
            QuareTix.Common.Forms.GuiConfig.Instance.ConfigureControls(this);
            QuareTix.Common.Forms.GuiConfig.Instance.ConfigForEdit(dgvDeg);
            SetLanguage();
            // Sorting is turned off because grid row i must stay the i-th entry of LinearPoints.
            // RemoveEntry and AgeInDgvIsCorrect map row indexes to dictionary positions.
            foreach (DataGridViewColumn column in dgvDeg.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            lbl_error.Visible = false;
            _inUpdate = false;
            Init();
        }

        //***PROPERTY***
        private PvModuleDegradationModelData Data => _area?.Data.PvModuleDegradationModel.Data;

        //***CONTROL***

        private void SetLanguage()
        {
            lblLifetimeDegradation.Text = Res.RS_LangfristigeDegradation;
            lblInitialDegradation.Text = Res.RS_DegradationInDenErstenJahren;
            lblInitialYears1.Text = Res.RS_Jahren;
            lblInitialYears2.Text = Res.RS_Jahren;
            lblLifetimeTimeDegradation.Text = Res.RS_LeistungsverlustNach;
            lblInitialTimeDegradation.Text = Res.RS_LeistungsverlustNach;
            label5.Text = Res.rs_Moduldegradation;
            // Load and the option handler convert CheckedIndex directly to and from
            // ModuleDegradation, so each item's position here has to match its enum value.
            // Clearing first keeps repeated calls from duplicating items.
            OsDegradationType.Items.Clear();
            var item1 = new Infragistics.Win.ValueListItem((int)ModuleDegradation.Linear, Res.RS_Linear);
            var item2 = new Infragistics.Win.ValueListItem((int)ModuleDegradation.Logarithmisch, Res.RS_Exponentiell);
            OsDegradationType.Items.AddRange(new Infragistics.Win.ValueListItem[] { item1, item2 });
            toolTip1.SetToolTip(buttonAlsStandardSpeichern, Res.RS_AlsStandardSpeichern);
            dgvDeg.Columns[0].HeaderText = Res.RS_Jahre;
            dgvDeg.Columns[1].HeaderText = Res.RS_VerbleibendeLeistung;
        }

        private void Init()
        {
            _inUpdate = true;
            // Always starts with the first module area of the current project; a later Load call
            // replaces it.
            _area = QuareTix.PV.Main.ProjectController.ProjectModel.PvGeneratorModel.Data.ModuleAreaList[0];
            // Captions are cut at the first '{', so only the text before any placeholder is shown.
            lblLifetimeTimeDegradation.Text = Data.LastYear.Caption.Split('{')[0];
            lblInitialTimeDegradation.Text = Data.FirstYear.Caption.Split('{')[0];
            unit_Years.Text = Data.LastValue.UnitText;
            unit_Years1.Text = Data.FirstValue.UnitText;
            // The editor limits come from the model's Min/Max and are set before Load assigns the
            // values.
            nud_Years.Minimum = (decimal)Data.LastYear.Min.ToFloat();
            nud_Years.Maximum = (decimal)Data.LastYear.Max.ToFloat();
            nud_Start.Minimum = (decimal)Data.FirstYear.Min.ToFloat();
            nud_Start.Maximum = (decimal)Data.FirstYear.Max.ToFloat();
            nud_MoreOrLessPerc.Minimum = (decimal)Data.LastValue.Min.ToFloat();
            nud_MoreOrLessPerc.Maximum = (decimal)Data.LastValue.Max.ToFloat();
            nud_DegrInFirstYears.Minimum = (decimal)Data.FirstValue.Min.ToFloat();
            nud_DegrInFirstYears.Maximum = (decimal)Data.FirstValue.Max.ToFloat();
            Load(_area);
            UpdateModuleDegradation();
            _inUpdate = false;
        }

        public void Load(ModuleAreaModel areaModel)
        {
            _inUpdate = true;
            _area = areaModel;
            // Setting CheckedIndex raises the option handler, which switches the visible panel
            // even while _inUpdate is set.
            OsDegradationType.CheckedIndex = (int)Data.TypeOfDegradation;
            nud_Years.Value = (decimal)Data.LastYear.Value;
            nud_Start.Value = (decimal)Data.FirstYear.Value;
            nud_MoreOrLessPerc.Value = (decimal)Data.LastValue.Value;
            nud_DegrInFirstYears.Value = (decimal)Data.FirstValue.Value;
            FillDataGridView();
            UpdateModuleDegradation();
            _inUpdate = false;
        }

        private void UpdateModuleDegradation()
        {
            // A fresh chart is built on every call. Disposing a WinForms control removes it from
            // its parent, so repeatedly disposing index 0 empties the panel.
            var dataModule = new Moduldegradation(_area, Moduldegradation.Schrittweite.Jaehrlich);
            var chart = new ChartPV();
            while (pnlChart.Controls.Count > 0)
                pnlChart.Controls[0].Dispose();
            pnlChart.Controls.Add(chart);
            chart.Dock = DockStyle.Fill;
            chart.ConfigureChart(QuareTix.PV.Main.PvField.ModuldegradationForChart.DataForChart(dataModule));
            // The save button is enabled only when the model's own CheckData passes.
            if (!_inUpdate)
            {
                QuareTix.PV.Main.ErrorHandling.ErrorController.Instance.CollectErrorsAndSend();
                var isCorrect = _area.Data.PvModuleDegradationModel.CheckData();
                buttonAlsStandardSpeichern.Enabled = isCorrect;
            }
        }

        private void nud_LastYearDegradation_ValueChanged(object sender, EventArgs e)
        {
            if (_inUpdate)
                return;
            Data.LastYear.Value = nud_Years.Value.ToInt();
            // Singular unit text for exactly one year, plural otherwise.
            lblInitialYears1.Text = nud_Years.Value.ToInt() == 1 ? Res.RS_Jahr : Res.RS_Jahren;
            UpdateModuleDegradation();
        }

        private void nud_FirstYearDegradation_ValueChanged(object sender, EventArgs e)
        {
            if (IsDisposed)
                return;
            // The unit label is updated before the _inUpdate check, so it also follows values set
            // by Load. The IsDisposed guard covers events raised during teardown.
            lblInitialYears2.Text = nud_Start.Value.ToInt() == 1 ? Res.RS_Jahr : Res.RS_Jahren;
            if (_inUpdate)
                return;
            Data.FirstYear.Value = nud_Start.Value.ToInt();
            UpdateModuleDegradation();
        }

        private void nud_LastValue_ValueChanged(object sender, EventArgs e)
        {
            if (IsDisposed)
                return;
            if (_inUpdate)
                return;
            Data.LastValue.Value = nud_MoreOrLessPerc.Value.ToDouble();
            // Resets the first-value editor to 0..100, replacing the FirstValue limits that Init
            // took from the model.
            nud_DegrInFirstYears.Maximum = 100;
            nud_DegrInFirstYears.Minimum = 0;
            UpdateModuleDegradation();
        }

        private void nud_FirstValue_ValueChanged(object sender, EventArgs e)
        {
            if (IsDisposed)
                return;
            if (_inUpdate)
                return;
            Data.FirstValue.Value = nud_DegrInFirstYears.Value.ToDouble();
            UpdateModuleDegradation();
        }

        private void radio_degradationType_ValueChanged(object sender, EventArgs e)
        {
            // Index 1 selects exponential. Both panels lie in the same place inside
            // pnlDegradation, so exactly one of them is shown.
            var expo = OsDegradationType.CheckedIndex == 1;
            pnlExpoDegr.Visible = expo;
            pnlLinDegr.Visible = !expo;
            if (_inUpdate)
                return;
            Data.TypeOfDegradation = (ModuleDegradation)OsDegradationType.CheckedIndex;
            UpdateModuleDegradation();
        }

        //***EVENT-HANDLING***

        private void dgv_linar_modul_KeyDown(object sender, KeyEventArgs e)
        {
            // FillDataGridView sets RowCount to the point count plus one, so Delete acts only when
            // at least two points are stored and never removes the last one.
            if (dgvDeg.SelectedCells.Count == 0)
                return;
            if (dgvDeg.RowCount < 3)
                return;
            if (e.KeyCode == Keys.Delete)
            {
                // Only the row of the first selected cell is removed. The trailing blank row lies
                // past the points, so RemoveEntry ignores it.
                RemoveEntry(dgvDeg.SelectedCells[0].RowIndex);
                FillDataGridView();
                UpdateModuleDegradation();
            }
        }

        //***FILL***

        private void FillDataGridView()
        {
            // Sorting first makes row i show the i-th smallest year.
            SortLinearPoints();
            // The extra row is left blank for entering a new point.
            dgvDeg.RowCount = _area.Data.PvModuleDegradationModel.Data.LinearPoints.Count + 1;
            var i = 0;
            foreach (var dataKey in Data.LinearPoints)
            {
                dgvDeg.Rows[i].Cells[0].Value = dataKey.Key;
                dgvDeg.Rows[i].Cells[1].Value = dataKey.Value;
                i++;
            }
        }

        private void dg_linear_module_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (_inUpdate)
                return;
            var rowIndex = e.RowIndex;
            // The edited cell's proposed text comes from FormattedValue and replaces either the
            // age or the value. For example, editing column 1 of the row with age 5 to "90"
            // validates age "5" with value "90".
            var age = dgvDeg.Rows[rowIndex].Cells[0].Value.ToString();
            var value = dgvDeg.Rows[rowIndex].Cells[1].Value.ToString();
            var newValue = e.FormattedValue.ToString();
            var ageEdited = e.ColumnIndex == 0;
            var editedAge = ageEdited ? newValue : age;
            var editedValue = ageEdited ? value : newValue;
            ValidateDgvEntry(rowIndex, editedAge, editedValue);
        }

        private void ValidateDgvEntry(int editedRow, string age, string newValue)
        {
            _firstRowCorrect = IsDegradationCorrect(editedRow, age, newValue) &&
                               !string.IsNullOrEmpty(newValue);
            // On success the chart is redrawn and the error is hidden; otherwise the message from
            // the failing check is shown.
            if (IsDegradationCorrect(editedRow, age, newValue))
            {
                UpdateModuleDegradation();
                lbl_error.Visible = false;
                return;
            }

            lbl_error.Text = _newRowMessage;
            lbl_error.Visible = true;
        }

        private void SortLinearPoints()
        {
            // Rebuilds the dictionary in year order, because the grid and RemoveEntry rely on its
            // enumeration order matching row order.
            var sorted = Data.LinearPoints.OrderBy(x => x.Key);
            Data.LinearPoints = sorted.ToDictionary(kvp => kvp.Key, kvp => kvp.Value);
        }

        //***HELPER***
        private bool IsDegradationCorrect(int row, string age, string newValue)
        {
            _newRowMessage = string.Empty;
            // An empty age is accepted without changing the model.
            if (string.IsNullOrEmpty(age))
                return true;
            var correctAge = int.Parse(age, CultureInfo.InvariantCulture);
            if (!AgeInDgvIsCorrect(row, correctAge))
                return false;
            // An empty value passes here, but ValidateDgvEntry still leaves _firstRowCorrect
            // false.
            if (string.IsNullOrEmpty(newValue))
                return true;
            // The percent sign is stripped and the number parsed in the UI's culture, as the grid
            // shows it, so "95,5%" in a German UI becomes 95.5.
            var correctValue = double.Parse(
                newValue.Replace(Res.RS_Prozent, ""),
                CultureInfo.CurrentCulture);
            if (!DegradationIsCorrect(row, correctValue, correctAge))
                return false;
            // Replaces the point at this row position with the new pair. The age check above has
            // already rejected years held by other rows.
            RemoveEntry(row);
            AddDegradation(correctAge, correctValue);
            return true;
        }

        public void AddDegradation(int jahre, double degradation)
        {
            // Dictionary.Add throws if this year is already a key.
            Data.LinearPoints.Add(jahre, degradation);
        }

        public void RemoveEntry(int idx)
        {
            var rowIndex = idx;
            // The row index is treated as a dictionary position through ElementAt; indexes past
            // the end do nothing.
            if (Data.LinearPoints.Count > rowIndex)
                Data.LinearPoints.Remove(Data.LinearPoints.ElementAt(rowIndex).Key);
        }

        private bool DegradationIsCorrect(int row, double degr, int year)
        {
            // The remaining power must lie between 0 and 100, both inclusive.
            if (!DoubleIsInRange(degr, 100))
                return false;
            // Values must not rise as years increase. With points {1:98, 10:90}, entering year 5
            // with 99 fails because year 1 holds only 98. A point with the same year is not
            // compared.
            foreach (var point in Data.LinearPoints)
            {
                if (point.Key < year && point.Value < degr)
                {
                    _newRowMessage = string.Format(Res.RS_DegradationAbfallend);
                    return false;
                }

                if (point.Key > year && point.Value > degr)
                {
                    _newRowMessage = string.Format(Res.RS_DegradationAbfallend);
                    return false;
                }
            }

            return true;
        }

        private bool AgeInDgvIsCorrect(int row, int age)
        {
            // Years are limited to 1 through 30.
            if (!DoubleIsInRange(age, 30, 1))
                return false;
            // The same year in another row is rejected. The same year in this row is allowed, so
            // an existing point's value can be edited.
            var rowWithCurrentAge = Data.LinearPoints.Keys.ToList().IndexOf(age);
            if (rowWithCurrentAge != -1 && rowWithCurrentAge != row)
            {
                _newRowMessage = string.Format(Res.RS_Jahr_SchonEingegeben, age);
                return false;
            }

            return true;
        }

        private bool DoubleIsInRange(double value, double max, double min = 0)
        {
            // Both bounds are inclusive. The message is formatted with min and max.
            if (value < min || value > max)
            {
                _newRowMessage = string.Format(Res.RS_DerWertMussZwischenXUndYLiegen, min, max);
                return false;
            }

            return true;
        }

        private void dg_linear_module_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            // The grid is rebuilt and re-sorted only after a validation that passed with a
            // non-empty value.
            if (_inUpdate || !_firstRowCorrect)
                return;
            FillDataGridView();
        }

        private void buttonSpeichern_Click(object sender, EventArgs e)
        {
            // Copies this area's current degradation model into
            // ProgramManagement.Ini.PvModuleDegradation through AssignFrom.
            ProgramManagement.Ini.PvModuleDegradation.AssignFrom(_area?.Data.PvModuleDegradationModel);
        }
    }
}
