using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    /// <summary>
    /// Baseline version; Up and Down change nothing.
    /// </summary>
    public class DbEntryMinimal_Version1 : IConvert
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
