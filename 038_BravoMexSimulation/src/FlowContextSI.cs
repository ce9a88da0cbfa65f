/*
 * Holds the single SI flow context: it has the same name text and 0 to 100 bound texts as
 * FlowContext, but its own unit text.
 */
using System.Xml.Schema;

namespace BravoMex.Simulation
{
    public class FlowContextSI : ContextType
    {
        private FlowContextSI()
        {
            name = PublicClassNames.FlowContextName;
            unit = PublicClassNames.FlowSIContextUnit;
            minValue = "0";
            maxValue = "100";
            initialValue = "0";
        }

        internal static FlowContextSI Instance { get { return instance; } }
        private static readonly FlowContextSI instance = new FlowContextSI();

    }
}
