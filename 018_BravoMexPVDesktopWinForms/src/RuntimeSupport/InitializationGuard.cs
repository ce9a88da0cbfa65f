/*
 * A static guard holding a flag field and an Initialize method with an empty body.
 */
namespace RuntimeSupport
{
    internal class InitializationGuard
    {
        private static bool initialized;
        internal static void Initialize()
        {
        }
    }
}
