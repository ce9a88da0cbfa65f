/*
 * Validates power optimizer products by adding inclusive range checks to the inherited product
 * rules; a RatedDCOutputPower of 10 or 100000 passes, and 9 fails.
 */
using FluentValidation;
using BravoMex.PV.Models.DBModel;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
    public class ProductsPowerOptimizerValidator : ProductsBaseWithEtaCurveValidator<ProductsPowerOptimizer>
    {
        public ProductsPowerOptimizerValidator()
        {
            // IsInEnum rejects values cast into the enum type that match no defined member.
            RuleFor(x => x.PowerOptimizerMode).IsInEnum();
            RuleFor(x => x.RatedDCOutputPower).InclusiveBetween(10, 100000);
            RuleFor(x => x.MaxInputCurrent).InclusiveBetween(1, 1000);
            RuleFor(x => x.MaxInputVoltage).InclusiveBetween(1, 1000);
            RuleFor(x => x.MaxOutputCurrent).InclusiveBetween(-1, 1000);
            RuleFor(x => x.MaxOutputVoltage).InclusiveBetween(-1, 1000);
            RuleFor(x => x.VocReduction).InclusiveBetween(0, 80);
            RuleFor(x => x.MaxMismatch).InclusiveBetween(0, 100);
            RuleFor(x => x.U_MPP_Min).InclusiveBetween(1, 100);
            // Passes the U_MPP_Min rule and a U_MPP_Max selector, so both values of one instance
            // are compared.
            AlsavexValidators.AlsavexLessThanOrEqualTo(RuleFor(x => x.U_MPP_Min), x => x.U_MPP_Max);
            RuleFor(x => x.U_MPP_Max).InclusiveBetween(1, 100);
        }
    }
}
