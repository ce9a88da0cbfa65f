/*
 * Initialize has an empty body, so calling it changes nothing, the static initialized flag
 * included.
 */
using System.Windows.Forms;
#pragma warning disable 0649

namespace RuntimeSupport
{
    class RuntimeInitializer
    {
        private static bool initialized;

        internal static void Initialize()
        {
        }
    }
}
