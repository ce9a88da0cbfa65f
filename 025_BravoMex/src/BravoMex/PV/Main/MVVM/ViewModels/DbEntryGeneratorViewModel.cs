/*
 * Edits an AC generator product entry. Each property setter writes the value to Model.DbEntry and
 * then to its own backing field, so the entry and the bound view stay in step. After the base
 * setup, the constructor picks the view settings for the ProductAcGenerator entry type. Initialize
 * then copies every stored value into the properties while IsLoading is true. The five fuel
 * consumption values also drive a line chart with points at x = 0, 25, 50, 75 and 100.
 * SetGraphData builds that chart once, and afterwards each fuel setter moves the matching point's
 * Y value in place.
 */
using System.Collections.Generic;
using System.Linq;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DbEntryGeneratorViewModel : DbEntryProductBaseViewModel<ProductsGenerator>
    {
        #region constructors

        public DbEntryGeneratorViewModel() : base(HandshakeToken.DbEntryAC_Generator)
        {
            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.ProductAcGenerator];
            Initialize();   // Letzte Zeile, hier ist der Konstruktor fertig
        }

        #endregion

        #region properties

        public double AC_RatedVoltage
        {
            get => _AC_RatedVoltage;
            set
            {
                // The model is written before Set, so Model.DbEntry holds the value even when Set
                // finds it unchanged and raises no notification.
                Model.DbEntry.AC_RatedVoltage = value;
                Set(ref _AC_RatedVoltage, value);
            }
        }

        public double AC_RatedCurrent
        {
            get => _AC_RatedCurrent;
            set
            {
                Model.DbEntry.AC_RatedCurrent = value;
                Set(ref _AC_RatedCurrent, value);
            }
        }
        
        public double AC_RatedPower
        {
            get => _AC_RatedPower;
            set
            {
                Model.DbEntry.AC_RatedPower = value;
                Set(ref _AC_RatedPower, value);
            }
        }

        public double AC_MaxPower
        {
            get => _AC_MaxPower;
            set
            {
                Model.DbEntry.AC_MaxPower = value;
                Set(ref _AC_MaxPower, value);
                // AC_RatedPower is announced again so any binding or validation on the rated power
                // is re-read after the maximum changes. Its value is left as it was.
                RaisePropertyChanged(nameof(AC_RatedPower));
            }
        }
        
        public int NumberOfPhases
        {
            get => _NumberOfPhases;
            set
            {
                Model.DbEntry.NumberOfPhases = value;
                Set(ref _NumberOfPhases, value);
            }
        }

        public double FuelConsumptionAt0
        {
            get => _FuelConsumptionAt0;
            set
            {
                Model.DbEntry.FuelConsumptionAt0 = value;
                Set(ref _FuelConsumptionAt0, value);
                // Inside Initialize the chart is not built yet, so this call does nothing there.
                // The chart is built afterwards from the properties filled here.
                SetYValueOfObservablePoint(0, value);
            }
        }

        public double FuelConsumptionAt25
        {
            get => _FuelConsumptionAt25;
            set
            {
                Model.DbEntry.FuelConsumptionAt25 = value;
                Set(ref _FuelConsumptionAt25, value);
                SetYValueOfObservablePoint(25, value);
            }
        }

        public double FuelConsumptionAt50
        {
            get => _FuelConsumptionAt50;
            set
            {
                Model.DbEntry.FuelConsumptionAt50 = value;
                Set(ref _FuelConsumptionAt50, value);
                SetYValueOfObservablePoint(50, value);
            }
        }

        public double FuelConsumptionAt75
        {
            get => _FuelConsumptionAt75;
            set
            {
                Model.DbEntry.FuelConsumptionAt75 = value;
                Set(ref _FuelConsumptionAt75, value);
                SetYValueOfObservablePoint(75, value);
            }
        }

        public double FuelConsumptionAt100
        {
            get => _FuelConsumptionAt100;
            set
            {
                Model.DbEntry.FuelConsumptionAt100 = value;
                Set(ref _FuelConsumptionAt100, value);
                SetYValueOfObservablePoint(100, value);
            }
        }

        public List<int> Phases
        {
            get => _Phases;
            set => Set(ref _Phases, value);
        }

        public SeriesCollection GraphData
        {
            get => _GraphData;
            set => Set(ref _GraphData, value);
        }

        #endregion
        
        #region methods

        /// <summary>
        /// Each stored value goes through its setter so that the backing fields and the model
        /// agree. IsLoading wraps the copying, and SetGraphData runs last because it reads the fuel
        /// properties that were just set.
        /// </summary>
        private void Initialize()
        {
            IsLoading = true;
            AC_RatedVoltage = Model.DbEntry.AC_RatedVoltage;
            AC_RatedCurrent = Model.DbEntry.AC_RatedCurrent;
            AC_RatedPower = Model.DbEntry.AC_RatedPower;
            AC_MaxPower = Model.DbEntry.AC_MaxPower;
            Phases = new List<int> { 1, 2, 3 };
            NumberOfPhases = Model.DbEntry.NumberOfPhases;
            FuelConsumptionAt0 = Model.DbEntry.FuelConsumptionAt0;
            FuelConsumptionAt25 = Model.DbEntry.FuelConsumptionAt25;
            FuelConsumptionAt50 = Model.DbEntry.FuelConsumptionAt50;
            FuelConsumptionAt75 = Model.DbEntry.FuelConsumptionAt75;
            FuelConsumptionAt100 = Model.DbEntry.FuelConsumptionAt100;
            IsLoading = false;

            SetGraphData();
        }

        /// <summary>
        /// Finds the point whose X equals x and changes its Y in place, which lets LiveCharts
        /// redraw the line without rebuilding the series. If the chart does not exist yet or no
        /// point has that X, nothing happens. Example: setting FuelConsumptionAt50 to 12.5 moves
        /// the point (50, old) to (50, 12.5).
        /// </summary>
        private void SetYValueOfObservablePoint(int x, double value)
        {
            ObservablePoint point = _FuelConsumptionValues?.FirstOrDefault(o => o.X == x);
            if (point != null)
            {
                point.Y = value;
            }
        }

        private void SetGraphData()
        {
            // These X values must match the keys that the fuel setters pass to
            // SetYValueOfObservablePoint. A setter whose key is missing here would no longer move
            // any point.
            _FuelConsumptionValues = new ChartValues<ObservablePoint>
            {
                new ObservablePoint(0, FuelConsumptionAt0),
                new ObservablePoint(25, FuelConsumptionAt25),
                new ObservablePoint(50, FuelConsumptionAt50),
                new ObservablePoint(75, FuelConsumptionAt75),
                new ObservablePoint(100, FuelConsumptionAt100)
            };

            // The same ChartValues instance is kept in _FuelConsumptionValues and used as the
            // series Values, which is why later in-place Y changes appear on the chart.
            // LineSmoothness 0 draws straight segments between points.
            GraphData = new SeriesCollection
            {
                new LineSeries
                {
                    Title = Infrastructure.Resources.Properties.Resources.RS_Brennstoffverbrauch,
                    PointGeometry = DefaultGeometries.Circle,
                    Values = _FuelConsumptionValues,
                    StrokeThickness = 2,
                    Fill = System.Windows.Media.Brushes.Transparent,
                    Stroke = ProgramManagement.ProgramManagement.Gui.Brushes.DiagramColorBlue,
                    LineSmoothness = 0
                }
            };
        }

        #endregion
        private double _AC_RatedVoltage;
        private double _AC_RatedCurrent;
        private double _AC_RatedPower;
        private double _AC_MaxPower;
        private int _NumberOfPhases;
        private double _FuelConsumptionAt0;
        private double _FuelConsumptionAt25;
        private double _FuelConsumptionAt50;
        private double _FuelConsumptionAt75;
        private double _FuelConsumptionAt100;
        /// <summary>
        /// Shared with the chart series; null until SetGraphData runs.
        /// </summary>
        private ChartValues<ObservablePoint> _FuelConsumptionValues;
        private SeriesCollection _GraphData;
        private List<int> _Phases;
    }
}
