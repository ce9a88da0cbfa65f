using System;
using System.Globalization;

namespace QuareTix.MeteoSyn.Api
{
    /// <summary>
    /// A climate data location: where it lies, the .wbv file holding its hourly values and what
    /// its header says about them. TZone is the offset from UTC in hours, eastern zones positive
    /// (the .wbv header writes them negative).
    /// </summary>
    public class Location
    {
        public Guid ID { get; set; }

        public string FileName { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// Three-letter country code (Country.wmo3).
        /// </summary>
        public string Country { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Altitude { get; set; }

        public double TZone { get; set; }

        /// <summary>
        /// Annual irradiation exceeded with 10 % / 90 % probability, in percent of the mean year.
        /// </summary>
        public double P10 { get; set; }

        public double P90 { get; set; }

        public string DataSource { get; set; }

        public int FirstYear { get; set; }

        public int LastYear { get; set; }

        /// <summary>
        /// Set when the file's hourly values cannot be a year of climate data (see MeteoSynApi.ReadsAsCorrupt).
        /// </summary>
        public bool CorruptValues { get; set; }

        /// <summary>
        /// Whether CorruptValues has been worked out from the file's values.
        /// </summary>
        internal bool ValuesChecked { get; set; }

        /// <summary>
        /// The header the location was read from, to know the file again.
        /// </summary>
        internal BravoMex.Common.WbvHeader Header { get; set; }

        public bool HasMn72Bug()
        {
            return CorruptValues;
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "{0}, {1} ({2:0.00}°, {3:0.00}°)", Name, Country, Latitude, Longitude);
        }
    }
}
