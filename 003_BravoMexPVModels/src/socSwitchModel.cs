/*
 * Holds SOC switch settings: two times of day, four SOC values and three load thresholds.
 * Time1Secs and Time2Secs give the times as seconds after midnight in string form. Assign copies
 * every setting into this instance's own value holders.
 */
using System;
using BravoMex.Simulation.Core;
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptOut)]
    public class SocSwitchModel
    {
        [JsonProperty]
        public SocSwitchModelData Data { get; set; }

        public string Time1Secs
        {
            get
            {
                // Parses Time1.Value with Convert.ToDateTime and drops the seconds, so 06:30 gives
                // 6 × 3600 + 30 × 60 = 23400.
                DateTime dt = Convert.ToDateTime(Data.Time1.Value);
                return ((dt.Hour * 60 * 60) + (dt.Minute * 60)).ToString();
            }
        }

        public string Time2Secs
        {
            get
            {
                DateTime dt = Convert.ToDateTime(Data.Time2.Value);
                return ((dt.Hour * 60 * 60) + (dt.Minute * 60)).ToString();
            }
        }

        public SocSwitchModel()
        {
            Data = new SocSwitchModelData();
        }

        public void Assign(SocSwitchModel socSwitchModel)
        {
            Data.Time1.Value = socSwitchModel.Data.Time1.Value;
            Data.Time2.Value = socSwitchModel.Data.Time2.Value;
            Data.SOC1.Value = socSwitchModel.Data.SOC1.Value;
            Data.SOC2.Value = socSwitchModel.Data.SOC2.Value;
            Data.SOC3.Value = socSwitchModel.Data.SOC3.Value;
            Data.SOC4.Value = socSwitchModel.Data.SOC4.Value;

            Data.StartLastschwelle.Value = socSwitchModel.Data.StartLastschwelle.Value;
            Data.StoppLastschwelle.Value = socSwitchModel.Data.StoppLastschwelle.Value;
            Data.LastStart.Value = socSwitchModel.Data.LastStart.Value;
        }
    }
}
