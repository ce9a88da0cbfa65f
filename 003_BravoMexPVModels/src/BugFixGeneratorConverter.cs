/*
 * For generator records not flagged as kilowatts, multiplies rated and maximum AC power by 1000
 * after reading.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class BugFixGeneratorConverter : BugFixProductBaseConverter<ProductsGenerator>
    {
        public override void ConvertUnits(ProductsGenerator product)
        {
            product.AC_RatedPower *= 1000;
            product.AC_MaxPower *= 1000;
        }
    }
}
