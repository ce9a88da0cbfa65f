using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using System.Windows.Media;
using FluentValidation.Results;
using GalaSoft.MvvmLight.Command;
using LiveCharts;
using LiveCharts.Defaults;
using LiveCharts.Wpf;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;

#pragma warning disable SA1118

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// View model for editing a battery database entry
    /// </summary>
    public class DbEntryBatteryViewModel : DbEntryProductBaseViewModel<ProductsBattery>
    {
        /// <summary>Contains the life cycle calculator</summary>
        private readonly BatteryLifeCyclesCalculator _lifeCyclesCalculator;

        /// <summary>Hold the BatteryType field. Encapsulated in property BatteryType.</summary>
        private BatteryType _batteryType;

        /// <summary>Hold the BatteryTypes field. Encapsulated in property BatteryTypes.</summary>
        private Dictionary<Enum, string> _batteryTypes;

        /// <summary>Hold the RatedVoltage field. Encapsulated in property RatedVoltage.</summary>
        private double _ratedVoltage;

        /// <summary>Hold the NumberOfCellsSerie field. Encapsulated in property NumberOfCellsSerie.</summary>
        private int _numberOfCellsSerie;

        /// <summary>Hold the NumberOfCellsParallel field. Encapsulated in property NumberOfCellsParallel.</summary>
        private int _numberOfCellsParallel;

        /// <summary>Hold the InternalResistance field. Encapsulated in property InternalResistance.</summary>
        private double _internalResistance;

        /// <summary>Hold the Selfdischarge field. Encapsulated in property Selfdischarge.</summary>
        private double _selfdischarge;

        /// <summary>Hold the LifeCycles20 field. Encapsulated in property LifeCycles20.</summary>
        private double _lifeCycles20;

        /// <summary>Hold the LifeCycles40 field. Encapsulated in property LifeCycles40.</summary>
        private double _lifeCycles40;

        /// <summary>Hold the LifeCycles60 field. Encapsulated in property LifeCycles60.</summary>
        private double _lifeCycles60;

        /// <summary>Hold the LifeCycles80 field. Encapsulated in property LifeCycles80.</summary>
        private double _lifeCycles80;

        /// <summary>Hold the CapacityAt0167 field. Encapsulated in property CapacityAt0167.</summary>
        private double _capacityAt0167;

        /// <summary>Hold the CapacityAt05 field. Encapsulated in property CapacityAt05.</summary>
        private double _capacityAt05;

        /// <summary>Hold the CapacityAt1 field. Encapsulated in property CapacityAt1.</summary>
        private double _capacityAt1;

        /// <summary>Hold the CapacityAt5 field. Encapsulated in property CapacityAt5.</summary>
        private double _capacityAt5;

        /// <summary>Hold the CapacityAt10 field. Encapsulated in property CapacityAt10.</summary>
        private double _capacityAt10;

        /// <summary>Hold the CapacityAt100 field. Encapsulated in property CapacityAt100.</summary>
        private double _capacityAt100;

        /// <summary>Hold the Length field. Encapsulated in property Length.</summary>
        private double _length;

        /// <summary>Hold the Width field. Encapsulated in property Width.</summary>
        private double _width;

        /// <summary>Hold the Height field. Encapsulated in property Height.</summary>
        private double _height;

        /// <summary>Hold the Weight field. Encapsulated in property Weight.</summary>
        private double _weight;

        /// <summary>Chart values of the life cycles</summary>
        private ChartValues<ObservablePoint> _graphStaticDataCycles;

        /// <summary>Chart values of the capacities</summary>
        private ChartValues<ObservablePoint> _graphStaticDataCapacity;

        /// <summary>Hold the GraphDataCycles field. Encapsulated in property GraphDataCycles.</summary>
        private SeriesCollection _graphDataCycles;

        /// <summary>Hold the GraphDataCapacity field. Encapsulated in property GraphDataCapacity.</summary>
        private SeriesCollection _graphDataCapacity;

        /// <summary>Hold the ResultingRatedVoltage field. Encapsulated in property ResultingRatedVoltage.</summary>
        private double _resultingRatedVoltage;

        /// <summary>Hold the ReferenceForCalculationAt40 field. Encapsulated in property ReferenceForCalculationAt40.</summary>
        private string _referenceForCalculationAt40;

        /// <summary>Hold the ReferenceForCalculationAt60 field. Encapsulated in property ReferenceForCalculationAt60.</summary>
        private string _referenceForCalculationAt60;

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="DbEntryBatteryViewModel"/> class
        /// </summary>
        public DbEntryBatteryViewModel() : base(Tokens.TOKEN_DBENTRY_BATTERY)
        {
            // The calculator must exist before SetProperties runs, because the BatteryType setter
            // calls UpdateCalculationReferenceData, which asks this calculator whether the battery
            // is closed.
            _lifeCyclesCalculator = new BatteryLifeCyclesCalculator();

            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.Battery];

            // Loads every field from Model.DbEntry through the public setters, so the calculator
            // and the settings above have to be in place first.
            SetProperties();
        }

        #endregion

        #region Property changed

        /// <summary>Battery type display</summary>
        public BatteryType BatteryType
        {
            get => _batteryType;
            set
            {
                // Each setter writes to Model.DbEntry before the backing field. The entry
                // therefore always holds the latest edit, even when Set finds the value unchanged
                // and raises no notification.
                Model.DbEntry.BatteryType = value;
                Set(ref _batteryType, value);
                // The battery type decides whether the calculation reference marker is shown next
                // to the 40 or the 60 value, so the marker is recomputed on every change.
                UpdateCalculationReferenceData();
            }
        }

        /// <summary>Dictionary for battery types</summary>
        public Dictionary<Enum, string> BatteryTypes
        {
            get => _batteryTypes;
            set => Set(ref _batteryTypes, value);
        }

        /// <summary>Hold the RatedVoltage field. Encapsulated in property RatedVoltage.</summary>
        public double RatedVoltage
        {
            get => _ratedVoltage;
            set
            {
                Model.DbEntry.RatedVoltage = value;
                Set(ref _ratedVoltage, value);
                // ResultingRatedVoltage depends on both RatedVoltage and NumberOfCellsSerie, so
                // both setters recompute it.
                OnResultingRatedVoltageChanged();
            }
        }

        /// <summary>Hold the NumberOfCellsSerie field. Encapsulated in property NumberOfCellsSerie.</summary>
        public int NumberOfCellsSerie
        {
            get => _numberOfCellsSerie;
            set
            {
                Model.DbEntry.NumberOfCellsSerie = value;
                Set(ref _numberOfCellsSerie, value);
                OnResultingRatedVoltageChanged();
            }
        }

        /// <summary>
        /// Reacts to a property-change and refreshes the required ResultingRatedVoltage value
        /// </summary>
        private void OnResultingRatedVoltageChanged()
        {
            // For example, 12 cells in series at 3.2 V give a resulting rated voltage of 38.4 V.
            ResultingRatedVoltage = NumberOfCellsSerie * RatedVoltage;
        }

        /// <summary>Hold the ResultingRatedVoltage field. Encapsulated in property ResultingRatedVoltage.</summary>
        public double ResultingRatedVoltage
        {
            get => _resultingRatedVoltage;
            set => Set(ref _resultingRatedVoltage, value);
        }

        /// <summary>Hold the NumberOfCellsParallel field. Encapsulated in property NumberOfCellsParallel.</summary>
        public int NumberOfCellsParallel
        {
            get => _numberOfCellsParallel;
            set
            {
                Model.DbEntry.NumberOfCellsParallel = value;
                Set(ref _numberOfCellsParallel, value);
            }
        }

        /// <summary>Hold the InternalResistance field. Encapsulated in property InternalResistance.</summary>
        public double InternalResistance
        {
            get => _internalResistance;
            set
            {
                Model.DbEntry.InternalResistance = value;
                Set(ref _internalResistance, value);
            }
        }

        /// <summary>Hold the Selfdischarge field. Encapsulated in property Selfdischarge.</summary>
        public double Selfdischarge
        {
            get => _selfdischarge;
            set
            {
                Model.DbEntry.Selfdischarge = value;
                Set(ref _selfdischarge, value);
            }
        }

        /// <summary>Hold the LifeCycles20 field. Encapsulated in property LifeCycles20.</summary>
        public double LifeCycles20
        {
            get => _lifeCycles20;
            set
            {
                Model.DbEntry.LifeCycles20 = value;
                Set(ref _lifeCycles20, value);

                // This moves the chart point at x = 20 to the new value. During SetProperties the
                // chart values are still null, so nothing happens at that stage.
                UpdateItem(20, value, _graphStaticDataCycles);
                // Makes the view read the neighbouring life cycle value again, so a binding that
                // depends on both values is re-evaluated. Each LifeCycles setter notifies only the
                // next higher one, and LifeCycles80 notifies none.
                RaisePropertyChanged(() => LifeCycles40);
            }
        }

        /// <summary>Hold the LifeCycles40 field. Encapsulated in property LifeCycles40.</summary>
        public double LifeCycles40
        {
            get => _lifeCycles40;
            set
            {
                Model.DbEntry.LifeCycles40 = value;
                Set(ref _lifeCycles40, value);

                UpdateItem(40, value, _graphStaticDataCycles);
                RaisePropertyChanged(() => LifeCycles60);
            }
        }

        /// <summary>Hold the LifeCycles60 field. Encapsulated in property LifeCycles60.</summary>
        public double LifeCycles60
        {
            get => _lifeCycles60;
            set
            {
                Model.DbEntry.LifeCycles60 = value;
                Set(ref _lifeCycles60, value);

                UpdateItem(60, value, _graphStaticDataCycles);
                RaisePropertyChanged(() => LifeCycles80);
            }
        }

        /// <summary>Hold the LifeCycles80 field. Encapsulated in property LifeCycles80.</summary>
        public double LifeCycles80
        {
            get => _lifeCycles80;
            set
            {
                Model.DbEntry.LifeCycles80 = value;
                Set(ref _lifeCycles80, value);

                UpdateItem(80, value, _graphStaticDataCycles);
            }
        }

        /// <summary>Hold the CapacityAt0167 field. Encapsulated in property CapacityAt0167.</summary>
        public double CapacityAt0167
        {
            get => _capacityAt0167;
            set
            {
                Model.DbEntry.CapacityAt0167 = value;
                Set(ref _capacityAt0167, value);

                // The x value must be the same literal as in the matching point built in
                // SetProperties, because UpdateItem only finds a point whose X matches exactly.
                UpdateItem(0.167, value, _graphStaticDataCapacity);

                // Every capacity setter notifies all the other capacity values, so each bound
                // field in the view reads its value again after any single edit.
                RaisePropertyChanged(() => CapacityAt05);
                RaisePropertyChanged(() => CapacityAt1);
                RaisePropertyChanged(() => CapacityAt5);
                RaisePropertyChanged(() => CapacityAt10);
                RaisePropertyChanged(() => CapacityAt100);
            }
        }

        /// <summary>Hold the CapacityAt05 field. Encapsulated in property CapacityAt05.</summary>
        public double CapacityAt05
        {
            get => _capacityAt05;
            set
            {
                Model.DbEntry.CapacityAt05 = value;
                Set(ref _capacityAt05, value);

                UpdateItem(0.5, value, _graphStaticDataCapacity);

                RaisePropertyChanged(() => CapacityAt0167);
                RaisePropertyChanged(() => CapacityAt1);
                RaisePropertyChanged(() => CapacityAt5);
                RaisePropertyChanged(() => CapacityAt10);
                RaisePropertyChanged(() => CapacityAt100);
            }
        }

        /// <summary>Hold the CapacityAt1 field. Encapsulated in property CapacityAt1.</summary>
        public double CapacityAt1
        {
            get => _capacityAt1;
            set
            {
                Model.DbEntry.CapacityAt1 = value;
                Set(ref _capacityAt1, value);

                UpdateItem(1, value, _graphStaticDataCapacity);

                RaisePropertyChanged(() => CapacityAt0167);
                RaisePropertyChanged(() => CapacityAt05);
                RaisePropertyChanged(() => CapacityAt5);
                RaisePropertyChanged(() => CapacityAt10);
                RaisePropertyChanged(() => CapacityAt100);
            }
        }

        /// <summary>Hold the CapacityAt5 field. Encapsulated in property CapacityAt5.</summary>
        public double CapacityAt5
        {
            get => _capacityAt5;
            set
            {
                Model.DbEntry.CapacityAt5 = value;
                Set(ref _capacityAt5, value);

                UpdateItem(5, value, _graphStaticDataCapacity);

                RaisePropertyChanged(() => CapacityAt0167);
                RaisePropertyChanged(() => CapacityAt05);
                RaisePropertyChanged(() => CapacityAt1);
                RaisePropertyChanged(() => CapacityAt10);
                RaisePropertyChanged(() => CapacityAt100);
            }
        }

        /// <summary>Hold the CapacityAt10 field. Encapsulated in property CapacityAt10.</summary>
        public double CapacityAt10
        {
            get => _capacityAt10;
            set
            {
                Model.DbEntry.CapacityAt10 = value;
                Set(ref _capacityAt10, value);

                UpdateItem(10, value, _graphStaticDataCapacity);

                RaisePropertyChanged(() => CapacityAt0167);
                RaisePropertyChanged(() => CapacityAt05);
                RaisePropertyChanged(() => CapacityAt1);
                RaisePropertyChanged(() => CapacityAt5);
                RaisePropertyChanged(() => CapacityAt100);
            }
        }

        /// <summary>Hold the CapacityAt100 field. Encapsulated in property CapacityAt100.</summary>
        public double CapacityAt100
        {
            get => _capacityAt100;
            set
            {
                Model.DbEntry.CapacityAt100 = value;
                Set(ref _capacityAt100, value);

                UpdateItem(100, value, _graphStaticDataCapacity);

                RaisePropertyChanged(() => CapacityAt0167);
                RaisePropertyChanged(() => CapacityAt05);
                RaisePropertyChanged(() => CapacityAt1);
                RaisePropertyChanged(() => CapacityAt5);
                RaisePropertyChanged(() => CapacityAt10);
            }
        }

        /// <summary>Hold the Length field. Encapsulated in property Length.</summary>
        public double Length
        {
            get => _length;
            set
            {
                Model.DbEntry.Length = value;
                Set(ref _length, value);
            }
        }

        /// <summary>Hold the Width field. Encapsulated in property Width.</summary>
        public double Width
        {
            get => _width;
            set
            {
                Model.DbEntry.Width = value;
                Set(ref _width, value);
            }
        }

        /// <summary>Hold the Height field. Encapsulated in property Height.</summary>
        public double Height
        {
            get => _height;
            set
            {
                Model.DbEntry.Height = value;
                Set(ref _height, value);
            }
        }

        /// <summary>Hold the Weight field. Encapsulated in property Weight.</summary>
        public double Weight
        {
            get => _weight;
            set
            {
                Model.DbEntry.Weight = value;
                Set(ref _weight, value);
            }
        }

        /// <summary>
        /// Command that calculates the life cycles
        /// </summary>
        public ICommand CalculateLifeCyclesCommand => new RelayCommand(OnCalculateLifeCyclesCommand);

        /// <summary>Hold the ReferenceForCalculationAt40 field. Encapsulated in property ReferenceForCalculationAt40.</summary>
        public string ReferenceForCalculationAt40
        {
            get => _referenceForCalculationAt40;
            set => Set(ref _referenceForCalculationAt40, value);
        }

        /// <summary>Hold the ReferenceForCalculationAt60 field. Encapsulated in property ReferenceForCalculationAt60.</summary>
        public string ReferenceForCalculationAt60
        {
            get => _referenceForCalculationAt60;
            set => Set(ref _referenceForCalculationAt60, value);
        }

        /// <summary>Life cycles chart series</summary>
        public SeriesCollection GraphDataCycles
        {
            get => _graphDataCycles;
            set => Set(ref _graphDataCycles, value);
        }

        /// <summary>Capacity chart series</summary>
        public SeriesCollection GraphDataCapacity
        {
            get => _graphDataCapacity;
            set => Set(ref _graphDataCapacity, value);
        }

        /// <summary>
        /// Update a chart point
        /// </summary>
        /// <param name="x">x coordinate</param>
        /// <param name="y">y value</param>
        /// <param name="data">Chart values</param>
        private void UpdateItem(double x, double y, ChartValues<ObservablePoint> data)
        {
            // While the entry fails any indexed-property rule, the chart is not updated. The point
            // then keeps its last valid value even though the field and the entry already hold the
            // new one.
            if (!IsValidData(Model.DbEntry))
            {
                return;
            }

            // Search for point
            var graphItem = data?.FirstOrDefault(a => Math.Abs(a.X - x) < double.Epsilon);
            if (graphItem != null)
            {
                graphItem.Y = y;
            }
        }

        /// <summary>
        /// Checks whether the battery has no validation errors of indexed properties
        /// </summary>
        /// <param name="battery">Battery to validate</param>
        /// <returns>True if no such errors exist</returns>
        private bool IsValidData(ProductsBattery battery)
        {
            // A new validator runs over the whole entry on every chart update, and only the
            // failures matched below decide the result.
            var validator = new ProductsBatteryValidator();
            ValidationResult result = validator.Validate(battery);

            // A failure counts only when its property name starts with the prefix and the rest,
            // once the index marker is removed, parses as an int. Errors on all other properties
            // do not block chart updates.
            return !result.Errors.Any(failure =>
                failure.PropertyName.StartsWith("PropertyPrefix")
                && int.TryParse(failure.PropertyName.Replace("PropertyIndexMarker", string.Empty), out _));
        }

        #endregion

        #region Command handling

        /// <summary>
        /// Called when the OnCalculateLifeCyclesCommand command is executed.
        /// </summary>
        private void OnCalculateLifeCyclesCommand()
        {
            // The calculator works on Model.DbEntry as it stands now, including edits that have
            // not been saved.
            var prod = _lifeCyclesCalculator.Calculate(Model.DbEntry);

            // This assumes LifeCycles holds at least four entries in the order 20, 40, 60, 80,
            // with the cycle count in Item2; fewer entries throw. The values go through the
            // setters so the entry, the chart and the view all update.
            LifeCycles20 = prod.LifeCycles[0].Item2;
            LifeCycles40 = prod.LifeCycles[1].Item2;
            LifeCycles60 = prod.LifeCycles[2].Item2;
            LifeCycles80 = prod.LifeCycles[3].Item2;
        }

        /// <summary>
        /// Update the life cycles calculation reference data
        /// </summary>
        private void UpdateCalculationReferenceData()
        {
            // The markup is a fixed RTF fragment around the localized label. Only one of the two
            // reference properties holds it at any time, and the other is empty.
            var referenceData = @"<RTF><FONT FACE='Arial'><B>" + Resources.RS_ReferenzFuerBerechnung + @":</B></FONT></RTF>";

            // The unit conversion runs on a clone so that the entry being edited keeps its current
            // units. The closed-battery check expects the converted values.
            var cloned = Model.DbEntry.Clone();
            cloned.UnitConversion(true);
            var isClosedBattery = _lifeCyclesCalculator.BatteryIsClosed(cloned);

            // For a closed battery the 60 value is marked as the calculation reference; for any
            // other battery the 40 value is marked.
            if (isClosedBattery)
            {
                ReferenceForCalculationAt60 = referenceData;
                ReferenceForCalculationAt40 = string.Empty;
            }
            else
            {
                ReferenceForCalculationAt60 = string.Empty;
                ReferenceForCalculationAt40 = referenceData;
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Set all properties
        /// </summary>
        private void SetProperties()
        {
            // IsLoading stays true while the setters replay the stored values back into
            // Model.DbEntry. Every field is assigned between these two flag changes.
            IsLoading = true;

            // BatteryType is set first. Its setter computes the reference marker from the entry,
            // which at that point still holds all of its stored values.
            BatteryType = Model.DbEntry.BatteryType;
            BatteryTypes = EnumExtensions.GetEnumDictionaryForDisplay(typeof(BatteryType));

            RatedVoltage = Model.DbEntry.RatedVoltage;

            NumberOfCellsSerie = Model.DbEntry.NumberOfCellsSerie;
            // This sets the same product that the RatedVoltage and NumberOfCellsSerie setters have
            // already computed.
            ResultingRatedVoltage = RatedVoltage * NumberOfCellsSerie;

            NumberOfCellsParallel = Model.DbEntry.NumberOfCellsParallel;
            InternalResistance = Model.DbEntry.InternalResistance;
            Selfdischarge = Model.DbEntry.Selfdischarge;

            // The setter order has no effect on the chart here, because the chart values are only
            // created after all the fields are set.
            LifeCycles20 = Model.DbEntry.LifeCycles20;
            LifeCycles40 = Model.DbEntry.LifeCycles40;
            LifeCycles60 = Model.DbEntry.LifeCycles60;
            LifeCycles80 = Model.DbEntry.LifeCycles80;

            CapacityAt0167 = Model.DbEntry.CapacityAt0167;
            CapacityAt05 = Model.DbEntry.CapacityAt05;
            CapacityAt1 = Model.DbEntry.CapacityAt1;
            CapacityAt5 = Model.DbEntry.CapacityAt5;
            CapacityAt10 = Model.DbEntry.CapacityAt10;
            CapacityAt100 = Model.DbEntry.CapacityAt100;

            Length = Model.DbEntry.Length;
            Width = Model.DbEntry.Width;
            Height = Model.DbEntry.Height;
            Weight = Model.DbEntry.Weight;

            // Loading ends before the chart series are built, so from here on the setters update
            // existing chart points.
            IsLoading = false;

            // The points start from the values that were just loaded. The x values 20 to 80 must
            // match the ones passed to UpdateItem in the LifeCycles setters.
            _graphStaticDataCycles = new ChartValues<ObservablePoint>
            {
                new ObservablePoint(20, LifeCycles20),
                new ObservablePoint(40, LifeCycles40),
                new ObservablePoint(60, LifeCycles60),
                new ObservablePoint(80, LifeCycles80)
            };

            // The capacity x values are 0.167, 0.5, 1, 5, 10 and 100. Each must equal the literal
            // used in its setter, or edits will not move the point.
            _graphStaticDataCapacity = new ChartValues<ObservablePoint>
            {
                new ObservablePoint(0.167, CapacityAt0167),
                new ObservablePoint(0.5, CapacityAt05),
                new ObservablePoint(1, CapacityAt1),
                new ObservablePoint(5, CapacityAt5),
                new ObservablePoint(10, CapacityAt10),
                new ObservablePoint(100, CapacityAt100)
            };

            // The series share the same ChartValues instances that UpdateItem changes, so edits
            // appear in the chart without rebuilding the series.
            GraphDataCycles = GetSeriesCollection(_graphStaticDataCycles, Resources.RS_Entladezyklen);
            GraphDataCapacity = GetSeriesCollection(_graphStaticDataCapacity, Resources.RS_Kapazitaet);
        }

        /// <summary>
        /// Builds a single-series collection that draws straight segments between circle markers
        /// with no fill, using the shared diagram blue.
        /// </summary>
        private SeriesCollection GetSeriesCollection(ChartValues<ObservablePoint> values, string title)
        {
            var graphData = new LineSeries
            {
                Title = title,
                PointGeometry = DefaultGeometries.Circle,
                Values = values,
                StrokeThickness = 2,
                Fill = Brushes.Transparent,
                Stroke = ProgramManagement.ProgramManagement.Gui.Brushes.DiagramColorBlue,
                LineSmoothness = 0
            };

            // Each call returns a new collection that wraps the given values without copying them.
            return new SeriesCollection { graphData };
        }
        #endregion
    }
}
