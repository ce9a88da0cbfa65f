/*
 * Shows simulation results in one of three forms, chosen in cmbSeriesArt: a time-series line
 * chart, a carpet-plot image, or IV/PV characteristic curves for one moment. The constructor
 * checks for a simulation results file. If one exists, it fills every selector while events are
 * suppressed and restores the saved curve selection; otherwise it shows only the simulation button
 * and message. User input updates the shared TimeAxis and goes through DataChange, which clamps
 * the start date, syncs NTP_Datum and calls Redraw to rebuild the chart for the chosen form. The
 * builders keep a reduced bitmap in _lastBitmap, which btnAddDiagramm_Click hands to the labelling
 * dialog before it records the current view in the project's report data.
 */
using AlsavexCursors = BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using BravoMex.Infrastructure.Common.GUI.AlsavexCursors;
using BravoMex.Infrastructure.Common.Helper;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Desktop.WinForms.Chart;
using BravoMex.PV.Desktop.WinForms.Forms;
using BravoMex.PV.Desktop.WinForms.Presenters;
using BravoMex.PV.Main;
using BravoMex.PV.Main._oldStructure;
using BravoMex.PV.Main.Controller;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProgramManagement.Interfaces;
using BravoMex.PV.Models;
using QuareTix.PV.Main.GUI;
using QuareTix.PV.Main.Model;
using QuareTix.PV.Main.Infrastructure;
using System.IO;
using Point = System.Drawing.Point;
using ProjectController = QuareTix.PV.Main.ProjectController;
using QuareTix.Common.Forms;
using QuareTix.Common.Logger;
using QuareTix.Common;
 

namespace BravoMex.PV.Desktop.WinForms
{
    public partial class ucGrafikAusgabe : UserControl
    {
        /// <summary>
        /// Redraw and cmbSeriesArt_SelectedIndexChanged cast cmbSeriesArt.SelectedIndex straight to
        /// this enum, and the _is...Selected properties test the same indices 0, 1 and 2. So the
        /// member order must stay equal to the order in which FillDiagrammArtSelection adds the
        /// items.
        /// </summary>
        private enum Diagrammart
        {
            Zeitreihe,
            Carpetplot,
            Kennlinien
        }

        public ResultsPresenter ResultsPresenter;
        /// <summary>
        /// The visible time window shared by every handler. Interval is an index into
        /// cmbZeitAusgebenIn (0 day, 1 week, 2 month, 3 year, in the order FillZeitautloesung adds
        /// them). IntervalCount is the number of such intervals, mirrored in numTagesanzahl, whose
        /// designer range is 1 to 365.
        /// </summary>
        public DatetimeAxis TimeAxis;
        /// <summary>
        /// The distinct unit strings of the selected line curves. The mouse-move handlers show the
        /// second-axis readout only when it holds more than one entry. It is assigned by
        /// SetLastSelectedCharts or taken from the selection dialog, so it stays null until one of
        /// them has run.
        /// </summary>
        public List<string> UsedUnits;
        /// <summary>
        /// Maps a curve id, using the same keys as _allAvailableSeriesAndCaption, to its series
        /// info and colour. disposeChart writes these pairs back into the saved chart view, and
        /// btnAddDiagramm_Click copies them into a report entry.
        /// </summary>
        private Dictionary<string, SeriesUnitInfo> _selectedCurves_Liniendiagramm = new Dictionary<string, SeriesUnitInfo>();
        /// <summary>
        /// _carpetSelectedDateIndex holds the position in cmbSeries of the timestamp last drawn as
        /// IV curves. AktualisiereIvKennlinien reselects it after it rebinds the timestamp list,
        /// and dateFormatting resets it to 0 whenever the month or day changes.
        /// </summary>
        private Dictionary<string, SeriesUnitInfo> _selectedCurves_Kennlinie = new Dictionary<string, SeriesUnitInfo>(); private int _carpetSelectedDateIndex;
        /// <summary>
        /// Maps curve ids to captions from CustomChartStringList. A caption may carry a second part
        /// after the "/n" separator, and only the first part is shown in cmbSeries. The field is
        /// assigned only in the constructor's results branch, so it is null when no results file
        /// was found.
        /// </summary>
        private readonly Dictionary<string, string> _allAvailableSeriesAndCaption;
        private DiagrammeditorController _dMditorController;
        /// <summary>
        /// The carpet plot built last time. It is handed back to the controller on each rebuild,
        /// and target_MouseMove and the clipboard export use it to map pixels to values and to copy
        /// the full-size image.
        /// </summary>
        private CarpetPlot _carpetPlot;
        private ChartPV _chartPV;
        /// <summary>
        /// Set by chartPV_MouseDown and consumed by chartPV_MouseUp; _pointXm keeps the pixel X
        /// where the drag began, so the release point can be turned into a day offset.
        /// </summary>
        private bool _dragging = false;
        private int _pointXm = 0;
        /// <summary>
        /// While true, Redraw and most change handlers return at once. Code that sets control
        /// values itself raises it, so those changes do not rebuild the chart again halfway
        /// through.
        /// </summary>
        private bool _disableEvents = false;
        private PictureBox _carpetPlotPictureBox;
        /// <summary>
        /// The origin for IV curve timestamps, which count seconds from it. For example, timestamp
        /// 86400 becomes 2 January 2017 00:00, and GetTimesecondsForOneDayFromSelectedTimestamp
        /// turns a chosen time back into that count.
        /// </summary>
        private DateTime _firstMinResultDate = new DateTime(2017, 1, 1);
        /// <summary>
        /// Chosen in the constructor by data resolution. The same format is used to write
        /// timestamps into cmbSeries and to parse them back, so both paths must keep using this one
        /// field.
        /// </summary>
        private readonly string dateTimeCustomFormat;
        /// <summary>
        /// The period whose IV curves are loaded. Only its month counts at hourly resolution, and
        /// its day counts too at minute resolution. dateFormatting updates it from cmbSeriesCarpet.
        /// </summary>
        private DateTime _kennlinienSelectedDate = new DateTime(2014, 1, 1);
        private bool _isMinutenaufloesung;
        private readonly string _modelString;
        // The chart view stored with the project the editor was made for, which disposeChart writes
        // back to: the editor is released only when the results page is shown again, possibly for
        // another project opened in the meantime.
        private readonly ChartValues _lastSelectedChart = ProjectController.ProjectModel.ResultModel.LastSelectedChart;
        private IAlsavexLogger _logger;
        Bitmap _lastBitmap;
        private Color[] _colors;
        public Button buttonExtendedSelection;

        /// <summary>
        /// The resolution flag and date format are set first because both fields are readonly and
        /// the format is needed by the fill methods. TimeAxis has to exist before
        /// FillZeitautloesung and InitializeZeitScrollbar read it.
        /// </summary>
        public ucGrafikAusgabe(string modelString)
        {
            _isMinutenaufloesung = ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution;
            dateTimeCustomFormat = _isMinutenaufloesung ? Resources.RS_CarpetPlotFormatMinutenaufloesung : Resources.RS_CarpetPlotFormat;
            InitializeComponent();
            _logger = AlsavexLoggingConfiguration.GetLogger<ucGrafikAusgabe>();
            _modelString = modelString;
            Disposed += UcDiagramm_Disposed;

            TimeAxis = new DatetimeAxis();
            TimeAxis.StartTime = ProjectController.ProjectModel.ResultModel.LastSelectedChart.ChartStart;
            TimeAxis.Interval = ProjectController.ProjectModel.ResultModel.LastSelectedChart.Interval;
            TimeAxis.IntervalCount = ProjectController.ProjectModel.ResultModel.LastSelectedChart.IntervalCount;
            lblOtherAxis.Visible = false;
            _lastBitmap = null;
            _dMditorController = new DiagrammeditorController();

            // Both a results file and non-null log names are required; if either is missing, the
            // control shows only the simulation call-to-action.
            if (SimResultsAvailable() && ResultsToFileWriteController.LogNames != null)
            {
                btnSimulationsergebnisse.Visible = false;
                linkErrorMessage.Visible = false;
                linkMehrParameter.Visible = false;

                panelDiagrammtyp.Enabled = true;
                panelDatenreihe.Enabled = true;
                // Setting SelectedIndex in the fill methods below raises SelectedIndexChanged.
                // With this flag set, those handlers only arrange the layout, and Redraw returns
                // before drawing anything.
                _disableEvents = true;

                _allAvailableSeriesAndCaption = _dMditorController.CustomChartStringList();

                FillDiagrammArtSelection();
                FillZeitreihenSelection();
                FillZeitautloesung();
                FillCarpetSelection();

                // The picker's range is set before its value because DateTimePicker rejects a
                // Value outside MinDate and MaxDate. The restored start date is therefore checked
                // against the result period.
                InitializeZeitScrollbar(NTP_Datum);
                NTP_Datum.Value = TimeAxis.StartTime;
                // Rebuilds the line-chart selection from the saved view, so the first Redraw shows
                // the curves from the last session.
                SetLastSelectedCharts();

                GuiConfig.Instance.ConfigureControls(this);

                _disableEvents = false;
            }
            else
            {
                btnSimulationsergebnisse.Text = Resources.RS_Simulation;
                btnSimulationsergebnisse.Visible = true;

                String b = Resources.RS_HourlySimResults;
                // Every letter x in the resource text becomes a line break, so the text marks its
                // breaks with x.
                b = b.Replace("x", Environment.NewLine);

                linkErrorMessage.Value = b;
                linkErrorMessage.Visible = true;

                // Without results, the selectors are disabled and the value, hint and side panels
                // are hidden, so only the message and the simulation button remain.
                panelDiagrammtyp.Enabled = false;
                panelDatenreihe.Enabled = false;

                lblSelectedValue.Visible = false;
                lblHinweis.Visible = false;

                linkMehrParameter.Visible = false;

                panelDiagrammArt.Visible = false;
                panelControlsKennlinie.Visible = false;
                panelControlsErtraege.Visible = false;
            }

            // A palette of ten colours, passed to MultiSelection to colour newly chosen series.
            Colors = new[]
            {
                Color.FromArgb(91, 155, 213),
                Color.FromArgb(255, 200, 0),
                Color.FromArgb(165, 165, 165),
                Color.FromArgb(112, 173, 71),
                Color.FromArgb(237, 125, 49),
                Color.FromArgb(120, 120, 120),
                Color.MediumPurple,
                Color.LightSkyBlue,
                Color.FromArgb(237, 50, 50),
                Color.LimeGreen
            };

            // Runs after both branches and replaces the designer's placeholder texts with the
            // localized resources.
            SetTexts();
        }

        private void SetTexts()
        {
            lblZeit.Text = Resources.RS_Zeit;
            lblIntervall.Text = Resources.RS_Intervall;
            lblVon.Text = Resources.RS_Von_ZeitlicherAusgangspunkt;
            lblMonat.Text = Resources.RS_Monat;
            lblZeitpunkt.Text = Resources.RS_Zeitpunkt;
            lblKennlinien.Text = Resources.RS_Kennlinien;
            lblModulinfo.Text = Resources.RS_Modulinfo + ":";
            lblZeitreihe.Text = Resources.rs_Datenreihen_auswählen;
            lblDiagrammAnzeige.Text = Resources.RS_Datenreihe;
            lblDiagrammtyp.Text = Resources.RS_Diagrammtyp;
            lblHinweis.Text = Resources.RS_Hinweis_ZoomMitDemMausrad_NavigierenDurchZiehenDerMausOderStrg_Pfeiltasten;
            exportToClipboardToolStripMenuItem.Text = Resources.RS_Kopieren;
            lblDiagrammeInPraesentation.Text = Resources.RS_DiagrammeInPraesentation;
            lblZurPraesentation.Text = Resources.RS_ZurPraesentationHinzufuegen;
        }

        /// <summary>
        /// Writes the current view back through disposeChart, releases the IV curve data held by
        /// ResultsPresenterIvCurves and forces a garbage collection.
        /// </summary>
        private void UcDiagramm_Disposed(object sender, EventArgs e)
        {
            disposeChart(false);
            ResultsPresenterIvCurves.Dispose();
            GC.Collect();
        }

        public Color[] Colors
        {
            get
            {
                return _colors;
            }
            set
            {
                _colors = value;
            }
        }

        /// <summary>
        /// Indices 0, 1 and 2 follow the item order from FillDiagrammArtSelection and the
        /// Diagrammart enum.
        /// </summary>
        private bool _isSeriesSelected => cmbSeriesArt.SelectedIndex == 0;
        private bool _isCarpetSelected => cmbSeriesArt.SelectedIndex == 1;
        private bool _isKennlinieSelected => cmbSeriesArt.SelectedIndex == 2;

        /// <summary>
        /// The single place where the chart is rebuilt. It does nothing while events are suppressed
        /// or when no chart type is chosen. For time series, the hint and time controls are enabled
        /// only when curves are selected. For curves, DrawKennlinieError either draws the chart or
        /// shows an error text in its place.
        /// </summary>
        public void Redraw()
        {
            if (_disableEvents || cmbSeriesArt.SelectedIndex == -1)
            {
                return;
            }

            lblSelectedValue.Text = "";
            switch ((Diagrammart)cmbSeriesArt.SelectedIndex)
            {
                case Diagrammart.Zeitreihe:
                    buttonExtendedSelection.Visible = true;
                    lblZeitreihe.Visible = true;

                    lblHinweis.Visible = _selectedCurves_Liniendiagramm.Count > 0;
                    panelControlsErtraege.Enabled = _selectedCurves_Liniendiagramm.Count > 0;

                    AktualisiereSeriesChart();
                    new StatisticsTracker().TrackView(Resources.RS_Zeitreihe);
                    break;

                case Diagrammart.Carpetplot:
                    lblHinweis.Visible = false;
                    AktualisiereCarpetplot();
                    new StatisticsTracker().TrackView(Resources.RS_CarpetPlotCaption);
                    break;

                case Diagrammart.Kennlinien:
                    lblHinweis.Visible = false;
                    panelControlsKennlinie.Enabled = _selectedCurves_Kennlinie.Count > 0;
                    panelDiagrammArt.Visible = _selectedCurves_Kennlinie.Count > 0;
                    DrawKennlinieError();
                    new StatisticsTracker().TrackView(Resources.RS_Kennlinien);
                    break;
            }
        }

        /// <summary>
        /// Every shortcut needs Ctrl. Right and Left move the start by one day, and Up and Down
        /// move it by one interval through TimeAxis. Home and End jump to the result bounds,
        /// Subtract widens the window and Add narrows it. Each branch ends in DataChange, which
        /// clamps the date and redraws.
        /// </summary>
        public void chartPV_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control)
            {
                if (e.KeyCode.Equals(Keys.Right))
                {
                    TimeAxis.StartTime = TimeAxis.StartTime.AddDays(1);
                    DataChange(TimeAxis.StartTime);
                }
            }
            if (e.Control)
            {
                if (e.KeyCode.Equals(Keys.Left))
                {
                    TimeAxis.StartTime = TimeAxis.StartTime.AddDays(-1);
                    DataChange(TimeAxis.StartTime);
                }
            }
            if (e.Control)
            {
                if (e.KeyCode.Equals(Keys.Up))
                {
                    TimeAxis.StartTime = TimeAxis.nextIntervall();
                    DataChange(TimeAxis.StartTime);
                }
            }
            if (e.Control)
            {
                if (e.KeyCode.Equals(Keys.Down))
                {
                    TimeAxis.StartTime = TimeAxis.LastIntervall();
                    DataChange(TimeAxis.StartTime);
                }
            }
            if (e.Control)
            {
                if (e.KeyCode.Equals(Keys.Home))
                {
                    TimeAxis.StartTime = TimeAxis.MinDate;
                    DataChange(TimeAxis.StartTime);
                }
            }
            if (e.Control)
            {
                if (e.KeyCode.Equals(Keys.End))
                {
                    TimeAxis.StartTime = TimeAxis.MaxDate;
                    TimeAxis.LastIntervall();
                    DataChange(TimeAxis.StartTime);
                }
            }
            if (e.Control)
            {
                if (e.KeyCode.Equals(Keys.Subtract))
                {
                    // Zoom out doubles the window around its centre. For example, a 10-day span
                    // moves the start back 5 days and sets IntervalCount to 20 days, capped at 365
                    // and raised to 1 if it reaches 0.
                    TimeSpan span = TimeAxis.GetEndTime() - TimeAxis.StartTime;

                    double dif = (span.Days / 2.0).Round(0);

                    TimeAxis.StartTime = TimeAxis.StartTime.AddDays(-dif);
                    TimeAxis.IntervalCount = TimeAxis.IntervalCount * 2;

                    if(TimeAxis.StartTime < TimeAxis.MinDate)
                    {
                        TimeAxis.StartTime = TimeAxis.MinDate;
                    }
                    // Forcing Interval 0 makes IntervalCount count days. Events are not suppressed
                    // here, so setting the combo and the numeric editor also runs their own change
                    // handlers before the final DataChange.
                    TimeAxis.Interval = 0;
                    cmbZeitAusgebenIn.SelectedIndex = TimeAxis.Interval;
                    TimeAxis.IntervalCount = Math.Abs(span.Days * 2);
                    if(TimeAxis.IntervalCount > 365)
                    {
                        TimeAxis.IntervalCount = 365;
                    }
                    if(TimeAxis.IntervalCount == 0)
                    {
                        TimeAxis.IntervalCount = 1;
                    }
                    numTagesanzahl.Value = TimeAxis.IntervalCount;

                    DataChange(TimeAxis.StartTime);
                }
            }
            if (e.Control)
            {
                if (e.KeyCode.Equals(Keys.Add))
                {
                    // Zoom in halves the window and keeps its centre. For example, a 12-day span
                    // moves the start forward 3 days and sets IntervalCount to 6, so days 3 to 9
                    // remain and the centre stays at day 6.
                    TimeSpan span = TimeAxis.GetEndTime() - TimeAxis.StartTime;

                    double dif = (span.Days / 4.0).Round(0);

                    TimeAxis.StartTime = TimeAxis.StartTime.AddDays(dif);
                    TimeAxis.IntervalCount = (int)((span.Days / 2.0).Round(0));
                    TimeAxis.Interval = 0;
                    cmbZeitAusgebenIn.SelectedIndex = TimeAxis.Interval;

                    if (TimeAxis.IntervalCount > 365)
                    {
                        TimeAxis.IntervalCount = 365;
                    }
                    if (TimeAxis.IntervalCount == 0)
                    {
                        TimeAxis.IntervalCount = 1;
                    }
                    numTagesanzahl.Value = TimeAxis.IntervalCount;
                    DataChange(TimeAxis.StartTime);
                }
            }
        }

        /// <summary>
        /// Saves the visible window and the selected line curves with their colours into the chart
        /// view stored with the project, but only when a results file exists. It then clears and
        /// disposes the chart control. The curve list is cleared first, so it ends up holding
        /// exactly the current selection.
        /// </summary>
        public void disposeChart(bool mitLastRequestedDataset = false)
        {
            if (SimResultsAvailable())
            {
                _lastSelectedChart.LastSelectedChartCurves.Clear();
                _lastSelectedChart.ChartStart = TimeAxis.StartTime;
                _lastSelectedChart.Interval = TimeAxis.Interval;
                _lastSelectedChart.IntervalCount = TimeAxis.IntervalCount;

                foreach (var curveIdAndSeriesInfoPackage in _selectedCurves_Liniendiagramm)
                {
                    var curveId = curveIdAndSeriesInfoPackage.Key;
                    var color = curveIdAndSeriesInfoPackage.Value.SeriesColor;

                    _lastSelectedChart.LastSelectedChartCurves.Add(curveId,
                        color);
                }
            }

            if (_chartPV != null)
            {
                _chartPV.ClearAll();
                _chartPV.Dispose();
                _chartPV = null;
            }

            // Forces a full collection and waits for finalizers, so the disposed chart's memory is
            // reclaimed before the caller builds the next chart.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// When the project has no saved curves, it seeds them from the Ini defaults, and this
        /// writes them into the project model. Saved ids with no entry in
        /// _allAvailableSeriesAndCaption are skipped. Callers run this only while the selection is
        /// empty, because Dictionary.Add throws on an id that is already present.
        /// </summary>
        public void SetLastSelectedCharts()
        {
            if (ProjectController.ProjectModel.ResultModel.LastSelectedChart.LastSelectedChartCurves.Count == 0)
            {
                foreach (var keyValuePair in ProgramManagement.Ini.LastSelectedChartCurves)
                {
                    ProjectController.ProjectModel.ResultModel.LastSelectedChart.LastSelectedChartCurves.Add(
                        keyValuePair.Key, keyValuePair.Value);
                }
            }

            UsedUnits = new List<string>();

            foreach (var customCheckBoxItemTag in ProjectController.ProjectModel.ResultModel.LastSelectedChart
                .LastSelectedChartCurves)
            {
                if (_allAvailableSeriesAndCaption.ContainsKey(customCheckBoxItemTag.Key))
                {
                    var info = new SeriesUnitInfo(_allAvailableSeriesAndCaption[customCheckBoxItemTag.Key])
                    {
                        SeriesColor = customCheckBoxItemTag.Value,
                    };
                    _selectedCurves_Liniendiagramm.Add(customCheckBoxItemTag.Key, info);

                    if (!UsedUnits.Contains(info.UnitDisplay))
                    {
                        UsedUnits.Add(info.UnitDisplay);
                    }

                }
            }
        }

        /// <summary>
        /// Loads the IV curves for _kennlinienSelectedDate and fills cmbSeries with their
        /// timestamps. It then picks a default curve if none is selected and restores the previous
        /// timestamp position. If loading failed or no curves exist, the curve controls are hidden
        /// and nothing is bound.
        /// </summary>
        private void AktualisiereIvKennlinien()
        {
            this.Cursor = AlsavexCursors.GardazoCursors.WaitCursor;
            Dictionary<string, Dictionary<int, string>> ivCurvesZusatzInfo = ResultsPresenterIvCurves.GetIvCurves(_kennlinienSelectedDate, !_isMinutenaufloesung, _modelString);
            this.Cursor = this.DefaultCursor;

            if (ResultsPresenterIvCurves.OutOfMemoryExceptionThrown || !ResultsPresenterIvCurves.KennlinienVorhanden)
            {
                buttonExtendedSelection.Visible = false;
                lblZeitreihe.Visible = false;
                panelControlsKennlinie.Visible = false;
                return;
            }

            var zeitpunkte = new List<string>();
            // Only the first curve's timestamps are read, because the loop breaks after one pass.
            // A timestamp is kept when it falls in the selected month; at minute resolution it
            // must also fall on the selected day. For example, 3600 becomes 1 January 2017 01:00
            // and is kept for January.
            foreach (var intStringDict in ivCurvesZusatzInfo.Values)
            {
                foreach (var timestamp in intStringDict.Keys)
                {
                    var dt = _firstMinResultDate.AddSeconds(timestamp);
                    if (dt.Month == _kennlinienSelectedDate.Month)
                    {
                        if (!(_isMinutenaufloesung && (dt.Day != _kennlinienSelectedDate.Day)))
                        {
                            zeitpunkte.Add(dt.ToString(dateTimeCustomFormat));
                        }
                    }
                }
                break;
            }
            cmbSeries.DataSource = new BindingSource(zeitpunkte, null);
            if (!ResultsPresenterIvCurves.KennlinienVorhanden)
            {
                buttonExtendedSelection.Visible = false;
                lblZeitreihe.Visible = false;
                panelControlsKennlinie.Visible = false;
                return;
            }
            if (_selectedCurves_Kennlinie.Count == 0)
            {
                // The curve key holds two parts split by "/n": part 0 is stored as the unit and
                // part 1 as the series name. It throws if a key lacks the separator.
                var TmpC = ivCurvesZusatzInfo.Keys.First();
                var seriesUnitName = TmpC.Split(new[] { "/n" }, StringSplitOptions.None)[1];
                var unit = TmpC.Split(new[] { "/n" }, StringSplitOptions.None)[0];
                _selectedCurves_Kennlinie.Add(seriesUnitName, new SeriesUnitInfo(unit));
            }
            // Restores the timestamp last drawn. dateFormatting sets the index to 0 when the
            // period changes, so it points into the new list.
            cmbSeries.SelectedIndex = _carpetSelectedDateIndex;
        }

        /// <summary>
        /// The latest start the picker offers is one day before TimeAxis.MaxDate, the same limit
        /// DataChange applies to dates set in code.
        /// </summary>
        private void InitializeZeitScrollbar(DateTimePicker datePicker)
        {
            datePicker.Format = DateTimePickerFormat.Custom;
            datePicker.CustomFormat = "dd.MM.yyyy";
            datePicker.MinDate = TimeAxis.MinDate;
            datePicker.MaxDate = TimeAxis.MaxDate.AddDays(-1);
        }

        /// <summary>
        ///     Creates a datastruct out of the delivered Data
        /// </summary>
        /// <param name="values">Datavalues</param>
        /// <param name="von">Startdate of the values</param>
        /// <param name="resolution">Interval of datavalues</param>
        /// <param name="vorzeichen">Sign of the values, a negative sign uses the secondary axis</param>
        /// <param name="display">Shows/ Hides the data</param>
        /// <returns></returns>
        public static DataValueSeries CreateDataSeries(List <double> values, DateTime von, int resolution, double vorzeichen, bool display)
        {
            // Sample i is placed resolution·i seconds after von. For example, resolution 3600 puts
            // three values at 00:00, 01:00 and 02:00. Each value is multiplied by vorzeichen, and
            // any value other than a positive one selects the secondary axis, so -1 mirrors a
            // series there. With resolution 0 and more than one value, the dates collide and Add
            // throws.
            Dictionary<object, double> series = new Dictionary<object, double>();
            for (int i = 0; i < values.Count; i++)
            {
                var date = von.AddSeconds(i * resolution);
                series.Add(date, vorzeichen * values[i]);
            }
            DataValueSeries s = new DataValueSeries
            {
                YAxisType = vorzeichen > 0 ? AxisType.Primary : AxisType.Secondary,
                XValueType = ChartValueType.DateTime,
                Values = series,
                Display = display
            };
            return s;
        }

        /// <summary>
        /// Wired to numTagesanzahl. It takes the new interval count and redraws from the picker's
        /// current date.
        /// </summary>
        private void NtpBis_ValueChanged(object sender, EventArgs e)
        {
            if (_disableEvents)
            {
                return;
            }
            TimeAxis.IntervalCount = (numTagesanzahl.Value).ToInt();

            DataChange(NTP_Datum.Value);
        }

        /// <summary>
        /// The item order defines the indices that Diagrammart and the _is...Selected properties
        /// rely on. Selecting index 0 runs cmbSeriesArt_SelectedIndexChanged, which sets up the
        /// time-series layout while Redraw is still suppressed.
        /// </summary>
        private void FillDiagrammArtSelection()
        {
            cmbSeriesArt.Items.Clear();
            cmbSeriesArt.Items.Add(Resources.RS_Zeitreihe);
            cmbSeriesArt.Items.Add(Resources.RS_CarpetPlot);
            cmbSeriesArt.Items.Add(Resources.RS_Kennlinien);
            cmbSeriesArt.SelectedIndex = 0;
        }
        /// <summary>
        /// Binds cmbSeries to curve id as value and the caption's first "/n" part as display text;
        /// for example, a caption "A/nB" shows "A". The carpet branch calls it again to replace the
        /// timestamp list bound in curve mode. An empty series set leaves the old binding in place.
        /// </summary>
        private void FillZeitreihenSelection()
        {
            if (_allAvailableSeriesAndCaption.Count > 0)
            {
                var availableSeries = _allAvailableSeriesAndCaption.ToDictionary(x => x.Key,
                    x => x.Value.Split(new[] { "/n" }, StringSplitOptions.None)[0]);

                cmbSeries.DataSource = new BindingSource(availableSeries, null);
                cmbSeries.ValueMember = "Key";
                cmbSeries.DisplayMember = "Value";
                cmbSeries.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Replaces the designer's month names. At minute resolution it lists 365 days starting
        /// from 1 January 2014, which is not a leap year, so the list ends on 31 December;
        /// otherwise it lists the 12 month starts. Entries use the UI language culture that
        /// dateFormatting parses with.
        /// </summary>
        private void FillCarpetSelection()
        {
            cmbSeriesCarpet.Items.Clear();
            var culture = new CultureInfo(ProgramManagement.Ini.LanguageTag);
            if (_isMinutenaufloesung)
            {
                var tmpDate = new DateTime(2014, 1, 1);
                for (int i = 0; i < 365; i++)
                {
                    var res = tmpDate.AddDays(i);
                    cmbSeriesCarpet.Items.Add(res.ToString(dateTimeCustomFormat, culture));
                }
            }
            else
            {
                var tmpDate = new DateTime(2014, 1, 1);
                for (int i = 0; i < 12; i++)
                {
                    var res = tmpDate.AddMonths(i);
                    cmbSeriesCarpet.Items.Add(res.ToString(dateTimeCustomFormat, culture));
                }
            }
            //Select the first one
            cmbSeriesCarpet.SelectedIndex = 0;
        }

        /// <summary>
        /// The order of the four items fixes the Interval values 0 to 3 used across the control;
        /// both controls are then set from the restored TimeAxis.
        /// </summary>
        private void FillZeitautloesung()
        {
            cmbZeitAusgebenIn.Items.Clear();
            cmbZeitAusgebenIn.Items.Add(Resources.RS_Tag);
            cmbZeitAusgebenIn.Items.Add(Resources.RS_Woche);
            cmbZeitAusgebenIn.Items.Add(Resources.RS_Monat);
            cmbZeitAusgebenIn.Items.Add(Resources.RS_Jahr);
            cmbZeitAusgebenIn.SelectedIndex = TimeAxis.Interval;
            numTagesanzahl.Value = TimeAxis.IntervalCount;
        }

        /// <summary>
        /// Gives "key: value" for the status labels, or an empty string when there is no value, so
        /// the label clears when the mouse is off the data.
        /// </summary>
        private string DataValueToString(KeyValuePair<string, string> kvp)
        {
            if (!String.IsNullOrEmpty(kvp.Value))
            {
                return kvp.Key + @": " + kvp.Value;
            }
            return "";
        }

        /// <summary>
        /// Renders the carpet plot at a fixed height of 1800 pixels and a width scaled to the
        /// panel. For a 582×355 panel, the width is 582/355·1800, which truncates to 2950. The plot
        /// always covers the whole result period, from MinDate to MaxDate. A separate 510×200
        /// render is cloned into _lastBitmap for the presentation.
        /// </summary>
        private void AktualisiereCarpetplot()
        {
            _disableEvents = true;
            this.Cursor = AlsavexCursors.GardazoCursors.WaitCursor;

            panelChart.Controls.Clear();
            int h = 1800;
            int w = (int)(((double)panelChart.Width / (double)panelChart.Height) * h);

            // The new PictureBox is created before the old one is disposed.
            // panelChart.Controls.Clear above has already detached the old one.
            var previousPictureBox = _carpetPlotPictureBox;
            _carpetPlotPictureBox = new PictureBox();
            previousPictureBox?.Dispose();

            // SelectedValue is the curve id because FillZeitreihenSelection bound ValueMember to
            // Key. The carpet branch of cmbSeriesArt_SelectedIndexChanged refills the list before
            // Redraw reaches this point.
            _dMditorController.SelectedCurve_Carpetplot = cmbSeries.SelectedValue.ToString();
            _dMditorController.Von_Carpetplot = TimeAxis.MinDate;
            _dMditorController.Bis_Carpetplot = TimeAxis.MaxDate;
            _dMditorController.CarpetPlot = _carpetPlot;

            var previewBitmap = _dMditorController.CreateCarpetplot(510, 200, true);
            _lastBitmap = (Bitmap)previewBitmap.Clone();

            var bitmap = _dMditorController.CreateCarpetplot(w, h, false);
            // The controller may replace the plot while rendering, so the instance it now holds is
            // kept for hit-testing and copying.
            _carpetPlot = _dMditorController.CarpetPlot;

            _carpetPlotPictureBox.WaitOnLoad = true;
            ImageHelper.SetPictureBoxImage(_carpetPlotPictureBox, bitmap);
            _carpetPlotPictureBox.SizeMode = PictureBoxSizeMode.StretchImage;
            panelChart.Controls.Add(_carpetPlotPictureBox);
            _carpetPlotPictureBox.Dock = DockStyle.Fill;
            _carpetPlotPictureBox.ContextMenuStrip = contextMenuCarpetPlot;
            // Attached only to the picture box, so target_MouseMove can assume the first control
            // in panelChart is this image.
            _carpetPlotPictureBox.MouseMove += target_MouseMove;

            this.Cursor = Cursors.Default;

            _disableEvents = false;
        }

        /// <summary>
        /// Draws the selected line curves from the picker date to TimeAxis.GetEndTime(). If the
        /// selection is empty, it first tries the saved curves; if that fails too, the panel stays
        /// empty. The chart is built twice from the same data: once as a 500×200 bitmap for the
        /// presentation, and once as the live control.
        /// </summary>
        private void AktualisiereSeriesChart()
        {
            panelChart.Controls.Clear();
            if (_chartPV != null)
            {
                disposeChart(false);
            }
            _disableEvents = true;

            var dtVon = NTP_Datum.Value;
            var dtBis = TimeAxis.GetEndTime();

            this.Cursor = AlsavexCursors.GardazoCursors.WaitCursor;
            if (_selectedCurves_Liniendiagramm.Count == 0)
            {
                SetLastSelectedCharts();
            }
            if (_selectedCurves_Liniendiagramm.Count == 0)
            {
                this.Cursor = Cursors.Default;
                _disableEvents = false;
                return;
            }

            // The controller's list is rebuilt from scratch, so removed curves do not linger
            // between redraws.
            _dMditorController.SelectedCurves_Liniendiagramm.Clear();
            foreach (var keyValuePair in _selectedCurves_Liniendiagramm)
            {
                var kvp = new Main.Controller.KeyAndSeries();
                kvp.Key = keyValuePair.Key;
                kvp.Series = keyValuePair.Value;
                _dMditorController.SelectedCurves_Liniendiagramm.Add(kvp);
            }

            _dMditorController.Bis_Liniendiagramm = dtBis;
            _dMditorController.Von_Liniendiagramm = dtVon;
            var chart = _dMditorController.CreateLineDiagramm();

            _chartPV = new ChartPV();
            _lastBitmap = _chartPV.CreateBitmapForExport(chart, 1, 500, 200, false);

            panelChart.Controls.Clear();
            panelChart.Controls.Add(_chartPV);
            _chartPV.Dock = DockStyle.Fill;

            _chartPV.ConfigureChart(chart);
            _chartPV.ChartAreas[0].RecalculateAxesScale();

            // The handlers are attached to each new chart instance; the previous instance was
            // disposed through disposeChart above.
            _chartPV.MouseDown += chartPV_MouseDown;
            _chartPV.MouseUp += chartPV_MouseUp;
            _chartPV.MouseMove += chartPV_MouseMove;
            _chartPV.KeyDown += chartPV_KeyDown;
            _chartPV.MouseWheel += chartPV_MouseWheel;

            this.Cursor = Cursors.Default;
            _disableEvents = false;
        }

        /// <summary>
        /// Builds a stacked-area power chart in kW. With a battery system, it takes the captions at
        /// fixed positions of cmbSeries.Items as positive series and another fixed set as negative,
        /// mirrored series. Without a battery system, both lists stay empty and an empty chart is
        /// configured.
        /// </summary>
        private void AktualisiereKennlinien()
        {
            _disableEvents = true;
            this.Cursor = AlsavexCursors.GardazoCursors.WaitCursor;
            List<string> allAvailableCurveTypes = new List<string>();
            List<string> negativeCurveTypes = new List<string>();

            if (ProjectController.ProjectModel.SystemTypeInfo.HasBatterySystem)
            {
                allAvailableCurveTypes.Add(_allAvailableSeriesAndCaption[cmbSeries.Items[12].ToString()]);
                allAvailableCurveTypes.Add(_allAvailableSeriesAndCaption[cmbSeries.Items[8].ToString()]);
                allAvailableCurveTypes.Add(_allAvailableSeriesAndCaption[cmbSeries.Items[5].ToString()]);
                negativeCurveTypes.Add(_allAvailableSeriesAndCaption[cmbSeries.Items[4].ToString()]);
                negativeCurveTypes.Add(_allAvailableSeriesAndCaption[cmbSeries.Items[7].ToString()]);
                negativeCurveTypes.Add(_allAvailableSeriesAndCaption[cmbSeries.Items[10].ToString()]);
                negativeCurveTypes.Add(_allAvailableSeriesAndCaption[cmbSeries.Items[11].ToString()]);
            }
            var start = TimeAxis.StartTime;
            var end = TimeAxis.GetEndTime();
            var diagrammDatenDictionary = new List<DataValueSeries>();

            foreach (var selectedCurveType in allAvailableCurveTypes)
            {
                var p1 = new DataSeries(selectedCurveType, start, end);
                var dataSeries = DiagrammeditorController.CreateDataSeries(p1.Values, start, 1.0, true);
                diagrammDatenDictionary.Add(dataSeries);

                dataSeries.SeriesInfo = new SeriesUnitInfo(selectedCurveType);
            }

            foreach (var selectedCurveType in negativeCurveTypes)
            {
                var p1 = new DataSeries(selectedCurveType, start, end);
                var dataSeries = DiagrammeditorController.CreateDataSeries(p1.Values, start, -1.0, false);
                diagrammDatenDictionary.Add(dataSeries);
                dataSeries.SeriesInfo = new SeriesUnitInfo(selectedCurveType);
            }

            foreach (var selectedCurveType in negativeCurveTypes)
            {
                var p1 = new DataSeries(selectedCurveType, start, end);
                var dataSeries = DiagrammeditorController.CreateDataSeries(p1.Values, start, -1.0, true);
                diagrammDatenDictionary.Add(dataSeries);
                dataSeries.SeriesInfo = new SeriesUnitInfo(selectedCurveType);
            }

            var seriesColors = ProgramManagement.Gui.Colors.GetColorsForOnGridOverviewChart(true, true, true, true);
            var diag = new ChartDTO
            {
                BeschriftungOhneEinheitYAchse = Resources.RS_Leistung,
                EinheitYAchse = "kW",
                DataXY = diagrammDatenDictionary,
                ChartType = SeriesChartType.StackedArea,
                Colors = seriesColors,
                IntervalXAchse = -1
            };

            _chartPV = new ChartPV();
            panelChart.Controls.Clear();
            panelChart.Controls.Add(_chartPV);
            _chartPV.Dock = DockStyle.Fill;
            _chartPV.ConfigureChart(diag);
            _chartPV.ChartAreas[0].RecalculateAxesScale();
            //Set second axis to same scaling as first
            _chartPV.ChartAreas[0].AxisY2.Maximum = _chartPV.ChartAreas[0].AxisY.Maximum;
            _chartPV.ChartAreas[0].AxisY.Minimum = _chartPV.ChartAreas[0].AxisY2.Minimum;

            _chartPV.MouseDown += chartPV_MouseDown;
            _chartPV.MouseUp += chartPV_MouseUp;
            _chartPV.MouseMove += chartPV_MouseMove;
            _chartPV.KeyDown += chartPV_KeyDown;
            _chartPV.MouseWheel += chartPV_MouseWheel;

            this.Cursor = Cursors.Default;
            _disableEvents = false;
        }

        /// <summary>
        /// Shows an error text in the chart panel when curve loading ran out of memory or no curves
        /// exist. Otherwise it passes the chosen timestamp, the IV/PV flags and the selected curves
        /// to the controller, draws the chart and fills the module info tree. If nothing is
        /// selected yet, it uses the first available curve.
        /// </summary>
        private void DrawKennlinieError()
        {
            panelChart.Controls.Clear();

            if (_chartPV != null)
            {
                disposeChart();
            }

            // Undocking before either error branch lets the link be re-added with Fill and centred
            // text; the two branches differ only in the message.
            linkMehrParameter.Dock = DockStyle.None;

            if (ResultsPresenterIvCurves.OutOfMemoryExceptionThrown)
            {
                linkMehrParameter.Value = Resources.RS_FehlerBeimEinleisenDerKennlinien;
                linkMehrParameter.Dock = DockStyle.Fill;
                panelChart.Controls.Add(linkMehrParameter);
                linkMehrParameter.Visible = true;
                panelDiagrammArt.Visible = false;
                lblZeitreihe.Visible = false;

                return;
            }
            if (!ResultsPresenterIvCurves.KennlinienVorhanden)
            {
                linkMehrParameter.Value = Resources.RS_NoIvCurves;
                linkMehrParameter.Dock = DockStyle.Fill;
                panelChart.Controls.Add(linkMehrParameter);
                linkMehrParameter.Visible = true;
                panelDiagrammArt.Visible = false;
                lblZeitreihe.Visible = false;
                return;
            }

            _disableEvents = true;
            this.Cursor = AlsavexCursors.GardazoCursors.WaitCursor;

            // Remembered so AktualisiereIvKennlinien can reselect the same timestamp after it
            // rebinds the list.
            _carpetSelectedDateIndex = cmbSeries.SelectedIndex;

            _dMditorController.SelectedIvCurves_Kennlinie.Clear();
            _dMditorController.HasIV_Kennlinie = chkKennlinieIV.Checked;
            _dMditorController.HasPV_Kennlinie = chkKennlinieIU.Checked;
            _dMditorController.Timestamp_Kennlinie = GetTimesecondsForOneDayFromSelectedTimestamp();

            if (_selectedCurves_Kennlinie.Count == 0)
            {
                var TmpC = ResultsPresenterIvCurves.GetIvCurves(_kennlinienSelectedDate, !_isMinutenaufloesung, _modelString).Keys.First();
                var seriesUnitName = TmpC.Split(new[] { "/n" }, StringSplitOptions.None)[1];
                var unit = TmpC.Split(new[] { "/n" }, StringSplitOptions.None)[0];
                _selectedCurves_Kennlinie.Add(seriesUnitName, new SeriesUnitInfo(unit));
            }

            foreach (var keyValuePair in _selectedCurves_Kennlinie)
            {
                var kvp = new Main.Controller.KeyAndSeries();
                kvp.Key = keyValuePair.Key;
                kvp.Series = keyValuePair.Value;
                _dMditorController.SelectedIvCurves_Kennlinie.Add(kvp);
            }

            _dMditorController.Date_Kennlinie = _kennlinienSelectedDate;

            // When the controller reports no curves for these settings, the panel keeps the empty
            // state left by the Clear above.
            if (!_dMditorController.HasKennlinien)
            {
                this.Cursor = Cursors.Default;
                _disableEvents = false;
                return;
            }

            panelChart.Controls.Clear();

            if (_selectedCurves_Kennlinie.Count > 0)
            {
                _chartPV = new ChartPV();
                panelChart.Controls.Add(_chartPV);
                ChartDTO chart = _dMditorController.CreateKennlinienDiagramm();
                var previewBitmap = _chartPV.CreateBitmapForExport(chart, 1, 500, 200, true);
                _lastBitmap = (Bitmap)previewBitmap.Clone();

                _chartPV.Dock = DockStyle.Fill;
                _chartPV.ConfigureChart(chart);
                _chartPV.ChartAreas[0].RecalculateAxesScale();
                // The axes start at zero because current, voltage and power are drawn from the
                // origin.
                _chartPV.ChartAreas[0].AxisX.Minimum = 0;
                _chartPV.ChartAreas[0].AxisY.Minimum = 0;
                _chartPV.ChartAreas[0].AxisY2.Minimum = 0;
                _chartPV.MouseMove += chartPV_GetKennlinieMouseMove;
            }

            this.Cursor = Cursors.Default;
            _disableEvents = false;

            FillIVZusatzInformation(_dMditorController.Timestamp_Kennlinie);
        }

        /// <summary>
        /// Builds one tree node per selected curve whose name lacks the unshaded marker, for the
        /// given timestamp. Each node holds the global and diffuse values and, if present, one
        /// child per module with its shading figures. The info entry is the first key containing
        /// the series name without the marker. Curves with no entry for the timestamp add no node.
        /// </summary>
        private void FillIVZusatzInformation(int timestamp)
        {
            trevIVZusatzInfo.Nodes.Clear();
            foreach (var kvp in _selectedCurves_Kennlinie)
            {
                if (!kvp.Key.Contains(Resources.RS_Unverschattet))
                {
                    Dictionary<string, Dictionary<int, IvZusatzInfo>> ivCurvesZusatzInfo =
                    ResultsPresenterIvCurves.GetIvCurvesZusatzInfo(
                            _kennlinienSelectedDate, !_isMinutenaufloesung, _modelString);

                    var uncertainityTreeNode = new TreeNode(kvp.Value.SeriesName);

                    Dictionary<int, IvZusatzInfo> ivCurvesZusatzInfoForSpecificDate =
                        ivCurvesZusatzInfo.FirstOrDefault(
                                x => x.Key.Contains(kvp.Value.SeriesName.Replace(Resources.RS_Unverschattet, "").Trim()))
                            .Value;

                    if (ivCurvesZusatzInfoForSpecificDate != null &&
                        ivCurvesZusatzInfoForSpecificDate.ContainsKey(timestamp))
                    {
                        uncertainityTreeNode.Nodes.Add(ivCurvesZusatzInfoForSpecificDate[timestamp].Global);
                        uncertainityTreeNode.Nodes.Add(ivCurvesZusatzInfoForSpecificDate[timestamp].Diffusanteil);

                        if (ivCurvesZusatzInfoForSpecificDate[timestamp].ModulInfos != null)
                        {
                            // The header spells out the field order of the module lines below:
                            // name, diffuse shading, direct shading on the two sides, and shaded
                            // string count.
                            var modulInfoTreeNode =
                                new TreeNode(Resources.RS_Module + ": " +
                                             Resources.RS_Diffusabschattung + ": " +
                                             Resources.RS_DirektsabschattungKurzeSeite + ": " +
                                             Resources.RS_DirektsabschattungLangeSeite + ": " +
                                             Resources.RS_AnzahlVerschatteterStrings + ": ");

                            foreach (var modulInfo in ivCurvesZusatzInfoForSpecificDate[timestamp].ModulInfos)
                            {
                                modulInfoTreeNode.Nodes.Add(modulInfo.Modulname + ": " +
                                                            modulInfo.DiffusAbschattung + "; " +
                                                            modulInfo.DirAbschattungHorizontal + ", " +
                                                            modulInfo.DirAbschattungVertikal + "; " +
                                                            modulInfo.NrOfShadowedStrings);
                            }
                            uncertainityTreeNode.Nodes.Add(modulInfoTreeNode);
                        }

                        trevIVZusatzInfo.Nodes.Add(uncertainityTreeNode);
                    }
                }

            }
            trevIVZusatzInfo.ExpandAll();
        }

        /// <summary>
        /// Clamps a date to the result period and shows it in the picker. A date later than one day
        /// before MaxDate moves the start to MaxDate and calls LastIntervall before the start is
        /// read again; a date before MinDate becomes MinDate. Events are suppressed while the
        /// picker is set so its ValueChanged does not recurse, and Redraw runs afterwards. Callers
        /// that move the window set TimeAxis.StartTime themselves.
        /// </summary>
        private void DataChange(DateTime dt)
        {
            _disableEvents = true;
            if (dt > TimeAxis.MaxDate.AddDays(-1))
            {
                TimeAxis.StartTime = TimeAxis.MaxDate;
                TimeAxis.LastIntervall();
                dt = TimeAxis.StartTime;
            }
            if (dt < TimeAxis.MinDate)
            {
                TimeAxis.StartTime = TimeAxis.MinDate;
                dt = TimeAxis.StartTime;
            }
            NTP_Datum.Value = dt;

            _disableEvents = false;
            Redraw();
        }

        private void ZoomIn()
        {
            // The current X-axis minimum is an OLE Automation date, converted back and raised to
            // the picker's MinDate if it lies earlier.
            var now = DateTime.FromOADate(_chartPV.ChartAreas[0].AxisX.Minimum);
            if (now < NTP_Datum.MinDate)
            {
                now = NTP_Datum.MinDate;
            }
            DataChange(now);
        }

        /// <summary>
        /// Results count as present if the hourly results path exists either as given or with
        /// ".erg" appended.
        /// </summary>
        private bool SimResultsAvailable()
        {

            string path = ((IPathProperties)ProgramManagement.Paths).SimResultsHourlyPath;

            string pathDatei = ((IPathProperties)ProgramManagement.Paths).SimResultsHourlyPath + ".erg";

            return File.Exists(path) || File.Exists(pathDatei);

        }
        /// <summary>
        /// Opens the multi-selection dialog for the current chart type. For time series, it offers
        /// every available curve, and on OK it replaces the selection and units and redraws. For IV
        /// curves, it offers names from the curve keys, and on OK it replaces the IV selection and
        /// redraws. Cancelling keeps the old selection, and the dialog is disposed in both cases.
        /// </summary>
        private void BtnModifySeries_Click(object sender, EventArgs e)
        {
            if (_isSeriesSelected)
            {
                Dictionary<string, SeriesUnitInfo> availableSeries = new Dictionary<string, SeriesUnitInfo>();

                foreach (var keyValuePair in _allAvailableSeriesAndCaption)
                {
                    availableSeries.Add(keyValuePair.Key, new SeriesUnitInfo(keyValuePair.Value));
                }

                int resolutionInDaysToStartSimHour = 10;

                // The integer given to MultiSelection is 10 by default and 4 for minute-resolution
                // irradiance data.
                if (ProjectController.ProjectModel.MeteoModel.Data.IsIrradianceInOneMinuteResolution)
                {
                    resolutionInDaysToStartSimHour = 4;
                }

                MultiSelection ms = new MultiSelection(availableSeries, _selectedCurves_Liniendiagramm, Colors,
                    resolutionInDaysToStartSimHour);

                if (ms.ShowDialog() == DialogResult.OK)
                {
                    _selectedCurves_Liniendiagramm = ms.Selected;
                    UsedUnits = ms.UsedUnits;
                    _disableEvents = false;
                    Redraw();
                }

                ms.Dispose();
            }
            if (_isKennlinieSelected)
            {
                Dictionary<string, SeriesUnitInfo> ivCurveNames = new Dictionary<string, SeriesUnitInfo>();

                foreach (var s1 in ResultsPresenterIvCurves.GetIvCurves(_kennlinienSelectedDate, !_isMinutenaufloesung, _modelString))
                {
                    // Only the part of the key before the first underscore is used. It is split on
                    // "/n", with part 0 stored as the unit and part 1 as the name, and repeated
                    // names are skipped so each curve is offered once.
                    var TmpC = s1.Key.Split('_')[0];
                    var seriesUnitName = TmpC.Split(new[] { "/n" }, StringSplitOptions.None)[1];
                    var unit = TmpC.Split(new[] { "/n" }, StringSplitOptions.None)[0];
                    if (!ivCurveNames.ContainsKey(seriesUnitName))
                    {
                        ivCurveNames.Add(seriesUnitName, new SeriesUnitInfo(unit));
                    }
                }

                int resolutionInDaysToStartSimHour = 10;
                MultiSelection ms = new MultiSelection(ivCurveNames, _selectedCurves_Kennlinie, Colors,
                    resolutionInDaysToStartSimHour);

                if (ms.ShowDialog() == DialogResult.OK)
                {
                    _selectedCurves_Kennlinie = ms.Selected;
                    _disableEvents = false;
                    Redraw();
                }

                ms.Dispose();
            }

        }

        private void BtnNewCalculation_Click(object sender, EventArgs e)
        {
            // Clears both model strings before navigating, so the results page opens in its
            // no-results state.
            ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelString = "";
            ProjectController.ProjectModel.ResultModel.SimulationResultsModel.Data.ModelStringWithoutShadow = "";
            FormMain.Presenter.GoToResultsPage();
        }

        /// <summary>
        /// Also wired to panelChart in the designer. It records the pixel X where a drag starts;
        /// chartPV_MouseUp turns the distance into days.
        /// </summary>
        private void chartPV_MouseDown(object sender, MouseEventArgs e)
        {
            if (!_dragging)
            {
                Cursor = Cursors.Hand;
                _dragging = true;
                _pointXm = e.X;
            }

            return;
        }

        /// <summary>
        /// Shows the primary-axis value under the cursor, and also the secondary-axis value when
        /// more than one unit is in use. Focusing the chart lets it receive the wheel and Ctrl-key
        /// events handled above.
        /// </summary>
        private void chartPV_MouseMove(object sender, MouseEventArgs e)
        {
            _chartPV.Focus();
            var d = _chartPV.GetValueY1(e.X, e.Y);
            lblSelectedValue.Text = DataValueToString(d);
            lblOtherAxis.Visible = UsedUnits.Count > 1;
            if (UsedUnits.Count > 1)
            {
                d = _chartPV.GetValueY2(e.X, e.Y);
                lblOtherAxis.Text = DataValueToString(d);
            }
            _chartPV.Focus();
        }

        /// <summary>
        /// The curve chart's counterpart of chartPV_MouseMove, without taking focus, since the
        /// curve chart has no wheel or key handlers attached.
        /// </summary>
        private void chartPV_GetKennlinieMouseMove(object sender, MouseEventArgs e)
        {
            var d = _chartPV.GetValueY1(e.X, e.Y);
            lblSelectedValue.Text = DataValueToString(d);
            lblOtherAxis.Visible = UsedUnits.Count > 1;
            if (UsedUnits.Count > 1)
            {
                d = _chartPV.GetValueY2(e.X, e.Y);
                lblOtherAxis.Text = DataValueToString(d);
            }
        }

        /// <summary>
        /// Pans by the drag distance as a share of the rendered window. For example, a 10-day
        /// window spread over 500 pixels dragged 100 pixels right gives -0.2, so the start moves 2
        /// days earlier. Right-button releases return before the drag state is reset.
        /// </summary>
        private void chartPV_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                return;
            }

            if (_dragging)
            {
                var start = _chartPV.ChartAreas[0].AxisX.ValueToPixelPosition(TimeAxis.StartTime.ToOADate());
                var end = _chartPV.ChartAreas[0].AxisX.ValueToPixelPosition(TimeAxis.GetEndTime().ToOADate());
                var renderdLength = (end - start);

                int diffPixel = e.X - _pointXm;
                TimeSpan span = TimeAxis.GetEndTime() - TimeAxis.StartTime;

                double percOffsetRendered;
                // A window that renders with zero width gives no offset instead of dividing by
                // zero.
                if (renderdLength == 0)
                {
                    percOffsetRendered = 0;
                }
                else
                {
                    percOffsetRendered = (-diffPixel / (1.0 * renderdLength));
                }

                var daysToMove = (percOffsetRendered * span.TotalDays).Round(0);
                TimeAxis.StartTime = TimeAxis.StartTime.AddDays(daysToMove);

                if (TimeAxis.StartTime < TimeAxis.MinDate)
                {
                    TimeAxis.StartTime = TimeAxis.MinDate;
                }

                DataChange(TimeAxis.StartTime);
                _chartPV.Focus();
            }
            _dragging = false;

            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Zooms around the cursor. per is the cursor's share of the rendered window. Wheel up
        /// multiplies the span by 1/1.6 and wheel down by 1.6. For example, with an 11-day span, a
        /// cursor at 0.5 and wheel up, renderedStart is start+5, the start moves back 3 days to
        /// start+2, and the count becomes 7 days.
        /// </summary>
        private void chartPV_MouseWheel(object sender, MouseEventArgs e)
        {
            if (_disableEvents)
            {
                return;
            }

            var start = _chartPV.ChartAreas[0].AxisX.ValueToPixelPosition(TimeAxis.StartTime.ToOADate());
            var end = _chartPV.ChartAreas[0].AxisX.ValueToPixelPosition(TimeAxis.GetEndTime().ToOADate());

            double per;
            if ((end - start) > 0)
            {
                per = (e.X - start) / (end - start);
            }
            else
            {
                // When the window has no pixel width, the cursor is treated as sitting at the
                // right end.
                per = 1;
            }


            TimeSpan span = TimeAxis.GetEndTime() - TimeAxis.StartTime;

            var renderedStart = TimeAxis.StartTime.AddDays(((span.TotalDays - 1) * per).Round(0));

            double factor;
            var threshold = 1.6;
            if (span.Days > 31)
            {
                threshold = 1.6;
            }

            if (e.Delta > 0)
            {
                factor = 1 / threshold;
            }
            else
            {
                factor = threshold;
            }


            var daysToMove = (factor * (span.TotalDays - 1) * per).Round(0);

            // Suppressing events while the combo and numeric editor are set keeps their handlers
            // from redrawing before the final DataChange.
            _disableEvents = true;

            TimeAxis.StartTime = renderedStart.AddDays(-1 * (daysToMove));
            if (TimeAxis.StartTime < TimeAxis.MinDate)
            {
                TimeAxis.StartTime = TimeAxis.MinDate;
            }
            TimeAxis.Interval = 0;
            cmbZeitAusgebenIn.SelectedIndex = TimeAxis.Interval;

            // The count is clamped to the 1–365 range of numTagesanzahl.
            TimeAxis.IntervalCount = Math.Abs((int)((factor * span.TotalDays).Round(0)));

            if (TimeAxis.IntervalCount > 365)
            {
                TimeAxis.IntervalCount = 365;
            }
            if (TimeAxis.IntervalCount == 0)
            {
                TimeAxis.IntervalCount = 1;
            }
            numTagesanzahl.Value = TimeAxis.IntervalCount;

            _disableEvents = false;

            DataChange(TimeAxis.StartTime);
        }

        /// <summary>
        /// Wired to cmbSeries, so choosing another carpet series or IV timestamp redraws.
        /// </summary>
        private void AutoSwitch_CheckChanged(object sender, EventArgs e)
        {
            Redraw();
        }

        private void cmbAnzeigeArt_SelectedIndexChanged(object sender, EventArgs e)
        {
            Redraw();
        }

        /// <summary>
        /// Rearranges the layout for the chosen chart type, then redraws. cmbSeries is shared:
        /// carpet mode uses it as the series picker in panelControlsArt, and curve mode uses it as
        /// the timestamp picker in panelControlsKennlinie. The chart spans four columns when the
        /// side info panel is hidden and three when it is shown.
        /// </summary>
        private void cmbSeriesArt_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch ((Diagrammart)cmbSeriesArt.SelectedIndex)
            {
                case Diagrammart.Zeitreihe:
                    panelControlsErtraege.Visible = true;
                    panelControlsKennlinie.Visible = false;
                    panelCtrlDiagrammAnzeige.Visible = true;
                    cmbSeries.Visible = false;
                    lblDiagrammAnzeige.Visible = false;

                    tableLayoutPanelMain.SetCellPosition(panelDiagrammArt, new TableLayoutPanelCellPosition(4, 3));
                    panelDiagrammArt.Visible = false;
                    tableLayoutPanelMain.SetColumnSpan(panelChart, 4);
                    panelControlsArt.SetCellPosition(panelCtrlDiagrammAnzeige, new TableLayoutPanelCellPosition(1, 1));
                    panelControlsArt.SetColumnSpan(panelCtrlDiagrammAnzeige, 2);

                    break;
                case Diagrammart.Carpetplot:
                    panelControlsErtraege.Visible = false;
                    panelControlsKennlinie.Visible = false;
                    panelCtrlDiagrammAnzeige.Visible = false;
                    cmbSeries.Parent = panelControlsArt;
                    cmbSeries.Visible = true;
                    lblDiagrammAnzeige.Visible = true;

                    tableLayoutPanelMain.SetCellPosition(panelDiagrammArt, new TableLayoutPanelCellPosition(4, 3));
                    panelDiagrammArt.Visible = false;
                    tableLayoutPanelMain.SetColumnSpan(panelChart, 4);
                    panelControlsArt.SetCellPosition(cmbSeries, new TableLayoutPanelCellPosition(1, 1));
                    panelControlsArt.SetColumnSpan(cmbSeries, 2);
                    // Rebinds cmbSeries to curve ids, replacing the timestamp list that curve mode
                    // may have bound.
                    FillZeitreihenSelection();

                    break;
                case Diagrammart.Kennlinien:
                    panelControlsErtraege.Visible = false;
                    panelControlsKennlinie.Visible = true;
                    panelCtrlDiagrammAnzeige.Visible = true;
                    cmbSeries.Visible = true;
                    cmbSeries.Parent = panelControlsKennlinie;
                    panelControlsKennlinie.SetCellPosition(cmbSeries, new TableLayoutPanelCellPosition(1, 1));
                    panelControlsKennlinie.SetColumnSpan(cmbSeries, 2);

                    lblDiagrammAnzeige.Visible = false;

                    tableLayoutPanelMain.SetColumnSpan(panelChart, 3);
                    tableLayoutPanelMain.SetCellPosition(panelDiagrammArt, new TableLayoutPanelCellPosition(4, 2));
                    panelDiagrammArt.Visible = true;

                    panelControlsArt.SetCellPosition(panelCtrlDiagrammAnzeige, new TableLayoutPanelCellPosition(1, 1));
                    panelControlsArt.SetColumnSpan(panelCtrlDiagrammAnzeige, 2);

                    // The timestamps must be loaded before Redraw, because DrawKennlinieError
                    // reads the selected timestamp from cmbSeries.
                    AktualisiereIvKennlinien();
                    break;
                default:
                    // Any index outside 0 to 2, including -1, throws here.
                    throw new ArgumentOutOfRangeException();
            }

            // Clearing the preview means a chart type that fails to draw cannot add the previous
            // type's image to the presentation.
            _lastBitmap = null;
            Redraw();
        }

        /// <summary>
        /// Takes the new interval unit and limits the count to one year's worth. Week with 52 or
        /// more becomes 52 weeks from MinDate, month with 12 or more becomes 12 months from
        /// MinDate, and year always becomes 1 from MinDate. Setting numTagesanzahl is not
        /// suppressed, so its handler may redraw before DataChange does.
        /// </summary>
        private void cmbZeitAusgebenIn_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmbZeitAusgebenIn.SelectedIndex == -1 || _disableEvents)
            {
                return;
            }
            TimeAxis.Interval = cmbZeitAusgebenIn.SelectedIndex;
            var newStart = NTP_Datum.Value;


            if (TimeAxis.Interval == 1 && (numTagesanzahl.Value).ToDouble() >= 52)
            {
                newStart = TimeAxis.StartTime = TimeAxis.MinDate;
                numTagesanzahl.Value = 52;
            }
            if (TimeAxis.Interval == 2 && (numTagesanzahl.Value).ToDouble() >= 12)
            {
                newStart = TimeAxis.StartTime = TimeAxis.MinDate;
                numTagesanzahl.Value = 12;
            }
            if (TimeAxis.Interval == 3)
            {
                newStart = TimeAxis.MinDate;
                numTagesanzahl.Value = 1;
            }

            DataChange(newStart);
        }

        /// <summary>
        /// Takes the typed or spun date as the new start; DataChange sets the picker again while
        /// events are suppressed, so this handler does not run twice.
        /// </summary>
        private void NTP_Datum_ValueChanged(object sender, EventArgs e)
        {
            if (_disableEvents)
            {
                return;
            }
            TimeAxis.StartTime = NTP_Datum.Value;
            DataChange(NTP_Datum.Value);
        }

        private void NTP_Datum_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same as ValueChanged, for a date picked from the drop-down.
        /// </summary>
        private void NTP_Datum_CloseUp(object sender, EventArgs e)
        {
            if (_disableEvents)
            {
                return;
            }
            TimeAxis.StartTime = NTP_Datum.Value;
            DataChange(NTP_Datum.Value);
        }

        /// <summary>
        /// Maps the mouse position in the stretched picture box to a pixel of the full-size bitmap
        /// with integer arithmetic. For example, X 291 in a 582-wide box over a 2950-wide bitmap
        /// gives 291·2950/582 = 1475.
        /// </summary>
        private void target_MouseMove(object sender, MouseEventArgs e)
        {
            var target = ((PictureBox)panelChart.Controls[0]);
            var bitm = (Bitmap)target.Image;
            var pixelX = (e.X * bitm.Width) / target.Width;
            var pixelY = (e.Y * bitm.Height) / target.Height;

            var d = _carpetPlot.GetDateAndValueFromXY(pixelX, pixelY);
            lblSelectedValue.Text = DataValueToString(d);
        }

        private void exportToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Copies only in carpet mode. Clipboard errors are logged rather than shown.
            if (cmbSeriesArt.SelectedIndex == 1) //Carpetplot
            {
                try
                {
                    Clipboard.SetImage(_carpetPlot.LastCarpetPlotBitmap);
                }
                catch (Exception ex)
                {
                    AlsavexLoggingConfiguration.GetLogger<ucGrafikAusgabe>().Error("Error in Carpetplot.Clipboard.SetImage", ex);
                }
            }
        }

        /// <summary>
        /// At least one of IV and PV must stay checked. Unchecking IV while PV is off checks PV,
        /// and PV's own handler then redraws; returning here avoids a second redraw.
        /// </summary>
        private void chkKennlinien_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkKennlinieIV.Checked && !chkKennlinieIU.Checked)
            {
                chkKennlinieIU.Checked = true;
                return;
            }
            Redraw();
        }

        /// <summary>
        /// The PV counterpart: unchecking PV while IV is off checks IV, whose handler redraws.
        /// </summary>
        private void chkKennlinie_CheckedChanged(object sender, EventArgs e)
        {
            if (!chkKennlinieIV.Checked && !chkKennlinieIU.Checked)
            {
                chkKennlinieIV.Checked = true;
                return;
            }
            Redraw();
        }

        /// <summary>
        /// Parses the chosen month or day, prefixed with the RS_DataRow resource, in the UI
        /// language culture. Only a changed date resets the timestamp position and reloads the IV
        /// timestamps.
        /// </summary>
        private void dateFormatting(object sender, EventArgs e)
        {
            if (cmbSeriesCarpet.SelectedItem.ToString() == "")
                return;

            var lang = ProgramManagement.Ini.LanguageTag;
            var d = DateTime.Parse(Resources.RS_DataRow + cmbSeriesCarpet.SelectedItem?.ToString(),
                new CultureInfo(lang));
            if (d != _kennlinienSelectedDate)
            {
                this.Cursor = AlsavexCursors.GardazoCursors.WaitCursor;
                _kennlinienSelectedDate = d;
                _carpetSelectedDateIndex = 0;
                AktualisiereIvKennlinien();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the enhanced-simulation parameters modally, then reloads the results page so
        /// changes take effect.
        /// </summary>
        private void labelOnlineReport_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            FormParameter FormParameter = new FormParameter(OptionsGroup.Inst.SimulationEnhanced, true);
            FormParameter.ShowDialog();
            FormParameter.Dispose();

            FormMain.Presenter.GoToResultsPage();
        }

        /// <summary>
        /// Same flow as the other link, opening the simulation-results option group.
        /// </summary>
        private void labelXMLReport_LinkClicked(object sender, Infragistics.Win.FormattedLinkLabel.LinkClickedEventArgs e)
        {
            FormParameter FormParameter = new FormParameter(OptionsGroup.Inst.Simulationsergebnisse, true);
            FormParameter.ShowDialog();
            FormParameter.Dispose();

            FormMain.Presenter.GoToResultsPage();
        }

        /// <summary>
        /// Adds the current chart to the project report after the user enters a caption. There must
        /// be a preview bitmap, and curve mode must have loaded curves. Each report entry gets a
        /// new Guid; a time-series entry keeps its range and curve colours, a carpet entry keeps
        /// the full period and curve id, and a curve entry keeps its flags, timestamp and curves.
        /// </summary>
        private void btnAddDiagramm_Click(object sender, EventArgs e)
        {
            if (_lastBitmap == null)
            {
                return;

            }

            if (_isKennlinieSelected)
            {
                if (ResultsPresenterIvCurves.OutOfMemoryExceptionThrown ||
                    !ResultsPresenterIvCurves.KennlinienVorhanden)
                {
                    return;
                }
            }

            FormBeschriftung objFormBeschriftung = new FormBeschriftung();
            objFormBeschriftung.bildVomDiagramm = _lastBitmap;
            objFormBeschriftung.WithPicture = true;

            if (objFormBeschriftung.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            string strBeschriftung = objFormBeschriftung.Beschriftung;
            objFormBeschriftung.Dispose();

            DiagrammeditorForReport dataHolder = ProjectController.ProjectModel.ResultModel.DataFromDiagrammeditorForProjectReport;

            if (_isSeriesSelected)
            {
                new StatisticsTracker().TrackView(Resources.RS_AddToProjectReport + " " + Resources.RS_Zeitreihe);
                Zeitreihe zeitreihe = new Zeitreihe();
                zeitreihe.Von = NTP_Datum.Value;
                zeitreihe.Bis = TimeAxis.GetEndTime();
                zeitreihe.Id = Guid.NewGuid();
                zeitreihe.Beschriftung = strBeschriftung;

                foreach (var keyValuePair in _selectedCurves_Liniendiagramm)
                {
                    zeitreihe.CurveIds.Add(keyValuePair.Key, keyValuePair.Value.SeriesColor);
                }

                dataHolder.ZeitreihenListe.Add(zeitreihe);
            }

            if (_isCarpetSelected)
            {
                new StatisticsTracker().TrackView(Resources.RS_AddToProjectReport + " " + Resources.RS_Carpetplot);
                Carpetplot carpetplot = new Carpetplot();
                carpetplot.Von = TimeAxis.MinDate;
                carpetplot.Bis = TimeAxis.MaxDate;
                carpetplot.CurveId = cmbSeries.SelectedValue.ToString();
                carpetplot.Id = Guid.NewGuid();
                carpetplot.Beschriftung = strBeschriftung;

                dataHolder.CarpetplotListe.Add(carpetplot);
            }

            if (_isKennlinieSelected)
            {
                new StatisticsTracker().TrackView(Resources.RS_AddToProjectReport + " " + Resources.RS_Kennlinien);
                Kennlinie kennlinie = new Kennlinie();
                kennlinie.HasIV = chkKennlinieIV.Checked;
                kennlinie.HasPV = chkKennlinieIU.Checked;
                // The report stores both the seconds value and the displayed string, so the entry
                // can be redrawn later without cmbSeries.
                kennlinie.Timestamp = GetTimesecondsForOneDayFromSelectedTimestamp();
                kennlinie.Timestring = cmbSeries.SelectedItem.ToString();
                kennlinie.Id = Guid.NewGuid();
                kennlinie.Beschriftung = strBeschriftung;

                foreach (var keyValuePair in _selectedCurves_Kennlinie)
                {
                    kennlinie.CurveIds.Add(keyValuePair.Key,
                        new KeyValuePair<string, Color>(keyValuePair.Value.SeriesName, keyValuePair.Value.SeriesColor));
                }

                kennlinie.Startdate = _kennlinienSelectedDate;


                dataHolder.KennlinienListe.Add(kennlinie);
            }
        }

        /// <summary>
        /// Parses the chosen timestamp with dateTimeCustomFormat, moves it into the year of
        /// _firstMinResultDate with seconds dropped, and returns the seconds since that origin. For
        /// example, 2 January 13:00 gives 86400 + 46800 = 133200. If parsing fails, it logs and
        /// shows the error and returns 0.
        /// </summary>
        private int GetTimesecondsForOneDayFromSelectedTimestamp()
        {
            var timestampString = cmbSeries.SelectedItem.ToString();

            DateTime timeStamp = _firstMinResultDate;
            try
            {
                timeStamp = DateTime.ParseExact(timestampString, dateTimeCustomFormat, CultureInfo.InvariantCulture);
                timeStamp =
                    new DateTime(_firstMinResultDate.Year, timeStamp.Month, timeStamp.Day, timeStamp.Hour, timeStamp.Minute, 0);
            }
            catch (Exception ex)
            {
                string errorMessage = Resources.RS_FehlerBeiKonvertierungDerDaten + "'"+timestampString+"'"  + "\n" + ex.Message + "\n\n";
                _logger.Error(errorMessage, ex);
                ProgramManagement.ShowErrorWithMantisReporting(errorMessage, ex);
            }

            return (int)(timeStamp - _firstMinResultDate).TotalSeconds;
        }

        /// <summary>
        /// Opens the dialog that lists the diagrams already added to the presentation.
        /// </summary>
        private void btnProjektreport_Click(object sender, EventArgs e)
        {
            FormDiagrammReport frmReport = new FormDiagrammReport();
            frmReport.ShowDialog();
        }
    }
}
