/*
 * Closes the generic product base business logic over ProductsBase for both type arguments, giving
 * a parameterless constructor that passes PublicViewId.None to the base.
 */
using BravoMex.Infrastructure.Messenger.Tokens;
using BravoMex.PV.Main.MVVM.ViewModels;
using BravoMex.PV.Models.ViewModels;

namespace BravoMex.PV.Desktop.WPF2D.Views.DbEntryView
{
    public class DbEntryViewProductBaseDesignTimeBusinessLogic : DbEntryViewProductBaseBusinessLogic<ProductBaseViewModel<BravoMex.PV.Models.ProductsBase>, BravoMex.PV.Models.ProductsBase>
    {
        public DbEntryViewProductBaseDesignTimeBusinessLogic() : base(PublicViewId.None)
        { }
    }
}
