/*
 * For car and charging station records not flagged as kilowatts, multiplies motor, charge and
 * discharge power by 1000 after reading.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace BravoMex.PV.Models
{
    public class BugFixCarConverter : BugFixProductBaseConverter<ProductsCarAndStation>
    {
        public override void ConvertUnits(ProductsCarAndStation product)
        {
            product.MotorLeistung *= 1000;                        
            product.LadeLeistung *= 1000;       
            product.EntLadeLeistung *= 1000;
        }
    }
}
