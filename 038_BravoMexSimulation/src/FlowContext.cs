/*
 * Holds the single flow context, with bound texts "0" and "100" and start value "0", shared
 * through the internal Instance property.
 */
namespace BravoMex.Simulation
{
    public class FlowContext : ContextType
    {
        private FlowContext()
        {
            name = PublicClassNames.FlowContextName;
            unit = PublicClassNames.FlowContextUnit;
            minValue = "0";
            maxValue = "100";
            initialValue = "0";
        }
        internal static FlowContext Instance { get { return instance; } }
        private static readonly FlowContext instance = new FlowContext();
    }
}
