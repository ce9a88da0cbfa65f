/*
 * Holds the single Guid context; its start value text is empty, the case in which
 * Connection.Initialise gives connections default(T) instead of converting text.
 */
namespace BravoMex.Simulation
{
    public class GuidContext : ContextType
    {
        private GuidContext()
        {
            name = PublicClassNames.GuidContextName;
            unit = PublicClassNames.GuidContextUnit;
            minValue = "";
            maxValue = "";
            initialValue = "";
        }

        internal static GuidContext Instance { get { return instance; } }
        private static readonly GuidContext instance = new GuidContext();
    }
}
