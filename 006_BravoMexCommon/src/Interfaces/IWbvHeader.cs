/*
 * Declares every header field of a WBV file as a read-write property, so any class that holds
 * these fields can stand where a header is expected. The contract fixes only names and types. It
 * checks no value and ties no field to another.
 */
using System;

namespace BravoMex.Common
{
    /// <summary>
    /// The fields of a WBV file header, as WBVFileWriter writes them.
    /// </summary>
    public interface IWbvHeader
    {
        string Name { get; set; }
        string Kennung { get; set; }
        string Inhalt { get; set; }
        int NMin { get; set; }
        int NMax { get; set; }
        int Ztznint { get; set; }
        bool Astronomisch { get; set; }
        double Lat { get; set; }
        double Lon { get; set; }
        double Omegakorrektur { get; set; }
        double Normaussentemp { get; set; }
        string PCode { get; set; }
        string Country { get; set; }
        string Bundesland { get; set; }
        double Alt { get; set; }
        /// <summary>
        /// ZeitraumVon and ZeitraumBis are independent DateTime values, and nothing here keeps one
        /// before the other.
        /// </summary>
        DateTime ZeitraumVon { get; set; }
        DateTime ZeitraumBis { get; set; }
        string DSource { get; set; }
        double Gm { get; set; }
        double Tm { get; set; }
        double Mittelwindgeschwindigkeit { get; set; }
        int Strahlungsgenerator { get; set; }
        double TZone { get; set; }
        /// <summary>
        /// Version is a byte, so only values 0 through 255 fit.
        /// </summary>
        byte Version { get; set; }
        string Wmo { get; set; }
        string Hash { get; set; }
        string P10 { get; set; }
        string P90 { get; set; }
        /// <summary>
        /// GNearestStationStart and GNearestStationEnd are plain ints, and this contract fixes no
        /// relation between them.
        /// </summary>
        int GNearestStationStart { get; set; }
        int GNearestStationEnd { get; set; }
        double UncertaintyOfInterpolation { get; set; }
        double ShareOfSatelliteData { get; set; }
        double YearToYearVariability { get; set; }
    }
}
