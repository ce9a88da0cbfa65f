/*
 * For battery records not flagged as kilowatts, divides self-discharge by 100 and divides internal
 * resistance and the three dimensions by 1000.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class BugFixBatteryConverter : BugFixProductBaseConverter<ProductsBattery>
    {
        public override void ConvertUnits(ProductsBattery product)
        {
            product.Selfdischarge /= 100;
            
            product.InternalResistance /= 1000;     
                        
            // For example, a Height of 2000 becomes 2.0.
            product.Height /= 1000;
            product.Length /= 1000;
            product.Width /= 1000;
        }
    }
}
