/*
 * Wraps a McBoxModelData built from an id, a name and a maximum current.
 */
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptOut)]
    public class McBoxModel
    {
        [JsonProperty]
        public McBoxModelData Data { get; set; }

        public McBoxModel(System.Guid id, string name, double maxCurrent)
        {
            Data = new McBoxModelData(id, name, maxCurrent);
        }

    }
}
