/*
 * Backs the edit view of an on-grid battery-system database entry by mirroring each editable field
 * of Model.DbEntry in a bindable property whose setter writes straight through to the entry.
 * Battery voltage, capacity and energy are not stored in the entry. A BatterySystemCalculator
 * recomputes them whenever the linked battery, the string layout, SocMin or SocBoostEnd changes.
 * Each recalculation calls UnitConversion(true) on the entry and its battery, calculates, and then
 * calls UnitConversion(false), so the calculator works on converted values while the entry is
 * handed back in its unconverted form. The constructor runs InitViewModel, which loads every
 * property from the entry while IsLoading is set. The select and show commands swap or display the
 * linked battery through the dialog messenger and the database services.
 */
using System.Collections.Generic;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Messaging;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Messages.DialogMessages;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Calculation.Services;
using BravoMex.PV.Main.MVVM.Models;
using BravoMex.PV.Main.MVVM.Pages;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Main.ProjectManagement.Services;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// The base class supplies the E0–E100 eta-curve properties and InitEtaCurves, which
    /// InitViewModel fills and calls alongside this class's own fields.
    /// </summary>
    public class DbEntryBatterySystemViewModel : DbEntryProductBaseWithEtaCurveViewModel<ProductsBatterySystemOngrid>
    {
        /// <summary>
        /// A single calculator instance is shared by InitBatteryVoltage and InitBatteryCapacity for
        /// the life of the view model.
        /// </summary>
        private readonly BatterySystemCalculator _batterySystemCalculator;

        #region Constructors

        /// <summary>
        /// InitViewModel reads Model.DbEntry, so the entry must be available as soon as the base
        /// constructor returns.
        /// </summary>
        public DbEntryBatterySystemViewModel() : base(HandshakeToken.DbEntryBatterySysViewModel)
        {
            _batterySystemCalculator = new BatterySystemCalculator();

            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.ProductsBatterySystemOngrid];

            InitViewModel();
        }

        #endregion

        #region Commands

        /// <summary>
        /// Each read of these properties builds a new RelayCommand. The commands take no parameter
        /// and have no CanExecute, so the null checks inside ShowBattery and SelectBattery are
        /// their only guard.
        /// </summary>
        public System.Windows.Input.ICommand SelectBatteryCommand { get { return new RelayCommand(SelectBattery); } }

        public System.Windows.Input.ICommand ShowBatteryCommand { get { return new RelayCommand(ShowBattery); } }

        #endregion

        #region Properties

        private double _nominalPower;
        /// <summary>
        /// Changing the nominal power raises change notifications for MaxCharge and MaxDischarge
        /// without altering them, so bindings on those two fields re-read their values.
        /// </summary>
        public double NominalPower
        {
            get { return _nominalPower; }
            set
            {
                // The entry is written before Set, so it is updated even when the value is
                // unchanged and Set raises no notification.
                Model.DbEntry.NominalPower = value;
                Set(ref _nominalPower, value);

                RaisePropertyChanged(nameof(MaxCharge));
                RaisePropertyChanged(nameof(MaxDischarge));
            }
        }

        private double _maxCharge;
        public double MaxCharge
        {
            get { return _maxCharge; }
            set
            {
                Model.DbEntry.MaxCharge = value;
                Set(ref _maxCharge, value);
            }
        }

        private double _maxDischarge;
        public double MaxDischarge
        {
            get { return _maxDischarge; }
            set
            {
                Model.DbEntry.MaxDischarge = value;
                Set(ref _maxDischarge, value);
            }
        }

        private BatSysCouplingType _coupling;
        public BatSysCouplingType Coupling
        {
            get { return _coupling; }
            set
            {
                Model.DbEntry.Coupling = value;
                Set(ref _coupling, value);
            }
        }

        /// <summary>
        /// Maps each coupling value to a display string. It is filled once in InitViewModel from
        /// the BatSysCouplingType enum and is never written to the entry.
        /// </summary>
        private Dictionary<System.Enum, string> _couplings;
        public Dictionary<System.Enum, string> Couplings
        {
            get { return _couplings; }
            set { Set(ref _couplings, value); }
        }

        private double _socMin;
        /// <summary>
        /// Of the SoC thresholds, only SocMin and SocBoostEnd feed the capacity and energy
        /// recalculation. Every threshold setter then notifies all the other thresholds, so
        /// bindings that relate one threshold to another are re-evaluated.
        /// </summary>
        public double SocMin
        {
            get { return _socMin; }
            set
            {
                Model.DbEntry.SocMin = value;
                Set(ref _socMin, value);

                InitBatteryCapacity();

                RaisePropertyChanged(nameof(SocBoostStart));
                RaisePropertyChanged(nameof(SocBoostEnd));
                RaisePropertyChanged(nameof(SocFloatStart));
                RaisePropertyChanged(nameof(SocFullEnd));
                RaisePropertyChanged(nameof(SocEqualEnd));
            }
        }

        /// <summary>
        /// This setter notifies the other thresholds but, unlike SocMin and SocBoostEnd, leaves
        /// capacity and energy as they are.
        /// </summary>
        private double _socBoostStart;
        public double SocBoostStart
        {
            get { return _socBoostStart; }
            set
            {
                Model.DbEntry.SocBoostStart = value;
                Set(ref _socBoostStart, value);

                RaisePropertyChanged(nameof(SocMin));
                RaisePropertyChanged(nameof(SocBoostEnd));
                RaisePropertyChanged(nameof(SocFloatStart));
                RaisePropertyChanged(nameof(SocFullEnd));
                RaisePropertyChanged(nameof(SocEqualEnd));
            }
        }

        private double _socBoostEnd;
        public double SocBoostEnd
        {
            get { return _socBoostEnd; }
            set
            {
                Model.DbEntry.SocBoostEnd = value;
                Set(ref _socBoostEnd, value);
                InitBatteryCapacity();

                RaisePropertyChanged(nameof(SocMin));
                RaisePropertyChanged(nameof(SocBoostStart));
                RaisePropertyChanged(nameof(SocFloatStart));
                RaisePropertyChanged(nameof(SocFullEnd));
                RaisePropertyChanged(nameof(SocEqualEnd));
            }
        }

        private double _socFloatStart;
        public double SocFloatStart
        {
            get { return _socFloatStart; }
            set
            {
                Model.DbEntry.SocFloatStart = value;
                Set(ref _socFloatStart, value);

                RaisePropertyChanged(nameof(SocMin));
                RaisePropertyChanged(nameof(SocBoostStart));
                RaisePropertyChanged(nameof(SocBoostEnd));
                RaisePropertyChanged(nameof(SocFullEnd));
                RaisePropertyChanged(nameof(SocEqualEnd));
            }
        }

        private double _socFullEnd;
        public double SocFullEnd
        {
            get { return _socFullEnd; }
            set
            {
                Model.DbEntry.SocFullEnd = value;
                Set(ref _socFullEnd, value);

                RaisePropertyChanged(nameof(SocMin));
                RaisePropertyChanged(nameof(SocBoostStart));
                RaisePropertyChanged(nameof(SocBoostEnd));
                RaisePropertyChanged(nameof(SocFloatStart));
                RaisePropertyChanged(nameof(SocEqualEnd));
            }
        }

        private double _socEqualEnd;
        public double SocEqualEnd
        {
            get { return _socEqualEnd; }
            set
            {
                Model.DbEntry.SocEqualEnd = value;
                Set(ref _socEqualEnd, value);

                RaisePropertyChanged(nameof(SocMin));
                RaisePropertyChanged(nameof(SocBoostStart));
                RaisePropertyChanged(nameof(SocBoostEnd));
                RaisePropertyChanged(nameof(SocFloatStart));
                RaisePropertyChanged(nameof(SocFullEnd));
            }
        }

        /// <summary>
        /// The durations and cycle settings are plain write-through values and trigger no
        /// recalculation.
        /// </summary>
        private double _boostDuration;
        public double BoostDuration
        {
            get { return _boostDuration; }
            set
            {
                Model.DbEntry.BoostDuration = value;
                Set(ref _boostDuration, value);
            }
        }

        private double _durationFull;
        public double DurationFull
        {
            get { return _durationFull; }
            set
            {
                Model.DbEntry.DurationFull = value;
                Set(ref _durationFull, value);
            }
        }

        private double _durationEqualisation;
        public double DurationEqualisation
        {
            get { return _durationEqualisation; }
            set
            {
                Model.DbEntry.DurationEqualisation = value;
                Set(ref _durationEqualisation, value);
            }
        }

        private double _cycleFull;
        public double CycleFull
        {
            get { return _cycleFull; }
            set
            {
                Model.DbEntry.CycleFull = value;
                Set(ref _cycleFull, value);
            }
        }

        private double _cycleEqualisation;
        public double CycleEqualisation
        {
            get { return _cycleEqualisation; }
            set
            {
                Model.DbEntry.CycleEqualisation = value;
                Set(ref _cycleEqualisation, value);
            }
        }

        private ProductsBattery _battery;
        /// <summary>
        /// The value must not be null, because its Id and Version are copied into the entry's link
        /// fields. The setter then recomputes voltage first and capacity and energy after it.
        /// </summary>
        public ProductsBattery Battery
        {
            get { return _battery; }
            set
            {
                Model.DbEntry.Battery = value;
                Model.DbEntry.BatteryId = value.Id;
                Model.DbEntry.BatteryVersion = value.Version;
                Set(ref _battery, value);

                InitBatteryVoltage();
                InitBatteryCapacity();
            }
        }

        private int _numberOfBatteriesPerString;
        public int NumberOfBatteriesPerString
        {
            get { return _numberOfBatteriesPerString; }
            set
            {
                Model.DbEntry.NumberOfBatteriesPerString = value;
                Set(ref _numberOfBatteriesPerString, value);

                // The count per string changes the voltage and therefore the energy. The string
                // count changes only capacity and energy.
                InitBatteryVoltage();
                InitBatteryCapacity();
            }
        }

        private int _numberOfBatteryStrings;
        public int NumberOfBatteryStrings
        {
            get { return _numberOfBatteryStrings; }
            set
            {
                Model.DbEntry.NumberOfBatteryStrings = value;
                Set(ref _numberOfBatteryStrings, value);

                InitBatteryCapacity();
            }
        }

        private double _batteryVoltage;
        /// <summary>
        /// These three are derived display values. Their setters write nothing to the entry, and
        /// only InitBatteryVoltage and InitBatteryCapacity assign them.
        /// </summary>
        public double BatteryVoltage
        {
            get { return _batteryVoltage; }
            set
            {
                Set(ref _batteryVoltage, value);
            }
        }

        private double _batteryEnergy;
        public double BatteryEnergy
        {
            get { return _batteryEnergy; }
            set
            {
                Set(ref _batteryEnergy, value);
            }
        }

        private double _batteryCapacity;
        public double BatteryCapacity
        {
            get { return _batteryCapacity; }
            set
            {
                Set(ref _batteryCapacity, value);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// This method needs Model.DbEntry.Battery to be set, because it converts that battery
        /// before calculating.
        /// </summary>
        private void InitBatteryVoltage()
        {
            // Both the entry and its battery are converted because the calculator is handed the
            // entry with its battery attached. The matching false calls afterwards return both
            // objects to the form the property setters write.
            Model.DbEntry.UnitConversion(true);
            Model.DbEntry.Battery.UnitConversion(true);

            BatteryVoltage = _batterySystemCalculator.CalculateBatteryVoltage(Model.DbEntry);

            Model.DbEntry.UnitConversion(false);
            Model.DbEntry.Battery.UnitConversion(false);
        }

        /// <summary>
        /// Capacity (C10) and energy in kWh are computed from the same converted state inside a
        /// single conversion window, instead of converting twice.
        /// </summary>
        private void InitBatteryCapacity()
        {
            Model.DbEntry.UnitConversion(true);
            Model.DbEntry.Battery.UnitConversion(true);

            BatteryCapacity = _batterySystemCalculator.CalculateCapacityC10(Model.DbEntry);
            BatteryEnergy = _batterySystemCalculator.CalculateBatteryEnergyInKwh(Model.DbEntry);

            Model.DbEntry.UnitConversion(false);
            Model.DbEntry.Battery.UnitConversion(false);
        }

        /// <summary>
        /// With no linked battery the command does nothing. Otherwise the battery opens in its own
        /// entry view, read-only.
        /// </summary>
        private void ShowBattery()
        {
            if (Battery == null)
                return;

            new OpenDbEntryViewService().OpenDbEntryView(Battery, PageStatus.ReadOnly, false, WindowHandle);
        }

        /// <summary>
        /// A battery must already be linked, because its product type chooses which list opens and
        /// it is passed in as the current entry.
        /// </summary>
        private void SelectBattery()
        {
            if (Battery == null)
                return;

            DbProductListWindowModel model = new DbProductListWindowModel(Battery.ProductType, Battery);
            model.AccessMode = DbProductListAccessMode.SelectSingleProductOnlyFromDatabase;

            // The result is read right after Send returns. MvvmLight's Send delivers to recipients
            // synchronously, so the dialog handler must have filled SelectedProduct by then.
            MessengerService.ApplicationMessenger.Send(new DialogOpenDbProductListMessage<DbProductListWindowModel>(model, true, WindowHandle));

            // A null result means nothing was chosen, and the current battery stays linked.
            if (model.SelectedProduct == null)
                return;

            // The list item is reloaded as a full entry by Id and Version. If the lookup finds
            // nothing, the error is logged and the existing link is left untouched.
            var battery = new GetDbEntriesService().GetDbEntry<ProductsBattery>(model.SelectedProduct.Id, model.SelectedProduct.Version);

            if (battery == null)
            {
                Logger.Error($"Battery with Id {model.SelectedProduct.Id} and Version {model.SelectedProduct.Version} not found");
                return;
            }

            // Assigning through the property updates the entry's link fields and recalculates
            // voltage, capacity and energy.
            Battery = battery;
        }

        /// <summary>
        /// Every property is assigned the value already held by the entry it writes back to. The
        /// entry therefore keeps its values while the backing fields and notifications catch up.
        /// </summary>
        private void InitViewModel()
        {
            // IsLoading stays true while all the setters below run, and it is cleared only after
            // the last one.
            IsLoading = true;

            NominalPower = Model.DbEntry.NominalPower;
            MaxCharge = Model.DbEntry.MaxCharge;
            MaxDischarge = Model.DbEntry.MaxDischarge;
            Coupling = Model.DbEntry.Coupling;

            Couplings = typeof(BatSysCouplingType).GetEnumDictionaryForDisplay();

            E0 = Model.DbEntry.E0;
            E5 = Model.DbEntry.E5;
            E10 = Model.DbEntry.E10;
            E20 = Model.DbEntry.E20;
            E30 = Model.DbEntry.E30;
            E50 = Model.DbEntry.E50;
            E75 = Model.DbEntry.E75;
            E100 = Model.DbEntry.E100;

            // The SocMin and SocBoostEnd setters already run InitBatteryCapacity at this point,
            // which reads Model.DbEntry.Battery, so the stored entry must carry a battery before
            // Battery itself is assigned below. The later Battery and string-count assignments
            // recompute again from the same entry values.
            SocMin = Model.DbEntry.SocMin;
            SocBoostStart = Model.DbEntry.SocBoostStart;
            SocBoostEnd = Model.DbEntry.SocBoostEnd;
            SocFloatStart = Model.DbEntry.SocFloatStart;
            SocFullEnd = Model.DbEntry.SocFullEnd;
            SocEqualEnd = Model.DbEntry.SocEqualEnd;
            BoostDuration = Model.DbEntry.BoostDuration;
            DurationFull = Model.DbEntry.DurationFull;
            DurationEqualisation = Model.DbEntry.DurationEqualisation;
            CycleFull = Model.DbEntry.CycleFull;
            CycleEqualisation = Model.DbEntry.CycleEqualisation;
            // The Battery setter dereferences the value, so an entry with no linked battery cannot
            // be loaded through this path.
            Battery = Model.DbEntry.Battery;
            NumberOfBatteriesPerString = Model.DbEntry.NumberOfBatteriesPerString;
            NumberOfBatteryStrings = Model.DbEntry.NumberOfBatteryStrings;

            IsLoading = false;

            // InitEtaCurves runs only after IsLoading is cleared and after E0–E100 have been
            // loaded above.
            InitEtaCurves();
        }

        #endregion
    }
}
