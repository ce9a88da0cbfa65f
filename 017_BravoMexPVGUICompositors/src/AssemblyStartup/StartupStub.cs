/*
 * Provides an internal static Initialize method whose body is empty, so calling it has no effect.
 */
namespace AssemblyStartup
{
    internal class StartupStub
    {
        static bool initialized = false;
        internal static void Initialize()
        {
        }

    }
}
