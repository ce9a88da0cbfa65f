/*
 * Defines the FluentValidation rules shared by every tariff type, applied to any T derived from
 * Tariff.
 */
using FluentValidation;
using System;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    public class TariffValidator<T> : AbstractValidator<T> where T : Tariff
    {
        public TariffValidator()
        {
            RuleFor(Q => Q.Id).NotEmpty();
            RuleFor(Q => Q.Version).NotEmpty();

            RuleFor(Q => Q.Name).NotEmpty().MinimumLength(3).MaximumLength(200);
            // Checked only for a non-null name; for example " ab" has length 3 but fails this
            // rule.
            RuleFor(Q => Q.Name).Must(name => !name.StartsWith(" ")).WithMessage(Resources.RS_NameDarfNichtMitLeerzeichenBeginnen).When(x => x.Name != null);

            RuleFor(Q => Q.Description).MaximumLength(200);

            RuleFor(Q => Q.City).MaximumLength(200);

            // Optional amounts are validated only when set, so null passes and -1 fails.
            RuleFor(Q => Q.MinimumPrice).GreaterThanOrEqualTo(0).When(x => x.MinimumPrice.HasValue);
            RuleFor(Q => Q.ThresholdValue_1).GreaterThanOrEqualTo(0).When(x => x.ThresholdValue_1.HasValue);
            RuleFor(Q => Q.InstallationType).MaximumLength(200);

            // Each tariff concept is checked with its own validator.
            RuleForEach(m => m.TariffConcepts).SetValidator(new TariffConceptValidator());
        }
    }
}
