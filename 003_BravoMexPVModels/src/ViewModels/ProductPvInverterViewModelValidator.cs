/*
 * Checks an inverter view model with FluentValidation, adding these rules to those the base
 * eta-curve validator registers. Each RuleFor targets one property. The When clauses make the
 * rules for the second and third MPPT trackers depend on their tracker counts, so a tracker that
 * is not in use is not checked. Several rules also pass a sibling property to the Alsavex helpers,
 * such as maximum current with short-circuit current, or minimum with maximum MPP voltage.
 */
using FluentValidation;

namespace BravoMex.PV.Models.ViewModels
{ 
    /// <summary>
    /// Generic over the view model and its stored entry, so derived inverter view models can reuse
    /// these rules.
    /// </summary>
    public class ProductPvInverterViewModelValidator<TViewModel, TDbEntry> : ProductBaseWithEtaCurveViewModelValidator<TViewModel, TDbEntry> 
        where TViewModel : ProductPvInverterViewModel<TDbEntry>
        where TDbEntry : ProductsPVInverter, new()
    {
        public ProductPvInverterViewModelValidator()
        {
            // The upper bound 0.1 * 1000 * 1000 evaluates to 100000, so power ratings must lie in
            // 0.05..100000 inclusive; the same bound recurs for the MPPT powers below.
            RuleFor(x => x.DC_PowerRating).InclusiveBetween(0.05, 0.1 * 1000 * 1000);
            RuleFor(x => x.AC_PowerRating).InclusiveBetween(0.05, 0.1 * 1000 * 1000);
            RuleFor(x => x.MaxDC_Power).InclusiveBetween(0.05, 0.1 * 1000 * 1000);
            RuleFor(x => x.MaxAC_Power).InclusiveBetween(0.05, 0.1 * 1000 * 1000);
            RuleFor(x => x.StandbyConsumption).InclusiveBetween(0, 10000);
            RuleFor(x => x.FeedInFrom).InclusiveBetween(0, 10000);
            RuleFor(x => x.NightConsumption).InclusiveBetween(0, 10000);
            RuleFor(x => x.MaxInputVoltageDC).InclusiveBetween(1, 10000);
            // MaxCurrentDC and MaxShortCircuitCurrentDC are each passed to an Alsavex helper with
            // the other as its argument, so the pair is checked from both properties.
            RuleFor(x => x.MaxCurrentDC).InclusiveBetween(0.05, 10000).AlsavexLessThanOrEqualTo(x => x.MaxShortCircuitCurrentDC);
            RuleFor(x => x.MaxShortCircuitCurrentDC).InclusiveBetween(0.05, 10000).AlsavexGreaterThanOrEqualTo(x => x.MaxCurrentDC);
            RuleFor(x => x.NominalVoltageDC).InclusiveBetween(12, 2000);
            RuleFor(x => x.DC_InputCount).InclusiveBetween(1, 1000);
            // Only 1, 2 or 3 phases pass.
            RuleFor(x => x.NumberOfPhases).InclusiveBetween(1, 3);
            // NotNull makes a missing voltage fail on its own.
            RuleFor(x => x.VoltageAC).NotNull().InclusiveBetween(1, 10000);
            // The first tracker needs at least one input, while the second may be zero.
            RuleFor(x => x.MPPT1_NrOf).InclusiveBetween(1, 20).NotEmpty();
            RuleFor(x => x.MPPT2_NrOf).InclusiveBetween(0, 20);
            // This rule and the next split on MPPT2_NrOf: with no second tracker the third count
            // must be exactly 0, so MPPT2_NrOf = 0 with MPPT3_NrOf = 2 fails; otherwise the third
            // may be 0..20.
            RuleFor(x => x.MPPT3_NrOf).Equal(0).When(x => x.MPPT2_NrOf < 1);
            RuleFor(x => x.MPPT3_NrOf).InclusiveBetween(0, 20).When(x => x.MPPT2_NrOf > 0);
            RuleFor(x => x.MPPT1_MaxCurrent).InclusiveBetween(0.05, 10000);
            // Per-tracker values are checked only when that tracker's count is above zero.
            RuleFor(x => x.MPPT2_MaxCurrent).InclusiveBetween(0.05, 10000).When(x => x.MPPT2_NrOf > 0);
            RuleFor(x => x.MPPT3_MaxCurrent).InclusiveBetween(0.05, 10000).When(x => x.MPPT3_NrOf > 0);
            RuleFor(x => x.MPPT1_MaxShortCircuitCurrent).InclusiveBetween(0.05, 10000).AlsavexGreaterThanOrEqualTo(x => x.MPPT1_MaxCurrent);
            RuleFor(x => x.MPPT2_MaxShortCircuitCurrent).InclusiveBetween(0.05, 10000).AlsavexGreaterThanOrEqualTo(x => x.MPPT2_MaxCurrent).When(x => x.MPPT2_NrOf > 0);
            RuleFor(x => x.MPPT3_MaxShortCircuitCurrent).InclusiveBetween(0.05, 10000).AlsavexGreaterThanOrEqualTo(x => x.MPPT3_MaxCurrent).When(x => x.MPPT3_NrOf > 0);
            RuleFor(x => x.MPPT1_MaxPower).InclusiveBetween(0.05, 0.1 * 1000 * 1000);
            RuleFor(x => x.MPPT2_MaxPower).InclusiveBetween(0.05, 0.1 * 1000 * 1000).When(x => x.MPPT2_NrOf > 0);
            RuleFor(x => x.MPPT3_MaxPower).InclusiveBetween(0.05, 0.1 * 1000 * 1000).When(x => x.MPPT3_NrOf > 0);
            RuleFor(x => x.MPPT1_U_MPP_Min).InclusiveBetween(0.05, 10000).AlsavexLessThanOrEqualTo(x => x.MPPT1_U_MPP_Max);
            RuleFor(x => x.MPPT2_U_MPP_Min).InclusiveBetween(0.05, 10000).AlsavexLessThanOrEqualTo(x => x.MPPT2_U_MPP_Max).When(x => x.MPPT2_NrOf > 0);
            RuleFor(x => x.MPPT3_U_MPP_Min).InclusiveBetween(0.05, 10000).AlsavexLessThanOrEqualTo(x => x.MPPT3_U_MPP_Max).When(x => x.MPPT3_NrOf > 0);
            RuleFor(x => x.MPPT1_U_MPP_Max).InclusiveBetween(0.05, 10000);
            RuleFor(x => x.MPPT2_U_MPP_Max).InclusiveBetween(0.05, 10000).When(x => x.MPPT2_NrOf > 0);
            RuleFor(x => x.MPPT3_U_MPP_Max).InclusiveBetween(0.05, 10000).When(x => x.MPPT3_NrOf > 0);
            // Values run from 1 to 100, and MatchingEtaMPP20 is also passed to an Alsavex helper
            // with MatchingEtaMPP100.
            RuleFor(x => x.MatchingEtaMPP20).InclusiveBetween(1, 100).AlsavexLessThanOrEqualTo(x => x.MatchingEtaMPP100);
            RuleFor(x => x.MatchingEtaMPP100).InclusiveBetween(1, 100);
            RuleFor(x => x.WithTransformer);
            // A signed range: -10 to +10 inclusive.
            RuleFor(x => x.ChangeOfEtaDependentOnVoltage).InclusiveBetween(-10, +10);
        }
    }
}
