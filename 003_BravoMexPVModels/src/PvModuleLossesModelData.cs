/*
 * Carries the PV module loss settings for albedo, soiling, mismatch and diode losses, each as a
 * GUI-bound value with bounds and a percent quantity. Albedo and soiling also have a 12-entry
 * monthly array and a Has…MonthlyValues flag next to their yearly value.
 */
using System.Linq;
using BravoMex.Common.UnitConversion;
using BravoMex.Infrastructure.Resources.Properties;
using BravoMex.Infrastructure.Common;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    public class PvModuleLossesModelData
    {
        public double[] AlbedoMonthlyValues;

        public ValueForGui<double> AlbedoYearlyValue;

        public bool HasAlbedoMonthlyValues;

        public double[] SoilingMonthlyValues;

        public ValueForGui<double> SoilingYearlyValue;

        public bool HasSoilingMonthlyValues;

        public ValueForGui<double> MismatchDueToManufacturerSorting;

        public ValueForGui<double> DiodeLosses;
        
        /// <summary>
        /// The constructor is internal, so only code in this assembly can create an instance; the
        /// monthly flags start false while both monthly arrays are already filled.
        /// </summary>
        internal PvModuleLossesModelData()
        {
            HasAlbedoMonthlyValues = false;

            AlbedoMonthlyValues = Enumerable.Repeat(0.20, 12).ToArray();

            AlbedoYearlyValue = new ValueForGui<double>(r => Resources.RS_Albedo) { Value = 0.20, Min = 0, Max = 80, Quantity = Quantity.Prozent };

            HasSoilingMonthlyValues = false;

            // Twelve zeros, one per month, so the soiling array holds 12 entries from construction
            // even before any monthly values are entered.
            SoilingMonthlyValues = Enumerable.Repeat(0.0, 12).ToArray();

            SoilingYearlyValue = new ValueForGui<double>(r => Resources.RS_Verluste_Verschmutzung_der_PV_Module) { Value = 0, Min = 0, Max = 15, Quantity = Quantity.Prozent };

            MismatchDueToManufacturerSorting = new ValueForGui<double>(r => Resources.RS_Leistungsverluste_durch_Mismatch) { Value = 0.02, Min = 0, Max = 30, Quantity = Quantity.Prozent };

            DiodeLosses = new ValueForGui<double>(r => Resources.RS_Leistungsverluste_in_Dioden) { Value = 0.005, Min = 0, Max = 20, Quantity = Quantity.Prozent };
        }
    }
}
