/*
 * Provides the single context for current by temperature, set up once by the private constructor
 * with empty bound texts and start value "0".
 */
namespace BravoMex.Simulation
{
    public class CurrentByTemperature : ContextType
    {
        private CurrentByTemperature()
        {
            name = PublicClassNames.CurrentByTemperatureName;
            unit = PublicClassNames.CurrentByTemperatureUnit;
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }
        internal static CurrentByTemperature Instance { get { return instance; } }
        private static readonly CurrentByTemperature instance = new CurrentByTemperature();
    }
}
