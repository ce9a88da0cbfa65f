namespace BravoMex.Simulation
{
    /// <summary>
    /// Summary description for VolumeContext.
    /// </summary>
    public class VolumeContext : ContextType
    {
        /// <summary>
        /// One shared instance; ports compare contexts by reference, so a second VolumeContext
        /// object would count as a mismatch.
        /// </summary>
        private static readonly VolumeContext instance = new VolumeContext();

        /// <summary>
        /// Initialise the context with name, unit and possible values.
        /// </summary>
        private VolumeContext()
        {
            name = "Volume";
            unit = "m³";
            // The minimum and the initial value are both "300", so the default sits exactly on the
            // lower bound.
            minValue = "300";
            maxValue = "";
            initialValue = "300";
        }

        internal static VolumeContext Instance
        {
            get
            {
                return instance;
            }
        }
    }
}
