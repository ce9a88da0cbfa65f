/*
 * Wraps production-tariff data for JSON storage and derives display names and the payout period
 * from it. When FullYearPayout holds, the months left in the starting year are added to the payout
 * duration, so payment always ends on the last day of a December. Otherwise the period ends the
 * day before the same calendar day PayoutDuration years later. SetTariffConceptFromString writes
 * into the given TariffVm, not into Data.
 */
using System;
using System.Collections.Generic;
using FluentValidation;
using Newtonsoft.Json;
using BravoMex.PV.Models.OldModels;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Only Data is serialized, so PayoutValidity is not kept in the JSON.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class ProductionTariffModel
    {
        [JsonProperty]
        public ProductionTariffModelData Data;

        private List<int> m_payoutValidity;

        public ProductionTariffModel()
        {
            Data = new ProductionTariffModelData();
            PayoutValidity = new List<int>();
        }
        public Dictionary<Guid, string> SelectableTariffs
        {
            get
            {
                var value = new Dictionary<Guid, string>();
                // The dictionary holds exactly one entry, this tariff's ID mapped to FullName, and
                // is rebuilt on each read.
                value.Add(this.Data.ID, FullName);
                return value;
            }
        }
        public string FullName
        {
            get {
                 // A null, empty or whitespace-only installation type leaves the name without the
                 // parenthesized suffix.
                 if (Data.InstallationType != null && Data.InstallationType.Trim() != "")
                    return Data.Name + " (" + Data.InstallationType + ")";
                return Data.Name;
            }
        }
        public List<int> PayoutValidity
        {
            get { return m_payoutValidity; }
            set { m_payoutValidity = value; }
        }


        /// <summary>
        /// Gets the in use until.
        /// </summary>
        /// <returns>letzte Monat</returns>
        public DateTime InUseUntil
        {
            get
            {
                
                if (FullYearPayout)
                {
                    // For example, a March start with 20 years gives 250 months. Adding 249 lands
                    // in December 20 years later, and the last day of that month is returned.
                    var date = Data.InUseFrom.AddMonths(FullPayoutDurationInMonths - 1);

                    return new DateTime(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
                }
                else
                {
                    // For example, a start on the 15th with 20 years gives the 14th of the same
                    // month 20 years later.
                    var date = Data.InUseFrom.AddMonths(PayoutDurationInMonths).AddDays(-1);

                    return new DateTime(date.Year, date.Month, date.Day);
                }
            }
        }
        
        /// <summary>
        /// Erster Monat ist zum nächsten Jahr verschoben, so dass dieses vollständig bezahlt werden kann
        /// Erster Monat und erstes Jahr ist 1, nicht 0
        /// </summary>
        public int FullPayoutDurationInMonths
        {
            get
            {
                if (FullYearPayout)
                {
                    // Adds the months left in the starting year, counting the start month. A March
                    // start adds 12 - 2 = 10.
                    return Data.PayoutDuration * 12 + (12 - (Data.InUseFrom.Month - 1));
                }
                else
                {
                    return Data.PayoutDuration * 12;   
                }
            }
        }

        private int PayoutDurationInMonths => Data.PayoutDuration * 12;

        public bool FullYearPayout
        {
            // Only for country code "DEU", and then only if a feed-in tariff has range values or
            // the consumption tariff has none.
            get { return "DEU".Equals(Data.CountryIso) && ((Data.FeedInTariff.RangeValues.Count != 0) || !(Data.ConsumptionTariff.RangeValues.Count > 0)); }
        }

        public DateTime InUseFrom
        {
            get { return Data.InUseFrom; }
            set
            {
                Data.InUseFrom = value;
            }
        }

        public DateTime ValidFrom
        {
            get { return Data.ValidFrom; }
            set { Data.ValidFrom = value; }
        }

        public void SetTariffConceptFromString(TariffVm tariff, string innerText)
        {
            // Consumption is the fallback. Only exact, case-sensitive matches of the FeedIn or
            // Generation names replace it.
            tariff.TariffConcept = ProductionTariffConcept.Consumption;

            if (innerText.Equals(ProductionTariffConcept.FeedIn.ToString()))
                tariff.TariffConcept = ProductionTariffConcept.FeedIn;

            if (innerText.Equals(ProductionTariffConcept.Generation.ToString()))
                tariff.TariffConcept = ProductionTariffConcept.Generation;
        }
    }
}
