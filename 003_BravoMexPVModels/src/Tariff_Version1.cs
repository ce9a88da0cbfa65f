using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Version 1 is the baseline, so Up and Down leave the JSON unchanged.
    /// </summary>
    public class Tariff_Version1 : IConvert
    {
        public void Up(JObject jObject)
        {
            // Erste Version hat keine Änderung.
        }
        public void Down(JObject jObject)
        {
            // Erste Version hat keine Änderung.
        }
    }
}
