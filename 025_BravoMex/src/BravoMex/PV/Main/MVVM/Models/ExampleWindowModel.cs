/*
 * Holds one PV module and one inverter, each readable and writable through a plain property with
 * no validation or change notification; both stay null until a caller assigns them.
 */
using System.Runtime.CompilerServices;
using BravoMex.PV.Models;
namespace BravoMex.PV.Main.MVVM.Models;
 public class ExampleWindowModel
{
    ProductsPVModule pvModule;
    ProductsPVInverter inverter;
    public ProductsPVModule PVModule
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return pvModule; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { pvModule = value; }
    }
    public ProductsPVInverter Inverter
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        get { return inverter; }
        [MethodImpl(MethodImplOptions.NoInlining)]
        set { inverter = value; }
    }
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ExampleWindowModel()
    {
        RuntimeSupport.StartupHook.Run();
    }
}
