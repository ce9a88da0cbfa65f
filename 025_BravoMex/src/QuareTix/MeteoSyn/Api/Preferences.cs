namespace QuareTix.MeteoSyn.Api
{
    /// <summary>
    /// Default settings of the climate data services.
    /// </summary>
    public static class Preferences
    {
        /// <summary>
        /// Three-letter codes of the countries offered by default, in the order of their German
        /// names (the order of the country name resources).
        /// </summary>
        public static readonly string[] DefaultAvailableCountries =
        {
            "EGY", "GNQ", "ETH", "AFG", "ALA", "ALB", "DZA", "VIR", "UMI", "ASM", "AND", "AGO", "AIA",
            "ATA", "ATG", "ARG", "ARM", "ABW", "AZE", "AUS", "BHS", "BHR", "BGD", "BRB", "BLR", "BEL",
            "BLZ", "BEN", "BMU", "BTN", "BOL", "BES", "BIH", "BWA", "BVT", "BRA", "VGB", "IOT", "BRN",
            "BGR", "BFA", "BDI", "CHL", "CHN", "COK", "CRI", "CIV", "CUW", "DNK", "COD", "DEU", "DMA",
            "DOM", "DJI", "ECU", "SLV", "ERI", "EST", "FLK", "FRO", "FJI", "FIN", "FRA", "ATF", "PYF",
            "GUF", "GAB", "GMB", "GEO", "GHA", "GIB", "GRD", "GRC", "GRL", "GLP", "GUM", "GTM", "GGY",
            "GIN", "GNB", "GUY", "HTI", "HMD", "HND", "HKG", "IND", "IDN", "IRQ", "IRN", "IRL", "ISL",
            "IMN", "ISR", "ITA", "JAM", "JPN", "YEM", "JEY", "JOR", "CYM", "KHM", "CMR", "CAN", "CPV",
            "KAZ", "QAT", "KEN", "KGZ", "KIR", "CCK", "COL", "COM", "COG", "PRK", "KOR", "HRV", "CUB",
            "KWT", "LAO", "LSO", "LVA", "LBN", "LBR", "LBY", "LIE", "LTU", "LUX", "MAC", "MDG", "MKD",
            "MWI", "MYS", "MDV", "MLI", "MLT", "MNP", "MAR", "MHL", "MTQ", "MRT", "MUS", "MYT", "MEX",
            "FSM", "MDA", "MCO", "MNG", "MNE", "MSR", "MOZ", "MMR", "NAM", "NRU", "NPL", "NCL", "NZL",
            "NIC", "ANT", "NLD", "NER", "NGA", "NIU", "NFK", "NOR", "AUT", "OMN", "TLS", "PAK", "PSE",
            "PLW", "PAN", "PNG", "PRY", "PER", "PHL", "PCN", "POL", "PRT", "PRI", "REU", "RWA", "ROU",
            "RUS", "BLM", "MAF", "SLB", "ZMB", "WSM", "SMR", "STP", "SAU", "SWE", "CHE", "SEN", "SRB",
            "SYC", "SLE", "ZWE", "SGP", "SXM", "SVK", "SVN", "SOM", "ESP", "LKA", "SHN", "KNA", "LCA",
            "SPM", "VCT", "SDN", "ZAF", "SGS", "SSD", "SUR", "SJM", "SWZ", "SYR", "TJK", "TWN", "TZA",
            "THA", "TGO", "TKL", "TON", "TTO", "TCD", "CZE", "TUR", "TUN", "TKM", "TCA", "TUV", "UGA",
            "UKR", "HUN", "URY", "UZB", "VUT", "VAT", "VEN", "ARE", "GBR", "USA", "VNM", "WLF", "CXR",
            "ESH", "CAF", "CYP"
        };
    }
}
