/*
 * Models a company stored as a database entry of type Company, adding a short name and a website,
 * and supplies its JSON version converter. CompanyConverter registers a single version-1 step
 * whose Up and Down leave the JSON unchanged.
 */
using Newtonsoft.Json.Linq;
using System;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
    public class Company : DbEntry
    {
        private string _shortName;
        /// <summary>
        /// Kurzname
        /// </summary>
        public string ShortName
        {
            get { return _shortName; }
            set { _shortName = value; }
        }

        private string _website;
        /// <summary>
        /// Webseite
        /// </summary>
        public string Website
        {
            get { return _website; }
            set { _website = value; }
        }

        public Company()
            : base(DbEntryType.Company)
        {
        }

        public override string ToString()
        {
            // Name comes from the DbEntry base, not from ShortName.
            return Name;
        }
    }

    public class Company_Version1 : IConvert
    {
        public void Up(JObject jObject)
        {
            // Erste Version hat keine Änderung.
        }

        public void Down(JObject jObject)
        {
            // Erste Version hat keine Änderung.
        }
    }

    public class CompanyConverter : ModelVersionConverter
    {
        public CompanyConverter()
        {
            ConversionHistory.Add(1, new Company_Version1());

            TargetVersion = LatestVersion;
        }
    }
}
