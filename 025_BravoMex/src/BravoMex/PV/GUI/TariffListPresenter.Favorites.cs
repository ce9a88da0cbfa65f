using BravoMex.PV.Models;

namespace BravoMex.PV.GUI
{
    public partial class TariffListPresenter<TT> where TT : Tariff, new()
    {
        /// <summary>
        /// Tells the view whether the selected tariff is a favourite, so it offers adding or
        /// removing it.
        /// </summary>
        private void changeFavorites()
        {
            _viewModel.SelectedTariffIsFavorite = _favoriteTariffsSaved.Contains(_viewModel.SelectedTariffId);
        }
    }
}
