/*
 * Adds FluentValidation rules for the car and station fields on top of the product base rules. The
 * rules check view-model values, so the power limits apply after the division by 1000. For
 * example, LadeLeistung 0.01 to 1000 here allows 10 to 1,000,000 on the entry.
 */
using FluentValidation;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models.ViewModels
{

    public class ProductCarAndStationViewModelValidator<TViewModel, TDbEntry> : ProductBaseViewModelValidator<TViewModel, TDbEntry>
        where TViewModel : ProductCarAndStationViewModel<TDbEntry>
        where TDbEntry : ProductsCarAndStation, new()
    {
        public ProductCarAndStationViewModelValidator()
        {
            // IsInEnum fails for any LadeTechnik value that is not a defined member of the enum,
            // such as an out-of-range cast integer.
            RuleFor(o => o.LadeTechnik).IsInEnum();


            RuleFor(o => o.ReichweiteNefc).InclusiveBetween(1, 10_000);
            RuleFor(o => o.AkkuKapazitaet).InclusiveBetween(1, 1000);
            RuleFor(o => o.VerbrauchInKwhPro100km).InclusiveBetween(1, 500);
            RuleFor(o => o.AnzahlSitzplaetze).InclusiveBetween(1, 1000);

            RuleFor(o => o.MotorLeistung).InclusiveBetween(0.01, 10_000);

            RuleFor(o => o.LadeLeistung).InclusiveBetween(0.01, 1000);
            RuleFor(o => o.EntLadeLeistung).InclusiveBetween(0.01, 1000);

            // Unlike the rules above, these three accept 0.
            RuleFor(o => o.Hoechstgeschwindigkeit).InclusiveBetween(0, 500);

            RuleFor(o => o.Leergewicht).InclusiveBetween(0, 50_000);
            RuleFor(o => o.Zuladung).InclusiveBetween(0, 30_000);


        }
    }
}
