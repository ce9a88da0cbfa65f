using FluentValidation;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// A tariff concept follows the length limit of the tariff's texts.
    /// </summary>
    public class TariffConceptValidator : AbstractValidator<TariffConcept>
    {
        public TariffConceptValidator()
        {
            RuleFor(Q => Q.TariffUnit).MaximumLength(200);
        }
    }
}
