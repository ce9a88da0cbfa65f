/*
 * Adds FluentValidation rules for off-grid battery inverters to those from the
 * ProductsBaseWithEtaCurveValidator base constructor, bounding AC, battery, consumption and
 * parallel-count values to inclusive ranges, so 1000 passes and 1001 fails.
 */
#region using

using FluentValidation;
using BravoMex.PV.Models.DBModel;

#endregion using

namespace BravoMex.PV.Models
{
    public class ProductsBatteryInverterOffgridValidator : ProductsBaseWithEtaCurveValidator<ProductsBatteryInverterOffgrid>
    {
        #region Constructor
        public ProductsBatteryInverterOffgridValidator()
            : base ( )
        {
            RuleFor(x => x.AC_RatedVoltage).InclusiveBetween(1, 1000);

            RuleFor(x => x.AC_RatedPower_25C).InclusiveBetween(1, 100000);

            RuleFor(x => x.AC_30MinPower).InclusiveBetween(1, 100000);

            RuleFor(x => x.AC_60MinPower).InclusiveBetween(1, 100000);

            RuleFor(x => x.AC_MaxGenCurrent).InclusiveBetween(1, 1000);

            // Besides its own range, the minimum input voltage is checked with
            // AlsavexLessThanOrEqualTo against Batt_MaxInputVoltage, and the rated voltage two
            // lines down gets the same check.
            RuleFor(x => x.Batt_MinInputVoltage).InclusiveBetween(1, 1000).AlsavexLessThanOrEqualTo(x => x.Batt_MaxInputVoltage);
            RuleFor(x => x.Batt_MaxInputVoltage).InclusiveBetween(1, 1000);
            RuleFor(x => x.Batt_RatedInputVoltage).InclusiveBetween(1, 1000).AlsavexLessThanOrEqualTo(x => x.Batt_MaxInputVoltage);
            RuleFor(x => x.Batt_MaxCurrent).InclusiveBetween(1, 1000);
            
            RuleFor(x => x.Consumption_WithoutLoad).InclusiveBetween(1, 10000);
            RuleFor(x => x.Consumption_Standby).InclusiveBetween(1, 10000);

            // At least one unit is required for single-phase parallel operation, while the two-
            // and three-phase counts may be 0.
            RuleFor(x => x.MaxNumberParallel1Phase).InclusiveBetween(1, 100);
            RuleFor(x => x.MaxNumberParallel2Phase).InclusiveBetween(0, 100);
            RuleFor(x => x.MaxNumberParallel3Phase).InclusiveBetween(0, 100);
        }
        #endregion Constructor
    }
}
