/*
 * Backs the editing view for a PV inverter database entry. Each bindable property mirrors one
 * field of Model.DbEntry: it writes the new value into the entry, then raises change notification
 * through Set. Load runs once from the constructor and copies every stored field into these
 * properties while IsLoading is set, then derives the total tracker count, the number of distinct
 * tracker groups and the choice lists. After loading, the tracker properties are coupled: changing
 * the total, the group count or a group's count redistributes trackers across up to three groups,
 * rebuilds the range headers and shows or hides groups 2 and 3. IsLoading is the shared switch
 * that stops those setters from redistributing while values are being copied in or reassigned in
 * bulk.
 */
using GalaSoft.MvvmLight.Command;
using System;
using System.Collections.Generic;
using System.Linq;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Shared.Extensions;
using BravoMex.PV.Calculation.Services.Database.Inverter;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Models.InverterWrapper;

namespace BravoMex.PV.Main.MVVM.ViewModels {
    public class DbEntryPvInverterViewModel : DbEntryProductBaseWithEtaCurveViewModel<ProductsPVInverter> {

        /// <summary>
        /// The view settings are looked up in the ini GUI properties by DbEntryType.PVInverter.
        /// Load runs last, so every property is filled from Model.DbEntry before the constructor
        /// returns.
        /// </summary>
        public DbEntryPvInverterViewModel() : base(HandshakeToken.DbEntryPvInverter) {
            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[Models.Enums.DbEntryType.PVInverter];

            Load();
        }

        /// <summary>
        /// Gets/sets the DC power rating.
        /// </summary>
        public double DC_PowerRating {
            get => _dc_powerRating;
            set {
                // Every setter here that mirrors a DbEntry field writes the model first and calls
                // Set second. The entry is therefore written even when the value is unchanged,
                // while Set raises PropertyChanged only when the backing field actually changes.
                Model.DbEntry.DC_PowerRating = value;
                Set(nameof(DC_PowerRating), ref _dc_powerRating, value);
            }
        }
        double _dc_powerRating;

        /// <summary>
        /// Gets/sets the max. DC power.
        /// </summary>
        public double MaxDC_Power {
            get => _maxDC_Power;
            set {
                Model.DbEntry.MaxDC_Power = value;
                Set(nameof(MaxDC_Power), ref _maxDC_Power, value);
            }
        }
        double _maxDC_Power;

        /// <summary>
        /// Gets/sets the nominal voltage DC.
        /// </summary>
        public double NominalVoltageDC {
            get => _nominalVoltageDC;
            set {
                Model.DbEntry.NominalVoltageDC = value;
                Set(nameof(NominalVoltageDC), ref _nominalVoltageDC, value);
            }
        }
        double _nominalVoltageDC;

        /// <summary>
        /// Gets/sets the max. input voltage DC.
        /// </summary>
        public double MaxInputVoltageDC {
            get => _maxInputVoltageDC;
            set {
                Model.DbEntry.MaxInputVoltageDC = value;
                Set(nameof(MaxInputVoltageDC), ref _maxInputVoltageDC, value);
            }
        }
        double _maxInputVoltageDC;

        /// <summary>
        /// Gets/sets the max. current DC.
        /// </summary>
        public double MaxCurrentDC {
            get => _maxCurrentDC;
            set {
                Model.DbEntry.MaxCurrentDC = value;
                Set(nameof(MaxCurrentDC), ref _maxCurrentDC, value);
            }
        }
        double _maxCurrentDC;

        /// <summary>
        /// Gets/sets the count of DC inputs.
        /// </summary>
        public double DC_InputCount {
            get => _dc_InputCount;
            set {
                Model.DbEntry.DC_InputCount = value;
                Set(nameof(DC_InputCount), ref _dc_InputCount, value);
            }
        }
        double _dc_InputCount;

        /// <summary>
        /// Gets/sets the AC power rating.
        /// </summary>
        public double AC_PowerRating {
            get => _ac_PowerRating;
            set {
                Model.DbEntry.AC_PowerRating = value;
                Set(nameof(AC_PowerRating), ref _ac_PowerRating, value);
            }
        }
        double _ac_PowerRating;

        /// <summary>
        /// Gets/sets the max. AC power.
        /// </summary>
        public double MaxAC_Power {
            get => _maxAC_Power;
            set {
                Model.DbEntry.MaxAC_Power = value;
                Set(nameof(MaxAC_Power), ref _maxAC_Power, value);
            }
        }
        double _maxAC_Power;

        /// <summary>
        /// Gets/sets the voltage AC.
        /// </summary>
        public double? VoltageAC {
            get => _voltageAC;
            set {
                // Nullable, so an AC voltage that is not given passes to the entry as null instead
                // of 0.
                Model.DbEntry.VoltageAC = value;
                Set(nameof(VoltageAC), ref _voltageAC, value);
            }
        }
        double? _voltageAC;

        /// <summary>
        /// Gets/sets the number of phases.
        /// </summary>
        public int NumberOfPhases {
            get => _numberOfPhases;
            set {
                Model.DbEntry.NumberOfPhases = value;
                Set(nameof(NumberOfPhases), ref _numberOfPhases, value);
            }
        }
        int _numberOfPhases;

        /// <summary>
        /// Gets/sets the with transformer.
        /// </summary>
        public bool WithTransformer {
            get => _withTransformer;
            set {
                Model.DbEntry.WithTransformer = value;
                Set(nameof(WithTransformer), ref _withTransformer, value);
            }
        }
        bool _withTransformer;

        /// <summary>
        /// Gets/sets the percent of efficiency changes depending on voltage.
        /// </summary>
        public double ChangeOfEtaDependentOnVoltage {
            get => _changeOfEtaDependentOnVoltage;
            set {
                Model.DbEntry.ChangeOfEtaDependentOnVoltage = value;
                Set(nameof(ChangeOfEtaDependentOnVoltage), ref _changeOfEtaDependentOnVoltage, value);
            }
        }
        double _changeOfEtaDependentOnVoltage;

        /// <summary>
        /// Gets/sets the feed in from.
        /// </summary>
        public double FeedInFrom {
            get => _feedInFrom;
            set {
                Model.DbEntry.FeedInFrom = value;
                Set(nameof(FeedInFrom), ref _feedInFrom, value);
            }
        }
        double _feedInFrom;

        /// <summary>
        /// Gets/sets the standby consumption.
        /// </summary>
        public double StandbyConsumption {
            get => _standbyConsumption;
            set {
                Model.DbEntry.StandbyConsumption = value;
                Set(nameof(StandbyConsumption), ref _standbyConsumption, value);
            }
        }
        double _standbyConsumption;

        /// <summary>
        /// Gets/sets the night consumption.
        /// </summary>
        public double NightConsumption {
            get => _nightConsumption;
            set {
                Model.DbEntry.NightConsumption = value;
                Set(nameof(NightConsumption), ref _nightConsumption, value);
            }
        }
        double _nightConsumption;

        /// <summary>
        /// Gets/sets the matching count of eta mpp20.
        /// </summary>
        public double MatchingEtaMPP20 {
            get => _matchingEtaMPP20;
            set {
                Model.DbEntry.MatchingEtaMPP20 = value;
                Set(nameof(MatchingEtaMPP20), ref _matchingEtaMPP20, value);
            }
        }
        double _matchingEtaMPP20;

        /// <summary>
        /// Gets/sets the matching count of eta mpp100.
        /// </summary>
        public double MatchingEtaMPP100 {
            get => _matchingEtaMPP100;
            set {
                Model.DbEntry.MatchingEtaMPP100 = value;
                Set(nameof(MatchingEtaMPP100), ref _matchingEtaMPP100, value);
                // MatchingEtaMPP20 is re-notified without being changed, so anything bound to it
                // re-reads it every time the 100 percent value is set, including from Load.
                RaisePropertyChanged(nameof(MatchingEtaMPP20));
            }
        }
        double _matchingEtaMPP100;

        /// <summary>
        /// Gets/sets the parallel operating.
        /// </summary>
        public Parallelbetrieb ParallelOperating {
            get => _parallelOperating;
            set {
                // The entry keeps the enum as its integer value; Load casts it back with
                // (Parallelbetrieb).
                Model.DbEntry.ParallelOperating = (int)value;
                Set(nameof(ParallelOperating), ref _parallelOperating, value);
            }
        } Parallelbetrieb _parallelOperating;

        /// <summary>
        /// Gets/sets the parallel operatings.
        /// </summary>
        public Dictionary<Enum, string> ParallelOperatings {
            get => _parallelOperatings;
            // Assigned once in Load from EnumExtensions.GetEnumDictionaryForDisplay, keyed by the
            // Parallelbetrieb values.
            set => Set(nameof(ParallelOperatings), ref _parallelOperatings, value);
        }
        Dictionary<Enum, string> _parallelOperatings;

        /// <summary>
        /// Gets/sets the mppt1 count of nr.
        /// </summary>
        public int MPPT1_NrOf {
            get => _mPPT1_NrOf;
            set {
                // Rejects counts that would leave the other groups empty. With two groups, group 1
                // may take at most total minus 1; with three, at most total minus 2. Example:
                // total 5 with three groups accepts 1 to 3 and silently ignores 4. Zero or
                // negative is always rejected, so a stored count of 0 leaves the field at 0.
                if (value <= 0
                    || (NumberOfDifferentMppTracker == 2 && value > TotalNumberOfMppTracker - 1)
                    || (NumberOfDifferentMppTracker == 3 && value > TotalNumberOfMppTracker - 2)) return;

                // Only an accepted value reaches the model. A rejected one returns early, leaving
                // the entry, the field and all notifications untouched.
                Model.DbEntry.MPPT1_NrOf = value;
                Set(nameof(MPPT1_NrOf), ref _mPPT1_NrOf, value);

                // ReCalculateMppTracker hands the remainder to group 2 or 3 (it does nothing while
                // IsLoading). The headers are then rebuilt from the new counts, and
                // TotalNumberOfMppTracker is re-notified even though its value has not changed.
                ReCalculateMppTracker();
                SetHeaderMppTrackerWithStringRange();
                RaisePropertyChanged(nameof(TotalNumberOfMppTracker));
            }
        }
        int _mPPT1_NrOf;

        /// <summary>
        /// Gets/sets the mppt1 max current.
        /// </summary>
        public double MPPT1_MaxCurrent {
            get => _mPPT1_MaxCurrent;
            set {
                Model.DbEntry.MPPT1_MaxCurrent = value;
                Set(nameof(MPPT1_MaxCurrent), ref _mPPT1_MaxCurrent, value);
            }
        }
        double _mPPT1_MaxCurrent;

        /// <summary>
        /// Gets/sets the mppt1 max power.
        /// </summary>
        public double MPPT1_MaxPower {
            get => _mPPT1_MaxPower;
            set {
                Model.DbEntry.MPPT1_MaxPower = value;
                Set(nameof(MPPT1_MaxPower), ref _mPPT1_MaxPower, value);
            }
        }
        double _mPPT1_MaxPower;

        /// <summary>
        /// Gets/sets the mppt1 u mpp min.
        /// </summary>
        public double MPPT1_U_MPP_Min {
            get => _mPPT1_U_MPP_Min;
            set {
                Model.DbEntry.MPPT1_U_MPP_Min = value;
                Set(nameof(MPPT1_U_MPP_Min), ref _mPPT1_U_MPP_Min, value);
            }
        }
        double _mPPT1_U_MPP_Min;

        /// <summary>
        /// Gets/sets the mppt1 u mpp max.
        /// </summary>
        public double MPPT1_U_MPP_Max {
            get => _mPPT1_U_MPP_Max;
            set {
                Model.DbEntry.MPPT1_U_MPP_Max = value;
                Set(nameof(MPPT1_U_MPP_Max), ref _mPPT1_U_MPP_Max, value);
                // Setting the maximum MPP voltage re-notifies the minimum, so bindings on
                // MPPT1_U_MPP_Min re-read it each time the maximum is set. Groups 2 and 3 follow
                // the same pattern.
                RaisePropertyChanged(nameof(MPPT1_U_MPP_Min));
            }
        }
        double _mPPT1_U_MPP_Max;

        /// <summary>
        /// Gets/sets the mppt2 count of nr.
        /// </summary>
        public int MPPT2_NrOf {
            get => _mPPT2_NrOf;
            set {
                // A count below 1 is refused only when more than one group exists, so
                // ReCalculateMppTracker can still set 0 for a single group. The upper bounds leave
                // room for the other groups. Example: total 6 and group 1 with 3: two groups allow
                // at most 3, while three groups allow at most 2, so group 3 keeps at least one.
                if (value < 1 && NumberOfDifferentMppTracker > 1)
                    return;
                else if (NumberOfDifferentMppTracker == 2 && value > TotalNumberOfMppTracker - MPPT1_NrOf)
                    return;
                else if (NumberOfDifferentMppTracker == 3 && value > (TotalNumberOfMppTracker - MPPT1_NrOf -1))
                    return;

                // The old count is captured before Set overwrites the field, so the check below
                // can tell whether group 2 just appeared or vanished.
                var oldValue = _mPPT2_NrOf;
                var newValue = value;

                Model.DbEntry.MPPT2_NrOf = value;
                Set(nameof(MPPT2_NrOf), ref _mPPT2_NrOf, value);

                // Group 3 is set to 0 when there are two groups; otherwise it gets total minus
                // groups 1 and 2. This is skipped while IsLoading.
                ReCalculateMppTracker2WithOtherRelatedMppTrackerValues();

                SetHeaderMppTrackerWithStringRange();
                RaisePropertyChanged(nameof(TotalNumberOfMppTracker));

                // MPPT3_NrOf is re-notified here even when the recalculation left it as it was.
                RaisePropertyChanged(nameof(MPPT3_NrOf));

                // The four parameter properties of group 2 are re-notified only when the count
                // crosses zero, for example 0 to 1 or 2 to 0, but not 1 to 2.
                if (oldValue == 0 || newValue == 0) {
                    RaisePropertyChanged(nameof(MPPT2_MaxCurrent));
                    RaisePropertyChanged(nameof(MPPT2_MaxPower));
                    RaisePropertyChanged(nameof(MPPT2_U_MPP_Min));
                    RaisePropertyChanged(nameof(MPPT2_U_MPP_Max));
                }
            }
        }
        int _mPPT2_NrOf;

        /// <summary>
        /// Gets/sets the mppt2 max current.
        /// </summary>
        public double MPPT2_MaxCurrent {
            get => _mPPT2_MaxCurrent;
            set {
                Model.DbEntry.MPPT2_MaxCurrent = value;
                Set(nameof(MPPT2_MaxCurrent), ref _mPPT2_MaxCurrent, value);
            }
        }
        double _mPPT2_MaxCurrent;

        /// <summary>
        /// Gets/sets the mppt2 max power.
        /// </summary>
        public double MPPT2_MaxPower {
            get => _mPPT2_MaxPower;
            set {
                Model.DbEntry.MPPT2_MaxPower = value;
                Set(nameof(MPPT2_MaxPower), ref _mPPT2_MaxPower, value);
            }
        }
        double _mPPT2_MaxPower;

        /// <summary>
        /// Gets/sets the mppt2 u mpp min.
        /// </summary>
        public double MPPT2_U_MPP_Min {
            get => _mPPT2_U_MPP_Min;
            set {
                Model.DbEntry.MPPT2_U_MPP_Min = value;
                Set(nameof(MPPT2_U_MPP_Min), ref _mPPT2_U_MPP_Min, value);
            }
        }
        double _mPPT2_U_MPP_Min;

        /// <summary>
        /// Gets/sets the mppt2 u mpp max.
        /// </summary>
        public double MPPT2_U_MPP_Max {
            get => _mPPT2_U_MPP_Max;
            set {
                Model.DbEntry.MPPT2_U_MPP_Max = value;
                Set(nameof(MPPT2_U_MPP_Max), ref _mPPT2_U_MPP_Max, value);
                RaisePropertyChanged(nameof(MPPT2_U_MPP_Min));
            }
        }
        double _mPPT2_U_MPP_Max;

        /// <summary>
        /// Gets/sets the mppt3 count of nr.
        /// </summary>
        public int MPPT3_NrOf {
            get => _mPPT3_NrOf;
            set {
                // Unlike groups 1 and 2, this setter has no range check and starts no
                // recalculation. Its value comes from Load or from the other groups'
                // recalculations, and it is taken as given.
                var oldValue = _mPPT3_NrOf;
                var newValue = value;

                Model.DbEntry.MPPT3_NrOf = value;
                Set(nameof(MPPT3_NrOf), ref _mPPT3_NrOf, value);

                SetHeaderMppTrackerWithStringRange();
                RaisePropertyChanged(nameof(TotalNumberOfMppTracker));

                // Same zero-crossing rule as group 2: the four group 3 parameters are re-notified
                // only when the group appears or disappears.
                if (oldValue == 0 || newValue == 0) {
                    RaisePropertyChanged(nameof(MPPT3_MaxCurrent));
                    RaisePropertyChanged(nameof(MPPT3_MaxPower));
                    RaisePropertyChanged(nameof(MPPT3_U_MPP_Min));
                    RaisePropertyChanged(nameof(MPPT3_U_MPP_Max));
                }
            }
        }
        int _mPPT3_NrOf;

        /// <summary>
        /// Gets/sets the mppt3 max current.
        /// </summary>
        public double MPPT3_MaxCurrent {
            get => _mPPT3_MaxCurrent;
            set {
                Model.DbEntry.MPPT3_MaxCurrent = value;
                Set(nameof(MPPT3_MaxCurrent), ref _mPPT3_MaxCurrent, value);
            }
        }
        double _mPPT3_MaxCurrent;

        /// <summary>
        /// Gets/sets the mppt3 max power.
        /// </summary>
        public double MPPT3_MaxPower {
            get => _mPPT3_MaxPower;
            set {
                Model.DbEntry.MPPT3_MaxPower = value;
                Set(nameof(MPPT3_MaxPower), ref _mPPT3_MaxPower, value);
            }
        }
        double _mPPT3_MaxPower;

        /// <summary>
        /// Gets/sets the mppt3 u mpp min.
        /// </summary>
        public double MPPT3_U_MPP_Min {
            get => _mPPT3_U_MPP_Min;
            set {
                Model.DbEntry.MPPT3_U_MPP_Min = value;
                Set(nameof(MPPT3_U_MPP_Min), ref _mPPT3_U_MPP_Min, value);
            }
        }
        double _mPPT3_U_MPP_Min;

        /// <summary>
        /// Gets/sets the mppt3 u mpp max.
        /// </summary>
        public double MPPT3_U_MPP_Max {
            get => _mPPT3_U_MPP_Max;
            set {
                Model.DbEntry.MPPT3_U_MPP_Max = value;
                Set(nameof(MPPT3_U_MPP_Max), ref _mPPT3_U_MPP_Max, value);
                RaisePropertyChanged(nameof(MPPT3_U_MPP_Min));
            }
        }
        double _mPPT3_U_MPP_Max;

        /// <summary>
        /// Gets/sets the mppt1 text.
        /// </summary>
        public string Mppt1Header {
            // No DbEntry field stands behind the headers. SetHeaderMppTrackerWithStringRange
            // produces their text whenever a group count changes.
            get => _mppt1Header;
            set {
                Set(nameof(Mppt1Header), ref _mppt1Header, value);
            }
        }
        string _mppt1Header;

        /// <summary>
        /// Gets/sets the mppt2 text.
        /// </summary>
        public string Mppt2Header {
            get => _mppt2Header;
            set {
                Set(nameof(Mppt2Header), ref _mppt2Header, value);
            }
        }
        string _mppt2Header;

        /// <summary>
        /// Gets/sets the mppt3 text.
        /// </summary>
        public string Mppt3Header {
            get => _mppt3Header;
            set {
                Set(nameof(Mppt3Header), ref _mppt3Header, value);
            }
        }
        string _mppt3Header;

        /// <summary>
        /// Gets/sets the number of different mppt tracker.
        /// </summary>
        public int NumberOfDifferentMppTracker {
            get => _numberOfDifferentMpptTracker;
            set {
                // The field is stored before the redistribution, so the helpers read the new group
                // count. During Load, or inside a bulk redistribution, only the field changes.
                // Example when not loading: total 5 set to 2 groups gives counts 4, 1, 0 and shows
                // group 2 only.
                Set(nameof(NumberOfDifferentMppTracker), ref _numberOfDifferentMpptTracker, value);
                if (IsLoading)
                    return;

                ReCalculateMppTrackerMpp1WithOtherRelatedMppTrackerValues();
                SetMppTracker7WithNumberOfNumberDifferentMppTracker(value);
            }
        }
        int _numberOfDifferentMpptTracker;

        /// <summary>
        /// Gets/sets the number of different mppt trackers.
        /// </summary>
        public List<int> NumberOfDifferentMppTrackers {
            // Choice list for the group count, rebuilt by SetNumberOfDifferentMppTrackers so it
            // never offers more groups than the total allows, for example only {1} when the total
            // is 1.
            get => _numberOfDifferentMpptTrackers;
            set => Set(nameof(NumberOfDifferentMppTrackers), ref _numberOfDifferentMpptTrackers, value);
        }
        List<int> _numberOfDifferentMpptTrackers;

        /// <summary>
        /// Gets/sets the number of different mppt tracker visibility.
        /// </summary>
        public System.Windows.Visibility NumberOfDifferentMppTrackerVisibility {
            // Collapsed while all trackers are identical, because the group count is then fixed at
            // 1.
            get => _numberOfDifferentMpptTrackerVisibility;
            set => Set(nameof(NumberOfDifferentMppTrackerVisibility), ref _numberOfDifferentMpptTrackerVisibility, value);
        }
        System.Windows.Visibility _numberOfDifferentMpptTrackerVisibility;

        /// <summary>
        /// Gets/sets the mppt tracker2 is visible.
        /// </summary>
        public bool MppTracker2IsVisible {
            // Switched only by SetMppTracker7WithNumberOfNumberDifferentMppTracker, from the
            // current group count.
            get => _mppTracker2IsVisible;
            set => Set(nameof(MppTracker2IsVisible), ref _mppTracker2IsVisible, value);
        }
        bool _mppTracker2IsVisible;

        /// <summary>
        /// Gets/sets the mppt tracker3 is visible.
        /// </summary>
        public bool MppTracker3IsVisible {
            get => _mppTracker3IsVisible;
            set => Set(nameof(MppTracker3IsVisible), ref _mppTracker3IsVisible, value);
        }
        bool _mppTracker3IsVisible;

        /// <summary>
        /// Gets/sets the total number of mppt tracker.
        /// </summary>
        public int TotalNumberOfMppTracker {
            get => _totalNumberOfMpptTracker;
            set {
                Set(nameof(TotalNumberOfMppTracker), ref _totalNumberOfMpptTracker, value);
                // The identical-trackers check box is enabled only when there is more than one
                // tracker and the view itself is enabled. Example: a total of 1 disables it. This
                // runs even during Load.
                IsEnabledCheckBoxAllMppTrackerAreIdentical = TotalNumberOfMppTracker > 1 && ViewIsEnabled;
                if (IsLoading)
                    return;

                // Group 1 absorbs the change in total, keeping groups 2 and 3 as they are.
                // Example: total 6 with group 2 at 2 and group 3 at 1 gives group 1 a count of 3.
                // If the result is 0 or below, or out of the MPPT1 range, the setter rejects it
                // and the old counts stay.
                MPPT1_NrOf = TotalNumberOfMppTracker - MPPT2_NrOf - MPPT3_NrOf;

                // The group-count choices are narrowed to what the new total allows.
                SetNumberOfDifferentMppTrackers(value);
            }
        }
        int _totalNumberOfMpptTracker;

        /// <summary>
        /// Gets/sets the total number of mppt trackers.
        /// </summary>
        public List<int> TotalNumberOfMppTrackers {
            get => _totalNumberOfMpptTrackers;
            set => Set(nameof(TotalNumberOfMppTrackers), ref _totalNumberOfMpptTrackers, value);
        }
        /// <summary>
        /// Filled in Load with 1 to 20, plus the entry's own count when it is larger.
        /// </summary>
        List<int> _totalNumberOfMpptTrackers;

        /// <summary>
        /// Gets/sets the all mppt tracker are identical.
        /// </summary>
        public bool AllMppTrackerAreIdentical {
            get => _allMppTrackerAreIdentical;
            set {
                Set(nameof(AllMppTrackerAreIdentical), ref _allMppTrackerAreIdentical, value);
                // Hides the group-count chooser while identical is true, and shows it otherwise.
                NumberOfDifferentMppTrackerVisibility = value ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible;
                // Identical forces the group count to 1, which outside loading moves every tracker
                // into group 1 and hides groups 2 and 3. Clearing the flag keeps the current
                // counts and only re-applies group visibility for the current group count.
                if (value)
                    NumberOfDifferentMppTracker = 1;
                else
                    SetMppTracker7WithNumberOfNumberDifferentMppTracker(NumberOfDifferentMppTracker);

                // The group-count choices are rebuilt either way, matching them to the current
                // total.
                SetNumberOfDifferentMppTrackers(TotalNumberOfMppTracker);
            }
        }
        bool _allMppTrackerAreIdentical;

        /// <summary>
        ///  Gets/sets the is enabled check box all mppt tracker are identical.
        /// </summary>
        public bool IsEnabledCheckBoxAllMppTrackerAreIdentical {
            get => _isEnabledCheckBoxAllMpptTrackerAreIdentical;
            set => Set(nameof(IsEnabledCheckBoxAllMppTrackerAreIdentical), ref _isEnabledCheckBoxAllMpptTrackerAreIdentical, value);
        }
        bool _isEnabledCheckBoxAllMpptTrackerAreIdentical;

        /// <summary>
        /// Gets the show help command.
        /// </summary>
        public System.Windows.Input.ICommand ShowHelpCommand => new RelayCommand(ShowHelp);

        /// <summary>
        /// Sets the visibility of mppt tracker 2 and 3 depending on the number of different mppt trackers.
        /// </summary>
        /// <param name="numberOfDifferentMpp"></param>
        void SetMppTracker7WithNumberOfNumberDifferentMppTracker(int numberOfDifferentMpp) {
            // Zero or negative counts hide both extra groups, 2 shows group 2 only, and 3 or more
            // shows both.
            if (numberOfDifferentMpp <= 1) {
                MppTracker2IsVisible = false;
                MppTracker3IsVisible = false;
            } else if (numberOfDifferentMpp == 2) {
                MppTracker2IsVisible = true;
                MppTracker3IsVisible = false;
            } else if (numberOfDifferentMpp >= 3) {
                MppTracker2IsVisible = true;
                MppTracker3IsVisible = true;
            }
        }

        /// <summary>
        /// Sets the header of the mppt trackers with single string or with range depending on nr of mppt tracker
        /// </summary>
        void SetHeaderMppTrackerWithStringRange() {
            // The groups number their trackers consecutively, each group starting after the
            // previous ones. Example: counts 3, 2, 0 give ranges 1-3, 4-5 and the bare resource
            // text for the empty third group.
            Mppt1Header = GetMppTrackerHeader(0, MPPT1_NrOf);
            Mppt2Header = GetMppTrackerHeader(MPPT1_NrOf, MPPT2_NrOf);
            Mppt3Header = GetMppTrackerHeader(MPPT1_NrOf + MPPT2_NrOf, MPPT3_NrOf);
        }

        /// <summary>
        /// Gets the mppt header string with or without range.
        /// </summary>
        /// <param name="rangeStart">Value what has to be add to counting of range of mppt trackers</param>
        /// <param name="value">Nr of mppt tracker witch should be displayed</param>
        /// <returns>Returns MPPT text with or without range showing the start and end tracker number</returns>
        string GetMppTrackerHeader(int rangeStart, int value) {
            // The resource text is used as the prefix for every header, with or without a number.
            var mppt = Infrastructure.Resources.Properties.Resources.RS_MPPTracker;

            // An empty group gets the resource text with no number.
            if (value == 0) {
                return mppt;
            }

            // Builds a one-based range from the offset. Example: rangeStart 3 and value 2 give
            // "4-5", while value 1 gives only "4" because start and end match.
            var rangeStartValue = rangeStart + 1;
            var rangeEnd = rangeStart + value;
            return rangeStartValue == rangeEnd ? $"{mppt} {rangeStartValue}" : $"{mppt} {rangeStartValue}-{rangeEnd}";
        }

        /// <summary>
        /// Sets the number of different mppt trackers.
        /// </summary>
        /// <param name="totalNumberOfMpptTracker">The total number of mppt tracker.</param>
        void SetNumberOfDifferentMppTrackers(int totalNumberOfMpptTracker) {
            // Totals of 3 and above, and also 0 or negative totals, fall to the default case and
            // offer all three group counts. Each call assigns a new list, so PropertyChanged is
            // raised every time.
            switch (totalNumberOfMpptTracker) {
                case 1:
                    NumberOfDifferentMppTrackers = new List<int> { 1 };
                    break;

                case 2:
                    NumberOfDifferentMppTrackers = new List<int> { 1, 2 };
                    break;

                default:
                    NumberOfDifferentMppTrackers = new List<int> { 1, 2, 3 };
                    break;
            }
        }

        /// <summary>
        /// Runs after group 1's count changes and redistributes the rest. One group zeroes groups 2
        /// and 3. Two groups give group 2 the remainder and zero group 3. Three groups leave group
        /// 2 as it is and give group 3 the remainder. Example: total 6 with three groups, group 1
        /// set to 3 and group 2 at 2, leaves group 3 with 1. Setting group 2 in the two-group case
        /// passes its guard exactly, since the value equals total minus group 1.
        /// </summary>
        void ReCalculateMppTracker() {
            if (IsLoading == true)
                return;

            var nrOfMpptTracker = TotalNumberOfMppTracker;
            var numberOfMppTrackerTypes = NumberOfDifferentMppTracker;

            if (numberOfMppTrackerTypes == 1) {
                MPPT2_NrOf = 0;
                MPPT3_NrOf = 0;
            } else if (numberOfMppTrackerTypes == 2) {
                MPPT2_NrOf = nrOfMpptTracker - MPPT1_NrOf;
                MPPT3_NrOf = 0;
            } else
                MPPT3_NrOf = nrOfMpptTracker - MPPT1_NrOf - MPPT2_NrOf;
        }

        /// <summary>
        /// Runs after group 2's count changes and only adjusts group 3. With two groups it is 0;
        /// with one or three groups it takes total minus groups 1 and 2.
        /// </summary>
        void ReCalculateMppTracker2WithOtherRelatedMppTrackerValues() {
            if (IsLoading == true)
                return;

            var nrOfMpptTracker = TotalNumberOfMppTracker;
            var numberOfMpptTrackerTypes = NumberOfDifferentMppTracker;

            if (numberOfMpptTrackerTypes == 2)
                MPPT3_NrOf = 0;
            else
                MPPT3_NrOf = nrOfMpptTracker - MPPT1_NrOf - MPPT2_NrOf;
        }

        /// <summary>
        /// Distributes the total nr of MPPT trackers to MPPT1, MPPT2 and MPPT3 depending on the number of different MPPT trackers.
        /// </summary>
        void ReCalculateMppTrackerMpp1WithOtherRelatedMppTrackerValues() {
            // Setting IsLoading makes the count setters below skip their own recalculations so
            // they don't overwrite each other. Their range checks still apply, and headers and
            // notifications still update.
            IsLoading = true;

            switch (NumberOfDifferentMppTracker) {
                case 1:
                    MPPT1_NrOf = TotalNumberOfMppTracker;
                    MPPT2_NrOf = 0;
                    MPPT3_NrOf = 0;
                    break;

                case 2:
                    // Two groups put every tracker but one into group 1. Example: total 5 gives 4,
                    // 1, 0. With a total of 1 the 0 for group 1 is rejected by its setter and its
                    // old count stays.
                    MPPT1_NrOf = TotalNumberOfMppTracker - 1;
                    MPPT2_NrOf = 1;
                    MPPT3_NrOf = 0;
                    break;

                default:
                    // Three groups, and any other count, leave one tracker each for groups 2 and
                    // 3. Example: total 5 gives 3, 1, 1.
                    MPPT1_NrOf = TotalNumberOfMppTracker - 2;
                    MPPT2_NrOf = 1;
                    MPPT3_NrOf = 1;
                    break;
            }
            // Runs after the new counts are in place, so it sees which groups are now present.
            SetDefaultParametersForMppTracker2AndMppTracker3WhenNeeded();
            // IsLoading is cleared unconditionally. This method is reached only from the
            // NumberOfDifferentMppTracker setter when not loading, so the flag returns to its
            // earlier value.
            IsLoading = false;
        }

        /// <summary>
        /// Default parameters to Mppt 2 and Mppt 3 if eiter setted mppt nr to 1 or more
        /// </summary>
        void SetDefaultParametersForMppTracker2AndMppTracker3WhenNeeded() {
            // A group that is present but has no positive max current gets all four parameters
            // copied from group 1. A group with count 0 or below has its parameters reset to 0. A
            // present group that already has a positive max current keeps its own values.
            if (MPPT2_NrOf > 0 && MPPT2_MaxCurrent <= 0) {
                // if value 0 then fill with mppt 1 values
                MPPT2_MaxCurrent = MPPT1_MaxCurrent;
                MPPT2_MaxPower = MPPT1_MaxPower;
                MPPT2_U_MPP_Max = MPPT1_U_MPP_Max;
                MPPT2_U_MPP_Min = MPPT1_U_MPP_Min;
            } else if (MPPT2_NrOf <= 0) {
                // if no tracker then reset all other values
                MPPT2_MaxCurrent = default;
                MPPT2_MaxPower = default;
                MPPT2_U_MPP_Max = default;
                MPPT2_U_MPP_Min = default;
            }

            // Same rule for group 3, applied independently of group 2.
            if (MPPT3_NrOf > 0 && MPPT3_MaxCurrent <= 0) {
                // if value 0 then fill with mppt 1 values
                MPPT3_MaxCurrent = MPPT1_MaxCurrent;
                MPPT3_MaxPower = MPPT1_MaxPower;
                MPPT3_U_MPP_Max = MPPT1_U_MPP_Max;
                MPPT3_U_MPP_Min = MPPT1_U_MPP_Min;
            } else if (MPPT3_NrOf <= 0) {
                // if no tracker then reset all other values
                MPPT3_MaxCurrent = default;
                MPPT3_MaxPower = default;
                MPPT3_U_MPP_Max = default;
                MPPT3_U_MPP_Min = default;
            }
        }

        /// <summary>
        /// Loads this instance.
        /// </summary>
        void Load() {
            // IsLoading keeps the setters from redistributing trackers while the stored values are
            // copied in, so the counts arrive exactly as stored, apart from the MPPT1 check.
            IsLoading = true;

            // Every assignment goes through the property setter, so each value is also written
            // back unchanged into the entry.
            DC_PowerRating = Model.DbEntry.DC_PowerRating;
            MaxDC_Power = Model.DbEntry.MaxDC_Power;
            NominalVoltageDC = Model.DbEntry.NominalVoltageDC;
            MaxInputVoltageDC = Model.DbEntry.MaxInputVoltageDC;
            MaxCurrentDC = Model.DbEntry.MaxCurrentDC;
            DC_InputCount = Model.DbEntry.DC_InputCount;

            AC_PowerRating = Model.DbEntry.AC_PowerRating;
            MaxAC_Power = Model.DbEntry.MaxAC_Power;
            VoltageAC = Model.DbEntry.VoltageAC;
            NumberOfPhases = Model.DbEntry.NumberOfPhases;
            WithTransformer = Model.DbEntry.WithTransformer;
            ChangeOfEtaDependentOnVoltage = Model.DbEntry.ChangeOfEtaDependentOnVoltage;
            FeedInFrom = Model.DbEntry.FeedInFrom;
            StandbyConsumption = Model.DbEntry.StandbyConsumption;
            NightConsumption = Model.DbEntry.NightConsumption;
            MatchingEtaMPP20 = Model.DbEntry.MatchingEtaMPP20;
            MatchingEtaMPP100 = Model.DbEntry.MatchingEtaMPP100;
            ParallelOperating = (Parallelbetrieb)Model.DbEntry.ParallelOperating;
            // Built after ParallelOperating is assigned; both only fill fields.
            ParallelOperatings = EnumExtensions.GetEnumDictionaryForDisplay(typeof(Parallelbetrieb));

            // Group counts are loaded before the total and the group count are known. The group
            // count is still 0 here, so the MPPT2 checks never fire and MPPT1 rejects only counts
            // of 0 or below.
            MPPT1_NrOf = Model.DbEntry.MPPT1_NrOf;
            MPPT1_MaxCurrent = Model.DbEntry.MPPT1_MaxCurrent;
            MPPT1_MaxPower = Model.DbEntry.MPPT1_MaxPower;
            MPPT1_U_MPP_Min = Model.DbEntry.MPPT1_U_MPP_Min;
            MPPT1_U_MPP_Max = Model.DbEntry.MPPT1_U_MPP_Max;
            MPPT2_NrOf = Model.DbEntry.MPPT2_NrOf;
            MPPT2_MaxCurrent = Model.DbEntry.MPPT2_MaxCurrent;
            MPPT2_MaxPower = Model.DbEntry.MPPT2_MaxPower;
            MPPT2_U_MPP_Min = Model.DbEntry.MPPT2_U_MPP_Min;
            MPPT2_U_MPP_Max = Model.DbEntry.MPPT2_U_MPP_Max;
            MPPT3_NrOf = Model.DbEntry.MPPT3_NrOf;
            MPPT3_MaxCurrent = Model.DbEntry.MPPT3_MaxCurrent;
            MPPT3_MaxPower = Model.DbEntry.MPPT3_MaxPower;
            MPPT3_U_MPP_Min = Model.DbEntry.MPPT3_U_MPP_Min;
            MPPT3_U_MPP_Max = Model.DbEntry.MPPT3_U_MPP_Max;

            // The list is assigned before it is filled, so the Adds below don't raise a new change
            // notification for the property.
            TotalNumberOfMppTrackers = new List<int>();

            // Offers totals 1 through 20.
            for (int i = 1; i < 21; i++) {
                TotalNumberOfMppTrackers.Add(i);
            }

            var numberOfMppTracker = Model.DbEntry.GetNrOfMPPTrackers();

            // A stored total above 20 is appended, so the current value exists among the choices.
            if (numberOfMppTracker > 20) {
                TotalNumberOfMppTrackers.Add(numberOfMppTracker);
            }

            // While loading, this only stores the total and enables or disables the check box; the
            // counts are not redistributed.
            TotalNumberOfMppTracker = numberOfMppTracker;

            // The trackers count as identical when group 1 holds the whole total. While loading,
            // setting this also forces the group-count field to 1 without redistributing.
            AllMppTrackerAreIdentical = TotalNumberOfMppTracker == MPPT1_NrOf;

            // The group count is derived from which extra groups hold trackers. Example: group 2
            // with 2 and group 3 with 0 gives 2. These writes only store the field because
            // IsLoading is still set.
            NumberOfDifferentMppTracker = 1;

            if (MPPT2_NrOf > 0)
                NumberOfDifferentMppTracker++;
            if (MPPT3_NrOf > 0)
                NumberOfDifferentMppTracker++;

            // The choice list and visibility are applied explicitly here, because the group-count
            // setter returned early while loading.
            SetNumberOfDifferentMppTrackers(TotalNumberOfMppTracker);
            SetMppTracker7WithNumberOfNumberDifferentMppTracker(NumberOfDifferentMppTracker);

            // From here on, user edits trigger the coupled recalculations described above.
            IsLoading = false;

            // The efficiency curves are initialised only after every field, including the tracker
            // layout, has been loaded.
            InitEtaCurves();
        }
    }
}
