/*
 * Validation rules for every database-entry view model: Id and Version must be set, Name is 3 to
 * 200 characters and may not start with a space, and Description is at most 200 characters.
 */
using FluentValidation;
using BravoMex.Infrastructure.Common;
using BravoMex.Infrastructure.Resources.Properties;

namespace BravoMex.PV.Models.ViewModels
{
  public class DbEntryViewModelValidator<TViewModel, TDbEntry> : AbstractValidator<TViewModel>
    where TViewModel : DbEntryViewModel<TDbEntry>
    where TDbEntry : DbEntry, new()
  {
    public DbEntryViewModelValidator()
    {
      // id
      RuleFor(x => x.Id).NotEmpty();

      // Version
      RuleFor(x => x.Version).NotEmpty();

      // Name
      RuleFor(x => x.Name)
        .NotEmpty()
        .MinimumLength(3)
        .MaximumLength(200);

      // The When guard keeps StartsWith from being called on a null name; a null name is already
      // reported by the NotEmpty rule above.
      RuleFor(x => x.Name)
        .Must(name => !name.StartsWith(" ")).WithMessage(Resources.RS_NameDarfNichtMitLeerzeichenBeginnen)
        .When(x => x.Name != null);

      // Beschreibung
      RuleFor(x => x.Description).MaximumLength(200);
    }
  }
}
