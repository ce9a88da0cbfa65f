/*
 * Keeps a PV inverter's MPP tracker data consistent: the total tracker count, how many distinct
 * tracker groups (1 to 3) it is split into, and the split itself in MPPT1_NrOf, MPPT2_NrOf and
 * MPPT3_NrOf on Model.ViewModel. The TotalCountOfMppTrackers, AllMppTrackerAreIdentical and
 * CountOfDifferentMppTrackers setters call into one another, and a change to the group count
 * redistributes the split into a default layout. Edits to a single group count arrive through
 * ViewModel_PropertyChanged. There each value is range-checked, put back to its old value when out
 * of range, and the other groups are recomputed. IsLoading is the shared guard that stops these
 * cascades while Init or SetMppTracker_NrOf is writing values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using BravoMex.Infrastructure.Messenger;
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;
using BravoMex.PV.Models.Extensions;
using BravoMex.PV.Models.ViewModels;
using static BravoMex.PV.Models.InverterWrapper;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// Adds MPP tracker handling to the shared product entry logic for the inverter view; the
    /// per-group counts live on Model.ViewModel, and this class holds only the derived UI state
    /// around them.
    /// </summary>
    public class DbEntryViewPvInverterBusinessLogic : DbEntryViewProductBaseWithEtaCurveBusinessLogic<ProductPvInverterViewModel<ProductsPVInverter>, ProductsPVInverter>
    {
        #region Fields

        /// <summary>
        /// Display dictionary for the Parallelbetrieb enum, filled once in Init.
        /// </summary>
        private Dictionary<Enum, string> _parallelOperatings;
        /// <summary>
        /// Caption for group 1, rebuilt by SetMPPTrackerPanelbezeichnungen from the current split.
        /// </summary>
        private string _mppt1Header;
        private string _mppt2Header;
        private string _mppt3Header;
        private int _countOfDifferentMppTrackers;
        private int _totalCountOfMppTrackers;
        private bool _allMppTrackerAreIdentical;
        private Visibility _countOfDifferentMppTrackersComboboxVisibility;
        private bool _mppTracker2IsVisible;
        private bool _mppTracker3IsVisible;
        private bool _mppTracker1IsEnabled;
        private bool _mppTracker2IsEnabled;
        /// <summary>
        /// Entries for the total-count combo: 1 to 20, plus any larger stored total.
        /// </summary>
        private List<int> _countOfMppTrackersComboboxItemSource;
        /// <summary>
        /// Entries for the group-count combo, narrowed to the current total so the number of groups
        /// can never exceed the number of trackers.
        /// </summary>
        private List<int> _countOfDifferentMppTrackersComboBoxItemSource;
        private bool _isEnabledCheckBoxAllMppTrackerAreIdentical;

        #endregion
        #region Properties

        public Dictionary<Enum, string> ParallelOperatings
        {
            get { return _parallelOperatings; }
            set { Set(ref _parallelOperatings, value, nameof(ParallelOperatings)); }
        }

        public string Mppt1Header
        {
            get { return _mppt1Header; }
            set { Set(ref _mppt1Header, value, nameof(Mppt1Header)); }
        }
        public string Mppt2Header
        {
            get { return _mppt2Header; }
            set { Set(ref _mppt2Header, value, nameof(Mppt2Header)); }
        }
        public string Mppt3Header
        {
            get { return _mppt3Header; }
            set { Set(ref _mppt3Header, value, nameof(Mppt3Header)); }
        }

        public int CountOfDifferentMppTrackers
        {
            get { return _countOfDifferentMppTrackers; }
            set
            {
                // Set's result is ignored, so the rest of the setter runs even when the same value
                // is assigned; the other setters rely on this to force a redistribution after the
                // total changes.
                Set(ref _countOfDifferentMppTrackers, value, nameof(CountOfDifferentMppTrackers));

                // Visibility follows the group count even during loading, so the panels match the
                // loaded data.
                SetMppTrackerVisibility();

                if (IsLoading) { return; }

                // Outside loading, any assignment resets the split to the default layout for the
                // chosen number of groups.
                SetMppTracker_NrOf();
            }
        }
        public List<int> CountOfDifferentMppTrackersComboBoxItemSource
        {
            get { return _countOfDifferentMppTrackersComboBoxItemSource; }
            set { Set(ref _countOfDifferentMppTrackersComboBoxItemSource, value, nameof(CountOfDifferentMppTrackersComboBoxItemSource)); }
        }


        public Visibility CountOfDifferentMppTrackersComboboxVisibility
        {
            get { return _countOfDifferentMppTrackersComboboxVisibility; }
            set { Set(ref _countOfDifferentMppTrackersComboboxVisibility, value, nameof(CountOfDifferentMppTrackersComboboxVisibility)); }
        }

        public bool MppTracker2IsVisible
        {
            get { return _mppTracker2IsVisible; }
            set
            {
                Set(ref _mppTracker2IsVisible, value, nameof(MppTracker2IsVisible));

                // Group 1's enabled state follows ViewIsEnabled whenever group 2's visibility is
                // set; the backing field is written directly, so no change notification for
                // MppTracker1IsEnabled is raised here.
                if (ViewIsEnabled)
                {
                    _mppTracker1IsEnabled = true;
                }
                else
                {
                    _mppTracker1IsEnabled = false;
                }
            }
        }

        public bool MppTracker3IsVisible
        {
            get { return _mppTracker3IsVisible; }
            set
            {
                Set(ref _mppTracker3IsVisible, value, nameof(MppTracker3IsVisible));

                // Same pattern as group 2: setting group 3's visibility refreshes group 2's
                // enabled field from ViewIsEnabled, also without notification.
                if (ViewIsEnabled)
                {
                    _mppTracker2IsEnabled = true;
                }
                else
                {
                    _mppTracker2IsEnabled = false;
                }
            }
        }

        public bool MppTracker1IsEnabled
        {
            get { return _mppTracker1IsEnabled; }
            set { Set(ref _mppTracker1IsEnabled, value, nameof(MppTracker1IsEnabled)); }
        }
        public bool MppTracker2IsEnabled
        {
            get { return _mppTracker2IsEnabled; }
            set
            {
                Set(ref _mppTracker2IsEnabled, value, nameof(MppTracker2IsEnabled));
            }
        }

        public int TotalCountOfMppTrackers
        {
            get { return _totalCountOfMppTrackers; }
            set
            {
                Set(ref _totalCountOfMppTrackers, value, nameof(TotalCountOfMppTrackers));

                // The "all identical" checkbox makes sense only with at least two trackers and an
                // editable view.
                IsEnabledCheckBoxAllMppTrackerAreIdentical = _totalCountOfMppTrackers > 1 && ViewIsEnabled;

                // The group-count choices are narrowed before the clamp below, so the combo never
                // offers more groups than trackers.
                SetCountOfDifferentMppTrackersComboBoxItemSource();

                if (IsLoading) { return; }


                //count aktualisieren
                var CountOfDifferentMppTrackersActual = CountOfDifferentMppTrackers;
                // Mppt = 1 und count of different Mppts = 2 oder mehr
                if (TotalCountOfMppTrackers == 1 && CountOfDifferentMppTrackers > 1)
                {
                    CountOfDifferentMppTrackersActual = 1;
                }
                // Mppt = 2, und count of different = 3
                if (TotalCountOfMppTrackers == 2 && CountOfDifferentMppTrackers > 2)
                {
                    CountOfDifferentMppTrackersActual = 2;
                }
                // Clamps the group count to the total and then assigns it even when unchanged,
                // which reruns SetMppTracker_NrOf with the new total. Example: total drops from 3
                // to 2 with 3 groups, so the count becomes 2 and the split becomes 1, 1, 0.
                CountOfDifferentMppTrackers = CountOfDifferentMppTrackersActual;

                // Evaluated after the redistribution above, so it compares against the freshly
                // written MPPT1_NrOf; with one group it is true because MPPT1 holds the whole
                // total.
                AllMppTrackerAreIdentical = TotalCountOfMppTrackers == Model.ViewModel.MPPT1_NrOf;
            }
        }
        public List<int> CountOfMppTrackersComboboxItemSource
        {
            get { return _countOfMppTrackersComboboxItemSource; }
            set { Set(ref _countOfMppTrackersComboboxItemSource, value, nameof(CountOfMppTrackersComboboxItemSource)); }
        }

        public bool AllMppTrackerAreIdentical
        {
            get { return _allMppTrackerAreIdentical; }
            set
            {
                Set(ref _allMppTrackerAreIdentical, value, nameof(AllMppTrackerAreIdentical));

                // Checking the box hides the group-count combo, because all trackers then form one
                // group.
                if (_allMppTrackerAreIdentical)
                {
                    CountOfDifferentMppTrackersComboboxVisibility = Visibility.Collapsed;
                }
                else
                {
                    CountOfDifferentMppTrackersComboboxVisibility = Visibility.Visible;
                }

                var CountOfDifferentMppTrackersActual = CountOfDifferentMppTrackers;

                // When identical, one group is forced. Otherwise the same clamp as in
                // TotalCountOfMppTrackers applies, so unchecking keeps a valid count.
                if (_allMppTrackerAreIdentical)
                {
                    CountOfDifferentMppTrackersActual = 1;
                }
                else
                {
                    // Mppt = 1 und count of different Mppts = 2 oder mehr
                    if (TotalCountOfMppTrackers == 1 && CountOfDifferentMppTrackers > 1)
                    {
                        CountOfDifferentMppTrackersActual = 1;
                    }
                    // Mppt = 2, und count of different = 3
                    if (TotalCountOfMppTrackers == 2 && CountOfDifferentMppTrackers > 2)
                    {
                        CountOfDifferentMppTrackersActual = 2;
                    }
                }
                // Always assigned, so outside loading every toggle of the checkbox redistributes
                // the split through the CountOfDifferentMppTrackers setter.
                CountOfDifferentMppTrackers = CountOfDifferentMppTrackersActual;
            }
        }
        public bool IsEnabledCheckBoxAllMppTrackerAreIdentical
        {
            get { return _isEnabledCheckBoxAllMppTrackerAreIdentical; }
            set { Set(ref _isEnabledCheckBoxAllMppTrackerAreIdentical, value, nameof(IsEnabledCheckBoxAllMppTrackerAreIdentical)); }
        }


        #endregion
        #region CTor

        public DbEntryViewPvInverterBusinessLogic() 
            : base(PublicViewId.DbEntryViewPvInverterWindow)
        {
            Log.Usage();

            // In the designer no settings or model are set up, so construction stops here.
            if (IsInDesignMode) { return; }

            // Selects the stored GUI settings for the inverter entry type.
            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.Inverter];

            // Subscribes before Init, so per-group edits from this point on pass through the
            // validation in ViewModel_PropertyChanged.
            Model.ViewModel.PropertyChanged += ViewModel_PropertyChanged;

            Init();
        }
        #endregion

        #region LifeCycle

        #region private Methods

        /// <summary>
        /// MppTracker2 + 3 auf visible schauen
        /// </summary>
        private void SetMppTrackerVisibility()
        {
            // A count of zero or below is treated as one group: only group 1 is shown.
            if (CountOfDifferentMppTrackers <= 1)
            {
                MppTracker2IsVisible = false;
                MppTracker3IsVisible = false;
                return;
            }
            if (CountOfDifferentMppTrackers == 2)
            {
                MppTracker2IsVisible = true;
                MppTracker3IsVisible = false;
                return;
            }
            // Three or more groups show both extra panels.
            if (CountOfDifferentMppTrackers >= 3)
            {
                MppTracker2IsVisible = true;
                MppTracker3IsVisible = true;
                return;
            }
        }

        /// <summary>
        /// Mppt-Bezeichner im Panelvisible neu erstellen
        /// </summary>
        private void SetMPPTrackerPanelbezeichnungen()
        {
            // Captions are built from cumulative offsets, so each group's captions continue the
            // numbering of the group before it.
            var MPPT1_NrOf = Model.ViewModel.MPPT1_NrOf;
            var MPPT2_NrOf = Model.ViewModel.MPPT2_NrOf;
            var MPPT3_NrOf = Model.ViewModel.MPPT3_NrOf;

            // Example: with a split of 3, 2, 0 the captions are the resource text followed by
            // ".1...3", then ".4...5", then the bare resource text for the empty group 3.
            Mppt1Header = CreateMPPTTrackerTitle(0, MPPT1_NrOf);
            Mppt2Header = CreateMPPTTrackerTitle(MPPT1_NrOf, MPPT2_NrOf);
            Mppt3Header = CreateMPPTTrackerTitle(MPPT1_NrOf + MPPT2_NrOf, MPPT3_NrOf);
        }

        /// <summary>
        /// <paramref name="mppNrOfStart"/> ist der Wert des MPpTrackers, auf dem der aktuelle Tracker beginnt
        /// </summary>
        private string CreateMPPTTrackerTitle(int mppNrOfStart, int mppNrOfCount)
        {
            var text = Resources.RS_MPPTracker;
            // An empty group gets the bare resource text with no range.
            if (mppNrOfCount == 0)
            {
                return text;
            }
            // start and ende are 1-based tracker numbers. A group of one tracker shows a single
            // number instead of a range.
            var start = mppNrOfStart + 1;
            var ende = mppNrOfStart + mppNrOfCount;
            if (start == ende)
            {
                return $"{text}.{start}";
            }
            return $"{text}.{start}...{ende}";
        }

        /// <summary>
        /// Die gültigen Einträge in der Kombo für die Anzahl der unterschiedlichen Mppt festlegen
        /// </summary>
        private void SetCountOfDifferentMppTrackersComboBoxItemSource()
        {
            // Total 1 allows one group, total 2 allows up to two; any other total, including 0,
            // offers 1 to 3.
            switch (TotalCountOfMppTrackers)
            {
                case 1:
                    CountOfDifferentMppTrackersComboBoxItemSource = new List<int>() { 1 };
                    break;
                case 2:
                    CountOfDifferentMppTrackersComboBoxItemSource = new List<int>() { 1, 2 };
                    break;
                default:
                    CountOfDifferentMppTrackersComboBoxItemSource = new List<int>() { 1, 2, 3 };
                    break;
            }
        }

        /// <summary>
        /// Schaut, dass der MppTracker2_NrOf und MppTracker3_NrOf auf den aktuellen wert aufgefüllt werden
        /// </summary>
        private void SetMppTrackerNrOf()
        {
            // The default branch covers three groups: group 2 is lowered only as far as needed to
            // leave group 3 one tracker, and group 3 takes the remainder. Example: total 6 with
            // MPPT1 3 and MPPT2 2 gives MPPT3 1.
            if (IsLoading) { return; }

            // Called after MPPT1 changes: the other groups are refitted around the new MPPT1 while
            // the total stays fixed.
            var countOfMppTracker = TotalCountOfMppTrackers;

            switch (CountOfDifferentMppTrackers)
            {
                case 1:
                    Model.ViewModel.MPPT2_NrOf = 0;
                    Model.ViewModel.MPPT3_NrOf = 0;
                    break;
                // Group 2 takes the remainder. Example: total 5 with MPPT1 3 gives MPPT2 2; this
                // write re-enters the change handler for MPPT2, which accepts it.
                case 2:
                    Model.ViewModel.MPPT2_NrOf = countOfMppTracker - Model.ViewModel.MPPT1_NrOf;
                    Model.ViewModel.MPPT3_NrOf = 0;
                    break;
                default:
                    if (countOfMppTracker - Model.ViewModel.MPPT1_NrOf - Model.ViewModel.MPPT2_NrOf < 1)
                    {
                        Model.ViewModel.MPPT2_NrOf = countOfMppTracker - Model.ViewModel.MPPT1_NrOf - 1;
                    }
                    Model.ViewModel.MPPT3_NrOf = countOfMppTracker - Model.ViewModel.MPPT1_NrOf - Model.ViewModel.MPPT2_NrOf;
                    break;
            }
        }

        /// <summary>
        /// Nach einer Änderung eines Mppt-Nr-Wertes dann noch den Mppt-3 aktualisieren
        /// </summary>
        private void SetMppTracaker2Default()
        {
            // Called after MPPT2 changes and passes validation; it is skipped while a split is
            // being written under IsLoading.
            if (IsLoading) { return; }

            var countOfMppTracker = TotalCountOfMppTrackers;
            var countOfDifferentMppTrackers = CountOfDifferentMppTrackers;

            // With two groups, MPPT1 absorbs the difference. Example: total 5, MPPT2 lowered from
            // 2 to 1, so MPPT1 becomes 4.
            if (countOfDifferentMppTrackers == 2)
            {
                Model.ViewModel.MPPT1_NrOf = countOfMppTracker - Model.ViewModel.MPPT2_NrOf;
                Model.ViewModel.MPPT3_NrOf = 0;
                return;
            }
            // With three groups, group 3 takes the remainder; the MPPT2 upper bound checked in the
            // handler keeps it at least 1.
            Model.ViewModel.MPPT3_NrOf = countOfMppTracker - Model.ViewModel.MPPT1_NrOf - Model.ViewModel.MPPT2_NrOf;
        }

        /// <summary>
        /// Die Anzahl auf die einzelnen Mpps verteilen
        /// </summary>
        private void SetMppTracker_NrOf()
        {
            // Raising IsLoading stops the handler's redistribution steps, so the writes below are
            // not overwritten one by one while the new split is built.
            IsLoading = true;

            // Reads the backing fields directly; the values match the properties because the
            // setters store them first.
            switch (_countOfDifferentMppTrackers)
            {
                case 1:
                    Model.ViewModel.MPPT1_NrOf = _totalCountOfMppTrackers;
                    Model.ViewModel.MPPT2_NrOf = 0;
                    Model.ViewModel.MPPT3_NrOf = 0;
                    break;
                case 2:
                    Model.ViewModel.MPPT1_NrOf = _totalCountOfMppTrackers - 1;
                    Model.ViewModel.MPPT2_NrOf = 1;
                    Model.ViewModel.MPPT3_NrOf = 0;
                    break;
                // Three groups get 1 tracker each for groups 2 and 3 and the rest in group 1.
                // Example: total 6 gives 4, 1, 1. A total of 3 gives 1, 1, 1.
                default:
                    Model.ViewModel.MPPT1_NrOf = _totalCountOfMppTrackers - 2;
                    Model.ViewModel.MPPT2_NrOf = 1;
                    Model.ViewModel.MPPT3_NrOf = 1;
                    break;
            }
            // Runs before IsLoading is cleared, so the electrical values are written under the
            // same guard.
            UpdateMPPTAndCurrent();
            IsLoading = false;
        }

        private void UpdateMPPTAndCurrent()
        {
            // A newly used group with no current limit set (zero or below) gets group 1's limits
            // as starting values; existing positive limits are kept.
            if (Model.ViewModel.MPPT2_NrOf > 0)
            {
                if (Model.ViewModel.MPPT2_MaxCurrent <= 0)
                {
                    Model.ViewModel.MPPT2_MaxCurrent = Model.ViewModel.MPPT1_MaxCurrent;
                    Model.ViewModel.MPPT2_MaxPower = Model.ViewModel.MPPT1_MaxPower;
                    Model.ViewModel.MPPT2_U_MPP_Max = Model.ViewModel.MPPT1_U_MPP_Max;
                    Model.ViewModel.MPPT2_U_MPP_Min = Model.ViewModel.MPPT1_U_MPP_Min;
                }
            }
            else
            {
                // An unused group has all its electrical limits reset to zero, so no values remain
                // from an earlier layout.
                Model.ViewModel.MPPT2_MaxCurrent = 0;
                Model.ViewModel.MPPT2_MaxPower = 0;
                Model.ViewModel.MPPT2_U_MPP_Max = 0;
                Model.ViewModel.MPPT2_U_MPP_Min = 0;
            }
            // Group 3 follows the same rule as group 2.
            if (Model.ViewModel.MPPT3_NrOf > 0)
            {
                if (Model.ViewModel.MPPT3_MaxCurrent <= 0)
                {
                    Model.ViewModel.MPPT3_MaxCurrent = Model.ViewModel.MPPT1_MaxCurrent;
                    Model.ViewModel.MPPT3_MaxPower = Model.ViewModel.MPPT1_MaxPower;
                    Model.ViewModel.MPPT3_U_MPP_Max = Model.ViewModel.MPPT1_U_MPP_Max;
                    Model.ViewModel.MPPT3_U_MPP_Min = Model.ViewModel.MPPT1_U_MPP_Min;
                }
            }
            else
            {
                Model.ViewModel.MPPT3_MaxCurrent = 0;
                Model.ViewModel.MPPT3_MaxPower = 0;
                Model.ViewModel.MPPT3_U_MPP_Max = 0;
                Model.ViewModel.MPPT3_U_MPP_Min = 0;
            }
        }

        #endregion
        #region EventHandling

        private void ViewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The extended event args carry the previous value, which is used to put back rejected
            // input.
            var info = (PropertyChangedEventArgsEx)e;

            if (e.PropertyName == nameof(Model.ViewModel.MPPT1_NrOf))
            {
                var MPPT1_NrOf = Model.ViewModel.MPPT1_NrOf;
                // MPPT muss untergrenze 1 haben
                if (MPPT1_NrOf <= 0)
                {
                    // Putting back the old value raises this handler again with that value, which
                    // then recomputes the other groups and the captions.
                    Model.ViewModel.MPPT1_NrOf = (int)info.OldValue;
                    return;
                }
                // Bei 2 MPPT MUSS es mehr wie ein MPPT 1 geben
                if (_countOfDifferentMppTrackers == 2 && MPPT1_NrOf > _totalCountOfMppTrackers - 1)
                {
                    // With two groups MPPT1 must leave at least one tracker for group 2. Example:
                    // total 5 allows MPPT1 up to 4.
                    Model.ViewModel.MPPT1_NrOf = (int)info.OldValue;
                    return;
                }
                // Bei 3 MPPT MUSS es mehr wie zwei MPPT 1 geben
                if (_countOfDifferentMppTrackers == 3 && MPPT1_NrOf > _totalCountOfMppTrackers - 2)
                {
                    // With three groups MPPT1 must leave at least one tracker each for groups 2
                    // and 3. Example: total 5 allows MPPT1 up to 3.
                    Model.ViewModel.MPPT1_NrOf = (int)info.OldValue;
                    return;
                }

                // Refits the other groups first, so the captions are built from the final split.
                SetMppTrackerNrOf();
                SetMPPTrackerPanelbezeichnungen();
                // Raised on this object under the model's property name, so bindings that use that
                // name here refresh too.
                RaisePropertyChanged(nameof(Model.ViewModel.MPPT1_NrOf));
            }

            if (e.PropertyName == nameof(Model.ViewModel.MPPT2_NrOf))
            {
                var MPPT2_NrOf = Model.ViewModel.MPPT2_NrOf;
                // MPPT muss untergrenze 1 haben
                if (MPPT2_NrOf < 1 && _countOfDifferentMppTrackers > 1)
                {
                    // Group 2 needs at least one tracker once more than one group exists; with one
                    // group, zero is accepted.
                    Model.ViewModel.MPPT2_NrOf = (int)info.OldValue;
                    return;
                }
                // With two groups MPPT2 may not exceed what MPPT1 leaves. Example: total 5 with
                // MPPT1 3 allows at most 2.
                if (_countOfDifferentMppTrackers == 2 && MPPT2_NrOf > _totalCountOfMppTrackers - Model.ViewModel.MPPT1_NrOf)
                {
                    Model.ViewModel.MPPT2_NrOf = (int)info.OldValue;
                    return;
                }
                // With three groups one tracker is also kept back for group 3.
                if (_countOfDifferentMppTrackers == 3 && MPPT2_NrOf > _totalCountOfMppTrackers - Model.ViewModel.MPPT1_NrOf - 1)
                {
                    Model.ViewModel.MPPT2_NrOf = (int)info.OldValue;
                    return;
                }

                // Changing MPPT2 can change MPPT1 or MPPT3, so notifications for both follow.
                SetMppTracaker2Default();
                SetMPPTrackerPanelbezeichnungen();
                RaisePropertyChanged(nameof(Model.ViewModel.MPPT2_NrOf));
                RaisePropertyChanged(nameof(Model.ViewModel.MPPT3_NrOf));
            }

            if (e.PropertyName == nameof(Model.ViewModel.MPPT3_NrOf))
            {
                // MPPT3 is only derived and never checked itself; its change just refreshes the
                // captions.
                SetMPPTrackerPanelbezeichnungen();
                RaisePropertyChanged(nameof(Model.ViewModel.MPPT3_NrOf));
            }
        }

        #endregion

        private void Init()
        {
            // The loading guard keeps the setters called below from redistributing a split that
            // was just read from the model.
            IsLoading = true;

            ParallelOperatings = EnumExtensions.GetEnumDictionaryForDisplay(typeof(Parallelbetrieb));

            // The total combo offers 1 to 20 trackers.
            CountOfMppTrackersComboboxItemSource = new List<int>();
            for (var i = 1; i <= 20; i++)
            {
                CountOfMppTrackersComboboxItemSource.Add(i);
            }

            #region TotalCountOfMppTrackers anzeigen

            var MPPT1 = Model.ViewModel.MPPT1_NrOf;
            var MPPT2 = Model.ViewModel.MPPT2_NrOf;
            var MPPT3 = Model.ViewModel.MPPT3_NrOf;
            // The total is rebuilt from the stored split, so it matches the data being loaded.
            TotalCountOfMppTrackers = MPPT1 + MPPT2 + MPPT3;

            // A stored total above 20 is added to the list so the combo can still show it.
            if (TotalCountOfMppTrackers > 20)
            {
                // den unbekannten Wert auch in die Liste mit aufnehmen
                CountOfMppTrackersComboboxItemSource.Add(TotalCountOfMppTrackers);
            }
            // Identical means group 1 holds every tracker. Example: split 4, 2, 0 gives total 6
            // and false.
            AllMppTrackerAreIdentical = TotalCountOfMppTrackers == MPPT1;

            // The group count is 1 plus one for each of groups 2 and 3 that holds trackers; while
            // loading, each step only updates visibility.
            CountOfDifferentMppTrackers = 1;
            if (MPPT2 > 0)
            {
                CountOfDifferentMppTrackers++;
            }
            if (MPPT3 > 0)
            {
                CountOfDifferentMppTrackers++;
            }

            #endregion

            // From here on, changes made by the user redistribute and validate normally.
            IsLoading = false;
        }
        #endregion
    }
}
