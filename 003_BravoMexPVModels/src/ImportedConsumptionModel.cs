/*
 * Holds one imported load profile's data and fills it from another profile. The scalar fields are
 * assigned one by one, and the value series is taken through Copy, so the two profiles never share
 * one series object.
 */
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    [JsonObject(MemberSerialization.OptOut)]
    public class ImportedConsumptionModel
    {
        [JsonProperty]
        public ImportedConsumptionModelData Data { get; set; }

        public ImportedConsumptionModel()
        {
            Data = new ImportedConsumptionModelData();
        }

        public void Assign(ImportedConsumptionModelData consumData)
        {
            Data.Id = consumData.Id;
            Data.Name = consumData.Name;
            Data.NoOfDays = consumData.NoOfDays;
            Data.Intervall = consumData.Intervall;
            Data.NoOfValues = consumData.NoOfValues;
            Data.TotalConsumption = consumData.TotalConsumption;
            Data.IsVerschieben = consumData.IsVerschieben;
            Data.UpdatedAt = consumData.UpdatedAt;
            Data.IsUserDefined = consumData.IsUserDefined;
            Data.Version = consumData.Version;

            Data.Values = consumData.Values.Copy();
        }
    }
}
