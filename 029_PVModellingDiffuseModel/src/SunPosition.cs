namespace PVModelling.DiffuseModel
{
    /// <summary>
    /// Sun position and extraterrestrial irradiance of one time step
    /// </summary>
    internal class SunPosition
    {
        /// <summary>
        /// Sun elevation (rad)
        /// </summary>
        public double Elevation;
        /// <summary>
        /// Sun azimuth (rad, 0..2 pi, below pi before true noon)
        /// </summary>
        public double Azimut;
        /// <summary>
        /// Extraterrestrial irradiance (W/m2)
        /// </summary>
        public double ExtraTerrestric;
    }
}
