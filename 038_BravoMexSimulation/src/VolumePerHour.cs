namespace BravoMex.Simulation
{
    /// <summary>
    /// Summary description for Context.
    /// </summary>
    public class VolumePerHour : ContextType
    {
        /// <summary>
        /// One shared instance; the private constructor keeps reference comparison of contexts
        /// meaningful.
        /// </summary>
        private static readonly VolumePerHour instance = new VolumePerHour();

        /// <summary>
        /// Initialise the context with name, unit and possible values.
        /// </summary>
        private VolumePerHour()
        {
            name = "Volume per hour";
            unit = "m³/h";
            minValue = "";
            maxValue = "";
            // No bounds are given; a numeric parameter of this context starts at 300 m³/h.
            initialValue = "300";
        }

        internal static VolumePerHour Instance
        {
            get
            {
                return instance;
            }
        }
    }
}
