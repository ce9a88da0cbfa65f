/*
 * Holds the single capacitance context; the private constructor leaves both bound texts empty and
 * sets start value "0", which connections convert to their type.
 */
namespace BravoMex.Simulation
{
    public class Capacitance : ContextType
    {
        private Capacitance()
        {
            name = PublicClassNames.CapacitanceName;
            unit = PublicClassNames.CapacitanceUnit;
            minValue = "";
            maxValue = "";
            initialValue =  "0";
        }

        internal static Capacitance Instance { get { return instance; } }
        private static readonly Capacitance instance = new Capacitance();
    }
}
