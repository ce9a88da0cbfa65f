/*
 * Edits an off-grid battery inverter database entry by mirroring its AC, battery, consumption and
 * parallel-system values in bindable properties. The constructor passes a new handshake token to
 * the base and runs the battery inverter initializer on Model.DbEntry. It then picks the view
 * settings for the ProductsBatteryInverter entry type and copies the entry into the properties.
 * Every setter first writes the new value into Model.DbEntry and then updates its backing field
 * through Set, so edits from the view reach the entry directly. Eta curves are set up last, after
 * the loading flag is cleared.
 */
using System.Runtime.CompilerServices;
using BravoMex.PV.Main.MVVM.ViewModels.DbEntryPropertyViewModels;
using BravoMex.PV.Main.ProgramManagement;
using BravoMex.PV.Models;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    /// <summary>
    /// ViewModel used as BindingObject for "Edit offgrid battery inverter" view
    /// </summary>
    public class DbEntryBatteryInverterViewModel : DbEntryProductBaseWithEtaCurveViewModel<ProductsBatteryInverterOffgrid>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbEntryBatteryInverterViewModel() : base(new Infrastructure.Messenger.Tokens.HandshakeToken())
        {
            // The entry is initialized before InitAllProperties reads it, so the properties start
            // from the initialized values and not from whatever the entry held before.
            ProductInitializerHelpers.InitializeBatteryInverter(Model.DbEntry);
            
            // The settings for this view are taken from the ini GUI properties, keyed by the
            // ProductsBatteryInverter entry type.
            IniViewSettings = ProgramManagement.ProgramManagement.Ini.GuiProperties.DbEntryViews[DbEntryType.ProductsBatteryInverter];
            InitAllProperties();
        }


        // AC
        private double ac_RatedVoltage;
        /// <summary>
        /// Pattern shared by every property below: the model field is written before Set, so by the
        /// time Set updates the backing field the DbEntry already holds the new value and nothing
        /// reacting to the change can read an older one from the entry.
        /// </summary>
        public double AC_RatedVoltage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ac_RatedVoltage;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.AC_RatedVoltage = value;
                Set(ref ac_RatedVoltage, value);
            }
        }

        private double ac_RatedPower_25C;
        public double AC_RatedPower_25C
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ac_RatedPower_25C;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.AC_RatedPower_25C = value;
                Set(ref ac_RatedPower_25C, value);
            }
        }

        private double ac_30MinPower;
        public double AC_30MinPower
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ac_30MinPower;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.AC_30MinPower = value;
                Set(ref ac_30MinPower, value);
            }
        }

        private double ac_60MinPower;
        public double AC_60MinPower
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ac_60MinPower;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.AC_60MinPower = value;
                Set(ref ac_60MinPower, value);
            }
        }

        private double ac_MaxGenCurrent;
        public double AC_MaxGenCurrent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => ac_MaxGenCurrent;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.AC_MaxGenCurrent = value;
                Set(ref ac_MaxGenCurrent, value);
            }
        }


        // Battery
        private double batt_RatedInputVoltage;
        /// <summary>
        /// Minimum, rated and maximum battery input voltages are kept as separate values, and only
        /// the maximum's setter notifies the other two.
        /// </summary>
        public double Batt_RatedInputVoltage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => batt_RatedInputVoltage;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.Batt_RatedInputVoltage = value;
                Set(ref batt_RatedInputVoltage, value);
            }
        }

        private double batt_MinInputVoltage;
        public double Batt_MinInputVoltage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => batt_MinInputVoltage;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.Batt_MinInputVoltage = value;
                Set(ref batt_MinInputVoltage, value);
            }
        }

        private double batt_MaxInputVoltage;
        public double Batt_MaxInputVoltage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => batt_MaxInputVoltage;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.Batt_MaxInputVoltage = value;
                Set(ref batt_MaxInputVoltage, value);

                // A new maximum also makes bindings on the minimum and rated input voltage re-read
                // their values, although neither value changes here; without these calls those two
                // bindings would only refresh on their own edits.
                RaisePropertyChanged(nameof(Batt_MinInputVoltage));
                RaisePropertyChanged(nameof(Batt_RatedInputVoltage));
            }
        }

        private double batt_MaxCurrent;
        public double Batt_MaxCurrent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => batt_MaxCurrent;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.Batt_MaxCurrent = value;
                Set(ref batt_MaxCurrent, value);
            }
        }


        // Consumption
        private double consumption_WithoutLoad;
        public double Consumption_WithoutLoad
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => consumption_WithoutLoad;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.Consumption_WithoutLoad = value;
                Set(ref consumption_WithoutLoad, value);
            }
        }

        private double consumption_Standby;
        public double Consumption_Standby
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => consumption_Standby;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.Consumption_Standby = value;
                Set(ref consumption_Standby, value);
            }
        }


        // Max. number parallel systems
        private int maxNumberParallel1Phase;
        /// <summary>
        /// The three parallel limits are whole counts, one per phase configuration, held as int
        /// unlike the double electrical values above.
        /// </summary>
        public int MaxNumberParallel1Phase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => maxNumberParallel1Phase;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.MaxNumberParallel1Phase = value;
                Set(ref maxNumberParallel1Phase, value);
            }
        }

        private int maxNumberParallel2Phase;
        public int MaxNumberParallel2Phase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => maxNumberParallel2Phase;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.MaxNumberParallel2Phase = value;
                Set(ref maxNumberParallel2Phase, value);
            }
        }

        private int maxNumberParallel3Phase;
        public int MaxNumberParallel3Phase
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => maxNumberParallel3Phase;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                Model.DbEntry.MaxNumberParallel3Phase = value;
                Set(ref maxNumberParallel3Phase, value);
            }
        }




        /// <summary>
        /// Inits all properties with the values from DbEntry
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitAllProperties()
        {
            // These assignments run under the loading flag; each one writes the entry's own value
            // back into the same entry and fills the matching backing field.
            IsLoading = true;

            // AC
            AC_RatedVoltage = Model.DbEntry.AC_RatedVoltage;
            AC_RatedPower_25C = Model.DbEntry.AC_RatedPower_25C;
            AC_30MinPower = Model.DbEntry.AC_30MinPower;
            AC_60MinPower = Model.DbEntry.AC_60MinPower;
            AC_MaxGenCurrent = Model.DbEntry.AC_MaxGenCurrent;

            // Battery
            Batt_RatedInputVoltage = Model.DbEntry.Batt_RatedInputVoltage;
            Batt_MinInputVoltage = Model.DbEntry.Batt_MinInputVoltage;
            // The maximum is assigned after the minimum and rated voltages, so the extra
            // notifications its setter raises for those two report values that are already loaded.
            Batt_MaxInputVoltage = Model.DbEntry.Batt_MaxInputVoltage;
            Batt_MaxCurrent = Model.DbEntry.Batt_MaxCurrent;


            // Consumption
            Consumption_WithoutLoad = Model.DbEntry.Consumption_WithoutLoad;
            Consumption_Standby = Model.DbEntry.Consumption_Standby;


            // Max. parallel systems
            MaxNumberParallel1Phase = Model.DbEntry.MaxNumberParallel1Phase;
            MaxNumberParallel2Phase = Model.DbEntry.MaxNumberParallel2Phase;
            MaxNumberParallel3Phase = Model.DbEntry.MaxNumberParallel3Phase;


            // Eta curves
            IsLoading = false;
            InitEtaCurves();
        }
    }
}
