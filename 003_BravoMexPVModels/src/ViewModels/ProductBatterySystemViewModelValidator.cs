/*
 * Registers FluentValidation rules for battery-system product view models, layered on the base
 * validator's rules because the base constructor runs first. All rules are set up once in the
 * constructor: enum and range checks on single fields, charge and discharge power tied to
 * NominalPower, an ordered chain of state-of-charge thresholds, and bounds on durations, cycles
 * and battery counts. Cross-field rules take a lambda, so the comparison value is read from the
 * same instance at validation time.
 */
using FluentValidation;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using BravoMex.Infrastructure.Common.Enums;
using BravoMex.Infrastructure.Resources.Properties;
using Properties = BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.DBModel;

namespace BravoMex.PV.Models.ViewModels
{
    /// <summary>
    /// Represents the validator for product battery system view models.
    /// </summary>
    /// <typeparam name="TViewModel">The type of the view model.</typeparam>
    /// <typeparam name="TDbEntry">The type of the database entry.</typeparam>
    public class ProductBatterySystemViewModelValidator<TViewModel, TDbEntry> : ProductBaseWithEtaCurveViewModelValidator<TViewModel, TDbEntry>
        where TViewModel : ProductBatterySystemViewModel<TDbEntry>
        where TDbEntry : ProductsBatterySystemOngrid, new()
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductBatterySystemViewModelValidator{TViewModel, TDbEntry}"/> class.
        /// </summary>
        public ProductBatterySystemViewModelValidator()
            : base()
        {
            #region Coupling

            // IsInEnum rejects numeric values cast to the enum type that match none of its defined
            // members.
            _ = RuleFor(viewModel => viewModel.Coupling).IsInEnum();

            #endregion Coupling

            #region Nominal Power

            // Inclusive bounds: 0.1 and 10000 pass, while 0 fails.
            _ = RuleFor(viewModel => viewModel.NominalPower).InclusiveBetween(0.1, 10000);

            #endregion Nominal Power

            #region Charge/Discharge-Power

            // Display names are looked up once here, so the error texts below are fixed for the
            // lifetime of this validator instance.
            string nameNominalPower = DbEntryHelper.GetPropertyDisplayName(typeof(ProductBatterySystemViewModel<TDbEntry>), @"NominalPower");
            string nameMaxCharge = DbEntryHelper.GetPropertyDisplayName(typeof(ProductBatterySystemViewModel<TDbEntry>), @"MaxCharge");

            // The message gets the MaxCharge display name and the literal text "2 x " followed by
            // the NominalPower display name.
            string errorMessageMaxCharge = string.Format(Properties.Resources.RS_XMussKleinerSeinAlsY, nameMaxCharge, $@"2 x {nameNominalPower}");

            // Strict upper bound: with NominalPower 5, a MaxCharge of 9.9 passes and 10 fails.
            _ = RuleFor(viewModel => viewModel.MaxCharge).LessThan(viewModel => (2 * viewModel.NominalPower)).WithMessage(errorMessageMaxCharge);

            // Adds a lower bound against NominalPower, cast to double for the Alsavex extension.
            _ = RuleFor(viewModel => viewModel.MaxCharge).AlsavexGreaterThanOrEqualTo(viewModel => (double)viewModel.NominalPower);

            string nameMaxDischarge = DbEntryHelper.GetPropertyDisplayName(typeof(ProductBatterySystemViewModel<TDbEntry>), @"MaxDischarge");
            string errorMessageMaxDischarge = string.Format(Properties.Resources.RS_XMussKleinerSeinAlsY, nameMaxDischarge, $@"2 x {nameNominalPower}");

            // Mirrors the MaxCharge rules, with the same factor of two and its own message.
            _ = RuleFor(viewModel => viewModel.MaxDischarge).LessThan(viewModel => (2 * viewModel.NominalPower)).WithMessage(errorMessageMaxDischarge);

            _ = RuleFor(viewModel => viewModel.MaxDischarge).AlsavexGreaterThanOrEqualTo(viewModel => (double)viewModel.NominalPower);

            #endregion Charge/Discharge-Power

            #region Soc

            // Together, these rules order the thresholds as SocMin, SocBoostStart, SocBoostEnd,
            // SocFullEnd, SocEqualEnd. Each adjacent pair is checked from both sides, so one
            // misordered value can raise errors on both properties.
            _ = RuleFor(viewModel => viewModel.SocMin).GreaterThanOrEqualTo(0).AlsavexLessThanOrEqualTo(viewModel => (double)viewModel.SocBoostStart);

            // Strictly positive, unlike SocMin, which may be 0.
            _ = RuleFor(viewModel => viewModel.SocBoostStart).GreaterThan(0).AlsavexGreaterThanOrEqualTo(viewModel => (double)viewModel.SocMin);

            _ = RuleFor(viewModel => viewModel.SocBoostStart).AlsavexLessThanOrEqualTo(viewModel => (double)viewModel.SocBoostEnd);

            _ = RuleFor(viewModel => viewModel.SocBoostEnd).AlsavexGreaterThanOrEqualTo(viewModel => (double)viewModel.SocBoostStart);

            _ = RuleFor(viewModel => viewModel.SocBoostEnd).AlsavexLessThanOrEqualTo(viewModel => (double)viewModel.SocFullEnd);

            // SocFloatStart sits outside the chain and is only bounded by SocBoostStart and
            // SocFullEnd.
            _ = RuleFor(viewModel => viewModel.SocFloatStart).AlsavexGreaterThanOrEqualTo(viewModel => (double)viewModel.SocBoostStart);

            _ = RuleFor(viewModel => viewModel.SocFloatStart).AlsavexLessThanOrEqualTo(viewModel => (double)viewModel.SocFullEnd);

            _ = RuleFor(viewModel => viewModel.SocFullEnd).AlsavexGreaterThanOrEqualTo(viewModel => (double)viewModel.SocBoostEnd);

            _ = RuleFor(viewModel => viewModel.SocFullEnd).AlsavexLessThanOrEqualTo(viewModel => (double)viewModel.SocEqualEnd);

            _ = RuleFor(viewModel => viewModel.SocEqualEnd).AlsavexGreaterThanOrEqualTo(viewModel => (double)viewModel.SocFullEnd);

            // A fixed upper limit of 100 caps the whole chain.
            _ = RuleFor(viewModel => viewModel.SocEqualEnd).LessThanOrEqualTo(100);

            #endregion Soc

            #region Zeit/Zyklen

            // Time and cycle limits are inclusive at both ends, so 0 is always accepted.
            _ = RuleFor(viewModel => viewModel.BoostDuration)
                .InclusiveBetween(0, 10);

            _ = RuleFor(viewModel => viewModel.DurationFull)
                .InclusiveBetween(0, 20);

            _ = RuleFor(viewModel => viewModel.DurationEqualisation)
                .InclusiveBetween(0, 24);

            _ = RuleFor(viewModel => viewModel.CycleFull)
                .InclusiveBetween(0, 365);

            _ = RuleFor(viewModel => viewModel.CycleEqualisation)
                .InclusiveBetween(0, 365);

            #endregion Zeit/Zyklen

            // NotEmpty fails on null or on the type's default value.
            _ = RuleFor(viewModel => viewModel.BatteryId).NotEmpty();

            _ = RuleFor(viewModel => viewModel.BatteryVersion).NotEmpty();

            // At least one battery per string and one string are required.
            _ = RuleFor(viewModel => viewModel.NumberOfBatteriesPerString)
                .InclusiveBetween(1, 1000);

            _ = RuleFor(viewModel => viewModel.NumberOfBatteryStrings)
                .InclusiveBetween(1, 100);
        }
    }
}
