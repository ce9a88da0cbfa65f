/*
 * Contract with Up and Down steps that each act on a JSON object.
 */
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public interface IConvert
    {
        void Up(JObject jObject);
        void Down(JObject jObject);
    }
}
