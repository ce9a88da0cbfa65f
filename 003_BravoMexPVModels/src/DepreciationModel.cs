/*
 * Wraps one DepreciationModelData in Data, the only member Newtonsoft.Json serializes under this
 * class's opt-in setting.
 */
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptIn)]
    public class DepreciationModel
    {
        /// <summary>
        /// Die Daten des Modells
        /// </summary>
        [JsonProperty]
        public DepreciationModelData Data;
       
        public DepreciationModel()
        {
            // Data starts filled, so callers can write into it right after construction without a
            // null check.
            Data = new DepreciationModelData();
        }
    }
}
