using System;

namespace BravoMex.Common
{
    /// <summary>
    /// WBV file header
    /// </summary>
    public class WbvHeader : IWbvHeader
    {
        #region Member
        /// <summary>
        /// Each field backs exactly one property of the same name; the reader fills them in file
        /// order, so the order of fields here does not matter but the reader's order does.
        /// </summary>
        private string fieldName;
        private string fieldKennung;
        private string fieldInhalt;
        private int field_nMin;
        private int field_nMax;
        /// <summary>
        /// Whole-hour zone offset read before TZone; the reader falls back to it when TZone is out
        /// of range or zero.
        /// </summary>
        private int field_ztznint;
        private bool fieldAstronomisch;
        private double fieldLat;
        private double fieldLon;
        private double fieldOmegakorrektur;
        private double fieldNormaussentemp;
        private string fieldPCode;
        private string fieldCountry;
        private string fieldBundesland;
        private double fieldAlt;
        private DateTime fieldZeitraumVon;
        private DateTime fieldZeitraumBis;
        private string fieldDsource;
        private double field_gm;
        private double field_tm;
        private double fieldMittelwindgeschwindigkeit;
        private int fieldStrahlungsgenerator;
        /// <summary>
        /// Fractional zone offset; after reading it is replaced by Ztznint when |TZone| &gt; 12 or
        /// TZone is 0, provided |Ztznint| &lt; 13.
        /// </summary>
        private double fieldTZone;
        private byte fieldVersion;
        private string fieldWmo;
        /// <summary>
        /// Only set when the string read from the file splits into exactly 8 parts on '-';
        /// otherwise stays null, or "" if that read threw.
        /// </summary>
        private string fieldHash;
        /// <summary>
        /// Reserved buffers; the reader never fills these, so they stay null after reading.
        /// </summary>
        private byte[] fieldDummy2;
        private string[] fieldDummy3;
        private string fieldP10;
        private string fieldP90;
        /// <summary>
        /// Read after the reserved byte block in the header, so their position depends on that
        /// block's length.
        /// </summary>
        private int fieldGNearestStationStart;
        private int fieldGNearestStationEnd;
        private double fieldUncertaintyOfInterpolation;
        private double fieldShareOfSatelliteData;
        private double fieldYearToYearVariability;
        #endregion

        #region Properties
        /// <summary>
        /// Name of the Wbv file
        /// </summary>
        public string Name
        {
            get { return fieldName; }
            set { fieldName = value; }
        }
        /// <summary>
        /// File identifier
        /// </summary>
        public string Kennung
        {
            get { return fieldKennung; }
            set { fieldKennung= value; }
        }
        /// <summary>
        /// Content of the Wbv file
        /// </summary>
        public string Inhalt
        {
            get { return fieldInhalt; }
            set { fieldInhalt= value; }
        }
        /// <summary>
        /// Minimum N value.
        /// </summary>
        public int NMin
        {
            get { return field_nMin; }
            set { field_nMin = value; }
        }
        /// <summary>
        /// Maximum N value.
        /// </summary>
        public int NMax
        {
            get { return field_nMax; }
            set { field_nMax = value; }
        }
        /// <summary>
        /// Timezone distance from UTC in hours.
        /// </summary>
        public int Ztznint
        {
            get { return field_ztznint; }
            set { field_ztznint = value; }
        }
        /// <summary>
        /// Astronomical flag.
        /// </summary>
        public bool Astronomisch
        {
            get { return fieldAstronomisch; }
            set { fieldAstronomisch = value; }
        }
        /// <summary>
        /// Geographic latitude.
        /// </summary>
        public double Lat
        {
            get { return fieldLat; }
            set { fieldLat = value; }
        }
        /// <summary>
        /// Geographic longitude
        /// </summary>
        public double Lon
        {
            get { return fieldLon; }
            set { fieldLon = value; }
        }
        /// <summary>
        /// Omega correction value
        /// </summary>
        public double Omegakorrektur
        {
            get { return fieldOmegakorrektur; }
            set { fieldOmegakorrektur = value; }
        }
        /// <summary>
        /// Standard outside temperature
        /// </summary>
        public double Normaussentemp
        {
            get { return fieldNormaussentemp; }
            set { fieldNormaussentemp = value; }
        }
        /// <summary>
        /// Postal code
        /// </summary>
        public string PCode
        {
            get { return fieldPCode; }
            set { fieldPCode = value; }
        }
        /// <summary>
        /// Country
        /// </summary>
        public string Country
        {
            get { return fieldCountry; }
            set { fieldCountry = value; }
        }
        /// <summary>
        /// Federal state
        /// </summary>
        public string Bundesland
        {
            get { return fieldBundesland; }
            set { fieldBundesland = value; }
        }
        /// <summary>
        /// Altitude
        /// </summary>
        public double Alt
        {
            get { return fieldAlt; }
            set { fieldAlt = value; }
        }
        /// <summary>
        /// Start date of the data
        /// </summary>
        public DateTime ZeitraumVon
        {
            get { return fieldZeitraumVon; }
            set { fieldZeitraumVon = value; }
        }
        /// <summary>
        /// End date of the data
        /// </summary>
        public DateTime ZeitraumBis
        {
            get { return fieldZeitraumBis; }
            set { fieldZeitraumBis = value; }
        }
        /// <summary>
        /// Data source
        /// </summary>
        public string DSource
        {
            get { return fieldDsource; }
            set { fieldDsource = value; }
        }
        /// <summary>
        /// Average value of global radiation
        /// </summary>
        public double Gm
        {
            get { return field_gm; }
            set { field_gm = value; }
        }
        /// <summary>
        /// Average temperature
        /// </summary>
        public double Tm
        {
            get { return field_tm; }
            set { field_tm = value; }
        }
        /// <summary>
        /// Average wind velocity
        /// </summary>
        public double Mittelwindgeschwindigkeit
        {
            get { return fieldMittelwindgeschwindigkeit; }
            set { fieldMittelwindgeschwindigkeit = value; }
        }
        /// <summary>
        /// Radiation generator
        /// </summary>
        public int Strahlungsgenerator
        {
            get { return fieldStrahlungsgenerator; }
            set { fieldStrahlungsgenerator = value; }
        }
        /// <summary>
        /// Timezone distance from Greenwich
        /// </summary>
        public double TZone
        {
            get { return fieldTZone; }
            set { fieldTZone = value; }
        }
        /// <summary>
        /// Version number of the Wbv-file
        /// </summary>
        public byte Version
        {
            get { return fieldVersion; }
            set { fieldVersion = value; }
        }
        /// <summary>
        /// WMO number
        /// </summary>
        public string Wmo
        {
            get { return fieldWmo; }
            set { fieldWmo = value; }
        }
        /// <summary>
        /// Hash of the file
        /// </summary>
        public string Hash
        {
            get { return fieldHash; }
            set { fieldHash = value; }
        }
        /// <summary>
        /// Reserved
        /// </summary>
        public byte[] Dummy2
        {
            get { return fieldDummy2; }
            set { fieldDummy2 = value; }
        }
        /// <summary>
        /// Reserved
        /// </summary>
        public string[] Dummy3
        {
            get { return fieldDummy3; }
            set { fieldDummy3 = value; }
        }
        /// <summary>
        /// 10% value of the evaluated profile
        /// </summary>
        public string P10
        {
            get { return fieldP10; }
            set { fieldP10 = value; }
        }
        /// <summary>
        /// 90% value of the evaluated profile
        /// </summary>
        public string P90
        {
            get { return fieldP90; }
            set { fieldP90 = value; }
        }
        /// <summary>
        /// Offset for the data of the nearest stations
        /// </summary>
        public int GNearestStationStart
        {
            get { return fieldGNearestStationStart; }
            set { fieldGNearestStationStart = value; }
        }
        /// <summary>
        /// End of the data of the nearest stations
        /// </summary>
        public int GNearestStationEnd
        {
            get { return fieldGNearestStationEnd; }
            set { fieldGNearestStationEnd = value; }
        }
        /// <summary>
        /// Uncertainty in the interpolation process
        /// </summary>
        public double UncertaintyOfInterpolation
        {
            get { return fieldUncertaintyOfInterpolation; }
            set { fieldUncertaintyOfInterpolation = value; }
        }
        /// <summary>
        /// Contribution of satellite data
        /// </summary>
        public double ShareOfSatelliteData
        {
            get { return fieldShareOfSatelliteData; }
            set { fieldShareOfSatelliteData = value; }
        }
        /// <summary>
        /// Year to year variability
        /// </summary>
        public double YearToYearVariability
        {
            get { return fieldYearToYearVariability; }
            set { fieldYearToYearVariability = value; }
        }
        #endregion

        #region Methods

        /// <summary>
        /// True wenn die Header gleich zueinander sind.
        /// </summary>
        /// <param name="header">Vergleichs Wbv-Header</param>
        public bool Equals(WbvHeader header)
        {
            // Header equality covers only location, time zone, altitude, mean radiation and
            // temperature, version and period; name, source, hash, wind and quality figures are
            // ignored, so headers differing only there compare equal. Throws
            // NullReferenceException when header is null.
            if (header.Lat.Equals(this.Lat))
            {
                if (header.Lon.Equals(this.Lon))
                {
                    // Compares TZone after the reader's fallback to Ztznint, so a zero-valued
                    // stored zone and its integer replacement compare equal.
                    if (header.TZone.Equals(this.TZone))
                    {
                        if (header.Alt.Equals(this.Alt))
                        {
                            if (header.Gm.Equals(this.Gm))
                            {
                                if (header.Tm.Equals(this.Tm))
                                {
                                    if (header.Version.Equals(this.Version))
                                    {
                                        if (header.ZeitraumBis.Equals(this.ZeitraumBis))
                                        {
                                            if (header.ZeitraumVon.Equals(this.ZeitraumVon))
                                                return true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        public override int GetHashCode()
        {
            // Mixes the same fields Equals compares, with Lat and Lon scaled by 1000 so small
            // coordinate shifts change the result; e.g. Lat 48.1, Lon 11.5, Gm 1100, Tm 9, Alt
            // 500, TZone 1, years 2001 and 2010, Version 3 gives 48100 + 11500 + 1100 + 9 + 500 +
            // 1 + 4011 + 3 = 65224. Convert.ToInt32 rounds to nearest and throws OverflowException
            // when the sum leaves the int range.
            return Convert.ToInt32(this.Gm + (this.Lat * 1000) + (this.Lon * 1000) + this.Tm + this.Alt + this.TZone + this.ZeitraumVon.Year + this.ZeitraumBis.Year + this.Version);
        }
        #endregion

    }
}
