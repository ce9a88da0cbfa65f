using BravoMex.PV.Main.MVVM.Models;using BravoMex.Infrastructure.Messenger.Tokens;
namespace BravoMex.PV.Main.MVVM.ViewModels{public class ExampleUserControlViewModel:AlsavexViewModelBaseWithModel<ExampleUserControlModel>{public ExampleUserControlViewModel():base(PublicViewId.ExampleUserControl){}public string SelectedItemName{get=>Model.SelectedItemName;set=>Model.SelectedItemName=value;}}}
