/*
 * Holds the single distance context, with lower bound text "0", empty upper bound text and start
 * value "0", reached through the internal Instance.
 */
namespace BravoMex.Simulation
{
    public class DistanceContext : ContextType
    {
        private DistanceContext()
        {
            name = PublicClassNames.DistanceContextName;
            unit = PublicClassNames.DistanceContextUnit;
            minValue = "0";
            maxValue = "";
            initialValue = "0";
        }

        internal static DistanceContext Instance { get { return instance; } }
        private static readonly DistanceContext instance = new DistanceContext();
    }
}
