/*
 * Adds FluentValidation rules for ProductsCarAndStation to those from the ProductsBaseValidator
 * base constructor: LadeTechnik must be a defined enum member, and each numeric property must fall
 * within its own inclusive range, checked separately from the others.
 */
#region using

using FluentValidation;
using BravoMex.PV.Models.Enums;

#endregion using

namespace BravoMex.PV.Models
{
    public class ProductsCarAndStationValidator : ProductsBaseValidator<ProductsCarAndStation>
    {
        #region Constructor
        public ProductsCarAndStationValidator()
            : base ( )
        {
            // IsInEnum rejects any value cast to the enum type that matches no declared member.
            RuleFor(x => x.LadeTechnik).IsInEnum();

            RuleFor(x => x.ReichweiteNefc).InclusiveBetween(1, 10000);

            RuleFor(x => x.AkkuKapazitaet).InclusiveBetween(1, 1000);
            
            RuleFor(x => x.VerbrauchInKwhPro100km).InclusiveBetween(1, 500);
            
            RuleFor(x => x.AnzahlSitzplaetze).InclusiveBetween(1, 1000);
            
            // Powers are stored in W, so the bounds are the editor's kW bounds (0.01 to 10000 and
            // 1000) times 1000; zero fails.
            RuleFor(x => x.MotorLeistung).InclusiveBetween(0.01 * 1000, 10000 * 1000);
            
            RuleFor(x => x.LadeLeistung).InclusiveBetween(0.01 * 1000, 1000 * 1000);
            
            RuleFor(x => x.EntLadeLeistung).InclusiveBetween(0.01 * 1000, 1000 * 1000);

            // From here on the lower bound is 0, so a zero value passes, unlike the properties
            // above, which start at 1 or 10.
            RuleFor(x => x.Hoechstgeschwindigkeit).InclusiveBetween(0, 500);

            RuleFor(x => x.Leergewicht).InclusiveBetween(0, 50000);
            
            RuleFor(x => x.Zuladung).InclusiveBetween(0, 30000);
        }
        #endregion Constructor
    }
}
