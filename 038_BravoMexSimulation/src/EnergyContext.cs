/*
 * Holds the single energy context; its private constructor sets empty bound texts and start value
 * "0", and Instance hands out that one object.
 */
namespace BravoMex.Simulation
{
    public class EnergyContext : ContextType
    {
        private EnergyContext()
        {
            name = PublicClassNames.EnergyContextName;
            unit = PublicClassNames.EnergyContextUnit;
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        internal static EnergyContext Instance { get { return instance; } }
        private static readonly EnergyContext instance = new EnergyContext();
    }
}
