/*
 * Supplies the single shared angle context: its private constructor sets name and unit texts,
 * empty bound texts and a start value of "0".
 */
namespace BravoMex.Simulation
{
    public class AngleContext : ContextType
    {
        private AngleContext()
        {
            name = PublicClassNames.AngleContextName;
            unit = PublicClassNames.AngleContextUnit;
            minValue = "";
            maxValue = "";
            initialValue = "0";
        }

        internal static AngleContext Instance { get { return instance; } }
        private static readonly AngleContext instance = new AngleContext();
    }
}
