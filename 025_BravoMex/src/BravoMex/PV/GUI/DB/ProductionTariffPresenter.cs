/*
 * Connects a production tariff edit view and its view model through the generic tariff presenter
 * base, and calls Initialize as soon as the base constructor has run.
 */
using QuareTix.PV.Contracts;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.GUI.DB
{
    public class ProductionTariffPresenter : Main._oldStructure.GUI.TariffPresenterBase<ProductionTariffViewModel>
    {
        public ProductionTariffPresenter(IDbTarifEditView<ProductionTariffViewModel> view, ProductionTariffViewModel viewModel)
            : base(view, viewModel)
        {
            Initialize();
        }
    }
}
