// Stand-in for the obfuscator's runtime start-up hook of this program that some constructors call
// first; the hidden runtime is not here, so the hook does nothing.
namespace RuntimeSupport
{
    internal static class StartupHook
    {
        internal static void Run()
        {
        }
    }
}
