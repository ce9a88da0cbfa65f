/*
 * Version 1 conversion step for PV module JSON. Up and Down leave the object unchanged.
 */
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class ProductsPVModule_Version1 : IConvert
    {
        public void Up(JObject jObject)
        {
        }

        public void Down(JObject jObject)
        {
        }

        public ProductsPVModule_Version1()
        {
        }
    }
}
