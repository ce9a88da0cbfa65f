/*
 * Holds one mutable string, the selected item's name, with no checks on set; it stays null until
 * assigned, because the constructor never sets it.
 */
using System.Runtime.CompilerServices;
namespace BravoMex.PV.Main.MVVM.Models;
 public class ExampleUserControlModel
{
    string selectedItemName;
    public string SelectedItemName
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return selectedItemName; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { selectedItemName = value; }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ExampleUserControlModel()
    {
        RuntimeSupport.StartupHook.Run();
    }
}
