namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// The sun's position in one time step (elevation and azimuth in radians) with the
    /// extraterrestrial irradiance of its day in W/m².
    /// </summary>
    public class SunPosition
    {
        public double Elevation;
        public double Azimuth;
        public double ExtraterrestricIrradiance;
    }
}
