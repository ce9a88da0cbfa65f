/*
 * Holds the single day-time context: empty bound texts and a start value "0" that connections
 * convert to their type.
 */
namespace BravoMex.Simulation
{
    public class DayTime : ContextType
    {
        private DayTime()
        {
            name = PublicClassNames.DayTimeName;
            unit = PublicClassNames.DayTimeUnit;
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }
        internal static DayTime Instance { get { return instance; } }
        private static readonly DayTime instance = new DayTime();
    }
}
