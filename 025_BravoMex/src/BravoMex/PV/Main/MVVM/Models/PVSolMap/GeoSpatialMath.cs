using System;

namespace BravoMex.PV.Main.MVVM.Models.PVSolMap
{
    /// <summary>
    /// Distances on the earth's surface, in metres, between points given in degrees (WGS 84).
    /// </summary>
    public static class GeoSpatialMath
    {
        private const double EarthRadius = 6371000;

        /// <summary>Great circle distance (haversine) between two points, each as longitude and latitude.</summary>
        public static double GreatCircleDistance(double longitude1, double latitude1, double longitude2, double latitude2)
        {
            double phi1 = ToRadians(latitude1);
            double phi2 = ToRadians(latitude2);
            double deltaPhi = ToRadians(latitude2 - latitude1);
            double deltaLambda = ToRadians(longitude2 - longitude1);
            double a = Math.Sin(deltaPhi / 2) * Math.Sin(deltaPhi / 2)
                       + Math.Cos(phi1) * Math.Cos(phi2) * Math.Sin(deltaLambda / 2) * Math.Sin(deltaLambda / 2);
            return 2 * EarthRadius * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }

        /// <summary>Great circle distance between two longitudes at the same latitude.</summary>
        public static double GreatCircleDistance(double longitude1, double longitude2, double latitude)
        {
            return GreatCircleDistance(longitude1, latitude, longitude2, latitude);
        }

        private static double ToRadians(double degrees)
        {
            return degrees * Math.PI / 180;
        }
    }
}
