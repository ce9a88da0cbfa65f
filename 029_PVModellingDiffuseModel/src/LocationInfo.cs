namespace PVModelling.DiffuseModel
{
    /// <summary>
    /// Holds a site's position, time zone and altitude; AllValuesSetAndGood reports every field
    /// that lies outside its range.
    /// </summary>
    public class LocationInfo
    {
        public double Latitude;
        public double Longitude;
        public double Timezone;
        public double Height;
        /// <summary>
        /// NegativeInfinity marks a field as unset. It fails every range check below, so any field
        /// never assigned is reported as an error.
        /// </summary>
        private double errorValue = double.NegativeInfinity;

        /// <summary>
        /// Every field starts at the sentinel, so AllValuesSetAndGood reports all four until real
        /// values are assigned.
        /// </summary>
        public LocationInfo()
        {
            Latitude = errorValue;
            Longitude = errorValue;
            Timezone = errorValue;
            Height = errorValue;
        }
        /// <summary>
        /// Latitude must be greater than -90, less than 90
        ///   North is defined positive
        /// Longitude in degrees, East is defined positive, west negative
        /// Timezone in hours, Europe is 1 in winter and 2 in summer
        ///  The timezone must be set for normal time, not for daylight saving time
        /// Sea level height: Germany = 0, death sea = -400, Mount Everest = 9000 meters.
        /// </summary>
        /// <param name="lat">Latitude in degrees</param>
        /// <param name="lon">Longitude in degrees</param>
        /// <param name="tz">Time zone in hours</param>
        /// <param name="height">Height above sea level in meters</param>
        public LocationInfo(double lat, double lon, double tz, double height)
        {
            Latitude = lat;
            Longitude = lon;
            Timezone = tz;
            Height = height;
        }

        /// <summary>
        /// Returns the error messages joined together, one line each. An empty string means all
        /// four values are in range. NaN also fails, because every comparison with NaN is false.
        /// </summary>
        public string AllValuesSetAndGood()
        {
            string erg = "";
            erg += IsLatitudeGood(Latitude);
            erg += IsLongitudeGood(Longitude);
            erg += IsTimeZoneGood(Timezone);
            erg += IsHeightGood(Height);
            return erg;
        }
        private string IsLatitudeGood(double lat)
        {
            // latitude must be less than 90°, greater than -90°
            if (lat >= -90 && lat <= 90)
                return "";
            return "MinuteSplitter: Latitude value must not be less than -90° and greater than 90°, but is " +
                lat.ToString()+"\n";
        }
        private string IsLongitudeGood(double lon)
        {
            // longitude must be less than +180°, greater than -180°
            if (lon >= -180 && lon <= 180)
                return "";
            return "MinuteSplitter: Longitude value must not be less than -180° and greater than 180°, but is " + 
                lon.ToString() + "\n";
        }
        private string IsTimeZoneGood(double tz)
        {
            // timezone must be less than +14, greater than -12
            if (tz >= -12 && tz <= 14)
                return "";
            return "MinuteSplitter: Timezone value must not be less than -12h and greater than 12h, but is " + 
                tz.ToString() + "\n";
        }
        private string IsHeightGood(double h)
        {
            // Hoehe ueber NN, vom Todesmeer bis zum Mount Everest
            if (h > -500 && h <= 10000)
                return "";
            return "MinuteSplitter: Height value must not be less than -500m and greater than 10000m, but is " + 
                h.ToString() + "\n";
        }
    }
}
