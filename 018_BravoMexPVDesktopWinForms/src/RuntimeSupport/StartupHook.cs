// Stand-in for the obfuscator's runtime start-up hook of this program that some constructors call
// first; the hidden runtime is not here, so the hook does nothing.
namespace cH8IXcwQY4Peh2qpAn
{
    internal static class xrUtBVoaXtCT6B0w6a
    {
        internal static void XCqZfXcz9vtya()
        {
        }
    }
}
