using System;
using System.Globalization;
using BravoMex.Common;

namespace QuareTix.MeteoSyn.Api
{
    /// <summary>
    /// Turns a .wbv header into a Location.
    /// </summary>
    public static class WbvLocationMapper
    {
        public static Location WbvToLocation(WbvHeader header)
        {
            return new Location
            {
                Name = header.Name,
                Country = header.Country,
                Latitude = header.Lat,
                Longitude = header.Lon,
                Altitude = header.Alt,
                // the header writes eastern zones negative
                TZone = -header.TZone,
                P10 = ToPercent(header.P10),
                P90 = ToPercent(header.P90),
                DataSource = header.DSource,
                FirstYear = header.ZeitraumVon.Year,
                LastYear = header.ZeitraumBis.Year
            };
        }

        /// <summary>
        /// P10/P90 are kept in the header as text; an empty or unreadable text gives 0 (not known).
        /// </summary>
        private static double ToPercent(string value)
        {
            double result;
            if (string.IsNullOrWhiteSpace(value)
                || !double.TryParse(value.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out result))
            {
                return 0;
            }
            return result;
        }
    }
}
