namespace cH8IXcwQY4Peh2qpAn
{
    /// <summary>
    /// Stand-in for the obfuscator's runtime start-up hook that the models' constructors call
    /// first; the hidden runtime is not here, so the hook does nothing.
    /// </summary>
    internal static class xrUtBVoaXtCT6B0w6a
    {
        internal static void kWBaqWczfIfWA()
        {
        }
    }
}
