namespace BravoMex.Simulation
{
    /// <summary>
    /// Summary description for Windspeed.
    /// </summary>
    public class WindspeedContext : ContextType
    {
        /// <summary>
        /// One shared instance; ports check context equality by reference, so this must stay the
        /// only WindspeedContext object.
        /// </summary>
        private static readonly WindspeedContext instance = new WindspeedContext();

        /// <summary>
        /// Initialise the context with name, unit and possible values.
        /// </summary>
        private WindspeedContext()
        {
            name = "Wind speed";
            unit = "m/s";
            // The minimum equals the initial value, so the default wind speed is already at the
            // lower bound.
            minValue = "300";
            maxValue = "";
            initialValue = "300";
        }

        internal static WindspeedContext Instance
        {
            get
            {
                return instance;
            }
        }
    }
}
