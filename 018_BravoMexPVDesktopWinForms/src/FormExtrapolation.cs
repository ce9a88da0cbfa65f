/*
 * Dialog that scales a consumption profile to a whole year using one percentage per month, and
 * charts the result. The caller sets cvm and then calls LoadValues. That fills the grid with the
 * months at 100%, locks the months the profile already covers, and draws the first extrapolation.
 * Each validated cell edit recalculates through Extrapolation and redraws the chart. OK recomputes
 * the yearly values from the same percentages and passes them to the presenter for storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using QuareTix.PV.Main.Consumption;
using QuareTix.PV.Main.ProgramConfiguration;
using QuareTix.Common.Forms;
using QuareTix.Common.Helper;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main._oldStructure.Model.Consumption;
using Date = QuareTix.Common.Helper.Date;

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class FormExtrapolation : Form
    {
        /// <summary>
        /// Source profile data read by every calculation; it must be set through cvm before
        /// LoadValues, because ReadOnlyColumn and the chart code dereference it.
        /// </summary>
        private ConsumptionImportViewModel _cvm;

        public FormExtrapolation()
        {
            InitializeComponent();

            TranslateForm();

            GuiConfig.Instance.ConfigureControls(this); 
            this.tlpBackground.BackColor = GuiConfig.Instance.BackGround;

            // Turns sorting off so clicking a header cannot reorder rows; row i must stay month
            // i+1 for PercentualValues and ReadOnlyColumn.
            foreach (DataGridViewColumn column in dgvWerte.Columns)
            {
                column.SortMode = DataGridViewColumnSortMode.NotSortable;
                column.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
        }

        private void TranslateForm()
        {
            this.Text = Resources.RS_ExtrapolationDesKurzzeitprofils;
            lblUp.Text = Resources.RS_DerVerlaufDesProfilsWirdAlsGrundmusterFuerDieExtrapolationVerwendet;
            dgvWerte.Columns[1].HeaderText = Resources.RS_ProzentualerWertImVergleichZumProfil;
            dgvWerte.Columns[0].HeaderText = Resources.RS_Monat;
        }


        #region properties

        public ConsumptionImportViewModel cvm
        {
            get { return _cvm; }
            set { _cvm = value; }
        }

        #endregion

        #region public

        // die zur Extrapolation müssenden Werte eintragen  
        public void LoadValues()
        {
            InitEditControls();
            CalculateAndDrawExtrapolation();
        }

        private void InitEditControls()
        {
            // One row per entry of FullMonths; this count also sets how many factors
            // PercentualValues passes to the calculation.
            dgvWerte.RowCount = QuareTix.Common.Helper.Date.FullMonths.Count;

            for (int i = 0; i < QuareTix.Common.Helper.Date.FullMonths.Count; i++)
            {
                dgvWerte.Rows[i].Cells[0].Value = QuareTix.Common.Helper.Date.FullMonths[i];

                // 100 percent means the month keeps the profile's own level, which is a factor of
                // 1.
                dgvWerte.Rows[i].Cells[1].Value = 100;

                //wenn der Monat im existierenden Profil liegt, kann der Faktor nicht geändert werden, da dieser dann = 1 ist
                dgvWerte.Rows[i].Cells[1].ReadOnly = ReadOnlyColumn(i+1);

                // Only the editable cells get the selection colour, so the user can tell which
                // months can be changed.
                if (!dgvWerte.Rows[i].Cells[1].ReadOnly)
                {
                    dgvWerte.Rows[i].Cells[1].Style.BackColor = ProgramManagement.Gui.Colors.Selection;
                }
            }

        }
        #endregion

        #region private
        /// <summary>
        /// Turns the grid percentages into factors in row order, so 150 becomes 1.5 and 100 becomes
        /// 1.
        /// </summary>
        private List<double> PercentualValues()
        {
            List<double> percentValues = new List<double>();

            for (int i = 0; i < dgvWerte.RowCount; i++)
            {
                percentValues.Add(Convert.ToDouble(dgvWerte.Rows[i].Cells[1].Value) / 100);
            }
            return percentValues;
        }

        //berechnet die extrapolation
        //und stellt diese im chart dar
        private void CalculateAndDrawExtrapolation()
        {
            // Calculates the yearly values from the factors, then reduces them to twelve monthly
            // totals.
            var extrapolation = new BravoMex.PV.Main._oldStructure.Model.Consumption.Extrapolation(_cvm);
            var jahresverbrauch = extrapolation.MultiplyJahresprofil(PercentualValues());
            var ausgabe = extrapolation.Monatswerte(jahresverbrauch);

            var cde = new System.Windows.Forms.DataVisualization.Charting.Series();
            cde.Color = ProgramManagement.Gui.Colors.DiagramBarBlue;
            cde.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            cde.Name = Resources.RS_Extrapolation;

            chaKuzeitprofil.Series.Clear();
            chaKuzeitprofil.Series.Add(cde);

            //Y-Achsenbeschriftung
            chaKuzeitprofil.ChartAreas[0].AxisY.Title = string.Format(Resources.RS_Werte_in_X, Resources.RS_Kilowattstunden);
            chaKuzeitprofil.ChartAreas[0].AxisX.Title = Resources.RS_Monat;

            var pro = new System.Windows.Forms.DataVisualization.Charting.Series();
            pro.Color = ProgramManagement.Gui.Colors.DiagramBarGreen;
            pro.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            pro.Name = Resources.RS_Profil;
            chaKuzeitprofil.Series.Add(pro);

            // start_year holds the month of the start date and start_day holds its year.
            int start_year = _cvm.Startdatum.Month;
            int start_day = _cvm.Startdatum.Year;
            // Month of the day after the profile ends. If that day is the 1st, the month is
            // stepped back, so a profile that starts on 15 Mar and runs 47 days ends on 1 May and
            // yields 4.
            int end_day = _cvm.Startdatum.AddDays(_cvm.NumberOfDays).Month;
            
            //endet im darauf folgenden Monat am 1. Tag
            if (_cvm.Startdatum.AddDays(_cvm.NumberOfDays).Day == 1)
                end_day--;

            // True when the profile runs past 31 December. The month test then wraps, so a profile
            // from November to February puts months 11, 12, 1 and 2 in the profile series.
            bool isYearEnd = (_cvm.Startdatum.AddDays(_cvm.NumberOfDays).Year > start_day);

            // Months inside the profile go to the green profile series and all other months go to
            // the blue extrapolation series. Each value is divided by 1000 to match the
            // kilowatt-hour axis title.
            for (int i = 0; i < 12; i++)
            {
                if (
                    i + 1 >= start_year && i + 1 <= end_day ||
                    (isYearEnd && i + 1 >= start_year || isYearEnd && i + 1 <= end_day)
                   )
                {
                    //Profil
                    pro.Points.AddXY(i + 1, ausgabe[i] / 1000d);
                }
                else
                {
                    cde.Points.AddXY(i + 1, ausgabe[i] / 1000d);
                }
            }

            //Maximum darstellen
            chaKuzeitprofil.ChartAreas[0].AxisY.Maximum = ausgabe.Max() / 1000d;
        }

        /// <summary>
        /// gibt true zurück wenn der übergebene Monat im erzeugten Profil liegt
        /// hat das erzeugte profil keinen tag am Monatsersten dann muss min 1 Datum drin sein
        /// </summary>
        /// <param name="month">Nummer des Monats (1-12)</param>
        bool ReadOnlyColumn(int month)
        {
            // Works with the first and last day of the profile. A month becomes editable when it
            // lies before the start month, after the end month, or in a partly covered start or
            // end month. When the profile crosses a year end, a month must be both before the
            // start and after the end. Starting on 15 Mar with the last day on 10 May locks only
            // April. Starting on 1 Nov and ending on 31 Jan locks 11, 12 and 1.
            int start_year = _cvm.Startdatum.Month;
            int start_day = _cvm.Startdatum.Day;
            // The profile's last day (not the day after it), so a month counts as covered only
            // when the profile runs to its last day.
            int end_day = _cvm.Startdatum.AddDays(_cvm.NumberOfDays - 1).Month;
            int end_day_day = _cvm.Startdatum.AddDays(_cvm.NumberOfDays - 1).Day;

            if (
                (month < start_year && start_day == 1) ||
                (month <= start_year && start_day > 1))
            {
                // The profile crosses a year end, so a month before the start is also within the
                // covered range unless it lies past the end month.
                if (_cvm.Startdatum.AddDays(_cvm.NumberOfDays - 1).Year > _cvm.Startdatum.Year)
                {
                    if (
                        (month > end_day && ReadOnlyColumn_IsLastDayF(end_day_day, end_day, _cvm.Startdatum.AddDays(_cvm.NumberOfDays).Year)) ||
                        (month >= end_day && !ReadOnlyColumn_IsLastDayF(end_day_day, end_day, _cvm.Startdatum.AddDays(_cvm.NumberOfDays).Year))
                       ) //im nachfolgenden Kalenderjahr muss es nicht gesperrt sein
                        return false;
                }
                else
                {
                    return false;
                }
                
            }

            if (
                (month > end_day && ReadOnlyColumn_IsLastDayF(end_day_day, end_day, _cvm.Startdatum.AddDays(_cvm.NumberOfDays).Year)) ||
                (month >= end_day && !ReadOnlyColumn_IsLastDayF(end_day_day, end_day, _cvm.Startdatum.AddDays(_cvm.NumberOfDays).Year))
               )
            {
                if (_cvm.Startdatum.AddDays(_cvm.NumberOfDays - 1).Year > _cvm.Startdatum.Year)
                {
                    if (
                        (month < start_year && start_day == 1) ||
                        (month <= start_year && start_day > 1))
                        return false;
                }
                else
                {
                    return false;
                }
            }
            
            return true;
        }
        /// <summary>
        /// Tells whether day is the last day of month; any year divisible by 4 counts as a leap
        /// year, so (29, 2, 2024) and (28, 2, 2023) give true.
        /// </summary>
        bool ReadOnlyColumn_IsLastDayF(int day, int month, int year)
        {
            if (day == 31 && (month == 1 || month == 3 || month == 5 || month == 7 || month == 8 || month == 10 || month == 12))
                return true;

            if (day == 30 && (month == 4 || month == 6 || month == 9 || month == 11))
                return true;

            if ((year % 4 == 0 && month == 2 && day == 29) || year % 4 != 0 && month == 2 && day == 28)
                return true;

            return false;
        }
        #endregion

        #region events


        //im raster wird nur 0 - 100.000 Prozentualen einegegebene Werte akzeptiert, alles andere wird abgelehnt
        private void dgvWerte_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Only the percentage column is checked; month names are read-only.
            if (e.ColumnIndex == 1)
            {
                try
                {
                    // Text that cannot be parsed throws, and the catch cancels the edit, so the
                    // user stays in the cell until a valid number is typed.
                    double val = Convert.ToDouble(e.FormattedValue);

                    if (val < 0 || val > 100000)
                    {
                        e.Cancel = true;
                        return;
                    }
                }
                catch (Exception)
                {
                    e.Cancel = true;
                    return;
                }
            }
            e.Cancel = false;
        }

        //wenn der Wert in der Zelle geaendert wird, 
        //dann muss die extrapolation neu berechnet werden
        private void dgvWerte_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            // Runs after every validated cell, including unchanged ones, so the chart always
            // matches the grid.
            CalculateAndDrawExtrapolation();
        }

        //wenn der user fertig ist, wird das extrapolierte Profil in die db eingetragen
        private void buOk_Click(object sender, EventArgs e)
        {
            // Stores the full yearly values rather than the monthly totals shown in the chart.
            // buOk has DialogResult OK, so a modally shown form closes after this handler returns.
            var extrapolation = new Extrapolation(_cvm);
            var jahresverbrauch = extrapolation.MultiplyJahresprofil(PercentualValues());

            _cvm.presenter.AddKurzzeitprofilToDB(jahresverbrauch.ToArray(), _cvm);
            
        }

        private void ButtonHelpClick(object sender, EventArgs e)
        {
            var helpController = new BravoMex.PV.Main.HelpController.HelpController();
            helpController.ShowHelp(HelpIDs.ConsumptionImport);
        }

        /// <summary>
        /// Gives F1 the same help topic as the help button.
        /// </summary>
        private void FormExtrapolation_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            var helpController = new BravoMex.PV.Main.HelpController.HelpController();
            helpController.ShowHelp(HelpIDs.ConsumptionImport);
        }

        #endregion

    }
}
