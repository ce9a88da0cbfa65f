/*
 * Declares a static Initialize method with an empty body, next to a private static flag that
 * starts false.
 */
using BravoMex.PV.Desktop.WPF2D.Properties;

namespace BravoMex.PV.Desktop.WPF2D.Runtime
{
    internal class ModuleInitializer
    {
        internal static void Initialize()
        {
        }

	private static bool isInitialized = false;
    }
}
