/*
 * Adds FluentValidation rules for generator products on top of the base product rules. They bound
 * the AC ratings, the phase count and the fuel consumption figures at five load steps.
 */
using System.Runtime.CompilerServices;
using FluentValidation;
using BravoMex.PV.Models;

namespace BravoMex.PV.Models
{
    public class ProductsGeneratorValidator : ProductsBaseValidator<ProductsGenerator>
    {
        // ctor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ProductsGeneratorValidator()
        {
            this.RuleFor(generator => generator.AC_RatedVoltage).InclusiveBetween(1, 1000);
            this.RuleFor(generator => generator.AC_RatedCurrent).InclusiveBetween(1, 1000);
            this.RuleFor(generator => generator.AC_RatedPower).InclusiveBetween(1, 1000000);
            // Besides its range check, rated power gets a second rule that compares it with
            // AC_MaxPower on the same object through AlsavexLessThanOrEqualTo.
            this.RuleFor(generator => generator.AC_RatedPower).AlsavexLessThanOrEqualTo(generator => generator.AC_MaxPower);
            this.RuleFor(generator => generator.AC_MaxPower).InclusiveBetween(1, 1000000);
            this.RuleFor(generator => generator.NumberOfPhases).InclusiveBetween(1, 3);

            // Consumption at zero load has only a lower bound of 0, unlike the At25 to At100
            // values, which are also capped at 1000.
            this.RuleFor(generator => generator.FuelConsumptionAt0).GreaterThanOrEqualTo(0);
            this.RuleFor(generator => generator.FuelConsumptionAt25).InclusiveBetween(0, 1000);
            this.RuleFor(generator => generator.FuelConsumptionAt50).InclusiveBetween(0, 1000);
            this.RuleFor(generator => generator.FuelConsumptionAt75).InclusiveBetween(0, 1000);
            this.RuleFor(generator => generator.FuelConsumptionAt100).InclusiveBetween(0, 1000);
        }
    }
}
