/*
 * Holds one country record: an id, a name, an update timestamp, two ISO code strings and nine
 * string columns named by three-letter codes.
 */
using System;

namespace BravoMex.PV.Models
{
    public class Country
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public DateTime UpdatedAt { get; set; }

        public string IsoCode { get; set; }
        public string IsoCode2 { get; set; }

        /// <summary>
        /// These nine columns are independent strings with no rule linking them to Name.
        /// </summary>
        public string DEU { get; set; }
        public string FRA { get; set; }
        public string ENG { get; set; }
        public string ESP { get; set; }
        public string POL { get; set; }
        public string ITA { get; set; }
        public string PRT { get; set; }
        public string CES { get; set; }
        public string TUR { get; set; }
    }
}
