/*
 * Abstract base describing a value's context: a name, a unit, and min, max and initial values, all
 * kept as strings. The constructor defaults the name to "Real" and both unit and initial value to
 * empty, leaving min and max null.
 */
namespace BravoMex.Simulation
{
    public abstract class ContextType
    {
        protected string name;
        protected string unit;
        protected string minValue;
        protected string maxValue;
        protected string initialValue;

        public string Name { get { return name; } }
        public string Unit { get { return unit; } }
        protected string MinValue { get { return minValue; } }
        protected string MaxValue { get { return maxValue; } }
        public string InitialValue { get { return initialValue; } }

        protected ContextType()
        {
            name = "Real";
            unit = "";
            initialValue = "";
        }
    }
}
