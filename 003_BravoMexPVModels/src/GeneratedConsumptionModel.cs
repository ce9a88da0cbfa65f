/*
 * Wraps a generated consumption profile so that only Data is written to JSON, and fills Data from
 * another profile. Scalar fields are overwritten, but every profile list is filled with AddRange,
 * so the source entries are appended to whatever the target list already holds.
 */
using Newtonsoft.Json;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// OptIn restricts JSON output to members marked JsonProperty, which here is Data alone.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class GeneratedConsumptionModel
    {
        public GeneratedConsumptionModel()
        {
            Data = new GeneratedConsumptionModelData();
        }

        [JsonProperty]
        public GeneratedConsumptionModelData Data { get; set; }

        /// <summary>
        /// Calling Assign on a wrapper whose lists are not empty appends rather than replaces: if
        /// Data.Tagesverlauf already holds 24 entries and consumData.Tagesverlauf holds 24, it ends
        /// with 48. Each target list and each source list must be non-null, or AddRange throws, and
        /// consumData.Values must be non-null for Copy.
        /// </summary>
        public void Assign(GeneratedConsumptionModelData consumData)
        {

            Data.Id = consumData.Id;
            Data.Name = consumData.Name;
            Data.UpdatedAt = consumData.UpdatedAt;
            Data.IsUserDefined = consumData.IsUserDefined;
            Data.Values = consumData.Values.Copy();
            Data.HasDifferentJahresverlauf = consumData.HasDifferentJahresverlauf;
            Data.HasDifferentTagesverlauf = consumData.HasDifferentTagesverlauf;
            Data.HasDifferentWochenverlauf = consumData.HasDifferentWochenverlauf;
            Data.Gruppe = consumData.Gruppe;
            Data.HasUrlaubszeiten = consumData.HasUrlaubszeiten;
            // Entries are added to Data's own list, so the source list object itself is not
            // shared; only its elements are.
            Data.Tagesverlauf.AddRange(consumData.Tagesverlauf);
            Data.Bis = consumData.Bis;
            Data.Bis1 = consumData.Bis1;
            Data.Bis2 = consumData.Bis2;
            Data.Von = consumData.Von;
            Data.Von1 = consumData.Von1;
            Data.Von2 = consumData.Von2;
            Data.StrombedarfUrlaub = consumData.StrombedarfUrlaub;
            Data.StrombedarfUrlaub1 = consumData.StrombedarfUrlaub1;
            Data.StrombedarfUrlaub2 = consumData.StrombedarfUrlaub2;
            Data.CreatedAt = consumData.CreatedAt;
            Data.Strombedarf = consumData.Strombedarf;
            Data.Jahresverlauf.AddRange(consumData.Jahresverlauf);
            Data.Urlaubstag.AddRange(consumData.Urlaubstag);
            Data.Samstagsverlauf.AddRange(consumData.Samstagsverlauf);
            Data.SommerSamstag.AddRange(consumData.SommerSamstag);
            Data.SommerSonntag.AddRange(consumData.SommerSonntag);
            Data.SommerWerktag.AddRange(consumData.SommerWerktag);
            Data.Sommertagverlauf.AddRange(consumData.Sommertagverlauf);
            Data.Wintertagverlauf.AddRange(consumData.Wintertagverlauf);
            Data.WinterSonntag.AddRange(consumData.WinterSonntag);
            Data.WinterSamstag.AddRange(consumData.WinterSamstag);
            Data.WinterWerktag.AddRange(consumData.WinterWerktag);
            Data.Werktagsverlauf.AddRange(consumData.Werktagsverlauf);
            Data.Sonntagsverlauf.AddRange(consumData.Sonntagsverlauf);
            Data.Uebergangstagverlauf.AddRange(consumData.Uebergangstagverlauf);
            Data.UebergangWerktag.AddRange(consumData.UebergangWerktag);
            Data.UebergangSamstag.AddRange(consumData.UebergangSamstag);
            Data.UebergangSonntag.AddRange(consumData.UebergangSonntag);
            Data.Wochenverlauf.AddRange(consumData.Wochenverlauf);
        }
    }
}
