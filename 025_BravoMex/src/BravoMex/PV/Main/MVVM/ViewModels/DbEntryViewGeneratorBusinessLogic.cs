/*
 * Drives the generator entry view and its line chart of fuel consumption over load. The
 * constructor reads the generator view settings, offers phase counts 1 to 3, and builds one series
 * of five points at loads 0, 25, 50, 75 and 100 from the view model's consumption values. It also
 * listens to every property change of the view model. Each change rewrites the Y values of those
 * existing points in place, so the chart follows edits without rebuilding the series.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.ViewModels;
using DefaultGeometries = LiveCharts.Wpf.DefaultGeometries;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DbEntryViewGeneratorBusinessLogic : DbEntryViewProductBaseBusinessLogic<ProductGeneratorViewModel<ProductsGenerator>, ProductsGenerator>
    {
        #region Fields
        private ChartValues<ObservablePoint> _valuesStartingAtZero;
        private SeriesCollection _graphData;
        private List<int> _phases;
        #endregion


        #region CTOR.
        
        public DbEntryViewGeneratorBusinessLogic() : base(PublicViewId.DbEntryViewGeneratorWindow)
        {
            if (IsInDesignMode) { return; }

            // IsLoading stays true for the whole setup and is cleared only after the graph exists.
            IsLoading = true;

            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.Generator];
            // The handler is attached before InitializeGraph runs. Until then the point list is
            // null and UpdateSeries does nothing.
            Model.ViewModel.PropertyChanged += OnPropertyChanged;

            Phases = new List<int> { 1, 2, 3 };
            InitializeGraph();

            IsLoading = false;
        }

        #endregion


        #region Properties
        public List<int> Phases { get => _phases; set => Set(ref _phases, value); }
        public SeriesCollection GraphData { get => _graphData; set => Set(ref _graphData, value); }
        #endregion


        #region Private Methods
        /// <summary>
        /// Finds the point whose X equals lastPoint and sets its Y. An X outside 0, 25, 50, 75 and
        /// 100 matches nothing and is ignored. Changing Y on the existing ObservablePoint lets the
        /// chart redraw that point alone.
        /// </summary>
        private void UpdateSeries(int lastPoint, double value)
        {
            var valueToUpdate = _valuesStartingAtZero?.FirstOrDefault(x => x.X == lastPoint);
            if (valueToUpdate != null)
            {
                valueToUpdate.Y = value;
            }
        }
        /// <summary>
        /// Whatever property changed, all five points are refreshed. A point keeps its old value
        /// while CheckIfPropertyHasErrors returns true for its property.
        /// </summary>
        private void OnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!CheckIfPropertyHasErrors(nameof(Model.ViewModel.FuelConsumptionAt0)))
            {
                UpdateSeries(0, Model.ViewModel.FuelConsumptionAt0);
            }

            if (!CheckIfPropertyHasErrors(nameof(Model.ViewModel.FuelConsumptionAt25)))
            {
                UpdateSeries(25, Model.ViewModel.FuelConsumptionAt25);
            }

            if (!CheckIfPropertyHasErrors(nameof(Model.ViewModel.FuelConsumptionAt50)))
            {
                UpdateSeries(50, Model.ViewModel.FuelConsumptionAt50);
            }

            if (!CheckIfPropertyHasErrors(nameof(Model.ViewModel.FuelConsumptionAt75)))
            {
                UpdateSeries(75, Model.ViewModel.FuelConsumptionAt75);
            }

            if (!CheckIfPropertyHasErrors(nameof(Model.ViewModel.FuelConsumptionAt100)))
            {
                UpdateSeries(100, Model.ViewModel.FuelConsumptionAt100);
            }
        }
        private void InitializeGraph()
        {
            // These X values are the keys UpdateSeries searches for, so they must match the
            // numbers used in OnPropertyChanged.
            _valuesStartingAtZero = new ChartValues<ObservablePoint>
            {
                new ObservablePoint(0, Model.ViewModel.FuelConsumptionAt0),
                new ObservablePoint(25, Model.ViewModel.FuelConsumptionAt25),
                new ObservablePoint(50, Model.ViewModel.FuelConsumptionAt50),
                new ObservablePoint(75, Model.ViewModel.FuelConsumptionAt75),
                new ObservablePoint(100, Model.ViewModel.FuelConsumptionAt100)
            };

            // LineSmoothness 0 draws straight segments between the points, and the transparent
            // fill leaves the area under the line empty.
            var series = new LineSeries()
            {
                Title = Resources.RS_Brennstoffverbrauch,
                PointGeometry = DefaultGeometries.Circle,
                Values = _valuesStartingAtZero,
                StrokeThickness = 2,
                Fill = Brushes.Transparent,
                Stroke = ProgramManagement.ProgramManagement.Gui.Brushes.DiagramColorBlue,
                LineSmoothness = 0
            };


            GraphData = new SeriesCollection
            {
                series
            };
        }
        #endregion
    }
}
