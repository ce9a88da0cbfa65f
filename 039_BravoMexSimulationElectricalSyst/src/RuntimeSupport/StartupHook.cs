/*
 * Run has an empty body; NoInlining keeps each call a real call.
 */
using System.Runtime.CompilerServices;

namespace RuntimeSupport
{
    class StartupHook
    {
        static bool flag;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Run()
        {

        }
    }
}
