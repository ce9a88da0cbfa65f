/*
 * Provides an internal static Initialize method whose body is empty, so calling it has no effect.
 */
namespace QuareTix.PV.Runtime
{
    internal class RuntimeStub
    {
        internal static void Initialize()
        {
        }

        private static bool initialized;
    }
}
