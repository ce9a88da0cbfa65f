namespace RuntimeSupport
{
    /// <summary>
    /// Stand-in for the obfuscator's runtime start-up hook that the models' constructors call
    /// first; the hidden runtime is not here, so the hook does nothing.
    /// </summary>
    internal static class StartupHook
    {
        internal static void Run()
        {
        }
    }
}
