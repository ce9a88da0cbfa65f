/*
 * A database entry for an electricity tariff. It holds the tariff's owning company, country and
 * validity settings, its net-metering and threshold options, and a list of TariffConcept items
 * that carry the priced components.
 */
using System;
using System.Collections.Generic;
using BravoMex.PV.Models.Enums;

namespace BravoMex.PV.Models
{
    public class Tariff : DbEntry
    {
        public Tariff()
        {
            // Both constructors start with an empty concept list, so callers can add concepts
            // without a null check.
            TariffConcepts = new List<TariffConcept>();
        }

        /// <summary>
        /// Passes dbEntryType on to the DbEntry base constructor; otherwise it behaves like the
        /// parameterless constructor.
        /// </summary>
        public Tariff(DbEntryType dbEntryType) : base(dbEntryType)
        {
            TariffConcepts = new List<TariffConcept>();
        }

        public bool IsAvailable { get; set; }

        public Guid CompanyId { get; set; }

        public virtual Company Company { get; set; }

        public string City { get; set; }

        public Guid CountryId { get; set; }

        public Country Country { get; set; }

        public int PayoutDuration { get; set; }

        public DateTime ValidFrom { get; set; }

        public bool Zoning { get; set; }

        public bool IsDemandTariff { get; set; }

        public int TypeOfCustomer { get; set; }

        public string InstallationType { get; set; }

        public bool IsNetMetering { get; set; }

        public string PeriodicDuration { get; set; }

        public bool SaldoRollover { get; set; }

        public string ThresholdType_1 { get; set; }

        public double? ThresholdValue_1 { get; set; }

        /// <summary>
        /// Stored as raw bytes; this class does not read or parse it.
        /// </summary>
        public byte[] HtNtJson { get; set; }

        public double? MinimumPrice { get; set; }

        public int? MinimumPriceUnitId { get; set; }

        public List<TariffConcept> TariffConcepts { get; set; }
    }
}
