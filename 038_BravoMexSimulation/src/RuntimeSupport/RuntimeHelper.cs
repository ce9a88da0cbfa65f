/*
 * Internal helper whose static method, instance constructor and static constructor all have empty
 * bodies marked NoInlining, so each stays a separate call.
 */
using System.Runtime.CompilerServices;

namespace RuntimeSupport
{
    internal class RuntimeHelper
    {
        private static bool initialized = false;
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void Initialize() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RuntimeHelper() { }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static RuntimeHelper() { }
    }
}
