/*
 * Holds the editable fields of an off-grid battery inverter product on top of the base view model
 * with eta curve, and copies them to and from the database entity T. SetViewModel loads an entity
 * into the properties. GetDatabaseEntry writes them back onto the entry the base builds.
 * InitDefaultValues fills a new product with preset values. Every setter goes through the base
 * SetValue, and the maximum battery voltage setter also calls Validate for the minimum and rated
 * voltages, which the validator checks against it.
 */
using System.ComponentModel.DataAnnotations;

namespace BravoMex.PV.Models.ViewModels
{
    /// <summary>
    /// T must be an off-grid battery inverter entity with a parameterless constructor, so derived
    /// entity types can reuse this view model with their own type returned from GetDatabaseEntry.
    /// </summary>
    public class ProductBatteryInverterViewModel<T> : ProductBaseWithEtaCurveViewModel<T> where T : ProductsBatteryInverterOffgrid, new()
    {
        #region Fields
        /// <summary>
        /// Backing fields for the properties below; each getter reads its field directly, and each
        /// setter writes it only through SetValue.
        /// </summary>
        private double AC_RatedVoltage_Backing;
        private double AC_RatedPower_25C_Backing;
        private double AC_30MinPower_Backing;
        private double AC_60MinPower_Backing;
        private double AC_MaxGenCurrent_Backing;
        private double Batt_RatedInputVoltage_Backing;
        private double Batt_MinInputVoltage_Backing;
        private double Batt_MaxInputVoltage_Backing;
        private double Batt_MaxCurrent_Backing;
        private double Consumption_WithoutLoad_Backing;
        private double Consumption_Standby_Backing;
        private int MaxNumberParallel1Phase_Backing;
        private int MaxNumberParallel2Phase_Backing;
        private int MaxNumberParallel3Phase_Backing;
        #endregion

        #region Properties
        /// <summary>
        /// With ResourceType set, Name is a key looked up in that Resources class, so the label
        /// comes from the resource and not from the literal; every property below follows the same
        /// pattern.
        /// </summary>
        [Display(Name = "RS_NennspannungInV", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double AC_RatedVoltage
        {
            get => AC_RatedVoltage_Backing;
            set => SetValue(ref AC_RatedVoltage_Backing, value);
        }

        [Display(Name = "RS_AC_DauerleistungBei25GradInW", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double AC_RatedPower_25C
        {
            get => AC_RatedPower_25C_Backing;
            set => SetValue(ref AC_RatedPower_25C_Backing, value);
        }

        [Display(Name = "RS_AC_LeistungFuer30MinBei25GradInW", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double AC_30MinPower
        {
            get => AC_30MinPower_Backing;
            set => SetValue(ref AC_30MinPower_Backing, value);
        }

        [Display(Name = "RS_AC_LeistungFuer60MinBei25GradInW", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double AC_60MinPower
        {
            get => AC_60MinPower_Backing;
            set => SetValue(ref AC_60MinPower_Backing, value);
        }

        [Display(Name = "RS_Max_AC_StromInA", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double AC_MaxGenCurrent
        {
            get => AC_MaxGenCurrent_Backing;
            set => SetValue(ref AC_MaxGenCurrent_Backing, value);
        }

        [Display(Name = "RS_BatterienennspannungInV", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double Batt_RatedInputVoltage
        {
            get => Batt_RatedInputVoltage_Backing;
            set => SetValue(ref Batt_RatedInputVoltage_Backing, value);
        }

        [Display(Name = "RS_MinBatteriespannungInV", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double Batt_MinInputVoltage
        {
            get => Batt_MinInputVoltage_Backing;
            set => SetValue(ref Batt_MinInputVoltage_Backing, value);
        }

        [Display(Name = "RS_MaxBatteriespannungInV", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double Batt_MaxInputVoltage
        {
            get => Batt_MaxInputVoltage_Backing;
            set
            {
                SetValue(ref Batt_MaxInputVoltage_Backing, value);

                // The validator rules for Batt_MinInputVoltage and Batt_RatedInputVoltage are
                // chained against Batt_MaxInputVoltage, so a new maximum re-runs validation for
                // both with their current values; lowering the maximum from 15.6 to 11, for
                // example, changes the input to the rule for a rated 12 without the rated value
                // itself being set.
                Validate(nameof(Batt_MinInputVoltage), Batt_MinInputVoltage);
                Validate(nameof(Batt_RatedInputVoltage), Batt_RatedInputVoltage);
            }
        }

        [Display(Name = "RS_MaxBatterieladestromInA", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double Batt_MaxCurrent
        {
            get => Batt_MaxCurrent_Backing;
            set => SetValue(ref Batt_MaxCurrent_Backing, value);
        }

        [Display(Name = "RS_EigenverbrauchOhneLastInW", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double Consumption_WithoutLoad
        {
            get => Consumption_WithoutLoad_Backing;
            set => SetValue(ref Consumption_WithoutLoad_Backing, value);
        }

        [Display(Name = "RS_EigenverbrauchStandbyInW", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public double Consumption_Standby
        {
            get => Consumption_Standby_Backing;
            set => SetValue(ref Consumption_Standby_Backing, value);
        }

        [Display(Name = "RS_MaximaleAnzahlEinphasig", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public int MaxNumberParallel1Phase
        {
            get => MaxNumberParallel1Phase_Backing;
            set => SetValue(ref MaxNumberParallel1Phase_Backing, value);
        }

        [Display(Name = "RS_MaximaleAnzahlZweiphasig", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public int MaxNumberParallel2Phase
        {
            get => MaxNumberParallel2Phase_Backing;
            set => SetValue(ref MaxNumberParallel2Phase_Backing, value);
        }

        [Display(Name = "RS_MaximaleAnzahlCluster", ResourceType = typeof(Infrastructure.Resources.Properties.Resources))]
        public int MaxNumberParallel3Phase
        {
            get => MaxNumberParallel3Phase_Backing;
            set => SetValue(ref MaxNumberParallel3Phase_Backing, value);
        }
        #endregion

        #region Virtual Methods
        /// <summary>
        /// Calls the base first so its shared fields load, then copies the 14 fields of this type.
        /// Batt_MaxInputVoltage is assigned after the minimum and rated voltages, so the Validate
        /// calls in its setter see the values just loaded from dbEntry and not the previous ones.
        /// </summary>
        public override void SetViewModel(T dbEntry)
        {
            base.SetViewModel(dbEntry);

            AC_RatedVoltage = dbEntry.AC_RatedVoltage;
            AC_RatedPower_25C = dbEntry.AC_RatedPower_25C;
            AC_30MinPower = dbEntry.AC_30MinPower;
            AC_60MinPower = dbEntry.AC_60MinPower;
            AC_MaxGenCurrent = dbEntry.AC_MaxGenCurrent;
            Batt_RatedInputVoltage = dbEntry.Batt_RatedInputVoltage;
            Batt_MinInputVoltage = dbEntry.Batt_MinInputVoltage;
            Batt_MaxInputVoltage = dbEntry.Batt_MaxInputVoltage;
            Batt_MaxCurrent = dbEntry.Batt_MaxCurrent;
            Consumption_WithoutLoad = dbEntry.Consumption_WithoutLoad;
            Consumption_Standby = dbEntry.Consumption_Standby;

            MaxNumberParallel1Phase = dbEntry.MaxNumberParallel1Phase;
            MaxNumberParallel2Phase = dbEntry.MaxNumberParallel2Phase;
            MaxNumberParallel3Phase = dbEntry.MaxNumberParallel3Phase;
        }

        /// <summary>
        /// Lets the base create and fill the entry, then overlays the same 14 fields that
        /// SetViewModel reads, so loading an entity and calling this returns those stored values
        /// unchanged.
        /// </summary>
        public override T GetDatabaseEntry()
        {
            var entry = base.GetDatabaseEntry();

            entry.AC_RatedVoltage = AC_RatedVoltage;
            entry.AC_RatedPower_25C = AC_RatedPower_25C;
            entry.AC_30MinPower = AC_30MinPower;
            entry.AC_60MinPower = AC_60MinPower;
            entry.AC_MaxGenCurrent = AC_MaxGenCurrent;
            entry.Batt_RatedInputVoltage = Batt_RatedInputVoltage;
            entry.Batt_MinInputVoltage = Batt_MinInputVoltage;
            entry.Batt_MaxInputVoltage = Batt_MaxInputVoltage;
            entry.Batt_MaxCurrent = Batt_MaxCurrent;
            entry.Consumption_WithoutLoad = Consumption_WithoutLoad;
            entry.Consumption_Standby = Consumption_Standby;

            entry.MaxNumberParallel1Phase = MaxNumberParallel1Phase;
            entry.MaxNumberParallel2Phase = MaxNumberParallel2Phase;
            entry.MaxNumberParallel3Phase = MaxNumberParallel3Phase;

            return entry;
        }

        /// <summary>
        /// Base defaults are set first and then partly overwritten: E0 to E100 come from the base
        /// and are replaced here by this product's preset curve.
        /// </summary>
        public override void InitDefaultValues()
        {
            base.InitDefaultValues();

            AC_RatedVoltage = 230;
            AC_RatedPower_25C = 2000;
            AC_30MinPower = 2500;
            AC_60MinPower = 2250;
            AC_MaxGenCurrent = 25;
            // The maximum is assigned before the minimum and rated voltages, so its setter
            // validates those two with whatever values they held before this method; once all
            // three are set, the presets 8.4, 12 and 15.6 keep both at or below the maximum.
            Batt_MaxInputVoltage = 15.6;
            Batt_MinInputVoltage = 8.4;
            Batt_RatedInputVoltage = 12;
            Batt_MaxCurrent = 180;
            Consumption_WithoutLoad = 21;
            Consumption_Standby = 6;

            E0 = 0;
            E5 = 80.1;
            E10 = 87.1;
            E20 = 90.8;
            E30 = 92.4;
            E50 = 93.0;
            E75 = 92.6;
            E100 = 91.9;

            // One unit for single phase and none for the other two fit the validator, which needs
            // at least 1 for MaxNumberParallel1Phase but allows 0 for the two- and three-phase
            // counts.
            MaxNumberParallel1Phase = 1;
            MaxNumberParallel2Phase = 0;
            MaxNumberParallel3Phase = 0;
        }
        #endregion
    }
}
