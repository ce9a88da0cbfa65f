/*
 * Adds product rules on top of the inherited DbEntryMinimal checks, which the base constructor
 * registers first.
 */
using FluentValidation;

namespace BravoMex.PV.Models
{
    public class ProductsBaseValidator<T> : DbEntryMinimalValidator<T>
        where T : ProductsBase
    {
        public ProductsBaseValidator()
        {
            RuleFor(x => x.CompanyId).NotEmpty();
            RuleFor(x => x.IsAvailable);
            RuleFor(x => x.IsCorrupt);
            RuleFor(x => x.Graphic);
            // A null Description passes; only the length is limited.
            RuleFor(x => x.Description).MaximumLength(200);
        }
    }
}
