/*
 * Declares the field rules for PV inverter records, on top of the rules inherited from
 * ProductsBaseWithEtaCurveValidator. Tracker 1 is always checked. The fields of trackers 2 and 3
 * are checked only when that tracker's count is above zero.
 */
using FluentValidation;
using FluentValidation.Results;
using BravoMex.PV.Models.DBModel;

namespace BravoMex.PV.Models
{
    public class ProductsPvInverterValidator : ProductsBaseWithEtaCurveValidator<ProductsPVInverter>
    {
        /// <summary>
        /// Calling base() first means the base class rules are registered before the inverter rules
        /// below.
        /// </summary>
        public ProductsPvInverterValidator() : base()
        {
            // The lower bound of 0.05 rejects a zero power rating, while the consumption fields
            // below accept zero.
            RuleFor(x => x.DC_PowerRating).InclusiveBetween(0.05, 100000);
            RuleFor(x => x.AC_PowerRating).InclusiveBetween(0.05, 100000);
            RuleFor(x => x.MaxDC_Power).InclusiveBetween(0.05, 100000);
            RuleFor(x => x.MaxAC_Power).InclusiveBetween(0.05, 100000);

            RuleFor(x => x.StandbyConsumption).InclusiveBetween(0, 10000);
            RuleFor(x => x.FeedInFrom).InclusiveBetween(0, 10000);
            RuleFor(x => x.NightConsumption).InclusiveBetween(0, 10000);

            RuleFor(x => x.MaxInputVoltageDC).InclusiveBetween(1, 10000);
            RuleFor(x => x.MaxCurrentDC).InclusiveBetween(0.05, 10000);
            RuleFor(x => x.NominalVoltageDC).InclusiveBetween(12, 2000);

            RuleFor(x => x.DC_InputCount).InclusiveBetween(1, 100);
            RuleFor(x => x.NumberOfPhases).InclusiveBetween(1, 3);

            // A null VoltageAC is skipped rather than failing the range check.
            RuleFor(x => x.VoltageAC).InclusiveBetween(1, 10000).When(x => x.VoltageAC != null);

            RuleFor(x => x.MPPT1_NrOf).InclusiveBetween(1, 20).NotEmpty();
            RuleFor(x => x.MPPT2_NrOf).InclusiveBetween(0, 20);
            // Tracker 3 may only be used when tracker 2 is used. For example, MPPT2_NrOf 0 with
            // MPPT3_NrOf 2 fails because 2 is not equal to 0.
            RuleFor(x => x.MPPT3_NrOf).Equal(0).When(x => x.MPPT2_NrOf < 1);
            RuleFor(x => x.MPPT3_NrOf).InclusiveBetween(0, 20).When(x => x.MPPT2_NrOf > 0);

            RuleFor(x => x.MPPT1_MaxCurrent).InclusiveBetween(0.05, 10000);
            // With MPPT2_NrOf 0, a MaxCurrent of 0 for tracker 2 still passes.
            RuleFor(x => x.MPPT2_MaxCurrent).InclusiveBetween(0.05, 10000).When(x => x.MPPT2_NrOf > 0);
            RuleFor(x => x.MPPT3_MaxCurrent).InclusiveBetween(0.05, 10000).When(x => x.MPPT3_NrOf > 0);

            RuleFor(x => x.MPPT1_MaxPower).InclusiveBetween(0.05, 100000);
            RuleFor(x => x.MPPT2_MaxPower).InclusiveBetween(0.05, 100000).When(x => x.MPPT2_NrOf > 0);
            RuleFor(x => x.MPPT3_MaxPower).InclusiveBetween(0.05, 100000).When(x => x.MPPT3_NrOf > 0);

            RuleFor(x => x.MPPT1_U_MPP_Min).InclusiveBetween(0.05, 10000).AlsavexLessThanOrEqualTo(x => x.MPPT1_U_MPP_Max);
            // By FluentValidation default, When applies to the whole chain, so both the range
            // check and the comparison are skipped for an unused tracker.
            RuleFor(x => x.MPPT2_U_MPP_Min).InclusiveBetween(0.05, 10000).AlsavexLessThanOrEqualTo(x => x.MPPT2_U_MPP_Max).When(x => x.MPPT2_NrOf > 0);
            RuleFor(x => x.MPPT3_U_MPP_Min).InclusiveBetween(0.05, 10000).AlsavexLessThanOrEqualTo(x => x.MPPT3_U_MPP_Max).When(x => x.MPPT3_NrOf > 0);

            RuleFor(x => x.MPPT1_U_MPP_Max).InclusiveBetween(0.05, 10000);
            RuleFor(x => x.MPPT2_U_MPP_Max).InclusiveBetween(0.05, 10000).When(x => x.MPPT2_NrOf > 0);
            RuleFor(x => x.MPPT3_U_MPP_Max).InclusiveBetween(0.05, 10000).When(x => x.MPPT3_NrOf > 0);

            RuleFor(x => x.MatchingEtaMPP20).InclusiveBetween(1, 100).AlsavexLessThanOrEqualTo(x => x.MatchingEtaMPP100);
            RuleFor(x => x.MatchingEtaMPP100).InclusiveBetween(1, 100);

            RuleFor(x => x.WithTransformer);
            // Negative values are allowed here, down to -10.
            RuleFor(x => x.ChangeOfEtaDependentOnVoltage).InclusiveBetween(-10, 10);
        }
    }
}
