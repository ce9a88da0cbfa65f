/*
 * Adds a required company reference to the database-entry rules for product view models.
 */
using FluentValidation;

namespace BravoMex.PV.Models.ViewModels
{
  public class ProductBaseViewModelValidator<TViewModel, TDbEntry> : DbEntryViewModelValidator<TViewModel, TDbEntry>
    where TViewModel : ProductBaseViewModel<TDbEntry>
    where TDbEntry : ProductsBase, new()
  {
    public ProductBaseViewModelValidator()
    {
      // Firma
      RuleFor(x => x.CompanyId).NotEmpty();

      // Datenblatt
      RuleFor(x => x.Graphic);
    }
  }
}
