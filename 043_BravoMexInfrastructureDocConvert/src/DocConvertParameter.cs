/*
 * Bundles the options for DocConverter.ConvertFile: the watermark look, an optional HarfBuzz base
 * folder, and a watermark switch that is on by default.
 */
namespace BravoMex.Infrastructure.DocConverter
{
    public class DocConvertParameter
    {
        public DocWatermarkParameter WatermarkParameter;

        public DocConvertParameter()
        {
            AddWatermark = true;
        }

        public string AlternativeHarfBuzzDllLocation { get; set; }
        public bool AddWatermark { get; set; }
    }
}
