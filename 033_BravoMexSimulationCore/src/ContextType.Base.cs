/*
 * Base for the descriptive data of a kind of value: name, unit, limits and initial value, all kept
 * as text for subclasses to fill in. LogValueHandler reads Unit to pick its rounding.
 */
namespace BravoMex.Simulation.Core
{
    public abstract class ContextType
    {
        protected string name;
        protected string unit;
        protected string minValue;
        protected string maxValue;
        protected string initialValue;

        public string Name
        {
            get { return name; }
        }

        public string Unit
        {
            get { return unit; }
        }
        protected string MinValue
        {
            get { return minValue; }
        }
        protected string MaxValue
        {
            get { return maxValue; }
        }
        public string InitialValue
        {
            get { return initialValue; }
        }


        /// <summary>
        /// Subclasses that set nothing keep name "Unknown", unit "[-]" and an empty initial value;
        /// min and max stay null.
        /// </summary>
        protected ContextType()
        {
            name = "Unknown";
            unit = "[-]";
            initialValue = "";
        }

        
    }
}
