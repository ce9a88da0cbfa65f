/*
 * Provides the single current context, created once through its private constructor with empty
 * bound texts and a start value of "0" for connections.
 */
namespace BravoMex.Simulation
{
    public class CurrentContext : ContextType
    {
        private CurrentContext()
        {
            name = PublicClassNames.CurrentName;
            unit = PublicClassNames.CurrentUnit;
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        internal static CurrentContext Instance { get { return instance; } }
        private static readonly CurrentContext instance = new CurrentContext();
    }
}
