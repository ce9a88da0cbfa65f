/*
 * Holds a site's latitude, longitude, timezone and height as plain public fields.
 */
namespace BravoMex.Simulation.Core
{
    public class LocationInfo
    {
        public double Latitude;
        public double Longitude;
        public double Timezone;
        public double Height;
        public LocationInfo() { }
    }
}
