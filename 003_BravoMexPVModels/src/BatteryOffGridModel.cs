/*
 * Holds the user-editable settings for an off-grid battery: charge limits and durations, SOC
 * thresholds and yearly cycle counts. Each setting is a ValueForGui with its own default, range
 * and unit text. BatteryOffGridModel owns one data instance and is the only part that Json.NET
 * serialises. The data class has an internal constructor, so outside code gets instances through
 * the wrapper's public constructor.
 */
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// All members are public auto-properties, so any caller can replace a setting object. Nothing
    /// here checks the values against their Min and Max.
    /// </summary>
    public class BatteryOffGridModelData
    {
        #region Properties
        public ProductsBattery Battery { get; set; }
        
        #region Große Lade
        public ValueForGui<bool> CalculateLadeMax { get; set; }
        public ValueForGui<double> LadeMaxProzent { get; set; }
        public ValueForGui<double> TLadeBoost { get; set; }
        public ValueForGui<double> TLadeFull { get; set; }
        public ValueForGui<double> TLadeEqual { get; set; }
        #endregion

        #region SOC
        public ValueForGui<double> SocMin { get; set; }
        public ValueForGui<double> SocBoostStart { get; set; }
        public ValueForGui<double> SocBoostEnd { get; set; }
        public ValueForGui<double> SocFloatStart { get; set; }
        public ValueForGui<double> SocFullEnd { get; set; }
        public ValueForGui<double> SocEqualEnd { get; set; }
        #endregion

        #region Loadcurve
        public ValueForGui<bool> UseStandardLoadValues { get; set; }
        public ValueForGui<double> ZyklusFull { get; set; }
        public ValueForGui<double> ZyklusEqual { get; set; }
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Every property except Battery gets a ValueForGui with a starting value. The default SOC
        /// thresholds rise in order: SocMin 20, boost start 70, boost end 88, float start 94, full
        /// end 97 and equal end 100. This class does not check or enforce that order.
        /// </summary>
        internal BatteryOffGridModelData()
        {
            Battery = new ProductsBattery();
            CalculateLadeMax = new ValueForGui<bool> { Value = true };
            // With CalculateLadeMax true, the charge maximum defaults to 80 percent and may range
            // from 10 to 100.
            LadeMaxProzent = new ValueForGui<double> { Min = 10, Max = 100, UnitText = "%", Value = 80 };
            UseStandardLoadValues = new ValueForGui<bool> { Value = true };
            // The three charge durations are in hours, limited to 0 to 24, with defaults of 2, 5
            // and 10.
            TLadeBoost = new ValueForGui<double> { Min = 0, Max = 24, UnitText = " h", Value = 2 };
            TLadeFull = new ValueForGui<double> { Min = 0, Max = 24, UnitText = " h", Value = 5 };
            TLadeEqual = new ValueForGui<double> { Min = 0, Max = 24, UnitText = " h", Value = 10 };
            SocMin = new ValueForGui<double> { Min = 5, Max = 95, UnitText = "%", Value = 20 };
            SocBoostStart = new ValueForGui<double> { Min = 5, Max = 95, UnitText = "%", Value = 70 };
            SocBoostEnd = new ValueForGui<double> { Min = 0, Max = 100, UnitText = "%", Value = 88 };
            SocFloatStart = new ValueForGui<double> { Min = 0, Max = 100, UnitText = "%", Value = 94 };
            SocFullEnd = new ValueForGui<double> { Min = 0, Max = 100, UnitText = "%", Value = 97 };
            SocEqualEnd = new ValueForGui<double> { Min = 0, Max = 100, UnitText = "%", Value = 100 };
            // ZyklusFull allows up to 10000 cycles per year, while ZyklusEqual is capped at 365.
            ZyklusFull = new ValueForGui<double> { Min = 0, Max = 10000, UnitText = "Zyklen/a", Value = 14 };
            ZyklusEqual = new ValueForGui<double> { Min = 0, Max = 365, UnitText = "Zyklen/a", Value = 180 };
        }
        #endregion
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class BatteryOffGridModel
    {
        #region Properties
        /// <summary>
        /// This is the only serialised member, so the nested settings are written through Data.
        /// </summary>
        [JsonProperty]
        public BatteryOffGridModelData Data { get; set; }
        #endregion

        #region Constructor
        public BatteryOffGridModel()
        {
            Data = new BatteryOffGridModelData();
        }
        #endregion
    }
}
