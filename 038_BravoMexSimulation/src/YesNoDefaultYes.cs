namespace BravoMex.Simulation
{
    /// <summary>
    /// Summary description for YesNoDefaultYes.
    /// </summary>
    public class YesNoDefaultYes : ContextType
    {
        /// <summary>
        /// One shared instance, separate from YesNo; both have the name "Yes/No", but as different
        /// objects they count as different contexts.
        /// </summary>
        private static readonly YesNoDefaultYes instance = new YesNoDefaultYes();

        /// <summary>
        /// Initialise the context with name, unit and possible values.
        /// </summary>
        private YesNoDefaultYes()
        {
            name = "Yes/No";
            // The unit differs from YesNo, so the two contexts can be told apart by unit as well
            // as by reference.
            unit = "2YN";
            minValue = "";
            maxValue = "";
            initialValue = "Yes";
        }

        internal static YesNoDefaultYes Instance
        {
            get
            {
                return instance;
            }
        }
    }
}
