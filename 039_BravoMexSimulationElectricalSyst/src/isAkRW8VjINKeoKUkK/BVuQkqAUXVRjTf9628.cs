using System.Runtime.CompilerServices;

namespace isAkRW8VjINKeoKUkK
{
    /// <summary>
    /// Holds only an unused static flag and an empty method kept out of inlining, so calls to it
    /// stay as real calls.
    /// </summary>
    class BVuQkqAUXVRjTf9628
    {
        static bool oBAehGPQBf;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void p9i8fylzShjsH()
        {

        }
    }
}
