/*
 * Builds the FluentValidation rules for a PV module product view model, added on top of the rules
 * from ProductBaseViewModelValidator. All rules are registered once in the constructor. Most of
 * them are fixed ranges on single values. Cross-field rules tie the specified output power to the
 * MPP voltage times the MPP current, and relate the MPP values to the open-circuit and
 * short-circuit values through AlsavexValidators. A second set of part-load values (G2, Umpp2,
 * Impp2, Uoc2, Isc2) is checked only when StandardPartLoadOperation is false.
 */
#pragma warning disable 1591
using System;
using FluentValidation;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.PV.Models.DBModel;

namespace BravoMex.PV.Models.ViewModels
{
    /// <summary>
    /// Validiermethoden für ein Product PV Module
    /// </summary>
    public class ProductPvModuleViewModelValidator<TViewModel, TDbEntry> : ProductBaseViewModelValidator<TViewModel, TDbEntry>
        where TViewModel : ProductPvModuleViewModel<TDbEntry>
        where TDbEntry : ProductsPVModule, new()
    {
        /// <summary>
        /// Konstruktor
        /// </summary>
        public ProductPvModuleViewModelValidator() : base()
        {
            RuleFor(x => x.CellType).IsInEnum();

            RuleFor(x => x.OnlyTransformerInverter);

            // The ranges for cell and diode counts include -1, so -1 passes alongside the positive
            // counts.
            RuleFor(x => x.CellCount).InclusiveBetween(-1, 99999);
            RuleFor(x => x.DiodeCount).InclusiveBetween(-1, 99);
            RuleFor(x => x.LossVoltagePerBypassDiode).InclusiveBetween(0.0, 1.0);

            // Null is accepted. Only a non-null value that counts as empty fails.
            RuleFor(x => x.PowerOptimizerId).NotEmpty().When(x => x.PowerOptimizerId != null);
            RuleFor(x => x.PowerOptimizerVersion).NotEmpty().When(x => x.PowerOptimizerVersion != null);

            RuleFor(x => x.StandardCellConnection);

            RuleFor(x => x.Width).InclusiveBetween(1, 100000);
            RuleFor(x => x.Height).InclusiveBetween(1, 100000);
            RuleFor(x => x.DepthOfPanel).InclusiveBetween(1, 100000);
            RuleFor(x => x.WidthOfFrame).InclusiveBetween(1, 100000);
            RuleFor(x => x.Weight).InclusiveBetween(0.05, 100.0);

            string sPropOutputPower = DbEntryHelper.GetPropertyDisplayName(typeof(ProductPvModuleViewModel<TDbEntry>), nameof(ProductPvModuleViewModel<TDbEntry>.SpecifiedOutputPower));
            string sPropVmpp_Power = DbEntryHelper.GetPropertyDisplayName(typeof(ProductPvModuleViewModel<TDbEntry>), nameof(ProductPvModuleViewModel<TDbEntry>.MPP_Voltage));
            string sPropImpp_Power = DbEntryHelper.GetPropertyDisplayName(typeof(ProductPvModuleViewModel<TDbEntry>), nameof(ProductPvModuleViewModel<TDbEntry>.MPP_Current));

            // Fills the resource format with three things: the display name of the output power,
            // the number 2, and a product text built from the MPP voltage and current display
            // names. The 2 corresponds to the 0.02 tolerance of the check below.
            string sError = string.Format(Resources.RS_XDarfNurYProzentVonZAbweichen,
                sPropOutputPower, 2, $"{sPropVmpp_Power} * {sPropImpp_Power}");

            // The power must lie within 2 percent of Vmpp·Impp. For example, with Vmpp 30 and Impp
            // 9 the product is 270. A power of 265 gives a ratio of 1.019 and passes. A power of
            // 260 gives 1.038 and fails.
            RuleFor(x => x.SpecifiedOutputPower)
                    .InclusiveBetween(0.1, 1500.0)
                    .Must((a, c) => { return Math.Abs((a.MPP_Voltage * a.MPP_Current / c) - 1.0) <= 0.02; })
                    .WithMessage(sError);

            RuleFor(x => x.MPP_Voltage).InclusiveBetween(0.1, 1500.0);

            AlsavexValidators.AlsavexLessThan(RuleFor(x => x.MPP_Voltage), x => x.OpenCircuitVoltage);
            RuleFor(x => x.MPP_Current).InclusiveBetween(0.01, 50.0);
            AlsavexValidators.AlsavexLessThan(RuleFor(x => x.MPP_Current), x => x.ShortCircuitCurrent);

            RuleFor(x => x.OpenCircuitVoltage).InclusiveBetween(0.1, 1500.0);
            RuleFor(x => x.ShortCircuitCurrent).InclusiveBetween(0.01, 50.0);

            RuleFor(x => x.IncreaseU0).InclusiveBetween(-10.0, 10.0);

            RuleFor(x => x.StandardPartLoadOperation);

            RuleFor(x => x.G2)
                .InclusiveBetween(150.0, 400.0)
                .When(x => !x.StandardPartLoadOperation);
            // This check compares Uoc2, not G2, against the extrapolated limit. Attaching it to G2
            // reports a failure on G2 as well.
            RuleFor(x => x.G2)
                .Must((a, c) =>
                {
                    // A tiny positive value keeps the logarithm finite, since ln(1e-200) ≈ -460.5,
                    // while ln(0) would be negative infinity.
                    double dLowerIrradiance = 1e-200;
                    double dUocLowerIrradiance = a.OpenCircuitVoltage;
                    double dUocUpperIrradiance = a.G2;
                    double dUpperIrradiance = 1000.0;
                    double dLi = Math.Log(dLowerIrradiance);
                    double dUi1 = Math.Log(dUpperIrradiance);
                    // The limit is Uoc·(ln G2 − ln 1e-200)/(ln 1000 − ln 1e-200). For example,
                    // with Uoc 40 and G2 200 this gives 40·(5.298+460.517)/(6.908+460.517) ≈
                    // 39.86.
                    double dUocExtrapolation = dUocLowerIrradiance * (Math.Log(dUocUpperIrradiance) - dLi) / (dUi1 - dLi);
                    return a.Uoc2 <= dUocExtrapolation;
                })
                .WithMessage(Resources.RS_SchwachlichtParameterSindUngueltig)
                .When(x => !x.StandardPartLoadOperation);

            RuleFor(x => x.Umpp2)
                .InclusiveBetween(0.1, 1500.0)
                .When(x => !x.StandardPartLoadOperation);

            // The part-load MPP voltage is checked against the rated MPP voltage and then against
            // Uoc2. Both checks are skipped under standard part-load operation.
            AlsavexValidators.AlsavexLessThan(RuleFor(x => x.Umpp2), x => x.MPP_Voltage)
                .When(x => !x.StandardPartLoadOperation);

            AlsavexValidators.AlsavexLessThan(RuleFor(x => x.Umpp2), x => x.Uoc2)
                .When(x => !x.StandardPartLoadOperation);

            RuleFor(x => x.Impp2)
                .InclusiveBetween(0.01, 20.0)
                .When(x => !x.StandardPartLoadOperation);
            // The part-load current Impp2 is related to both the rated MPP current and Isc2.
            AlsavexValidators.AlsavexLessThan(RuleFor(x => x.Impp2), x => x.MPP_Current)
                .When(x => !x.StandardPartLoadOperation);

            AlsavexValidators.AlsavexLessThan(RuleFor(x => x.Impp2), x => x.Isc2)
                .When(x => !x.StandardPartLoadOperation);

            RuleFor(x => x.Uoc2)
                .InclusiveBetween(0.1, 1500.0)
                .When(x => !x.StandardPartLoadOperation);

            // Uoc2 is compared with the rated open-circuit voltage through AlsavexValidators. The
            // logarithmic limit below then adds a further bound.
            AlsavexValidators.AlsavexLessThan(RuleFor(x => x.Uoc2), x => x.OpenCircuitVoltage)
                .When(x => !x.StandardPartLoadOperation);

            RuleFor(x => x.Uoc2)
                .Must((a, c) =>
                {
                    double dLowerIrradiance = 1e-200;
                    double dUocLowerIrradiance = a.OpenCircuitVoltage;
                    double dUocUpperIrradiance = a.G2;
                    double dUpperIrradiance = 1000.0;
                    double dLi = Math.Log(dLowerIrradiance);
                    double dUi1 = Math.Log(dUpperIrradiance);
                    double dUocExtrapolation = dUocLowerIrradiance * (Math.Log(dUocUpperIrradiance) - dLi) / (dUi1 - dLi);
                    return a.Uoc2 <= dUocExtrapolation;
                })
                .WithMessage(Resources.RS_SchwachlichtParameterSindUngueltig)
                .When(x => !x.StandardPartLoadOperation);

            RuleFor(x => x.Isc2)
                .InclusiveBetween(0.01, 20.0)
                .When(x => !x.StandardPartLoadOperation);

            AlsavexValidators.AlsavexLessThan(RuleFor(x => x.Isc2), x => x.ShortCircuitCurrent)
                .When(x => !x.StandardPartLoadOperation);

            // A voltage coefficient must be zero or negative. The current coefficient below may be
            // positive.
            RuleFor(x => x.VoltageCoefficient)
                .InclusiveBetween(-9999, 0);

            RuleFor(x => x.CurrentCoefficient)
                .InclusiveBetween(-10, 99);

            RuleFor(x => x.OutputpowerCoefficient)
                .InclusiveBetween(-100.0, 0.0);

            RuleFor(x => x.IAM)
                .InclusiveBetween(50.0, 100.0);

            // The result of AlsavexGreaterThan is a rule builder, so the range 0 to 9999 is
            // chained onto the same MaxSysVoltage rule.
            AlsavexValidators.AlsavexGreaterThan(RuleFor(x => x.MaxSysVoltage), x => x.OpenCircuitVoltage)
                .InclusiveBetween(0, 9999);

            RuleFor(x => x.BifacialityFactor)
                .InclusiveBetween(0, 100);
        }
    }
}
#pragma warning restore 1591
