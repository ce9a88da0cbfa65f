/*
 * Holds the unit, culture and list separator chosen for a results export, and turns the unit
 * choices into numbers. GetEnergyFactor gives the multiplier for energy values and
 * GetTemperatureOffset gives the amount subtracted from temperature values. Both compare strings,
 * so EnergyUnit and TemperatureUnit must not be null.
 */
using System.Globalization;
using BravoMex.Common.UnitConversion;
using BravoMex.Infrastructure.Resources.Enums;

namespace BravoMex.PV.Models
{
    public class ExportOptions
    {
        private string kwh;
        private string temperatureMeasure;
        private string listSeparator;
        /// <summary>
        /// Starts as the current culture, and the export formats its numbers and dates with it.
        /// </summary>
        public CultureInfo CultureInfo = CultureInfo.CurrentCulture;
        public string Ws;
        public string K;

	        public string EnergyUnit
	        {
	            get => kwh;
	            set => kwh = value;
	        }

	        public string TemperatureUnit
	        {
	            get => temperatureMeasure;
	            set => temperatureMeasure = value;
	        }

	        public string ListSeparator
	        {
	            get => listSeparator;
	            set => listSeparator = value;
	        }

        public ExportOptions()
        {
            Ws = Units.Ws;
            K = Units.K;
            EnergyUnit = Units.Wh;
            TemperatureUnit = Units.C;
            // Read once at construction, so a later change of the current culture does not change
            // it.
            ListSeparator = CultureInfo.CurrentCulture.TextInfo.ListSeparator;
        }

        public double GetEnergyFactor()
        {
            // Ws gives 1 and Units.Wh gives 1/3600, so 7200 becomes 2. Any other unit divides by
            // 3,600,000.
            if (!EnergyUnit.Equals(Ws))
            {
                if (!EnergyUnit.Equals(Units.Wh))
                    return 1d / (3600 * 1000);
                return 1d / 3600;
            }
            return 1;
	        }

	        public double GetTemperatureOffset()
	        {
	            // Gives 273.15 for any unit other than K and 0 for K, so 293.15 then exports as
	            // 20.
	            if (!TemperatureUnit.Equals(K))
	                return 273.15;
	            return 0;
	        }
    }
}
