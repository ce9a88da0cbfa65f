/*
 * Backs a battery database-entry window, where the user enters life-cycle counts at X values 20,
 * 40, 60 and 80 and capacity values at X values 0.167 to 100, and both sets are shown as line
 * charts. The constructor loads the window settings, subscribes to the product view model's
 * PropertyChanged event and then runs Init, which builds the chart point collections. After that,
 * each edited field changes only the Y of its matching chart point. The handler also recomputes
 * the resulting rated voltage and sets which reference label shows text.
 */
using GalaSoft.MvvmLight.Command;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Models.ViewModels;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Messenger.Tokens;
using System.Windows.Media;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public class DbEntryViewBatteryBusinessLogic : DbEntryViewProductBaseBusinessLogic<ProductBatteryViewModel<ProductsBattery>, ProductsBattery>
    {
        /// <summary>
        /// Shared by the calculate command and the closed-system check that sets the reference
        /// labels.
        /// </summary>
        readonly BatteryLifeCyclesCalculator lifeCyclesCalculator;

        /// <summary>
        /// Chart points are edited in place rather than rebuilt, so the series created in Init
        /// keeps pointing at these same collections.
        /// </summary>
        ChartValues<ObservablePoint> LifeCycles { get; set; }
        ChartValues<ObservablePoint> LifeCyclesGraph { get; set; }

        SeriesCollection graphDataCycles;
        SeriesCollection graphDataCapacity;

        double resultingRatedVoltage;
        string referenceForCalculationAt40;
        string referenceForCalculationAt60;

        Dictionary<System.Enum, string> batteryTypes;

        public DbEntryViewBatteryBusinessLogic() : base(PublicViewId.DbEntryViewBatteryWindow)
        {
            // In the designer the calculator, settings, subscription and charts are all skipped,
            // so every chart-related member stays null.
            if (IsInDesignMode)
                return;

            lifeCyclesCalculator = new BatteryLifeCyclesCalculator();

            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.Battery];

            // The subscription comes before Init, so events raised before then find LifeCycles
            // null, and ChangePointValue's null-conditional turns them into no-ops.
            Model.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            Init();
        }
        public Dictionary<System.Enum, string> BatteryTypes
        {
            get => batteryTypes;
            set => Set(ref batteryTypes, value);
        }
        public double ResultingRatedVoltage
        {
            get => resultingRatedVoltage;
            set => Set(ref resultingRatedVoltage, value);
        }

        /// <summary>
        /// Cells in series times the voltage per cell; for example, 12 cells at 3.2 give 38.4. This
        /// runs once in Init and again whenever either input changes.
        /// </summary>
        void ChangeRatedVoltage()
        {
            ResultingRatedVoltage = Model.ViewModel.NumberOfCellsSerie * Model.ViewModel.RatedVoltage;
        }

        public string ReferenceForCalculationAt40
        {
            get => referenceForCalculationAt40;
            set => Set(ref referenceForCalculationAt40, value);
        }
        public string ReferenceForCalculationAt60
        {
            get => referenceForCalculationAt60;
            set => Set(ref referenceForCalculationAt60, value);
        }

        public SeriesCollection GraphDataCycles
        {
            get => graphDataCycles;
            set => Set(ref graphDataCycles, value);
        }
        public SeriesCollection GraphDataCapacity
        {
            get => graphDataCapacity;
            set => Set(ref graphDataCapacity, value);
        }

        public ICommand CalculateLifeCyclesCommand
        {
            // Each read of the property creates a new RelayCommand around the same method.
            get => new RelayCommand(CalculateLifeCycles);
        }

        /// <summary>
        /// Finds the first point whose X exactly equals value and replaces its Y. Exact double
        /// comparison matches because Init and the switch use the same literals, such as 0.167. If
        /// the collection is null or no point matches, nothing changes.
        /// </summary>
        void ChangePointValue(double value, double newValue, ChartValues<ObservablePoint> chartValues)
        {
            var observablePoint = chartValues?.FirstOrDefault(x => x.X == value);
            if (observablePoint != null)
                observablePoint.Y = newValue;
        }

        /// <summary>
        /// Results are read by position, so index 0 to 3 map to 20, 40, 60 and 80, and fewer than
        /// four entries would throw. Each assignment raises PropertyChanged, which moves the
        /// matching chart point through ViewModel_PropertyChanged.
        /// </summary>
        void CalculateLifeCycles()
        {
            var calculationModel = lifeCyclesCalculator.Calculate(Model.ViewModel.GetDatabaseEntry());
            Model.ViewModel.LifeCycles20 = calculationModel.LifeCycles[0].Item2;
            Model.ViewModel.LifeCycles40 = calculationModel.LifeCycles[1].Item2;
            Model.ViewModel.LifeCycles60 = calculationModel.LifeCycles[2].Item2;
            Model.ViewModel.LifeCycles80 = calculationModel.LifeCycles[3].Item2;
        }

        /// <summary>
        /// Sends each edited field to the chart point with the same X value. Cycle fields update
        /// LifeCycles and capacity fields update LifeCyclesGraph.
        /// </summary>
        void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var propertyChanged = e.PropertyName;
            switch (propertyChanged)
            {
                case nameof(ProductBatteryViewModel<ProductsBattery>.LifeCycles20):
                    ChangePointValue(20, Model.ViewModel.LifeCycles20, LifeCycles);
                    break;
                case nameof(ProductBatteryViewModel<ProductsBattery>.LifeCycles40):
                    ChangePointValue(40, Model.ViewModel.LifeCycles40, LifeCycles);
                    break;
                case nameof(ProductBatteryViewModel<ProductsBattery>.LifeCycles60):
                    ChangePointValue(60, Model.ViewModel.LifeCycles60, LifeCycles);
                    break;
                case nameof(ProductBatteryViewModel<ProductsBattery>.LifeCycles80):
                    ChangePointValue(80, Model.ViewModel.LifeCycles80, LifeCycles);
                    break;
                case nameof(ProductBatteryViewModel<ProductsBattery>.CapacityAt0167):
                    ChangePointValue(0.167, Model.ViewModel.CapacityAt0167, LifeCyclesGraph);
                    break;
                case nameof(ProductBatteryViewModel<ProductsBattery>.CapacityAt05):
                    ChangePointValue(0.5, Model.ViewModel.CapacityAt05, LifeCyclesGraph);
                    break;
                case nameof(ProductBatteryViewModel<ProductsBattery>.CapacityAt1):
                    ChangePointValue(1, Model.ViewModel.CapacityAt1, LifeCyclesGraph);
                    break;
                case nameof(ProductBatteryViewModel<ProductsBattery>.CapacityAt5):
                    ChangePointValue(5, Model.ViewModel.CapacityAt5, LifeCyclesGraph);
                    break;
                case nameof(ProductBatteryViewModel<ProductsBattery>.CapacityAt10):
                    ChangePointValue(10, Model.ViewModel.CapacityAt10, LifeCyclesGraph);
                    break;
                case nameof(ProductBatteryViewModel<ProductsBattery>.CapacityAt100):
                    ChangePointValue(100, Model.ViewModel.CapacityAt100, LifeCyclesGraph);
                    break;
                // A change of IsClosedSystem only moves the reference label. It does not
                // recalculate the cycle values.
                case nameof(ProductBatteryViewModel<ProductsBattery>.IsClosedSystem):
                    Calculate_LifeCycless_Capacity();
                    break;
                // Both cases fall through to the same recalculation, because the product depends
                // on both inputs.
                case nameof(ProductBatteryViewModel<ProductsBattery>.NumberOfCellsSerie):
                case nameof(ProductBatteryViewModel<ProductsBattery>.RatedVoltage):
                    ChangeRatedVoltage();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Exactly one of the two labels gets text: the one at 60 for a closed battery, otherwise
        /// the one at 40. The other label is cleared, so switching back and forth never shows both.
        /// </summary>
        void Calculate_LifeCycless_Capacity()
        {
            // The localized text is wrapped in parentheses so it can be shown directly as a label
            // suffix.
            var textCalculationReference = "(" + Resources.RS_ReferenzFuerBerechnung + ")";
            var databaseEntry = Model.ViewModel.GetDatabaseEntry();
            var batteryIsClosed = lifeCyclesCalculator.BatteryIsClosed(databaseEntry);
            if (batteryIsClosed)
            {
                ReferenceForCalculationAt60 = textCalculationReference;
                ReferenceForCalculationAt40 = string.Empty;
            }
            else
            {
                ReferenceForCalculationAt60 = string.Empty;
                ReferenceForCalculationAt40 = textCalculationReference;
            }
        }

        void Init()
        {
            // IsLoading brackets the whole setup, so the flag is true while BatteryTypes, the
            // voltage and the charts are filled.
            IsLoading = true;

            BatteryTypes = EnumExtensions.GetEnumDictionaryForDisplay(typeof(BatteryType));
            ChangeRatedVoltage();

            // These X values must stay identical to the constants in ViewModel_PropertyChanged, or
            // edits will find no point to update.
            LifeCycles = new ChartValues<ObservablePoint>
            {
                new ObservablePoint(20, Model.ViewModel.LifeCycles20),
                new ObservablePoint(40, Model.ViewModel.LifeCycles40),
                new ObservablePoint(60, Model.ViewModel.LifeCycles60),
                new ObservablePoint(80, Model.ViewModel.LifeCycles80)
            };

            // The X values 0.167 to 100 are used only as chart keys, so the order here sets the
            // order in which the points are drawn.
            LifeCyclesGraph = new ChartValues<ObservablePoint>
            {
                new ObservablePoint(0.167, Model.ViewModel.CapacityAt0167),
                new ObservablePoint(0.5, Model.ViewModel.CapacityAt05),
                new ObservablePoint(1, Model.ViewModel.CapacityAt1),
                new ObservablePoint(5, Model.ViewModel.CapacityAt5),
                new ObservablePoint(10, Model.ViewModel.CapacityAt10),
                new ObservablePoint(100, Model.ViewModel.CapacityAt100),
            };

            // Each chart gets its own collection with one series, so the two graphs can be bound
            // separately.
            GraphDataCycles = GetGraphDataCollection(LifeCycles, Resources.RS_Entladezyklen);
            GraphDataCapacity = GetGraphDataCollection(LifeCyclesGraph, Resources.RS_Kapazitaet);

            IsLoading = false;
        }

        /// <summary>
        /// The series stores a reference to valueCollection rather than a copy, so later Y changes
        /// made through ChangePointValue show without rebuilding the series.
        /// </summary>
        SeriesCollection GetGraphDataCollection(ChartValues<ObservablePoint> valueCollection, string title)
        {
            var series = new LineSeries
            {
                Title = title,
                PointGeometry = DefaultGeometries.Circle,
                Values = valueCollection,
                StrokeThickness = 2,
                Fill = Brushes.Transparent,
                Stroke = ProgramManagement.ProgramManagement.Gui.Brushes.DiagramColorBlue,
                LineSmoothness = 0
            };

            var graphDataCollection = new SeriesCollection { series };
            return graphDataCollection;
        }
    }
}
