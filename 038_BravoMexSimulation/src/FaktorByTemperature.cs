/*
 * Holds the single factor-by-temperature context with empty bound texts and start value "0"; the
 * private constructor makes the static field its only instance.
 */
namespace BravoMex.Simulation
{
    public class FaktorByTemperature : ContextType
    {
        private FaktorByTemperature()
        {
            name = PublicClassNames.FaktorByTemperatureName;
            unit = PublicClassNames.FaktorByTemperatureUnit;
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }
        internal static FaktorByTemperature Instance { get { return instance; } }
        private static readonly FaktorByTemperature instance = new FaktorByTemperature();
    }
}
