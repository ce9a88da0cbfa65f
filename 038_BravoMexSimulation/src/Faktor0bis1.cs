/*
 * Holds the single context for factors with bound texts "0" and "1" and a start value of "0"; the
 * private constructor prevents other instances.
 */
namespace BravoMex.Simulation
{
    public class Faktor0bis1 : ContextType
    {
        private Faktor0bis1()
        {
            name = PublicClassNames.Faktor0bis1Name;
            unit = PublicClassNames.Faktor0bis1Unit;
            minValue = "0";
            maxValue = "1";
            initialValue = "0";
        }

        internal static Faktor0bis1 Instance { get { return instance; } }
        private static readonly Faktor0bis1 instance = new Faktor0bis1();
    }
}
