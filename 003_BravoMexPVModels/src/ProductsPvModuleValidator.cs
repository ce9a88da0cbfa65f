/*
 * Validates a ProductsPVModule record with FluentValidation rules that the constructor registers
 * on top of ProductsBaseValidator. Most rules are numeric range checks. Others tie fields
 * together: stated power must match voltage times current, operating values must satisfy
 * AlsavexLessThan against their limits, and second-point values apply only for non-standard
 * part-load operation. Display names are resolved once to build the power-mismatch message.
 */
using FluentValidation;
using System;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.DBModel;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
    public class ProductsPvModuleValidator : ProductsBaseValidator<ProductsPVModule>
    {
        public ProductsPvModuleValidator()
        {
            RuleFor(r => r.CellType).IsInEnum();
            RuleFor(r => r.OnlyTransformerInverter);
            RuleFor(r => r.CellCount).InclusiveBetween(-1, 99999);
            RuleFor(r => r.DiodeCount).InclusiveBetween(-1, 99);
            RuleFor(r => r.LossVoltagePerBypassDiode).InclusiveBetween(0.0d, 1.0d);

            // A null value skips this check; a present value still fails NotEmpty if it equals its
            // type's default.
            RuleFor(r => r.PowerOptimizerId).NotEmpty().When(r => r.PowerOptimizerId.HasValue);
            RuleFor(r => r.PowerOptimizerVersion).NotEmpty().When(r => r.PowerOptimizerVersion.HasValue);

            RuleFor(r => r.StandardCellConnection);

            RuleFor(r => r.Width).InclusiveBetween(1, 100000);
            RuleFor(r => r.Height).InclusiveBetween(1, 100000);
            RuleFor(r => r.DepthOfPanel).InclusiveBetween(1, 100000);
            RuleFor(r => r.WidthOfFrame).InclusiveBetween(-1, 100000);
            RuleFor(r => r.Weight).InclusiveBetween(0.01, 9999);

            // The error text uses the resolved display names rather than property names, so it
            // reads as the user sees those fields.
            var powerInBetweenPropertyName = DbEntryHelper.GetPropertyDisplayName(typeof(ProductsPVModule), nameof(ProductsPVModule.SpecifiedOutputPower));
            var volatagePropertyName = DbEntryHelper.GetPropertyDisplayName(typeof(ProductsPVModule), nameof(ProductsPVModule.MPP_Voltage));
            var currentPropertyName = DbEntryHelper.GetPropertyDisplayName(typeof(ProductsPVModule), nameof(ProductsPVModule.MPP_Current));

            // The 2 shown in the message matches the 0.02 tolerance in PmppField_ErfuelltFormel;
            // change both together.
            var errorMessag = string.Format(Resources.RS_XDarfNurYProzentVonZAbweichen, powerInBetweenPropertyName, 2, $"{volatagePropertyName} * {currentPropertyName}");

            RuleFor(a => a.SpecifiedOutputPower)
                .InclusiveBetween(0.1, 1500)
                .Must(PmppField_ErfuelltFormel)
                .WithMessage(errorMessag);

            RuleFor(a => a.MPP_Voltage).InclusiveBetween(0.1, 1500);
            RuleFor(a => a.MPP_Voltage).AlsavexLessThan(a => a.OpenCircuitVoltage);

            RuleFor(a => a.MPP_Current).InclusiveBetween(0.01, 50);
            RuleFor(a => a.MPP_Current).AlsavexLessThan(a => a.ShortCircuitCurrent);

            RuleFor(a => a.OpenCircuitVoltage).InclusiveBetween(0.1, 1500);

            RuleFor(a => a.ShortCircuitCurrent).InclusiveBetween(0.01, 50);

            RuleFor(a => a.IncreaseU0).InclusiveBetween(-10, 10);

            RuleFor(a => a.StandardPartLoadOperation);
            // These rules run only when StandardPartLoadOperation is false. When it is true, G2,
            // Umpp2, Impp2, Uoc2 and Isc2 are not checked at all. Each second-point value is
            // compared by AlsavexLessThan with both its standard-point counterpart and its own
            // limit.
            RuleFor(a => a.G2).InclusiveBetween(150, 400).When(r => !r.StandardPartLoadOperation);
            RuleFor(a => a.Umpp2).InclusiveBetween(0.1, 1500).When(r => !r.StandardPartLoadOperation);
            RuleFor(a => a.Umpp2).AlsavexLessThan(a => a.MPP_Voltage).When(r => !r.StandardPartLoadOperation);
            RuleFor(a => a.Umpp2).AlsavexLessThan(a => a.Uoc2).When(r => !r.StandardPartLoadOperation);
            RuleFor(a => a.Impp2).InclusiveBetween(0.01, 20).When(r => !r.StandardPartLoadOperation);
            RuleFor(a => a.Impp2).AlsavexLessThan(a => a.MPP_Current).When(r => !r.StandardPartLoadOperation);
            RuleFor(a => a.Impp2).AlsavexLessThan(a => a.Isc2).When(r => !r.StandardPartLoadOperation);
            RuleFor(a => a.Uoc2).InclusiveBetween(0.1, 1500).When(r => !r.StandardPartLoadOperation);
            RuleFor(a => a.Uoc2).AlsavexLessThan(a => a.OpenCircuitVoltage).When(r => !r.StandardPartLoadOperation);
            RuleFor(a => a.Isc2).InclusiveBetween(0.01, 20).When(r => !r.StandardPartLoadOperation);
            RuleFor(a => a.Isc2).AlsavexLessThan(a => a.ShortCircuitCurrent).When(r => !r.StandardPartLoadOperation);

            RuleFor(a => a.VoltageCoefficient).InclusiveBetween(-9999, 0);
            RuleFor(a => a.CurrentCoefficient).InclusiveBetween(-10, 99);
            RuleFor(a => a.OutputpowerCoefficient).InclusiveBetween(-100, 0);
            RuleFor(a => a.IAM).InclusiveBetween(50, 100);
            RuleFor(a => a.MaxSysVoltage).InclusiveBetween(0, 9999);
            RuleFor(a => a.BifacialityFactor).InclusiveBetween(0, 100);
        }

        /// <summary>
        /// Takes the ratio of MPP_Voltage × MPP_Current to the stated power and allows a 2%
        /// deviation. Example: 40 V × 10 A = 400 against 400 gives 0 and passes. Against 410 it
        /// gives about 0.976, a deviation of 0.024, and fails.
        /// </summary>
        private bool PmppField_ErfuelltFormel(ProductsPVModule arg1, double arg2) => Math.Abs((arg1.MPP_Voltage * arg1.MPP_Current) / arg2 - 1) <= 0.02;
    }
}
