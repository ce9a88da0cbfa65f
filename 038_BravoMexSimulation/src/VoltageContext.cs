namespace BravoMex.Simulation
{
    /// <summary>
    /// Summary description for VoltageContext.
    /// </summary>
    public class VoltageContext : ContextType
    {
        /// <summary>
        /// One shared instance; the private constructor stops other code from creating more, so
        /// contexts can be compared by reference.
        /// </summary>
        private static readonly VoltageContext instance = new VoltageContext();

        /// <summary>
        /// Initialise the context with name, unit and possible values.
        /// </summary>
        private VoltageContext()
        {
            name = "Voltage";
            unit = "V";
            minValue = "";
            maxValue = "";
            // Empty min and max strings mean no bound is set; the initial value is parsed by
            // parameters as invariant-culture text.
            initialValue = "300";
        }

        internal static VoltageContext Instance
        {
            get
            {
                return instance;
            }
        }
    }
}
