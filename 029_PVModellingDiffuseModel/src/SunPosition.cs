namespace PVModelling.DiffuseModel
{
    /// <summary>
    /// Class that holds a single generated sample
    /// </summary>
    internal class SunPosition
    {
        /// <summary>
        /// First value of the sample
        /// </summary>
        public double Elevation;
        /// <summary>
        /// Second value of the sample
        /// </summary>
        public double Azimut;
        /// <summary>
        /// Third value of the sample
        /// </summary>
        public double ExtraTerrestric;
    }
}
