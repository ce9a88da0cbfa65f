namespace BravoMex.Simulation
{
    /// <summary>
    /// Summary description for YesNo.
    /// </summary>
    public class YesNo : ContextType
    {
        /// <summary>
        /// One shared instance; the private constructor keeps reference comparison of contexts
        /// meaningful.
        /// </summary>
        private static readonly YesNo instance = new YesNo();

        /// <summary>
        /// Initialise the context with name, unit and possible values.
        /// </summary>
        private YesNo()
        {
            name = "Yes/No";
            unit = "Yes/No";
            minValue = "";
            maxValue = "";
            // This is a text value, so a parameter using this context needs a type that converts
            // from "No", such as string.
            initialValue = "No";
        }

        internal static YesNo Instance
        {
            get
            {
                return instance;
            }
        }
    }
}
