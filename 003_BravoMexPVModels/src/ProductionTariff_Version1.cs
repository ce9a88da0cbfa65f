/*
 * A version 1 conversion step whose Up and Down both leave the JSON object unchanged.
 */
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class ProductionTariff_Version1 : IConvert
    {
        public void Up(JObject jObject)
        {
            
        }

        public void Down(JObject jObject)
        {
          
        }
    }
}
