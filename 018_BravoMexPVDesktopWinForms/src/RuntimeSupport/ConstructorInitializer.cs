// Stand-in for the initializer that some constructors call first: it does nothing (nothing is
// decoded or set up).
namespace RuntimeSupport
{
    internal static class ConstructorInitializer
    {
        internal static void Run()
        {
        }
    }
}
