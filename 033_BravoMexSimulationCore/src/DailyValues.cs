namespace BravoMex.Simulation.Core
{
    /// <summary>
    /// The values of one day that the sun position of each of its time steps needs: the
    /// extraterrestrial irradiance, the declination (radians) with its cosine and sine, and the
    /// equation of time ZGL (hours).
    /// </summary>
    internal class DailyValues
    {
        public double ExtraterrestricIrradiance;
        public double Declination;
        public double ZGL;
        public double CosineOfDeclination;
        public double SineOfDeclination;
    }
}
