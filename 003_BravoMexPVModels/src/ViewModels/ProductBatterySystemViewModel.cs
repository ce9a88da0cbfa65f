/*
 * Maps a battery-system product entity of type T to editable properties that carry display-name
 * resource keys, and maps them back. SetViewModel copies the entity's values in, dividing power by
 * 1000 and multiplying each state-of-charge value by 100. GetDatabaseEntry reverses those factors
 * and writes the values onto the entry returned by the base class. The setters for nominal power
 * and for the six state-of-charge values call Validate on related properties, so checks on those
 * properties are rerun whenever one of them changes. InitDefaultValues fills a new product with
 * fixed defaults, including the inherited eta-curve points.
 */
using BravoMex.PV.Models.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using System.ComponentModel.DataAnnotations;

namespace BravoMex.PV.Models.ViewModels
{
    /// <summary>
    /// T must derive from ProductsBatterySystemOngrid and have a parameterless constructor. The
    /// base class supplies the eta-curve properties E0 to E100 and the entity mapping that each
    /// override here extends.
    /// </summary>
    public class ProductBatterySystemViewModel<T> : ProductBaseWithEtaCurveViewModel<T> where T : ProductsBatterySystemOngrid, new()
    {
        /// <summary>
        /// The fields hold values in display units, which are the entity's power times 1000⁻¹ and
        /// its SOC times 100. GetDatabaseEntry reads these fields directly rather than the
        /// properties.
        /// </summary>
        private double _nominalPower;
        private double _maxCharge;
        private double _maxDischarge;
        private BatSysCouplingType _coupling;
        private double _socMin;
        private double _socBoostStart;
        private double _socBoostEnd;
        private double _socFloatStart;
        private double _socFullEnd;
        private double _socEqualEnd;
        private double _boostDuration;
        private double _durationFull;
        private double _durationEqualisation;
        private double _cycleFull;
        private double _cycleEqualisation;
        /// <summary>
        /// The battery reference is kept apart from BatteryId and BatteryVersion, so the id and
        /// version keep their values when the reference is null.
        /// </summary>
        private ProductsBattery _batterie;
        private System.Guid _batteryId;
        private int _batteryVersion;
        private int _numberOfBatteriesPerString;
        private int _numberOfBatteryStrings;

        [Display(Name = "RS_NennleistungInKw", ResourceType = typeof(Resources))]
        public double NominalPower
        {
            get { return _nominalPower; }
            set
            {
                // Storing the value before the Validate calls means MaxCharge and MaxDischarge are
                // rechecked while the new NominalPower is already visible. Their own values do not
                // change; only their validation state is refreshed.
                SetValue(ref _nominalPower, value);
                Validate(nameof(MaxCharge), MaxCharge);
                Validate(nameof(MaxDischarge), MaxDischarge);
            }
        }
        [Display(Name = "RS_LadeleistungMaxInKw", ResourceType = typeof(Resources))]
        public double MaxCharge { get => _maxCharge; set => SetValue(ref _maxCharge, value); }
        [Display(Name = "RS_EntladeleistungMaxInKw", ResourceType = typeof(Resources))]
        public double MaxDischarge { get => _maxDischarge; set => SetValue(ref _maxDischarge, value); }
        [Display(Name = "RS_ArtDerKopplung", ResourceType = typeof(Resources))]
        public BatSysCouplingType Coupling { get => _coupling; set => SetValue(ref _coupling, value); }

        [Display(Name = "RS_MinSOC", ResourceType = typeof(Resources))]
        public double SocMin
        {
            get { return _socMin; }
            set
            {
                // Each of the six SOC setters stores its value first and then revalidates the
                // other five. This lets a validation result on a related field update when only
                // this field was edited.
                SetValue(ref _socMin, value);
                Validate(nameof(SocBoostStart), SocBoostStart);
                Validate(nameof(SocBoostEnd), SocBoostEnd);
                Validate(nameof(SocFloatStart), SocFloatStart);
                Validate(nameof(SocFullEnd), SocFullEnd);
                Validate(nameof(SocEqualEnd), SocEqualEnd);
            }
        }
        [Display(Name = "RS_SocBoostStart", ResourceType = typeof(Resources))]
        public double SocBoostStart
        {
            get { return _socBoostStart; }
            set
            {
                // The same pattern applies here: store first, then revalidate the other five SOC
                // fields against the new value.
                SetValue(ref _socBoostStart, value);
                Validate(nameof(SocMin), SocMin);
                Validate(nameof(SocBoostEnd), SocBoostEnd);
                Validate(nameof(SocFloatStart), SocFloatStart);
                Validate(nameof(SocFullEnd), SocFullEnd);
                Validate(nameof(SocEqualEnd), SocEqualEnd);
            }
        }
        [Display(Name = "RS_SocBoostEnd", ResourceType = typeof(Resources))]
        public double SocBoostEnd
        {
            get { return _socBoostEnd; }
            set
            {
                SetValue(ref _socBoostEnd, value);
                Validate(nameof(SocMin), SocMin);
                Validate(nameof(SocBoostStart), SocBoostStart);
                Validate(nameof(SocFloatStart), SocFloatStart);
                Validate(nameof(SocFullEnd), SocFullEnd);
                Validate(nameof(SocEqualEnd), SocEqualEnd);
            }
        }
        [Display(Name = "RS_SocFloatStart", ResourceType = typeof(Resources))]
        public double SocFloatStart
        {
            get { return _socFloatStart; }
            set
            {
                SetValue(ref _socFloatStart, value);
                Validate(nameof(SocMin), SocMin);
                Validate(nameof(SocBoostStart), SocBoostStart);
                Validate(nameof(SocBoostEnd), SocBoostEnd);
                Validate(nameof(SocFullEnd), SocFullEnd);
                Validate(nameof(SocEqualEnd), SocEqualEnd);
            }
        }
        [Display(Name = "RS_SocFullEnd", ResourceType = typeof(Resources))]
        public double SocFullEnd
        {
            get { return _socFullEnd; }
            set
            {
                SetValue(ref _socFullEnd, value);
                Validate(nameof(SocMin), SocMin);
                Validate(nameof(SocBoostStart), SocBoostStart);
                Validate(nameof(SocBoostEnd), SocBoostEnd);
                Validate(nameof(SocFloatStart), SocFloatStart);
                Validate(nameof(SocEqualEnd), SocEqualEnd);
            }
        }
        [Display(Name = "RS_SocEqualEnd", ResourceType = typeof(Resources))]
        public double SocEqualEnd
        {
            get { return _socEqualEnd; }
            set
            {
                SetValue(ref _socEqualEnd, value);
                Validate(nameof(SocMin), SocMin);
                Validate(nameof(SocBoostStart), SocBoostStart);
                Validate(nameof(SocBoostEnd), SocBoostEnd);
                Validate(nameof(SocFloatStart), SocFloatStart);
                Validate(nameof(SocFullEnd), SocFullEnd);
            }
        }

        /// <summary>
        /// The durations and cycles pass through both mappings unchanged, with no unit conversion.
        /// </summary>
        [Display(Name = "RS_DurationBoost", ResourceType = typeof(Resources))]
        public double BoostDuration { get => _boostDuration; set => SetValue(ref _boostDuration, value); }

        [Display(Name = "RS_DurationFull", ResourceType = typeof(Resources))]
        public double DurationFull { get => _durationFull; set => SetValue(ref _durationFull, value); }

        [Display(Name = "RS_DurationEqualisation", ResourceType = typeof(Resources))]
        public double DurationEqualisation { get => _durationEqualisation; set => SetValue(ref _durationEqualisation, value); }

        [Display(Name = "RS_CycleFull", ResourceType = typeof(Resources))]
        public double CycleFull { get => _cycleFull; set => SetValue(ref _cycleFull, value); }

        [Display(Name = "RS_CycleEqualisation", ResourceType = typeof(Resources))]
        public double CycleEqualisation { get => _cycleEqualisation; set => SetValue(ref _cycleEqualisation, value); }

        [Display(Name = "RS_Batterie", ResourceType = typeof(Resources))]
        public ProductsBattery Battery
        {
            get { return _batterie; }
            set
            {
                SetValue(ref _batterie, value);
                // A null battery only clears the reference and returns early. BatteryId and
                // BatteryVersion keep their previous values, so a null Battery does not reset
                // them.
                if (value == null)
                {
                    return;
                }
                // Copying the id and version from the chosen battery keeps the identifiers that
                // GetDatabaseEntry writes consistent with the selected battery.
                BatteryId = value.Id;
                BatteryVersion = value.Version;
            }
        }
        /// <summary>
        /// BatteryId can also be set on its own, without a Battery object. SetViewModel relies on
        /// this.
        /// </summary>
        public System.Guid BatteryId { get => _batteryId; set => SetValue(ref _batteryId, value); }

        public int BatteryVersion { get => _batteryVersion; set => SetValue(ref _batteryVersion, value); }

        [Display(Name = "RS_AnzahlBatterienProStrang", ResourceType = typeof(Resources))]
        public int NumberOfBatteriesPerString { get => _numberOfBatteriesPerString; set => SetValue(ref _numberOfBatteriesPerString, value); }

        [Display(Name = "RS_Anzahl_Batteriestränge", ResourceType = typeof(Resources))]
        public int NumberOfBatteryStrings { get => _numberOfBatteryStrings; set => SetValue(ref _numberOfBatteryStrings, value); }

        /// <summary>
        /// Loading converts units as it copies. For example, an entry with NominalPower 2000 and
        /// SocMin 0.2 shows as 2 and 20. Because values go through the property setters, the
        /// cross-field Validate calls run during loading, and the first ones see fields that have
        /// not been loaded yet.
        /// </summary>
        public override void SetViewModel(T dbEntry)
        {
            base.SetViewModel(dbEntry);
            NominalPower = dbEntry.NominalPower / 1000D;
            MaxCharge = dbEntry.MaxCharge / 1000D;
            MaxDischarge = dbEntry.MaxDischarge / 1000D;
            Coupling = dbEntry.Coupling;
            SocMin = dbEntry.SocMin * 100D;
            SocBoostStart = dbEntry.SocBoostStart * 100D;
            SocBoostEnd = dbEntry.SocBoostEnd * 100D;
            SocFloatStart = dbEntry.SocFloatStart * 100D;
            SocFullEnd = dbEntry.SocFullEnd * 100D;
            SocEqualEnd = dbEntry.SocEqualEnd * 100D;
            BoostDuration = dbEntry.BoostDuration;
            DurationFull = dbEntry.DurationFull;
            DurationEqualisation = dbEntry.DurationEqualisation;
            CycleFull = dbEntry.CycleFull;
            CycleEqualisation = dbEntry.CycleEqualisation;
            Battery = dbEntry.Battery;
            // These two assignments run after Battery is set, so the entry's stored BatteryId and
            // BatteryVersion override any values the Battery setter copied. They are also the only
            // source of the identifiers when the entry's Battery is null.
            BatteryId = dbEntry.BatteryId;
            BatteryVersion = dbEntry.BatteryVersion;
            NumberOfBatteriesPerString = dbEntry.NumberOfBatteriesPerString;
            NumberOfBatteryStrings = dbEntry.NumberOfBatteryStrings;
        }

        /// <summary>
        /// Saving converts back from display units. For example, a MaxCharge of 2.2 becomes 2200
        /// and a SocFullEnd of 97 becomes 0.97. This makes the save the inverse of SetViewModel,
        /// apart from floating-point rounding.
        /// </summary>
        public override T GetDatabaseEntry()
        {
            // The base call supplies the entry with the base-class fields already filled. This
            // method adds the battery-system fields to that same object and returns it.
            var productsBatterySystemOngrid = base.GetDatabaseEntry();
            productsBatterySystemOngrid.NominalPower = _nominalPower * 1000D;
            productsBatterySystemOngrid.MaxCharge = _maxCharge * 1000D;
            productsBatterySystemOngrid.MaxDischarge = _maxDischarge * 1000D;
            productsBatterySystemOngrid.Coupling = _coupling;
            productsBatterySystemOngrid.SocMin = _socMin / 100D;
            productsBatterySystemOngrid.SocBoostStart = _socBoostStart / 100D;
            productsBatterySystemOngrid.SocBoostEnd = _socBoostEnd / 100D;
            productsBatterySystemOngrid.SocFloatStart = _socFloatStart / 100D;
            productsBatterySystemOngrid.SocFullEnd = _socFullEnd / 100D;
            productsBatterySystemOngrid.SocEqualEnd = _socEqualEnd / 100D;
            productsBatterySystemOngrid.BoostDuration = _boostDuration;
            productsBatterySystemOngrid.DurationFull = _durationFull;
            productsBatterySystemOngrid.DurationEqualisation = _durationEqualisation;
            productsBatterySystemOngrid.CycleFull = _cycleFull;
            productsBatterySystemOngrid.CycleEqualisation = _cycleEqualisation;
            // The battery reference, id and version are written as they stand. If the reference is
            // null, the id and version are still written.
            productsBatterySystemOngrid.Battery = _batterie;
            productsBatterySystemOngrid.BatteryId = _batteryId;
            productsBatterySystemOngrid.BatteryVersion = _batteryVersion;
            productsBatterySystemOngrid.NumberOfBatteriesPerString = _numberOfBatteriesPerString;
            productsBatterySystemOngrid.NumberOfBatteryStrings = _numberOfBatteryStrings;
            return productsBatterySystemOngrid;
        }

        /// <summary>
        /// The base defaults are applied first, and the values below are set on top of them in
        /// display units.
        /// </summary>
        public override void InitDefaultValues()
        {
            base.InitDefaultValues();
            // A NominalPower of 2 here is saved as 2000 by GetDatabaseEntry, and the charge and
            // discharge defaults of 2.2 become 2200.
            NominalPower = 2;
            MaxCharge = 2.2;
            MaxDischarge = 2.2;
            Coupling = BatSysCouplingType.Ac;
            // The inherited eta-curve points are set to rising values, from 80 at E0 up to 98 at
            // E100.
            E0 = 80;
            E5 = 82;
            E10 = 83;
            E20 = 87;
            E30 = 90;
            E50 = 95;
            E75 = 97;
            E100 = 98;
            // The SOC defaults are set in mixed order, and each assignment revalidates the other
            // SOC fields. SocBoostStart is assigned last, so its setter finally rechecks the other
            // five against the complete default set: a minimum of 20, boost from 80 to 90, float
            // from 96, full to 97 and equalisation to 100.
            SocBoostEnd = 90;
            DurationEqualisation = 10;
            CycleEqualisation = 180;
            SocFullEnd = 97;
            DurationFull = 5;
            CycleFull = 14;
            SocMin = 20;
            BoostDuration = 2;
            SocEqualEnd = 100;
            SocFloatStart = 96;
            SocBoostStart = 80;
            // Setting Battery to null returns early in the setter. BatteryId and BatteryVersion
            // therefore keep whatever values they already had.
            Battery = null;
            // The default layout is one string of 12 batteries.
            NumberOfBatteriesPerString = 12;
            NumberOfBatteryStrings = 1;
        }
    }
}
