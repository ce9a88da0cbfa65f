using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Represents the results of the economy calculations model.
    /// </summary>
    [JsonObject(MemberSerialization = MemberSerialization.OptIn)]
    public class EconomyResultsModel
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EconomyResultsModel"/> class.
        /// </summary>
        public EconomyResultsModel()
        {
            // Data is created here so a freshly constructed model is never null before
            // deserialization or a caller fills it.
            Data = new EconomyResultsModelData();
        }

        /// <summary>
        /// With OptIn serialization only members marked JsonProperty are written, so Data is the
        /// single serialized member of this wrapper.
        /// </summary>
        [JsonProperty]
        public EconomyResultsModelData Data;
    }
}
