/*
 * Carries one load profile's display and settings values, and its constructor fills in defaults
 * for a new user-defined entry.
 */
using System;

namespace QuareTix.PV.Main.Consumption
{
	public class ConsumptionViewModelItem
	{
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public int NoOfDays { get; set; }
        public int Intervall { get; set; }
        public int NoOfValues { get; set; }
        public double TotalConsumption { get; set; }
        public double TotalConsumptionCalculated { get; set; }
        public DateTime UpdatedAt { get; set; }
        public bool IsUserDefined { get; set; }
        public bool IsVerschieben { get; set; }
        public string Unit { get; set; }

        /// <summary>
        /// The defaults agree with each other: 365 days × 24 values per day = 8760 values, with a
        /// preset total of 5000 kWh. TotalConsumptionCalculated and UpdatedAt keep their type
        /// defaults.
        /// </summary>
        public ConsumptionViewModelItem()
		{
            NoOfDays = 365;
            Intervall = 60;
            NoOfValues = 8760;
            TotalConsumption = 5000.0;
            Unit = "kWh";
            Name = string.Empty;
            Description = string.Empty;
            IsUserDefined = true;
            IsVerschieben = false;
        }
	}
}
