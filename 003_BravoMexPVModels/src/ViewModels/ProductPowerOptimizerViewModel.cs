/*
 * Holds the editable fields of a power optimizer product, copies them from an entity of type T in
 * SetViewModel and back into one in GetDatabaseEntry, and fills starting values in
 * InitDefaultValues. Every setter goes through SetValue. VocReduction and MaxMismatch are shown as
 * percentages but stored as fractions, so the two copy methods scale by 100 in opposite
 * directions. Each override calls its base first, so the base class handles the shared fields,
 * including the E0 to E100 efficiency points. A FluentValidation validator sets the range of each
 * field and ties U_MPP_Min to U_MPP_Max.
 */
using FluentValidation;
using System.ComponentModel.DataAnnotations;
namespace BravoMex.PV.Models.ViewModels
{
    /// <summary>
    /// T must be a ProductsPowerOptimizer with a parameterless constructor, the same constraint the
    /// validator places on TDbEntry.
    /// </summary>
    public class ProductPowerOptimizerViewModel<T> : ProductBaseWithEtaCurveViewModel<T>
        where T : ProductsPowerOptimizer, new()
    {
        private bool _moduleIntegrated;
        /// <summary>
        /// Each Display name is a key into the shared Resources class rather than literal label
        /// text.
        /// </summary>
        [Display(Name = "RS_Modulintegriert", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public bool ModuleIntegrated
        {
            get => _moduleIntegrated;
            set => SetValue(ref _moduleIntegrated, value);
        }

        private Enums.PowerOptimizerMode _powerOptimizerMode;
        [Display(Name = "RS_OptimizerMode", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public Enums.PowerOptimizerMode PowerOptimizerMode
        {
            get => _powerOptimizerMode;
            set => SetValue(ref _powerOptimizerMode, value);
        }

        private double _ratedDCOutputPower;
        [Display(Name = "RS_DCNennleistungInW", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public double RatedDCOutputPower
        {
            get => _ratedDCOutputPower;
            set => SetValue(ref _ratedDCOutputPower, value);
        }

        private double _maxInputVoltage;
        [Display(Name = "RS_MaxEingangsspannungInV", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public double MaxInputVoltage
        {
            get => _maxInputVoltage;
            set => SetValue(ref _maxInputVoltage, value);
        }

        private double _maxOutputVoltage;
        [Display(Name = "RS_MaxAusgangsspannungInV", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public double MaxOutputVoltage
        {
            get => _maxOutputVoltage;
            set => SetValue(ref _maxOutputVoltage, value);
        }

        private double _maxInputCurrent;
        [Display(Name = "RS_MaxEingangsstromInA", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public double MaxInputCurrent
        {
            get => _maxInputCurrent;
            set => SetValue(ref _maxInputCurrent, value);
        }

        private double _maxOutputCurrent;
        [Display(Name = "RS_MaxAusgangsstromInA", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public double MaxOutputCurrent
        {
            get => _maxOutputCurrent;
            set => SetValue(ref _maxOutputCurrent, value);
        }

        private double _U_MPP_Min;
        [Display(Name = "RS_MinMPPSpannungInV", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public double U_MPP_Min
        {
            get => _U_MPP_Min;
            set => SetValue(ref _U_MPP_Min, value);
        }

        private double _U_MPP_Max;

        [Display(Name = "RS_MaxMPPSpannungInV", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public double U_MPP_Max
        {
            get => _U_MPP_Max;
            set
            {
                SetValue(ref _U_MPP_Max, value);
                // U_MPP_Min's validation rule refers to U_MPP_Max, so changing the maximum asks
                // for the minimum to be checked again. For example, min 50 against max 48 is
                // flagged, and raising max to 60 lets the error on min be cleared instead of
                // staying stale.
                Validate(nameof(U_MPP_Min), U_MPP_Min);
            }
        }

        /// <summary>
        /// Kept in percent here, so the validator's 0 to 80 applies to the percentage and not to
        /// the stored fraction.
        /// </summary>
        private double _vocReduction;
        [Display(Name = "RS_VocReductionInProzent", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public double VocReduction
        {
            get => _vocReduction;
            set => SetValue(ref _vocReduction, value);
        }

        /// <summary>
        /// Also in percent, limited to 0 to 100 by the validator.
        /// </summary>
        private double _maxMismatch;
        [Display(Name = "RS_MaximalerStringMismatchInProzent", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public double MaxMismatch
        {
            get => _maxMismatch;
            set => SetValue(ref _maxMismatch, value);
        }

        private bool _zalbeRaIndOP;
        [Display(Name = "RS_ZalbeRaIndOp", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public bool ZalbeRaIndOP
        {
            get => _zalbeRaIndOP;
            set => SetValue(ref _zalbeRaIndOP, value);
        }

        private double _zalbeRaMaxOutputCurrentAtThirdPartyInverter;
        [Display(Name = "RS_MaxOutputCurrentZalbeRaIndOPNotSEWRInA", ResourceType = typeof(BravoMex.Infrastructure.Resources.Properties.Resources))]
        public double ZalbeRaMaxOutputCurrentAtThirdPartyInverter
        {
            get => _zalbeRaMaxOutputCurrentAtThirdPartyInverter;
            set => SetValue(ref _zalbeRaMaxOutputCurrentAtThirdPartyInverter, value);
        }

        /// <summary>
        /// Loads every field from the entity through the setters, so each assignment goes through
        /// SetValue just as a user edit would.
        /// </summary>
        public override void SetViewModel(T dbEntry)
        {
            base.SetViewModel(dbEntry);

            ModuleIntegrated = dbEntry.ModuleIntegrated;
            PowerOptimizerMode = dbEntry.PowerOptimizerMode;
            RatedDCOutputPower = dbEntry.RatedDCOutputPower;
            MaxInputVoltage = dbEntry.MaxInputVoltage;
            MaxOutputVoltage = dbEntry.MaxOutputVoltage;
            MaxInputCurrent = dbEntry.MaxInputCurrent;
            MaxOutputCurrent = dbEntry.MaxOutputCurrent;
            // U_MPP_Min is assigned before U_MPP_Max, so the re-check of the minimum triggered by
            // the U_MPP_Max setter sees the loaded minimum and not the previous one.
            U_MPP_Min = dbEntry.U_MPP_Min;
            U_MPP_Max = dbEntry.U_MPP_Max;
            // Stored fractions become percentages: 0.05 in the entity shows as 5.
            VocReduction = dbEntry.VocReduction * 100d;
            MaxMismatch = dbEntry.MaxMismatch * 100d;
            ZalbeRaIndOP = dbEntry.ZalbeRaIndOP;
            ZalbeRaMaxOutputCurrentAtThirdPartyInverter = dbEntry.ZalbeRaMaxOutputCurrentAtThirdPartyInverter;
        }

        /// <summary>
        /// The base call supplies the entity with its shared fields already set, and this method
        /// then writes the optimizer fields onto it.
        /// </summary>
        public override T GetDatabaseEntry()
        {
            var dbEntry = base.GetDatabaseEntry();

            dbEntry.ModuleIntegrated = ModuleIntegrated;
            dbEntry.PowerOptimizerMode = PowerOptimizerMode;
            dbEntry.RatedDCOutputPower = RatedDCOutputPower;
            dbEntry.MaxInputVoltage = MaxInputVoltage;
            dbEntry.MaxOutputVoltage = MaxOutputVoltage;
            dbEntry.MaxInputCurrent = MaxInputCurrent;
            dbEntry.MaxOutputCurrent = MaxOutputCurrent;
            dbEntry.U_MPP_Min = U_MPP_Min;
            dbEntry.U_MPP_Max = U_MPP_Max;
            // Reverses the scaling in SetViewModel: 5 becomes 0.05, so loading and saving
            // round-trip the value.
            dbEntry.VocReduction = VocReduction / 100d;
            dbEntry.MaxMismatch = MaxMismatch / 100d;
            dbEntry.ZalbeRaIndOP = ZalbeRaIndOP;
            dbEntry.ZalbeRaMaxOutputCurrentAtThirdPartyInverter = ZalbeRaMaxOutputCurrentAtThirdPartyInverter;

            return dbEntry;
        }

        /// <summary>
        /// The base defaults are set first, and the E values below overwrite the efficiency curve
        /// points it inherits.
        /// </summary>
        public override void InitDefaultValues()
        {
            base.InitDefaultValues();

            ModuleIntegrated = false;
            PowerOptimizerMode = Enums.PowerOptimizerMode.Full;
            // These defaults fall inside the validator ranges, for example 300 within 10 to 100000
            // and 8 within 1 to 100.
            RatedDCOutputPower = 300;
            MaxInputCurrent = 10;
            MaxInputVoltage = 48;
            MaxOutputCurrent = 15;
            MaxOutputVoltage = 60;
            U_MPP_Min = 8;
            // U_MPP_Min 8 is set before U_MPP_Max 48, and 8 ≤ 48 holds when the maximum's setter
            // re-checks the minimum.
            U_MPP_Max = 48;
            VocReduction = 0;
            MaxMismatch = 0;
            // The curve rises from 60 at E0 to a peak of 95 at E50 and then eases to 94 at E100.
            E0 = 60;
            E5 = 89;
            E10 = 93;
            E20 = 94;
            E30 = 94.5;
            E50 = 95;
            E75 = 94.5;
            E100 = 94;
        }
    }

    /// <summary>
    /// The rules here are defined in addition to those of the base validator for the
    /// efficiency-curve view model.
    /// </summary>
    public class ProductPowerOptimizerViewModelValidator<TViewModel, TDbEntry> : ProductBaseWithEtaCurveViewModelValidator<TViewModel, TDbEntry>
        where TViewModel : ProductPowerOptimizerViewModel<TDbEntry>
        where TDbEntry : ProductsPowerOptimizer, new()
    {
        public ProductPowerOptimizerViewModelValidator()
        {
            // IsInEnum rejects integer values cast into PowerOptimizerMode that match no defined
            // member.
            RuleFor(x => x.PowerOptimizerMode).IsInEnum();
            RuleFor(x => x.RatedDCOutputPower).InclusiveBetween(10, 100000);
            RuleFor(x => x.MaxInputCurrent).InclusiveBetween(1, 1000);
            RuleFor(x => x.MaxInputVoltage).InclusiveBetween(1, 1000);
            // The output current and voltage ranges start at -1, while the input ranges start at
            // 1.
            RuleFor(x => x.MaxOutputCurrent).InclusiveBetween(-1, 1000);
            RuleFor(x => x.MaxOutputVoltage).InclusiveBetween(-1, 1000);
            RuleFor(x => x.VocReduction).InclusiveBetween(0, 80);
            RuleFor(x => x.MaxMismatch).InclusiveBetween(0, 100);
            // U_MPP_Min has a fixed range of 1 to 100, and the next rule also compares it with
            // U_MPP_Max, which is why the U_MPP_Max setter re-checks it.
            RuleFor(x => x.U_MPP_Min).InclusiveBetween(1, 100);
            RuleFor(x => x.U_MPP_Min).AlsavexLessThanOrEqualTo(x => x.U_MPP_Max);
            RuleFor(x => x.U_MPP_Max).InclusiveBetween(1, 1000);
        }
    }
}
