using BravoMex.PV.Main.MVVM.Models;

namespace BravoMex.PV.Main.MVVM.ViewModels
{
    public partial class DbProductListWindowViewModel : AlsavexViewModelBaseWithModel<DbProductListWindowModel>
    {
    }
}
