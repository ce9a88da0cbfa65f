/*
 * Adds FluentValidation range rules for the efficiency curve points E0 to E100 on top of the rules
 * from ProductsBaseValidator. Those base rules are registered first, because the base constructor
 * runs before this one.
 */
using System.Runtime.CompilerServices;
using FluentValidation;

namespace BravoMex.PV.Models.DBModel
{
    public class ProductsBaseWithEtaCurveValidator<T> : ProductsBaseValidator<T> where T : ProductsBaseWithEtaCurve
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProductsBaseWithEtaCurveValidator()
        {
            // E0 is the only point that may be 0; every other point must be at least 1, so E5 =
            // 0.5 fails. All points are capped at 99.99, so 100 also fails.
            RuleFor(x => x.E0).InclusiveBetween(0, 99.99);
            RuleFor(x => x.E5).InclusiveBetween(1, 99.99);
            RuleFor(x => x.E10).InclusiveBetween(1, 99.99);
            RuleFor(x => x.E20).InclusiveBetween(1, 99.99);
            RuleFor(x => x.E30).InclusiveBetween(1, 99.99);
            RuleFor(x => x.E50).InclusiveBetween(1, 99.99);
            RuleFor(x => x.E75).InclusiveBetween(1, 99.99);
            RuleFor(x => x.E100).InclusiveBetween(1, 99.99);
        }
    }
}
