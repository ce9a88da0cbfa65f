// Stand-in for the initializer that the obfuscated build inserted into some constructors: it does
// nothing (nothing is decoded or set up).
namespace j3AmrhgkCleVTGdEwA
{
    internal static class TKW1L3mlUyvXmg29jA
    {
        internal static void I3JePeejUhv()
        {
        }
    }
}
