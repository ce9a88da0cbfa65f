/*
 * Keeps a product's eta curve, meaning eight values at load percentages 0, 5, 10, 20, 30, 50, 75
 * and 100, in step with the database entry held by the model, and plots them as one line chart.
 * Each property setter writes into the entry first, then updates its backing field and notifies,
 * then redraws the chart only when the entry's E properties pass validation. InitEtaCurves needs
 * Model.DbEntry to be set; it copies the stored values in through the setters and then draws the
 * chart without checking validity.
 */
using FluentValidation.Results;
using GalaSoft.MvvmLight;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.DBModel;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DbEntryProductBaseWithEtaCurveViewModel<T> : DbEntryProductBaseViewModel<T> where T : ProductsBaseWithEtaCurve, new()
    {
        /// <summary>
        /// Replaced as a whole on every redraw, never edited in place.
        /// </summary>
        private SeriesCollection m_SeriesCollection_Eta_Curves;
        /// <summary>
        /// Points of the last drawn series, with x as the load percentage and y as the value.
        /// </summary>
        private ChartValues<ObservablePoint> m_ChartValues_Eta_Curves;
        /// <summary>
        /// Backing fields for the properties below; the chart reads these through the properties,
        /// not from the entry.
        /// </summary>
        private double m_E0;
        private double m_E5;
        private double m_E10;
        private double m_E20;
        private double m_E30;
        private double m_E50;
        private double m_E75;
        private double m_E100;

        #region Constructors

        public DbEntryProductBaseWithEtaCurveViewModel(HandshakeToken token) : base(token)
        {
        }

        #endregion

        #region Properties

        public double E0
        {
            get => m_E0;
            // The entry is written before Set so the validation in UpdateSeries_Eta_Curves sees
            // the new value; Set only raises a change when the value differs, but the entry write
            // and the redraw attempt happen either way.
            set
            {
                ((ProductsBaseWithEtaCurve)Model.DbEntry).E0 = value;
                Set(ref m_E0, value);
                UpdateSeries_Eta_Curves(0, value);
            }
        }
        public double E5
        {
            get => m_E5;
            set
            {
                ((ProductsBaseWithEtaCurve)Model.DbEntry).E5 = value;
                Set(ref m_E5, value);
                UpdateSeries_Eta_Curves(5, value);
            }
        }
        public double E10
        {
            get => m_E10;
            set
            {
                ((ProductsBaseWithEtaCurve)Model.DbEntry).E10 = value;
                Set(ref m_E10, value);
                UpdateSeries_Eta_Curves(10, value);
            }
        }
        public double E20
        {
            get => m_E20;
            set
            {
                ((ProductsBaseWithEtaCurve)Model.DbEntry).E20 = value;
                Set(ref m_E20, value);
                UpdateSeries_Eta_Curves(20, value);
            }
        }
        public double E30
        {
            get => m_E30;
            set
            {
                ((ProductsBaseWithEtaCurve)Model.DbEntry).E30 = value;
                Set(ref m_E30, value);
                UpdateSeries_Eta_Curves(30, value);
            }
        }
        public double E50
        {
            get => m_E50;
            set
            {
                ((ProductsBaseWithEtaCurve)Model.DbEntry).E50 = value;
                Set(ref m_E50, value);
                UpdateSeries_Eta_Curves(50, value);
            }
        }
        public double E75
        {
            get => m_E75;
            set
            {
                ((ProductsBaseWithEtaCurve)Model.DbEntry).E75 = value;
                Set(ref m_E75, value);
                UpdateSeries_Eta_Curves(75, value);
            }
        }
        public double E100
        {
            get => m_E100;
            set
            {
                ((ProductsBaseWithEtaCurve)Model.DbEntry).E100 = value;
                Set(ref m_E100, value);
                UpdateSeries_Eta_Curves(100, value);
            }
        }
        /// <summary>
        /// Rebuilds the chart from all eight properties, not only the changed one; if any E value
        /// fails validation, the previous chart stays on screen.
        /// </summary>
        private void UpdateSeries_Eta_Curves(int percent, double value)
        {
            if (!IsEtaCurveValid((ProductsBaseWithEtaCurve)Model.DbEntry))
                return;

            Series_Eta_Curves();
        }

        private bool IsEtaCurveValid(ProductsBaseWithEtaCurve etaCurve)
        {
            var validator = new ProductsBaseWithEtaCurveValidator<ProductsBaseWithEtaCurve>();
            var result = validator.Validate(etaCurve);
            // A failure counts only when its property name starts with "E" and the rest, after
            // removing every "E", parses as an integer; for example "E75" becomes "75" and counts,
            // so errors on other properties do not block the chart.
            return !result.Errors.Any(failure => failure.PropertyName.StartsWith("E") && int.TryParse(failure.PropertyName.Replace("E", ""), out int number));
        }
        #endregion

        #region Diagram Eta-Kenlinien

        public SeriesCollection SeriesCollection_Eta_Curves
        {
            get => m_SeriesCollection_Eta_Curves;
            set => Set(ref m_SeriesCollection_Eta_Curves, value);
        }
        private void Series_Eta_Curves()
        {
            var viewModel = this;
            // The x positions are fixed, so the line always has eight points in ascending load
            // order.
            viewModel.m_ChartValues_Eta_Curves = new ChartValues<ObservablePoint>
                {
                    new ObservablePoint(0, E0),
                    new ObservablePoint(5, E5),
                    new ObservablePoint(10, E10),
                    new ObservablePoint(20, E20),
                    new ObservablePoint(30, E30),
                    new ObservablePoint(50, E50),
                    new ObservablePoint(75, E75),
                    new ObservablePoint(100, E100)
                };
            // LineSmoothness 0 draws straight segments between the points, and the transparent
            // fill leaves the area under the line empty.
            var lineSeries = new LineSeries
            {
                Title = Resources.RS_Wirkungsgrad,
                PointGeometry = DefaultGeometries.Circle,
                Values = m_ChartValues_Eta_Curves,
                StrokeThickness = 2,
                Fill = Brushes.Transparent,
                Stroke = ProgramManagement.ProgramManagement.Gui.Brushes.DiagramColorBlue,
                LineSmoothness = 0
            };

            var seriesCollection = new SeriesCollection
            {
                lineSeries
            };

            // Setting a new collection through the property raises the change notification that
            // makes the bound chart swap its series.
            SeriesCollection_Eta_Curves = seriesCollection;
        }
        /// <summary>
        /// Initialisiert das Diagramm der Eta-Kennlinien
        /// </summary>
        protected void InitEtaCurves()
        {
            IsLoading = true;
            // Each assignment writes the same value back to the entry and may redraw the chart
            // while the later fields still hold earlier values.
            E0 = ((ProductsBaseWithEtaCurve)Model.DbEntry).E0;
            E5 = ((ProductsBaseWithEtaCurve)Model.DbEntry).E5;
            E10 = ((ProductsBaseWithEtaCurve)Model.DbEntry).E10;
            E20 = ((ProductsBaseWithEtaCurve)Model.DbEntry).E20;
            E30 = ((ProductsBaseWithEtaCurve)Model.DbEntry).E30;
            E50 = ((ProductsBaseWithEtaCurve)Model.DbEntry).E50;
            E75 = ((ProductsBaseWithEtaCurve)Model.DbEntry).E75;
            E100 = ((ProductsBaseWithEtaCurve)Model.DbEntry).E100;
            IsLoading = false;
            // This final redraw uses all eight copied values and runs even when validation fails,
            // so the stored curve is always shown after loading.
            Series_Eta_Curves();
        }
        #endregion
    }
}
