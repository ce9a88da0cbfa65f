/*
 * Supplies the single shared area context, whose private constructor sets a lower bound text of
 * "0", an empty upper one and start value "0".
 */
namespace BravoMex.Simulation
{
    public class AreaContext : ContextType
    {
        private AreaContext()
        {
            name = PublicClassNames.AreaContextName;
            unit = PublicClassNames.AreaContextUnit;
            minValue = "0";
            maxValue = "";
            initialValue = "0";
        }

        internal static AreaContext Instance { get { return instance; } }
        private static readonly AreaContext instance = new AreaContext();
    }
}
