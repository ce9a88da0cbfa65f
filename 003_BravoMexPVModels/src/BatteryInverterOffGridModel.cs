/*
 * Wraps a serialisable data object for the off-grid battery inverter and turns four of its stored
 * time strings into seconds after midnight. With opt-in serialisation Json.NET writes only Data,
 * so the four derived values are computed again on every read.
 */
using QuareTix.Common;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class BatteryInverterOffGridModel
    {
        #region Properties
        [JsonProperty]
        public BatteryInverterOffGridModelData Data;
        #endregion

        #region Constructor
        public BatteryInverterOffGridModel()
        {
            Data = new BatteryInverterOffGridModelData();
        }
        #endregion

        #region Public methods

        public double T1Stufe1
        {
            get { return DateTimeToSeconds(Data.Time1Stufe1.Value); }
        }

        public double T1Stufe2
        {
            get { return DateTimeToSeconds(Data.Time1Stufe2.Value); }
        }

        public double T2Stufe1
        {
            get { return DateTimeToSeconds(Data.Time2Stufe1.Value); }
        }

        public double T2Stufe2
        {
            get { return DateTimeToSeconds(Data.Time2Stufe2.Value); }
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Only the hour and minute of the parsed time are used, and seconds are dropped. For
        /// example, "06:30" gives 6 * 3600 + 30 * 60 = 23400. The string is parsed twice, once for
        /// each part.
        /// </summary>
        private double DateTimeToSeconds(string time)
        {
            return (time.ToDateTime().Hour * 3600 + time.ToDateTime().Minute * 60);
        }
        #endregion
    }
}
