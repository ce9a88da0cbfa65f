/*
 * Sets the FluentValidation rules for an on-grid battery system product, on top of the rules from
 * the efficiency-curve base validator, whose constructor runs first. All rules are registered once
 * in the constructor and then checked against each instance that is validated. Charge and
 * discharge limits are tied to nominal power, the state-of-charge thresholds must form an ordered
 * chain, and the other values are held to fixed ranges.
 */
using FluentValidation;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.DBModel;

namespace BravoMex.PV.Models
{
    public class ProductsBatterySystemOngridValidator : ProductsBaseWithEtaCurveValidator<ProductsBatterySystemOngrid>
    {
        public ProductsBatterySystemOngridValidator()
            : base()
        {
            RuleFor(p => p.Coupling).IsInEnum();
            RuleFor(p => p.NominalPower).InclusiveBetween(0.1, 10000);

            //ProviMax
            string displayName1 = DbEntryHelper.GetPropertyDisplayName(typeof(ProductsBatterySystemOngrid), nameof(ProductsBatterySystemOngrid.NominalPower));
            string displayName2 = DbEntryHelper.GetPropertyDisplayName(typeof(ProductsBatterySystemOngrid), nameof(ProductsBatterySystemOngrid.MaxCharge));
            // The message is built once, with the resource's display names, and its text names the
            // bound, not a computed number.
            string error2 = string.Format(Resources.RS_XMussKleinerSeinAlsY, displayName2, "2 * " + displayName1);

            RuleFor(p => p.MaxCharge)
                .LessThan(p => 2 * p.NominalPower)
                .WithMessage(error2);

            RuleFor(p => p.MaxCharge).AlsavexGreaterThanOrEqualTo(p => p.NominalPower);

            //ProdiMax
            string displayName3 = DbEntryHelper.GetPropertyDisplayName(typeof(ProductsBatterySystemOngrid), nameof(ProductsBatterySystemOngrid.MaxDischarge));
            string error3 = string.Format(Resources.RS_XMussKleinerSeinAlsY, displayName3, "2 * " + displayName1);

            // This mirrors the MaxCharge pair of rules, with a strict upper bound of twice
            // NominalPower.
            RuleFor(p => p.MaxDischarge)
                .LessThan(p => 2 * p.NominalPower)
                .WithMessage(error3);

            RuleFor(p => p.MaxDischarge).AlsavexGreaterThanOrEqualTo(p => p.NominalPower);

            // This sets the order SocMin ≤ SocBoostStart ≤ SocBoostEnd ≤ SocFullEnd ≤ SocEqualEnd
            // ≤ 100, with SocFloatStart between SocBoostStart and SocFullEnd. Each neighbouring
            // pair is listed under the rules of both of its properties.
            RuleFor(p => p.SocMin).GreaterThanOrEqualTo(0).AlsavexLessThanOrEqualTo(p => p.SocBoostStart);
            RuleFor(p => p.SocBoostStart).AlsavexGreaterThanOrEqualTo(p => p.SocMin);
            RuleFor(p => p.SocBoostStart).AlsavexLessThanOrEqualTo(p => p.SocBoostEnd);
            RuleFor(p => p.SocBoostEnd).AlsavexGreaterThanOrEqualTo(p => p.SocBoostStart);
            RuleFor(p => p.SocBoostEnd).AlsavexLessThanOrEqualTo(p => p.SocFullEnd);
            RuleFor(p => p.SocFloatStart).AlsavexGreaterThanOrEqualTo(p => p.SocBoostStart);
            RuleFor(p => p.SocFloatStart).AlsavexLessThanOrEqualTo(p => p.SocFullEnd);
            RuleFor(p => p.SocFullEnd).AlsavexGreaterThanOrEqualTo(p => p.SocBoostEnd);
            RuleFor(p => p.SocFullEnd).AlsavexLessThanOrEqualTo(p => p.SocEqualEnd);
            RuleFor(p => p.SocEqualEnd).AlsavexGreaterThanOrEqualTo(p => p.SocFullEnd);
            RuleFor(p => p.SocEqualEnd).LessThanOrEqualTo(100);

            RuleFor(p => p.BoostDuration).InclusiveBetween(0, 10);
            RuleFor(p => p.DurationFull).InclusiveBetween(0, 20);
            RuleFor(p => p.DurationEqualisation).InclusiveBetween(0, 24);
            RuleFor(p => p.CycleFull).InclusiveBetween(0, 365);
            RuleFor(p => p.CycleEqualisation).InclusiveBetween(0, 365);

            RuleFor(p => p.BatteryId).NotEmpty();
            RuleFor(p => p.BatteryVersion).NotEmpty();
            // Both counts must be at least one.
            RuleFor(p => p.NumberOfBatteriesPerString).InclusiveBetween(1, 1000);
            RuleFor(p => p.NumberOfBatteryStrings).InclusiveBetween(1, 100);
        }
    }
}
