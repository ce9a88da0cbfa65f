/*
 * Builds a chart of an efficiency curve from the eight values E0 to E100, which sit at load points
 * 0, 5, 10, 20, 30, 50, 75 and 100. The constructor draws the chart once, then listens to the view
 * model's PropertyChanged. When one of those eight properties changes and none of them has a
 * validation error, UpdateInternal rebuilds the whole series collection. The chart has two series:
 * a straight-segment line through the points, with extra curved points between 0 and 5 when E0 is
 * zero, and circle markers on the eight measured points only.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.ViewModels;
using static BravoMex.PV.Main.ProgramManagement.ProgramManagement;

#endregion

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// Adds the efficiency chart on top of the base product entry logic for any entry type that
    /// carries an efficiency curve.
    /// </summary>
    public class DbEntryViewProductBaseWithEtaCurveBusinessLogic<TViewModel, TDbEntry> : DbEntryViewProductBaseBusinessLogic<TViewModel, TDbEntry>
        where TViewModel : ProductBaseWithEtaCurveViewModel<TDbEntry>
        where TDbEntry : ProductsBaseWithEtaCurve, new ()
    {
        #region Fields

        /// <summary>
        /// Names of the eight properties whose changes trigger a redraw; it stays null in design
        /// mode because the constructor returns early.
        /// </summary>
        private readonly List<string> _dependentPropertyNames;

        /// <summary>
        /// Holds the eight measured points only, with no interpolated ones; the scatter series
        /// shows exactly this list.
        /// </summary>
        private ChartValues<ObservablePoint> _zeroCurveEfficiencyValues;

        #endregion

        #region Constructors

        public DbEntryViewProductBaseWithEtaCurveBusinessLogic(PublicViewId token)
            : base(token)
        {
            // In design mode nothing is set up: no property list, no chart and no change handler.
            if (IsInDesignMode) return;

            _dependentPropertyNames = new List<string>();
            _dependentPropertyNames.Add(nameof(Model.ViewModel.E0));
            _dependentPropertyNames.Add(nameof(Model.ViewModel.E5));
            _dependentPropertyNames.Add(nameof(Model.ViewModel.E10));
            _dependentPropertyNames.Add(nameof(Model.ViewModel.E20));
            _dependentPropertyNames.Add(nameof(Model.ViewModel.E30));
            _dependentPropertyNames.Add(nameof(Model.ViewModel.E50));
            _dependentPropertyNames.Add(nameof(Model.ViewModel.E75));
            _dependentPropertyNames.Add(nameof(Model.ViewModel.E100));

            // The first draw happens before the handler is attached, so the chart reflects the
            // values present at construction.
            UpdateInternal();

            Model.ViewModel.PropertyChanged += Model_PropertyChanged;
        }

        #endregion

        #region Properties

        private SeriesCollection _seriesCollection_Eta_Curves;
        public SeriesCollection SeriesCollection_Eta_Curves
        {
            get { return _seriesCollection_Eta_Curves; }
            set { Set(ref _seriesCollection_Eta_Curves, value, false, nameof(SeriesCollection_Eta_Curves)); }
        }

        #endregion

        #region Private event controlled functions

        /// <summary>
        /// Ignores changes to any other property, and skips the redraw while any of the eight
        /// values fails validation, so the chart keeps its last valid state.
        /// </summary>
        private void Model_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (!_dependentPropertyNames.Contains(e.PropertyName))
            {
                return;
            }

            if (GetErrorMessagesForDependentPropertyNames())
            {
                return;
            }

            UpdateInternal();
        }

        /// <summary>
        /// Returns true as soon as one of the eight properties reports an error, checked in order
        /// from E0 to E100; it returns false only when all eight are free of errors.
        /// </summary>
        private bool GetErrorMessagesForDependentPropertyNames()
        {
            if (CheckIfPropertyHasErrors(nameof(Model.ViewModel.E0)))
            {
                return true;
            }

            if (CheckIfPropertyHasErrors(nameof(Model.ViewModel.E5)))
            {
                return true;
            }

            if (CheckIfPropertyHasErrors(nameof(Model.ViewModel.E10)))
            {
                return true;
            }

            if (CheckIfPropertyHasErrors(nameof(Model.ViewModel.E20)))
            {
                return true;
            }

            if (CheckIfPropertyHasErrors(nameof(Model.ViewModel.E30)))
            {
                return true;
            }

            if (CheckIfPropertyHasErrors(nameof(Model.ViewModel.E50)))
            {
                return true;
            }

            if (CheckIfPropertyHasErrors(nameof(Model.ViewModel.E75)))
            {
                return true;
            }

            if (CheckIfPropertyHasErrors(nameof(Model.ViewModel.E100)))
            {
                return true;
            }

            return false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Replaces the series collection on each call instead of editing the existing series, so
        /// bindings receive a new collection through the property setter.
        /// </summary>
        private void UpdateInternal()
        {
            ChartValues<ObservablePoint> values = new ChartValues<ObservablePoint>();

            values.Add(new ObservablePoint(0, Model.ViewModel.E0));
            values.Add(new ObservablePoint(5, Model.ViewModel.E5));
            values.Add(new ObservablePoint(10, Model.ViewModel.E10));
            values.Add(new ObservablePoint(20, Model.ViewModel.E20));
            values.Add(new ObservablePoint(30, Model.ViewModel.E30));
            values.Add(new ObservablePoint(50, Model.ViewModel.E50));
            values.Add(new ObservablePoint(75, Model.ViewModel.E75));
            values.Add(new ObservablePoint(100, Model.ViewModel.E100));

            _zeroCurveEfficiencyValues = values;

            // Line points go in ascending x order. Any interpolated points between 0 and 5 are
            // placed between the E0 and E5 points, so the straight segments follow the curve
            // there.
            ChartValues<ObservablePoint> lineValues = new ChartValues<ObservablePoint>();

            lineValues.Add(new ObservablePoint(0, Model.ViewModel.E0));

            // This yields points only when E0 is zero; for any other E0 it returns null and the
            // line goes straight from 0 to 5.
            List<(double x, double y)> xys = MathExponentialInterpolation(0, Model.ViewModel.E0, 5, Model.ViewModel.E5);

            if (xys != null)
            {
                foreach ((double x, double y) xy in xys)
                {
                    lineValues.Add(new ObservablePoint(xy.x, xy.y));
                }
            }

            lineValues.Add(new ObservablePoint(5, Model.ViewModel.E5));
            lineValues.Add(new ObservablePoint(10, Model.ViewModel.E10));
            lineValues.Add(new ObservablePoint(20, Model.ViewModel.E20));
            lineValues.Add(new ObservablePoint(30, Model.ViewModel.E30));
            lineValues.Add(new ObservablePoint(50, Model.ViewModel.E50));
            lineValues.Add(new ObservablePoint(75, Model.ViewModel.E75));
            lineValues.Add(new ObservablePoint(100, Model.ViewModel.E100));

            LineSeries lineSeriesEta = new LineSeries
            {
                Title = Resources.RS_Wirkungsgrad,
                PointGeometry = LiveCharts.Wpf.DefaultGeometries.None,
                Values = lineValues,
                StrokeThickness = 2,
                Fill = Brushes.Transparent,
                Stroke = Gui.Brushes.DiagramColorBlue,
                LineSmoothness = 0
            };

            ScatterSeries scatterSeriesEta = new ScatterSeries
            {
                Title = Resources.RS_Wirkungsgrad,
                PointGeometry = LiveCharts.Wpf.DefaultGeometries.Circle,
                Values = _zeroCurveEfficiencyValues,
                StrokeThickness = 2,
                Fill = Brushes.Transparent,
                Stroke = Gui.Brushes.DiagramColorBlue,
            };

            SeriesCollection_Eta_Curves = new SeriesCollection
            {
                lineSeriesEta,
                scatterSeriesEta
            };
        }

        /// <summary>
        /// Fits y = slope·ln(x) + intercept through (1e-6, 0) and (row1x, row1y). Steps x from 1e-6
        /// toward row1x in steps of about a tenth of the span, then reshapes each y as y³/row1y².
        /// At x = row1x this reshaping gives back row1y. Example with row1y = 80 and row1x = 5: the
        /// slope is about 80 / 15.43 ≈ 5.19, so at x ≈ 2.5 the fit gives about 76.4, and after
        /// reshaping about 69.7.
        /// </summary>
        private List<(double x, double y)> MathExponentialInterpolation(double row0x, double row0y, double row1x, double row1y)
        {
            if (row0x != 0 || row0y != 0) return null;
            try
            {
                // x = 0 is moved to 1e-6 because ln(0) is negative infinity; at that x the fit
                // gives exactly y = 0.
                row0x = 1E-6;

                double logX0 = Math.Log(row0x);
                double logX1 = Math.Log(row1x);

                double slope = (row1y - row0y) / (logX1 - logX0);
                double intercept = row0y - slope * logX0;

                List<(double x, double y)> xys = new List<(double x, double y)>();

                double stepSize = (row1x - row0x) / 10.0;
                for (double xi = row0x; xi < row1x; xi += stepSize)
                {
                    double yi = slope * Math.Log(xi) + intercept;

                    // When row1y is zero the reshaping is skipped, so the plain logarithmic values
                    // are kept.
                    if (row1y != 0) yi = yi * yi * yi / row1y / row1y;

                    xys.Add((xi, yi));
                }

                return xys;
            }
            catch (Exception)
            {
            }

            return null;
        }

        #endregion
    }
}
