/*
 * Rules shared by every DbEntryMinimal-derived entity; derived validators keep them by passing
 * their own type as T.
 */
using FluentValidation;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models
{
    public class DbEntryMinimalValidator<T> : AbstractValidator<T>
        where T : DbEntryMinimal
    {
        public const int NameMinimalLength = 3;

        public DbEntryMinimalValidator()
        {
            RuleFor(x => x.Id).NotEmpty();
            RuleFor(x => x.Version).NotEmpty();
            RuleFor(x => x.Name).NotEmpty().MinimumLength(NameMinimalLength).MaximumLength(200);
            // Skipped for a null Name, where StartsWith would throw; NotEmpty already reports
            // null.
            RuleFor(x => x.Name).Must(s => !s.StartsWith(" ")).WithMessage(Resources.RS_NameDarfNichtMitLeerzeichenBeginnen).When(x => x.Name != null);
        }
    }
}
