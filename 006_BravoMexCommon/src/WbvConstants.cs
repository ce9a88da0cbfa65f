/*
 * Sizes for the weather file layout. String widths exclude their length byte, HeaderSize is where
 * hourly data starts, and DelphiStartTime is day zero for stored dates.
 */
using System;

namespace BravoMex.Common
{
    public struct WbvConstants
    {
        public static int BundesLandLength = 30;
        public static int CountryCodeLength = 5;
        public static int DatasourceLength = 29;
        public static int HeaderSize = 2517;
        public static int ZipCodeLength = 15;
        public static int WmoLength = 29;
        public static int HashLength = 46;
        public static int HoursInYear = 8760;
        public static int ShortString = 255;
        public static DateTime DelphiStartTime = new DateTime(1899,12,30);
        public static int WbvHeaderDataBufferInBytes = 170;
    }
}
