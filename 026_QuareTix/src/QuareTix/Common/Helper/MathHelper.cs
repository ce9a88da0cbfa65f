using System;

namespace QuareTix.Common.Helper
{
    public static class MathHelper
    {
        public static double DegToRad(double degValue)
        {
            // Example: 180 degrees gives π, 90 gives π/2.
            return degValue * (Math.PI / 180.0);
        }

        public static double RadToDeg(double radValue)
        {
            return radValue * (180.0 / Math.PI);
        }

        /// <summary>
        /// Wandelt einen Azimut in eine Ausrichtung um. Die Referenz ist der Azimut.
        /// </summary>
        /// <param name="azimut">Azimut (-180° bis 180°. 0° = Norden)</param>
        /// <param name="isNordhalbkugel">Flag ob auf der Nordhalbkugel oder nicht</param>
        /// <returns>Ausrichtung (0° = Norden, 90° = Osten, 180° = Süden, 270° = Westen)</returns>
        public static int AzimutToAusrichtung(int azimut, bool isNordhalbkugel)
        {
            int ausrichtung;
            if (isNordhalbkugel)
            {
                // Northern hemisphere: azimuth 0 maps to 180 (south), -90 to 90, 180 to 0 after
                // the 360 wrap.
                ausrichtung = 180 + azimut;
                if (ausrichtung == 360)
                    ausrichtung = 0;
            }
            else
            {
                // Southern hemisphere: negative azimuths are shifted into 0..359, e.g. -90 becomes
                // 270; inputs outside -180..180 are not range-checked.
                ausrichtung = azimut >= 0 ? azimut : (360 + azimut);
            }
            return ausrichtung;
        }

        public static double GetDistanceBetweenTwoCoordinatesInKm(double lat1, double lon1, double lat2, double lon2)
        {
            // Haversine formula in cosine form; a is the haversine of the central angle, in 0..1.
            var p = 0.017453292519943295;    // Math.PI / 180
            Func<double, double> c = Math.Cos;
            var a = 0.5 - c((lat1 - lat2) * p) / 2 + c(lat1 * p) * c(lat2 * p) * (1 - c((lon1 - lon2) * p)) / 2;

            // Example: two points one degree of latitude apart give about 111.2 km.
            return (12742 * Math.Asin(Math.Sqrt(a))); // 2 * R; R = 6371 km
        }
    }
}
